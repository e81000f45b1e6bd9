/*
 * Holds per-user UI display flags for data-contract serialization: a menu flag and a lazily
 * created map of search-visibility flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    [DataContract]
    public class AB_UISettings
    {
        [DataMember]
        public bool ap_ShowMenu { get; set; }
        private Dictionary<int, bool> _ShowSearch = null;
        [DataMember]
        public Dictionary<int, bool> ap_ShowSearch
        {
            get
            {
                // Creates the dictionary on first read, so callers never get null and can add
                // entries directly.
                return _ShowSearch == null ? _ShowSearch = new Dictionary<int, bool>() : _ShowSearch; 
            }
        }
    }
}
