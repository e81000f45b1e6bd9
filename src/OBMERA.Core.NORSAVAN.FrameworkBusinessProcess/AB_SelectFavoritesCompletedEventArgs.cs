using System;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    public class AB_SelectFavoritesCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or Sets the Parent Folder's Id for which the corresponding Folder list returned by the Select All Method of the DirectoryBP is returned.
        /// </summary>
        public Int32 ParentFolderFavID { get; set; }

        /// <summary>
        /// Gets or Sets the return argument containing data returned by the Select process of the Directory BP  
        /// </summary>
        public AB_SelectReturnArgs SelectReturnArgs { get; set; }
    }
}
