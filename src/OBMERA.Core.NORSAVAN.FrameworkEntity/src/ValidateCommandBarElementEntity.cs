/*
 * Checks a command bar element by its type: "COMMAND" needs a CommandID, "SUB-MENU" needs a popup
 * command bar number, and every other type passes.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Resources;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public class ValidateCommandBarElementEntity : AB_IValidation
    {
        public AB_ValidateMethodReturnArgs Validate(AB_ValidateMethodsInputArgs InputArgs)
        {
            var AB_CommandBarElementEntity = InputArgs.ap_EntityToValidate as AB_CommandBarElementEntity;
            
            // The string match is case-sensitive, so "command" or a null ElementType falls to the
            // default case and passes.
            switch(AB_CommandBarElementEntity.ElementType)
            {
                case "COMMAND":
                {
                       // An empty CommandID counts as missing, the same as null.
                       if(string.IsNullOrEmpty(AB_CommandBarElementEntity.CommandID))
                            return new AB_ValidateMethodReturnArgs(false);
                       break;
                }
                case "SUB-MENU":
                    {
                        if (!AB_CommandBarElementEntity.SubMenuPopupCommandBarNumber.HasValue)
                            return new AB_ValidateMethodReturnArgs(false);
                        break;
                    }
                default:
                    {
                        break;
                    }

            }

            // Reached when the element's type-specific check is met, or when its type has no
            // check.
            return new AB_ValidateMethodReturnArgs(true);
        }
    }
}
