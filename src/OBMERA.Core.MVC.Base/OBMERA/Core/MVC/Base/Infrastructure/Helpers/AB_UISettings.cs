/*
 * Holds serializable UI display flags: whether the menu shows, and a map from integer keys to
 * search visibility.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBMERA.Core.MVC.Base.Infrastructure.Helpers
{
    [DataContractAttribute]
    public class AB_UISettings
    {
        private Dictionary<int, bool> _ShowSearch;

        [DataMemberAttribute]
        public bool ap_ShowMenu { get; set; }

        [DataMemberAttribute]
        public Dictionary<int, bool> ap_ShowSearch
        {
            get
            {
                // Creates the dictionary on first read, so the getter never returns null.
                return _ShowSearch ?? (_ShowSearch = new Dictionary<int, bool>());
            }
        }
    }
}
