namespace GoogleMobileAds.Api
{
    // The position at which to place a banner ad.
    public enum AdPosition
    {
        // Constant representing banner ad placement at the top of the screen.
        Top,

        // Constant representing banner ad placement at the bottom of the screen.
        Bottom,

        // Constant representing banner ad placement at the top left of the screen.
        TopLeft,

        // Constant representing banner ad placement at the top right of the screen.
        TopRight,

        // Constant representing banner ad placement at the bottom left of the screen.
        BottomLeft,

        // Constant representing banner ad placement at the bottom right of the screen.
        BottomRight,

        // Constant representing banner ad placement at the center of the screen.
        Center
    };
}
