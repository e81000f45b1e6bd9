namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This interface defines the requirements for a class that wants to support geographical positions.
    /// A standard mechanism for doing this is defined and used to support various visual US banners.
    /// </summary>
    public interface AB_IGeoPosition
    {
        /// <summary>
        /// The geographical latitude (north/south) for the position
        /// </summary>
        double ap_Latitude { get; set; }

        /// <summary>
        /// The geographical longitude (east/west) for the position
        /// </summary>
        double ap_Longitude { get; set; }

        /// <summary>
        /// Gets the title text to be used in the map icon pop-up when this object's position is displayed.
        /// </summary>
        string ap_Title { get; }

        /// <summary>
        /// Gets the name of the icon to display in the map for this position.  Acceptable
        /// values inclue full query paths for a URL, or an internally defined icon from
        /// the Silverlight core where this can be used.
        /// </summary>
        string ap_Icon { get; }

        /// <summary>
        /// Gets the name of the icon for the shadow to display (if any) for this position.
        /// </summary>
        string ap_IconShadow { get; }
    }
}
