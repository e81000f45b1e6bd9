/*
 * URL-style parameters for a module: a fragment, a query string, a visibility flag, a target and a
 * free-form field. The class stands apart from the explorer base class and carries its own change
 * notification. Each of the five setters stores the value and raises PropertyChanged through
 * Notify. Three of the properties carry regular-expression rules describing the accepted format,
 * while the setters themselves accept any string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base.Properties;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_ModuleParametersAttributes : INotifyPropertyChanged
    {
        private string _Fragment;
        /// <summary>
        /// An optional leading '#', then characters allowed in a URI fragment under RFC 3986, with
        /// percent-escapes written as % plus two hex digits; "#top" and "#a%20b" match, and "#a b"
        /// fails on the space.
        /// </summary>
        [Display(Name = "FRAGMENT", Description = "FRAGMENT_DESCRIPTION", Order = 100, ResourceType = typeof(DescriptionResource))]
        [RegularExpression("^#?([A-Za-z0-9-._~]|%[0-9a-fA-F]{2}|[!$&'()*+,;=]|[:@]|[/?])*$", ErrorMessageResourceType = typeof(DescriptionResource), ErrorMessageResourceName = "FRAGMENT_FORMAT_ERROR")]
        [DataMember]
        public string Fragment {
            get { return _Fragment; }
            set {
                _Fragment = value;
                Notify();
            }
        }

        private string _QueryParameters;
        /// <summary>
        /// Same character set with an optional leading '?', so "?id=5&amp;sort=asc" matches since
        /// '=' and '&amp;' are allowed; the empty string also matches.
        /// </summary>
        [Display(Name = "QUERYPARAMETERS", Description = "QUERYPARAMETERS_DESCRIPTION", Order = 110, ResourceType = typeof(DescriptionResource))]
        [RegularExpression("^\\??([A-Za-z0-9-._~]|%[0-9a-fA-F]{2}|[!$&'()*+,;=]|[:@]|[/?])*$", ErrorMessageResourceType = typeof(DescriptionResource), ErrorMessageResourceName = "QUERYPARAMETERS_FORMAT_ERROR")]
        [DataMember]
        public string QueryParameters
        {
            get { return _QueryParameters; }
            set {
                _QueryParameters = value;
                Notify();
            }
        }

        private string _VisibilityFlagName;
        /// <summary>
        /// A name of letters and underscores only, optionally followed by =true, =True, =false or
        /// =False: "Show_Banner=true" matches, while "Flag1" and "Flag=TRUE" fail.
        /// </summary>
        [Display(Name = "VISIBILITYFLAGNAME", Description = "VISIBILITYFLAGNAME_DESCRIPTION", Order = 120, ResourceType = typeof(DescriptionResource))]
        [RegularExpression("^[A-Za-z_]+(=([Tt]rue|[Ff]alse))?$", ErrorMessageResourceType = typeof(DescriptionResource), ErrorMessageResourceName = "VISIBILITYFLAGNAME_FORMAT_ERROR")]
        [DataMember]
        public string VisibilityFlagName
        {
            get { return _VisibilityFlagName; }
            set {
                _VisibilityFlagName = value;
                Notify();
            }
        }

        private string _Target;
        [Display(Name = "TARGET", Description = "TARGET_DESCRIPTION", Order = 130, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string Target
        {
            get { return _Target; }
            set {
                _Target = value;
                Notify();
            }
        }

        private string _Miscellaneous;
        [Display(Name = "MISCELLANEOUS", Description = "MISCELLANEOUS_DESCRIPTION", Order = 140, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string Miscellaneous
        {
            get { return _Miscellaneous; }
            set
            {
                _Miscellaneous = value;
                Notify();
            }
        }

        #region Property Change Notification...
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised on every set, even with an unchanged value, and skipped when nothing is
        /// subscribed.
        /// </summary>
        protected void Notify([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion  // Property Change Notfication...
    }
}
