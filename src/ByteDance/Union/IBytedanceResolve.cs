/*
 * Defines the callback contracts an ad SDK integration implements. Each load listener pairs
 * OnError, which receives a numeric code and a message, with one success callback that receives
 * either a loaded banner, interaction, native or splash ad, or a list of feed, draw-feed or
 * express ads. Separate interaction and dislike listeners receive show, click, dismiss, selection,
 * cancel and refuse events. Two enums fix the slot-type and orientation values.
 */
using ByteDance.Union;
using System.Collections.Generic;
using UnityEngine;

namespace ByteDance.Union
{
    public interface IBannerAdListener
    {
        void OnError(int code, string message); 
        void OnBannerAdLoad(BannerAd ad);
    }
    public interface IBannerAdInteractionListener
    {
        void OnAdClicked(int var2);
        void OnAdShow(int var2);
    }
    public interface IDrawFeedAdListener
    {
        void OnError(int code, string message);
        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
    public interface IExpressAdListener
    {
        void OnError(int code, string message);
        /// <summary>
        /// Express ads arrive as a concrete List, while the feed and draw-feed callbacks use IList,
        /// so implementers must match each signature exactly.
        /// </summary>
        void OnExpressAdLoad(List<ExpressAd> ads);
    }
    public interface IFeedAdListener
    {
        void OnError(int code, string message);
        void OnFeedAdLoad(IList<FeedAd> ads);
    }
    public interface IInteractionAdListener 
    { 
        void OnError(int code, string message);
        void OnInteractionAdLoad(InteractionAd ad);
    }
    public interface INativeAdListener
    {
        void OnError(int code, string message);
        /// <summary>
        /// The native load callback also receives a Unity AndroidJavaObject, so implementations get
        /// a raw Java-side object alongside the wrapped NativeAd.
        /// </summary>
        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }

    public interface ISplashAdListener
    {
        void OnError(int code, string message);
        void OnSplashAdLoad(BUSplashAd ad);
    }

    public interface IInteractionAdInteractionListener
    {
        void OnAdClicked();

        void OnAdShow();
        void OnAdDismiss();
    }
    public interface IDislikeInteractionListener
    {
        void OnSelected(int var1, string var2);
        void OnCancel();
        void OnRefuse();
    }

    /// <summary>
    /// Every value is pinned explicitly, so reordering members leaves each integer unchanged.
    /// </summary>
    public enum AdSlotType
    {
        //横幅广告
        Banner = 0,

        //插屏广告
        InteractionAd = 1,

        //开屏广告
        Splash = 2,

        CachedSplash = 3,

        //feed广告
        Feed = 4,

        //激励视频广告
        RewardVideo = 5,

        //全屏视频广告
        FullScreenVideo = 6,

        //沉浸式视频广告
        DrawFeed = 7
    }

    public enum AdOrientation
    {
        //竖屏
        Vertical = 0,

        //横屏
        Horizontal = 1
    }
 }
