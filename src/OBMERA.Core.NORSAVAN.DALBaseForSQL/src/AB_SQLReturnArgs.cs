/*
 * A plain result holder for typed SQL calls: messages, a typed result set and a status flag, all
 * as public fields.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class AB_SQLReturnArgs<T> where T : AB_BusinessObjectEntityBase
    {
        public List<AB_Message> Messages;

        public ObservableCollection<T> ResultSet;

        public bool ReturnStatus;
    }
}
