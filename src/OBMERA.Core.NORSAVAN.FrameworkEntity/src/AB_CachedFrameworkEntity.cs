using System;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Base of the framework entities that clients keep in their caches (applications, modules, command
    /// bars, module explorer views, view columns, drop downs, standard base interfaces, static web content).
    /// BornOnTimeStamp is the database date and time at which the data layer read the record.
    /// </summary>
    [DataContract]
    public class AB_CachedFrameworkEntity : AB_BusinessObjectEntityBase
    {
        [DataMember]
        public DateTime BornOnTimeStamp { get; set; }
    }
}
