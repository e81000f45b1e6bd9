/*
 * Holds delegate types that turn a property value, together with its owning entity, into a Daltavo
 * string, and that turn a string back into an object.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public static class AB_DALConversionDelegates
    {
        #region Public delegates
        public delegate string ad_ConvertToDaltavoDelegate(object PropertyToConvert, AB_BusinessObjectEntityBase currentEntityBeingConverted);
        public delegate object ad_ConvertFromDaltavoDelegate(string AttributeToConvert);       
        #endregion
    }
}
