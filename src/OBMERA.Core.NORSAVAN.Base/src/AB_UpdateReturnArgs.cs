using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of an update operation.
    /// </summary>
    [DataContract]
    public class AB_UpdateReturnArgs : AB_ReturnArgsBase
    {
        public static AB_UpdateReturnArgs am_CreateGenericUpdateReturnArgs(string ReturnCode, List<AB_Message> Messages,
            AB_BusinessObjectEntityBase UpdatedEntity, Type EntityType)
        {
            Type reportSpType = typeof(AB_UpdateReturnArgs<>).MakeGenericType(EntityType);
            return Activator.CreateInstance(reportSpType, ReturnCode, Messages, UpdatedEntity) as AB_UpdateReturnArgs;
        }

        public AB_UpdateReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        // Default constructor needed for serialization
        public AB_UpdateReturnArgs() : base() { }
    }
}
