/*
 * Declares two enumerations: one classifying virtual properties, one naming the kinds of derived
 * virtual fields.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public enum AB_VirtualPropertyType
    {
        Field, Constant
    }

    public enum AB_VirtualFieldTypes
    {
        Undefined,
        Concatenation,
        Calculation,
        Substring
    }
}
