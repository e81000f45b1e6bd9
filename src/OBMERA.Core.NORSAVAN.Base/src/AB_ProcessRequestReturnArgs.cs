using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Result of a process request.
    /// </summary>
    [DataContract]
    public class AB_ProcessRequestReturnArgs : AB_ReturnArgsBase
    {
        public static AB_ProcessRequestReturnArgs am_CreateGenericProcessRequestReturnArgs(string ReturnCode, List<AB_Message> Messages,
            Dictionary<string, AB_ProcessRequestReturnArg> ReturnInfo, IList Records, Type EntityType)
        {
            Type reportSpType = typeof(AB_ProcessRequestReturnArgs<>).MakeGenericType(EntityType);
            var returnArgs = (AB_ProcessRequestReturnArgs)Activator.CreateInstance(reportSpType);
            returnArgs.ap_ReturnCode = ReturnCode;
            returnArgs.ap_Messages = Messages;
            returnArgs.ap_ReturnInfo = ReturnInfo;
            if (Records != null)
            {
                var collection = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(EntityType));
                foreach (object record in Records)
                    collection.Add(record);
                returnArgs.ap_OutputRecords = collection;
            }
            return returnArgs;
        }

        public AB_ProcessRequestReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        public AB_ProcessRequestReturnArgs(string ReturnCode) : this(ReturnCode, new List<AB_Message>()) { }

        public AB_ProcessRequestReturnArgs(string ReturnCode, List<AB_Message> Messages, Dictionary<string, AB_ProcessRequestReturnArg> ReturnInfo)
            : base(ReturnCode, Messages)
        {
            this.ap_ReturnInfo = ReturnInfo;
        }

        // Default constructor needed for serialization
        public AB_ProcessRequestReturnArgs() : base() { }
    }
}
