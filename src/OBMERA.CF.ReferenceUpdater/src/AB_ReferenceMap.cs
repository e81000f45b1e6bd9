/*
 * Holds the fixed table of old-to-new reference names used to rewrite project references. The
 * window turns the collection from am_GetDefaultRefMaps into a dictionary keyed by
 * ap_OldReferenceName. Each pair names the same assembly, and the new name differs from the old
 * one only by an added PublicKeyToken part placed between Culture and processorArchitecture.
 */
using System;
using System.Collections.ObjectModel;

namespace OBMERA.CF.ReferenceUpdater
{
    public class AB_ReferenceMap
    {
        /// <summary>
        /// Compared for exact string equality against a project's Reference Include attribute, so
        /// spacing, order of parts and casing must match the project text.
        /// </summary>
        public String ap_OldReferenceName { get; set; }
        /// <summary>
        /// Becomes the entire Include value of the replacement Reference element.
        /// </summary>
        public String ap_NewReferenceName { get; set; }

        /// <summary>
        /// Returns a new collection on each call, so a caller can change it without affecting later
        /// calls. The Version part of every entry is an unexpanded MSBuild property reference, not
        /// a number: the lookup runs on the raw project XML, so only references written with that
        /// same property text match, and the new name keeps the property so MSBuild still expands
        /// it at build time. For example, an Include equal to an entry's old name becomes that name
        /// with the token part inserted before processorArchitecture=MSIL.
        /// </summary>
        public static ObservableCollection<AB_ReferenceMap> am_GetDefaultRefMaps()
        {
            // All fifteen old names are distinct, so the window's duplicate check never drops an
            // entry; the first entry sets its two properties in the opposite order, which does not
            // change the values.
            return new ObservableCollection<AB_ReferenceMap>()
            {
                new AB_ReferenceMap(){ap_NewReferenceName = "OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", ap_OldReferenceName = "OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=5e64f02eb9ef71aa, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=d14673164769feff, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=86362c30237184d1, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=fefd10ba6fd5201e, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=c286d9515ef32fbd, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.Excel.Base, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.Excel.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=bd7b10d59f7731a9, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDAL, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDAL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=aa5183d26de8e35d, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDalForSQL, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDalForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=094f14d3579a92d8, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.WPF.LogonBase, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.WPF.LogonBase, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=6a28bea54bdc88ab, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDalServiceContract, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.FrameworkDalServiceContract, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=e9470f2c64d5ca77, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.FrameworkBusinessProcess, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.FrameworkBusinessProcess, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=908491b6f7f47cae, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.NORSAVAN.DaltavoConnection, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.NORSAVAN.DaltavoConnection, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=d1c0b64cee59af90, processorArchitecture=MSIL"},
                new AB_ReferenceMap(){ap_OldReferenceName = "OBMERA.Core.WPF.Drabevik, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", ap_NewReferenceName = "OBMERA.Core.WPF.Drabevik, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=414de7d84db882bd, processorArchitecture=MSIL"}
            };
        }
    }
}
