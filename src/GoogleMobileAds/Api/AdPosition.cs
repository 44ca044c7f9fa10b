namespace GoogleMobileAds.Api
{
    // Define the position of a banner view.
    public enum AdPosition : int
    {
        /// <summary>
        /// Explicit values fix each position's integer code.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
