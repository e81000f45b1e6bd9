using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Media.Animation; 

using NORSAVAN.RemarkNotesDataEntity;

using OBMERA.Core.WPF.Base; 
using OBMERA.Core.NORSAVAN.Base; 

namespace WPF.RemarkNotes
{
    #region Class "RemarkNotesExpBarSearch" 
    
    public partial class RemarkNotesExpBarSearch : AB_ExplorerBarBase    {
    }
    #endregion
}
