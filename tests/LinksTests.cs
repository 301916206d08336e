/*
 * Checks which links Links_Fun fills in at start for a chosen account. Started resets the engine,
 * sets the account before the first step so that start sees it, and then steps once. The assembly
 * attribute turns off parallel test runs, because every test shares the one static Engine.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LinksTests
{
    static Links_Fun Started(Links_Fun.SelectAccount account)
    {
        Engine.Reset();
        Links_Fun links = new GameObject("Links_Fun").AddComponent<Links_Fun>();
        links.currentAccount = account;
        Engine.Step();
        return links;
    }

    [Fact]
    public void StartFillsTheAccountsLinksAndNoneForDravoDex()
    {
        Links_Fun links = Started(Links_Fun.SelectAccount.NorsaRex);
        Assert.Equal("https://play.google.com/store/apps/dev?id=DEVELOPER_ID_D", links.more);
        Assert.Equal("http://publisher-d.example/privacy-policy.html", links.privacy);
        Assert.Equal("https://www.facebook.com/publisher-d/", links.facebook);

        links = Started(Links_Fun.SelectAccount.DravoDex);
        Assert.Null(links.more);
        Assert.Null(links.privacy);
        Assert.Null(links.facebook);
    }
}
