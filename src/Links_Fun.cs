/* This script which is used to store the URL links involved in the game*/
using UnityEngine;

public class Links_Fun : MonoBehaviour
{
    /// <summary>
    /// Picks which set of store, privacy and Facebook links is used.
    /// </summary>
    public enum SelectAccount
    {
        Tab_2_Fun,
        PelroZo_Games,
		RenreVik,
		NorsaRex,
		TelvoLio,
		DravoDex,
		SyraVio
    };

    [HideInInspector]
    public string more, privacy, facebook;
    public SelectAccount currentAccount;


	// Use this for initialization
	void Start ()
	{
		account_links ();
	}
	/// <summary>
	/// Fills more, privacy and facebook for the selected account. DravoDex and SyraVio set
	/// nothing, so all three fields stay unset.
	/// </summary>
	public void account_links()
	{

		if(currentAccount==SelectAccount.Tab_2_Fun)
		{
            //Android
            more = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID_A";
            privacy = "http://publisher-a.example/privacy-policy.html";
            facebook = "https://www.facebook.com/publisher-a/"; 
        }
        
        
        
        if (currentAccount == SelectAccount.PelroZo_Games)
        {
             //Android
            more = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID_B";
            privacy = "http://publisher-b.example/privacy-policy.html";
			facebook = "https://www.facebook.com/publisher-b/";
        }
        
        
        if (currentAccount == SelectAccount.RenreVik)
        {
            //Android
            more = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID_C";
            privacy = "http://publisher-c.example/privacy-policy.html";
			facebook = "https://www.facebook.com/publisher-c/";
        }
        
        
        if (currentAccount == SelectAccount.NorsaRex)
        {
			//Android
			more = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID_D";
			privacy = "http://publisher-d.example/privacy-policy.html";
			facebook = "https://www.facebook.com/publisher-d/";
        }
        
        
        if (currentAccount == SelectAccount.TelvoLio)
        {
             //Android
            more = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID_E";
            privacy = "http://publisher-e.example/privacy-policy.html";
            facebook = "https://www.facebook.com/publisher-e/";
        }
	
        if (currentAccount == SelectAccount.DravoDex)
        {
            //Android
         
        }
	
        if (currentAccount == SelectAccount.SyraVio)
        {
            //Android
            
        }
	}
}
