namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Base returned model for AB_MobileHtmlHelpers methods
    /// </summary>
    public abstract class AB_MobileElementBase
    {
        /// <summary>
        /// CSS class for element
        /// </summary>
        public string CSSClass
        {
            get;
            set;
        }

        /// <summary>
        /// CSS ID for element
        /// </summary>
        public string CSSId
        {
            get;
            set;
        }

        /// <summary>
        /// Additional attributes to be included in element, e.g. 'data-position="bottom" data-role="footer"'
        /// </summary>
        public string AdditionalAttributes
        {
            get;
            set;
        }
    }
}
