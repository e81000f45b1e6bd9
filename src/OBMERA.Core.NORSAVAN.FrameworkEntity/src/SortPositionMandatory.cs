/*
 * Rejects a view column that has a sort direction but no usable sort position.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public class SortPositionMandatory : AB_IValidation
    {
        #region Interface Methods
        public AB_ValidateMethodReturnArgs Validate(AB_ValidateMethodsInputArgs InputArgs)
        {
            var entity = InputArgs.ap_EntityToValidate as AB_ViewColumnEntity;
            // A whitespace-only direction counts as none. With any other direction, a null
            // position or a position of 0 fails.
            if (!string.IsNullOrWhiteSpace(entity.SortDirection)
                && ((!entity.SortPosition.HasValue) || entity.SortPosition == 0))
                return new AB_ValidateMethodReturnArgs(false);

            return new AB_ValidateMethodReturnArgs(true);
        }
        #endregion
    }
}
