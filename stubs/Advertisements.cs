// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No ad network is reached: an ad is
// always ready, and showing one reports Finished unless a test sets another result.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>What the next ads report; only tests change it.</summary>
        public static ShowResult testResult = ShowResult.Finished;

        public static bool IsReady() => true;

        public static void Show() => Show(null);

        public static void Show(ShowOptions showOptions)
        {
            Engine.Out.WriteLine("ad: shown, " + testResult);
            showOptions?.resultCallback?.Invoke(testResult);
        }
    }
}
