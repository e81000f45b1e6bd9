/*
 * Builds a fixed catalogue of assembly references for generated projects, each tagged with a
 * category string such as "NORSAVAN_DAL" or "WPF_MODULE" and a type string, "OBMERA" or "MS", that
 * splits the framework's own assemblies from platform ones. A caller creates
 * AB_GenerationReferences, calls am_EnrollReferences with the generation data, and then reads
 * ReferenceList. Flags and values in generationData.GenerationStandards add a few optional entries
 * and supply one assembly name. Each entry is an AB_ReferenceEntity whose ReferenceFullPathName
 * joins path and name; every entry enrolled here has an empty path.
 */
using System.Collections.Generic;

namespace OBMERA.CF.Generator.Core
{
    #region Generation References

    /// <summary>
    /// Holds the enrolled references in ReferenceList. Nothing clears the list before enrolling, so
    /// calling am_EnrollReferences a second time on the same instance appends a second full set
    /// after the first.
    /// </summary>
    public class AB_GenerationReferences
    {
        public string MessageString;
        /// <summary>
        /// Starts empty for each new instance. Entries keep insertion order, so the entries for one
        /// category appear in the order written below, and categories follow one another in the
        /// same order.
        /// </summary>
        public List<AB_ReferenceEntity> ReferenceList = new List<AB_ReferenceEntity>();
        /// <summary>
        /// Appends every category's entries in one pass, reading only
        /// generationData.GenerationStandards. If generationData or its GenerationStandards is
        /// null, the NullReferenceException comes at the SystemBUSDLLName read, after the first
        /// four NORSAVAN_LSA entries have already been added, and those stay in the list.
        /// </summary>
        public bool am_EnrollReferences (AB_GenerationData generationData)
        {

            // Nothing below sets this to false, so the method returns true whenever it returns at
            // all.
            bool lb_Return = true;

            // NORSAVAN.LSA Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","OBMERA", "OBMERA.Core.NORSAVAN.DaltavoConnection.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","MS", "System.ServiceModel", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","MS", "WindowsBase", ""));
            // The name comes from the standards rather than a literal and is stored as given,
            // whether it holds a name, an empty string or null.
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSA","MS", generationData.GenerationStandards.SystemBUSDLLName, ""));

            // NORSAVAN.SH Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","OBMERA", "OBMERA.Core.NORSAVAN.FrameworkDAL.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","OBMERA", "OBMERA.Core.NORSAVAN.FrameworkEntity.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SH","MS", "System.ServiceModel", ""));

            // NORSAVAN.BPSH Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BPSH","OBMERA", "OBMERA.Core.NORSAVAN.FrameworkEntity.dll", ""));

            // NORSAVAN.LSAH Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","OBMERA", "OBMERA.Core.NORSAVAN.FrameworkDAL.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_LSAH","MS", "System.ServiceModel", ""));

            // NORSAVAN.SHARED Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_SHARED","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));

            // NORSAVAN.ENTITY Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_ENTITY","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_ENTITY","MS", "System.Runtime.Serialization", ""));

            // NORSAVAN.DATAMAPPER Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DATAMAP","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));

            // NORSAVAN.DAL Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL","OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            // The three DAL flags are checked independently, so NORSAVAN_DAL can receive anywhere
            // from zero to three backend assemblies. For example, with GenerateDALForDALTAVO and
            // GenerateDALForSQL true and GenerateForWAMs false, the group reads Base,
            // DataController, DALBaseForDALTAVO, DALBaseForSQL, then the three MS entries.
            if (generationData.GenerationStandards.GenerateDALForDALTAVO)
            {
                ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO.dll", ""));
            }
            if (generationData.GenerationStandards.GenerateDALForSQL)
            {
                ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForSQL.dll", ""));
            }
            if (generationData.GenerationStandards.GenerateForWAMs)
            {
                ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForWams.dll", ""));
            }

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "MS", "System.ServiceModel", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_DAL", "MS", "WindowsBase", ""));

            // NORSAVAN.VM Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_VM", "OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            // Names are stored exactly as written, with or without a .dll suffix; nothing here
            // adds or strips one.
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_VM", "OBMERA", "OBMERA.Core.NORSAVAN.FrameworkEntity", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_VM", "OBMERA", "OBMERA.Core.NORSAVAN.ViewModel", ""));

            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_VM", "MS", "WindowsBase", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_VM", "MS", "System.ServiceModel", ""));

            // NORSAVAN.BP Section
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.FrameworkEntity.dll", ""));
            // Unlike the DAL group, this group picks its backend from a single DefaultDALType
            // string. The C# string == is an exact, case-sensitive comparison, so at most one of
            // the two entries is added. A value such as "sql", "WAMS" or null adds neither. The
            // WAMs assembly is never added to NORSAVAN_BP.
            if (generationData.GenerationStandards.DefaultDALType == "DALTAVO")
            {
                ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForDALTAVO.dll", ""));
            }
            if (generationData.GenerationStandards.DefaultDALType == "SQL")
            {
                ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.DALBaseForSQL.dll", ""));
            }
            // Added after the optional backend, so the order is Base, DataController,
            // FrameworkEntity, then the backend if any, then ViewModel.
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "OBMERA", "OBMERA.Core.NORSAVAN.ViewModel.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "MS", "System.ServiceModel", ""));
            ReferenceList.Add(new AB_ReferenceEntity("NORSAVAN_BP", "MS", "WindowsBase", ""));

            // WPF.SYSTEMCORE

            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "OBMERA", "OBMERA.Core.NORSAVAN.ViewModel.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "OBMERA", "OBMERA.Core.WPF.Base.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "MS", "PresentationCore", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "MS", "PresentationFramework", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "MS", "PresentationFramework.Aero", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEMCORE", "MS", "WindowsBase", ""));

            // WPF.SYSTEM

            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.NORSAVAN.ViewModel.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.WPF.Base.dll", ""));
            // WPF_SYSTEM repeats the WPF_SYSTEMCORE set and adds LogonBase. Apart from that, the
            // two groups differ only by the optional entry below.
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.WPF.LogonBase.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "MS", "PresentationCore", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "MS", "PresentationFramework", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "MS", "PresentationFramework.Aero", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "MS", "WindowsBase", ""));
            // When GenerateForReNew is true, this entry comes last in the WPF_SYSTEM group, after
            // the MS entries rather than among the other OBMERA ones.
            if (generationData.GenerationStandards.GenerateForReNew)
            {
                ReferenceList.Add(new AB_ReferenceEntity("WPF_SYSTEM", "OBMERA", "OBMERA.Core.WPF.Drabevik.dll", ""));
            }

            // WPF.MODULE
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "OBMERA", "OBMERA.Core.NORSAVAN.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "OBMERA", "OBMERA.Core.NORSAVAN.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "OBMERA", "OBMERA.Core.WPF.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "OBMERA", "OBMERA.Core.NORSAVAN.FrameworkEntity.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "OBMERA", "OBMERA.Core.NORSAVAN.ViewModel.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "MS", "PresentationCore", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "MS", "PresentationFramework", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "MS", "WindowsBase", ""));
            ReferenceList.Add(new AB_ReferenceEntity("WPF_MODULE", "MS", "System.ServiceModel", ""));

            // SL.SYSTEM
            ReferenceList.Add(new AB_ReferenceEntity("SL_SYSTEM", "OBMERA", "OBMERA.Core.Silverlight.Base.dll", ""));

            // SL.SYSTEMWEB
            ReferenceList.Add(new AB_ReferenceEntity("SL_SYSTEMWEB", "OBMERA", "OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.dll", ""));
            // SL_SYSTEMWEB takes a NORSAVAN framework assembly, not one of the Silverlight ones
            // used by the other SL categories.
            ReferenceList.Add(new AB_ReferenceEntity("SL_SYSTEMWEB", "MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_SYSTEMWEB", "MS", "System.ServiceModel", ""));

            // SL.MODULE
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "OBMERA", "OBMERA.Core.Silverlight.Base.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "OBMERA", "OBMERA.Core.Silverlight.NORSAVAN.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "OBMERA", "OBMERA.Core.Silverlight.FrameworkEntity.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "OBMERA", "OBMERA.Core.Silverlight.DataController.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "OBMERA", "OBMERA.Core.Silverlight.ViewModel.dll", ""));

            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "MS", "System.ServiceModel", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "MS", "System.Windows.Controls", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE", "MS", "System.Windows.Controls.Toolkit", ""));

            // SL.MODULE_ENTITY

            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE_ENTITY", "OBMERA", "OBMERA.Core.Silverlight.NORSAVAN.dll", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_MODULE_ENTITY", "MS", "System.Runtime.Serialization", ""));

            // SL.VM
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "OBMERA", "OBMERA.Core.Silverlight.NORSAVAN.dll", ""));
            // SL_VM draws on the Silverlight assemblies plus the WAMs DAL base, and no
            // GenerationStandards flag affects it.
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "OBMERA", "OBMERA.Core.Silverlight.NORSAVAN.DALBaseForWams", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "OBMERA", "OBMERA.Core.Silverlight.DataController", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "OBMERA", "OBMERA.Core.Silverlight.FrameworkEntity", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "OBMERA", "OBMERA.Core.Silverlight.ViewModel", ""));

            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "MS", "System.Runtime.Serialization", ""));
            ReferenceList.Add(new AB_ReferenceEntity("SL_VM", "MS", "System.ServiceModel", ""));

            // The list now holds every unconditional entry plus whichever optional ones the flags
            // selected.
            return lb_Return;
        }
    }

    #endregion

    #region Generation Reference Entity

    /// <summary>
    /// Plain data holder for one reference. All four properties have public setters, so any of them
    /// can be changed after enrollment.
    /// </summary>
    public class AB_ReferenceEntity
    {
        /// <summary>
        /// Stores the four arguments unchanged. Null or empty values are accepted as they are.
        /// </summary>
        public AB_ReferenceEntity(string referenceCategory, string referenceType, string referenceName,
            string referencePath)
        {
            ReferenceCategory = referenceCategory;
            ReferenceType = referenceType;
            ReferenceName = referenceName;
            ReferencePath = referencePath;
        }

        /// <summary>
        /// The grouping key, such as "NORSAVAN_BP". It is free text; nothing checks it against a
        /// known set.
        /// </summary>
        public string ReferenceCategory { get; set; }
        /// <summary>
        /// In this file it is always "OBMERA" for framework assemblies or "MS" for platform ones.
        /// </summary>
        public string ReferenceType { get; set; }
        public string ReferenceName { get; set; }
        public string ReferencePath { get; set; }

        /// <summary>
        /// Worked out on every read by plain concatenation with no separator added. A path of
        /// "lib\" with name "X.dll" gives "lib\X.dll", and a path of "lib" gives "libX.dll". C#
        /// treats a null operand as empty here, and with the empty paths used above the result is
        /// just the name.
        /// </summary>
        public string ReferenceFullPathName
        {
            get { return ReferencePath + ReferenceName; }
        }

    }

    #endregion
}
