/*
 * Declares a generic callback delegate that receives one result of type T and returns nothing.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public delegate void ad_CompletedHandler<T>(T result);
}
