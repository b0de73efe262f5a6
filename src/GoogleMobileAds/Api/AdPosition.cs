namespace GoogleMobileAds.Api
{
    ///Specifies the position at which banner ad will be rendered.
    public enum AdPosition
    {
        /// <summary> Represents top of the screen. </summary>
        Top = 0,
        /// <summary> Represents bottom of the screen. </summary>
        Bottom = 1,
        /// <summary> Represents the top left of the screen.  </summary>
        TopLeft = 2,
        /// <summary> Represents the top right of the screen. </summary>
        TopRight = 3,
        /// <summary> Represents the bottom left of the screen. </summary>
        BottomLeft = 4,
        /// <summary> Represents the bottom right of the screen.  </summary>
        BottomRight = 5
    }
}
