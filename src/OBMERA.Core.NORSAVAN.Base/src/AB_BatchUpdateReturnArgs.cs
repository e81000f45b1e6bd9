using System.Collections.Generic;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a batch update operation.
    /// </summary>
    [DataContract]
    public class AB_BatchUpdateReturnArgs : AB_ReturnArgsBase
    {
        public AB_BatchUpdateReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        // Default constructor needed for serialization
        public AB_BatchUpdateReturnArgs() : base() { }
    }
}
