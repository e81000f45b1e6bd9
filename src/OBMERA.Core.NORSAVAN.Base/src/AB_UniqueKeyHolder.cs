namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_UniqueKeyHolder object.
    /// </summary>
    public class AB_UniqueKeyHolder : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Initializes a new instance of the AB_UniqueKeyHolder class.
        /// </summary>
        /// <param name="UniqueName">Name of the unique.</param>
        /// <param name="UniqueKey">The unique key.</param>
        internal AB_UniqueKeyHolder(string UniqueName, string UniqueKey)
        {
            this.ap_UniqueKey = UniqueKey;
            this.ap_UniqueName = UniqueName;
        }
    }
}
