/*
 * Holds one named string value; both members are marked for data-contract serialization.
 */
#region Using Directives

using System.Runtime.Serialization;

#endregion

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    [DataContract]
    public class AB_CommandPostHelper
    {
        [DataMember]
        public string ap_Name { get; set; }
        [DataMember]
        public string ap_Value { get; set; }
    }
}
