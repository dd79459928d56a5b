/*
 * Stand-in for the ByteDance.Union ad SDK's rewarded video (not rebuilt): "shows" a video at once
 * and reports whether it was watched to the end - watched, unless a test sets WatchToEnd to false.
 */
using UnityEngine;

namespace ByteDance.Union
{
    /// <summary>
    /// stand-in for the ad SDK's rewarded video
    /// </summary>
    public static class RewardVideoPlayer
    {
        public static bool WatchToEnd = true;   // a test may set false
        public static int TimesShown;           // how many videos were shown

        /// <summary>播放激励视频；关闭时回调是否看完</summary>
        public static void Show(string label, System.Action<bool> onClosed)
        {
            TimesShown++;
            Debug.Log("rewarded video: " + label);
            onClosed?.Invoke(WatchToEnd);
        }
    }
}
