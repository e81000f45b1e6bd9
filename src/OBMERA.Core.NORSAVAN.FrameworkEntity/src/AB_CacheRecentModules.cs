/*
 * Holds recently used modules in an observable collection, serialized under the member name "a".
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public class AB_CacheRecentModules
    {
        [DataMember(Name = "a")]
        public ObservableCollection<AB_ModuleEntity> RecentModules { get; set; }
    }
}
