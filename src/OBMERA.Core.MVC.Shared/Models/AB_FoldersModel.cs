/*
 * Folder or favorites records for a view, with favorite and first-level flags, an optional parent
 * folder ID and a folder type.
 */
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_FoldersModel : AB_FrameworkModelBase
    {
        public List<NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> ap_FoldersRecords { get; set; }

        public bool ap_IsFavorite { get; set; }

        public bool ap_IsFirstLevel { get; set; }

        public int? ap_ParentFolderID { get; set; }
        public string ap_FolderType { get; set; }       
    }
}
