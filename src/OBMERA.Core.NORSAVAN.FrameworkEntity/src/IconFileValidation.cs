/*
 * Accepts a system entity whose icon name is empty or ends in ".ico".
 */
using OBMERA.Core.NORSAVAN.Base;


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public class IconFileValidation : AB_IValidation
    {
        public AB_ValidateMethodReturnArgs Validate(AB_ValidateMethodsInputArgs InputArgs)
        {
            AB_SystemEntity entity = InputArgs.ap_EntityToValidate as AB_SystemEntity;
            // A null or empty icon name passes. The suffix check is case-sensitive, so "app.ICO"
            // fails.
            if (string.IsNullOrEmpty(entity.IconName)) return new AB_ValidateMethodReturnArgs(true);
            else if (entity.IconName.EndsWith(".ico")) return new AB_ValidateMethodReturnArgs(true);
            else return new AB_ValidateMethodReturnArgs(false);

        }

        
    }
}
