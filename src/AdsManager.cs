using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video through Unity Ads; its ShowResult goes to the callback.
/// </summary>
public class AdsManager
{
    public static void RaiseRewardedAd(System.Action<ShowResult> iCallback)
    {
        var l_options = new ShowOptions { resultCallback = iCallback };
        Advertisement.Show("rewardedVideo", l_options);
    }
}
