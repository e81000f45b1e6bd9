/*
 * Web page explorer settings: a URL and a target added to the inherited web fields, with the same
 * shape as the PDF settings but web-specific description keys.
 */
using OBMERA.Core.NORSAVAN.Base.Properties;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_WebPageExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
        private string _Url;
        private string _Target;

        /// <summary>
        /// Orders 100 and 110 sort these after the inherited fields; each setter raises
        /// PropertyChanged through the base Notify.
        /// </summary>
        [Display(Name = "URL", Description = "WEB_URL_DESCRIPTION", Prompt = "WEB_URL_PROMPT", Order = 100, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string Url
        {
            get { return _Url; }
            set
            {
                _Url = value;
                Notify();
            }
        }

        [Display(Name = "TARGET", Description = "TARGET_DESCRIPTION", Order = 110, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string Target
        {
            get { return _Target; }
            set
            {
                _Target = value;
                Notify();
            }
        }
    }
}
