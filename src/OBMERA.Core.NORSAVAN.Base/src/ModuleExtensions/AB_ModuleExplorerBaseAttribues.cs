/*
 * Shared base settings for most explorer attribute types: four web-related strings, namely two
 * HTML markup templates, a sitemap image name and a custom module URL. Each setter stores the
 * value and calls Notify, which takes the caller's member name so PropertyChanged reports the
 * property that changed. Subclasses call the same protected Notify from their own setters. The
 * Display attributes read their labels from DescriptionResource keys in one web group.
 */
using OBMERA.Core.NORSAVAN.Base.Properties;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;


namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_ModuleExplorerBaseAttribues : INotifyPropertyChanged
    {
        // Carousel Slider
        private string _MVCCarouselSlideMarkup;
        /// <summary>
        /// DataType.Html tags this string as HTML markup for any UI or validation code that reads
        /// data-type hints.
        /// </summary>
        [DataType(DataType.Html)]
        [Display(Name = "WEBCAROUSELSLIDEMARKUP", Description = "WEBCAROUSELSLIDEMARKUP_DESCRIPTION", Prompt = "WEBCAROUSELSLIDEMARKUP_PROMPT", GroupName = "GROUPNAME_WEB", Order = 20, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string MVCCarouselSlideMarkup
        {
            get { return _MVCCarouselSlideMarkup; }
            set
            {
                _MVCCarouselSlideMarkup = value;
                Notify();
            }
        }

        private string _SiteMapImageName;
        [Display(Name = "SITEMAPIMAGENAME", Description = "SITEMAPIMAGENAME_DESCRIPTION", Prompt = "SITEMAPIMAGENAME_PROMPT", GroupName = "GROUPNAME_WEB", Order = 30, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string SiteMapImageName
        {
            get { return _SiteMapImageName; }
            set
            {
                _SiteMapImageName = value;
                Notify();
            }
        }

        private string _MVCSliderCarouselSlideMarkup;
        [DataType(DataType.Html)]
        [Display(Name = "WEBSLIDERCAROUSELSLIDEMARKUP", Description = "WEBSLIDERCAROUSELSLIDEMARKUP_DESCRIPTION", GroupName = "GROUPNAME_WEB", Order = 40, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string MVCSliderCarouselSlideMarkup
        {
            get { return _MVCSliderCarouselSlideMarkup; }
            set
            {
                _MVCSliderCarouselSlideMarkup = value;
                Notify();
            }
        }

        private string _MVCCustomModuleURL;
        /// <summary>
        /// Order 10 places this field first in the web group although it is declared last; the
        /// others follow at 20, 30 and 40.
        /// </summary>
        [Display(Name = "WEBCUSTOMMODULEURL", Description = "WEBCUSTOMMODULEURL_DESCRIPTION", Prompt = "WEBCUSTOMMODULEURL_PROMPT", GroupName = "GROUPNAME_WEB", Order = 10, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string MVCCustomModuleURL
        {
            get { return _MVCCustomModuleURL; }
            set
            {
                _MVCCustomModuleURL = value;
                Notify();
            }
        }
        
        #region Property Change Notification...
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised on every set, even when the new value equals the old one, and not at
        /// all when no handler is attached.
        /// </summary>
        protected void Notify([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion  // Property Change Notfication...

    }
}
