/// <summary>
/// Ids of this app. The promo components compare each slot's game link with appId, so a slot that
/// promotes this app itself is swapped for slot 7.
/// </summary>
public class AdsIds
{
    /// <summary>
    /// This app's store link, the same one the pause menu's rate button opens.
    /// </summary>
    public static string appId = "https://play.google.com/store/apps/details?id=APP_PACKAGE_ID";
}
