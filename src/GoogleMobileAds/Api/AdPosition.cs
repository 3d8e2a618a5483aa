namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a banner ad position.
    /// <para>
    /// </para>
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner is displayed on top of the screen, horizontal centered.
        /// </summary>
        Top,
        /// <summary>
        /// Banner is displayed at the bottom of the screen, horizontal centered.
        /// </summary>
        Bottom,
        /// <summary>
        /// Banner is displayed in the top left corner of the screen.
        /// </summary>
        TopLeft,
        /// <summary>
        /// Banner is displayed in the top right corner of the screen.
        /// </summary>
        TopRight,
        /// <summary>
        /// Banner is displayed in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Banner is displayed in the bottom right corner of the screen.
        /// </summary>
        BottomRight,
        /// <summary>
        /// Banner is displayed in the center of the screen.
        /// </summary>
        Center
    }
}
