/*
 * Static web content settings: the inherited web fields plus an optional content identifier.
 */
using OBMERA.Core.NORSAVAN.Base.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_StaticWebContentAttributes : AB_ModuleExplorerBaseAttribues
    {
        /// <summary>
        /// Nullable, so an absent identifier stays null; a blank stored string also leaves it null
        /// through the default instance.
        /// </summary>
        private Guid? _WebContentID;

        [Display(Name = "STATICWEBCONTENTID", Description = "STATICWEBCONTENTID_DESCRIPTION", Order = 100, ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Guid? WebContentID
        {
            get { return _WebContentID; }
            set
            {
                _WebContentID = value;
                Notify();
            }
        }
    }
}
