// Stand-in for the ad SDK (AnyThinkAds.Api): a plain class written from the game's calls, not the real SDK.
// Init always succeeds; loading makes an ad ready at once without calling back; showing a ready ad
// plays it at once and pays the reward; showing with none ready reports a play failure.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    /// <summary>
    /// Placeholder passed to callbacks that take callback info; the game reads nothing from it.
    /// </summary>
    public class ATCallbackInfo
    {
    }

    public interface ATSDKInitListener
    {
        void initSuccess();
        void initFail(string message);
    }

    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
    }

    public static class ATSDKAPI
    {
        /// <summary>
        /// Always succeeds: calls the listener's initSuccess at once.
        /// </summary>
        public static void initSDK(string appId, string appKey, ATSDKInitListener listener)
        {
            if (listener != null)
            {
                listener.initSuccess();
            }
        }
    }

    public class ATRewardedVideo
    {
        public static ATRewardedVideo Instance { get; } = new ATRewardedVideo();

        private readonly HashSet<string> ready = new HashSet<string>();
        private ATRewardedVideoListener listener;

        /// <summary>
        /// Makes an ad ready for the placement; never calls back into the listener.
        /// </summary>
        public void loadVideoAd(string placementId, Dictionary<string, string> extra)
        {
            ready.Add(placementId);
        }

        public bool hasAdReady(string placementId)
        {
            return ready.Contains(placementId);
        }

        public void setListener(ATRewardedVideoListener listener)
        {
            this.listener = listener;
        }

        /// <summary>
        /// With an ad ready: uses it up, then plays it at once (start, end, reward, closed with
        /// isReward true). With none ready: reports a play failure. Callbacks go to the current listener.
        /// </summary>
        public void showAd(string placementId)
        {
            ATRewardedVideoListener current = listener;
            if (!ready.Remove(placementId))
            {
                if (current != null)
                {
                    current.onRewardedVideoAdPlayFail(placementId, "", "");
                }
                return;
            }
            if (current == null)
            {
                return;
            }
            current.onRewardedVideoAdPlayStart(placementId, new ATCallbackInfo());
            current.onRewardedVideoAdPlayEnd(placementId, new ATCallbackInfo());
            current.onReward(placementId, new ATCallbackInfo());
            current.onRewardedVideoAdPlayClosed(placementId, true, new ATCallbackInfo());
        }

        /// <summary>
        /// For tests only: forgets every ready ad and the listener.
        /// </summary>
        public void Reset_For_Test()
        {
            ready.Clear();
            listener = null;
        }
    }
}
