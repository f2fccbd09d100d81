// Stand-in for the ad SDK (namespaces CalneNor and Common), an ad service: a video is ready unless a
// test says otherwise, and it always plays to its end. Nothing is shown.
namespace CalneNor
{
    public enum GetFreeType
    {
        SkipHatching,
        GetCoin
    }

    public class CalneNor
    {
        public static CalneNor instance = new CalneNor();

        public GetFreeType getFreeType;

        /// <summary>
        /// Set by the SDK's reward callback to the location of the video that was watched.
        /// </summary>
        public string currentGetFreeKey = "";
    }
}

namespace Common
{
    public class Common
    {
        public enum AdsPosition
        {
            Top,
            Bottom
        }

        /// <summary>
        /// False as in a release build, so that the ad paths run.
        /// </summary>
        public static bool CHANNEL_TEST;

        public static bool rewardVideoReady = true;

        public static bool IsGetFreeRewardVideoReady()
        {
            return rewardVideoReady;
        }
    }

    public static class BannerLogic
    {
        public static Common.AdsPosition position;
        public static bool showing;

        public static void ShowBanner(Common.AdsPosition adsPosition, bool show = true)
        {
            position = adsPosition;
            showing = show;
        }
    }

    public static class GlobalMessage
    {
        static bool active;

        public static void Show()
        {
            active = true;
        }

        public static void Hide()
        {
            active = false;
        }

        public static bool IsActive()
        {
            return active;
        }
    }

    public static class DeerCSUtils
    {
        public static bool IsAType;
        public static bool IsBType;
        public static bool IsCType;
        public static bool IsDType;
        public static bool IsEType;
        public static bool IsOpenABTest;
    }

    public static class WJUtils
    {
        /// <summary>
        /// The video plays to its end, and the reward callback reports its location.
        /// </summary>
        public static void PlayGetFreeRewardVideo(string location)
        {
            CalneNor.CalneNor.instance.currentGetFreeKey = location;
        }

        public static void HideAds()
        {
            BannerLogic.showing = false;
        }
    }
}
