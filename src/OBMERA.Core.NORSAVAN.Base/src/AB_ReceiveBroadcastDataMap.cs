/*
 * Links an incoming tag name to the local property that receives its value; AB_ForeignKeySetter
 * matches these by tag and writes each property.
 */
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_ReceiveBroadcastDataMap
    {
        public AB_ReceiveBroadcastDataMap(string IncomingTagName, PropertyInfo LocalProperty)
        {
            this.ap_TagName = IncomingTagName;
            this.ap_LocalProperty = LocalProperty;
        }

        public string ap_TagName { get; set; }
        public PropertyInfo ap_LocalProperty { get; set; }
    }
}
