#region

using System.Runtime.Serialization;

#endregion

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    ///     AB_KeyRecordColumn inherites fields from AB_ViewColumnEntity
    /// </summary>
    [DataContract]
    public class AB_KeyRecordColumn : AB_ViewColumnEntity
    {
    }
}
