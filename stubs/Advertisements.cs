// Stand-in for Unity Ads' banner, which can't be had here: it serves no ad and uses no network,
// it only records what it is told.
namespace UnityEngine.Advertisements
{
    public enum BannerPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, CENTER }

    public static class Advertisement
    {
        public static class Banner
        {
            /// <summary>Stand-in only: whether a banner is shown.</summary>
            public static bool shown { get; private set; }
            /// <summary>Stand-in only: where the banner is set to show.</summary>
            public static BannerPosition position { get; private set; }
            public static void SetPosition(BannerPosition bannerPosition) => position = bannerPosition;
            public static void Show() => shown = true;
            public static void Hide(bool destroy = false) => shown = false;
        }
    }
}
