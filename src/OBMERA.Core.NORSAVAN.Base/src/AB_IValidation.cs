/*
 * Single-method validation contract that maps validate input args to a validate return args
 * object.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public interface AB_IValidation
    {
        AB_ValidateMethodReturnArgs Validate(AB_ValidateMethodsInputArgs Args);
    }
}
