/*
 * Removes only the first error on a field whose message matches a regex. Later matches stay, and
 * an unknown field or no match leaves the state as it was.
 */
using System.Web.Mvc;
using System.Text.RegularExpressions;

namespace OBMERA.Core.MVC.Shared.Controllers {
    public static class ModelStateExtensions {

        public static void am_ClearModelError(this ModelStateDictionary modelState, string fieldName, Regex errorMessageRegex) {

            ModelState modelStateForFieldName = null;

            if (modelState.TryGetValue(fieldName, out modelStateForFieldName)) {

                ModelError errorToRemove = null;
                foreach (ModelError error in modelStateForFieldName.Errors) {
                    if (errorMessageRegex.IsMatch(error.ErrorMessage)) {
                        errorToRemove = error;
                        // Removing after the loop ends keeps the error collection unchanged while
                        // it is being enumerated.
                        break;
                    }
                }

                if (errorToRemove != null) {
                    modelStateForFieldName.Errors.Remove(errorToRemove);
                }
            }

        }

    }
}
