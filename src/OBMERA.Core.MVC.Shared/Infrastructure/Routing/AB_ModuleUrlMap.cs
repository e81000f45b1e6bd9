/*
 * Groups the modules that share one friendly URL, keeping their numbers in ModuleNumbers alongside
 * the entities. am_Add ignores a module whose number is already present, so each number appears
 * once per URL, and AB_ModuleUrlMapCollection relies on that count to detect ambiguous URLs.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Routing
{
    public class AB_ModuleUrlMap
    {
        public string Url { get; set; }
        public List<int> ModuleNumbers { get; set; }
        private List<AB_ModuleEntity> _Modules { get; set; }

        public AB_ModuleUrlMap()
        {
            ModuleNumbers = new List<int>();
            _Modules = new List<AB_ModuleEntity>();
        }

        public AB_ModuleUrlMap(string url, AB_ModuleEntity module)
        {
            Url = url;
            _Modules = new List<AB_ModuleEntity> { module };
            ModuleNumbers = new List<int> { module.ModuleNumber };
        }

        public void am_Add(AB_ModuleEntity module)
        {
            if ( !ModuleNumbers.Contains( module.ModuleNumber ) )
            {
                _Modules.Add( module );
                ModuleNumbers.Add( module.ModuleNumber );
            }
        }
    }
}
