namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The value defines ad position on the UI.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit values keep each position's number stable if members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6
    }
}
