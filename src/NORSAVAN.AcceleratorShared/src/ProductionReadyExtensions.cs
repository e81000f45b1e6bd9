/*
 * Adds an extension that tests whether an object is non-null and of type T.
 */
namespace NORSAVAN.AcceleratorShared
{
    public static class ProductionReadyExtensions
    {
        public static bool am_IsNotNullAndOfType<T>(this object o) => o != null && o is T;
    }
}
