// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which can't be had here: it
// plays no video and reports every ad as Finished.
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string iPlacementId, ShowOptions iShowOptions)
        {
            Debug.Log("Ad " + iPlacementId + ": no video here, reported Finished");
            iShowOptions.resultCallback(ShowResult.Finished);
        }
    }
}
