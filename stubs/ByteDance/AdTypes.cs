/*
 * Stand-in for the ByteDance.Union ad SDK (not rebuilt): the loaded-ad types that
 * src/ByteDance/Union/IBytedanceResolve.cs names in its listener callbacks. Nothing in the game
 * loads or shows these ads, so they carry no members.
 */
namespace ByteDance.Union
{
    /// <summary>横幅广告</summary>
    public class BannerAd { }

    /// <summary>沉浸式视频广告</summary>
    public class DrawFeedAd { }

    /// <summary>模板广告</summary>
    public class ExpressAd { }

    /// <summary>feed广告</summary>
    public class FeedAd { }

    /// <summary>插屏广告</summary>
    public class InteractionAd { }

    /// <summary>原生广告</summary>
    public class NativeAd { }

    /// <summary>开屏广告</summary>
    public class BUSplashAd { }
}
