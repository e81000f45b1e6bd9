/*
 * Reads and writes per-user option values. Reads look first in the option list cached on the
 * system controller and, on a miss, ask an option view model for the stored value. The two readers
 * handle failure differently: one throws when the lookup does not return OK, while the other
 * returns false and falls back to the option's default value. Writes always go through the view
 * model and report success only on an OK return code.
 */
#region

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base.OptionDialog;
using System;
using System.Collections.ObjectModel;
using System.Linq;

#endregion

namespace OBMERA.Core.WPF.Base {
    public class AB_OptionModel {
        public ObservableCollection<AB_OptionUserControlBase> ap_OptionUserControls =
            new ObservableCollection<AB_OptionUserControlBase>();

        public AB_OptionModel() {
        }

        public string am_GetUserValue(string OptionTag, int? UserID, int? SystemNumber, int? ModuleNumber) {
            if(AB_SystemController.ap_UserOptions != null) {
                // A cache match needs tag, user and system number to be equal. Module number is
                // compared only when it is supplied, so passing null matches the first cached
                // option for any module.
                var option = AB_SystemController.ap_UserOptions.FirstOrDefault(o => o.OptionTag == OptionTag &&
                                                                                    o.UserID == UserID
                                                                                    && (ModuleNumber.HasValue ? o.ModuleNumber == ModuleNumber : true)
                                                                                    && o.SystemNumber == SystemNumber);

                if(null != option) {
                    return option.OptionUserValue;
                }
            }

            var OptionViewModel = new global::NORSAVAN.OptionViewModel.OptionViewModel();
            var result = OptionViewModel.am_GetUserOptionValue(UserID, OptionTag, SystemNumber: SystemNumber, ModuleNumber: ModuleNumber);
            // Only an OK code returns the first output record's user value, and any other code
            // ends in the exception below. Unlike the try variant, no default value is
            // substituted.
            if (result.ap_ReturnCode == "OK") {
                var retrievedOption = result.ap_OutputRecords[0] as AB_OptionEntity;

                return retrievedOption.OptionUserValue;
            }
            throw new Exception(string.Format("Unable to retreive Option: {0}", OptionTag));
        }

        public bool am_TryGetUserValue(string OptionTag, int? UserID, int? SystemNumber, int? ModuleNumber, out string UserValue) {
            bool retVal = false;

            UserValue = null;

            // Without a user there is nothing to look up. The method returns false with UserValue
            // null before it touches the cache or the view model.
            if (!UserID.HasValue)
                return retVal;

            if (AB_SystemController.ap_UserOptions != null) {
                var option = AB_SystemController.ap_UserOptions.FirstOrDefault(o => o.OptionTag == OptionTag &&
                                                                                    o.UserID == UserID
                                                                                    && (ModuleNumber.HasValue ? o.ModuleNumber == ModuleNumber : true)
                                                                                    && o.SystemNumber == SystemNumber);

                if (null != option) {
                    UserValue = option.OptionUserValue;
                    retVal = true;
                }
            }

            if (!retVal) {
                var OptionViewModel = new global::NORSAVAN.OptionViewModel.OptionViewModel();
                var result = OptionViewModel.am_GetUserOptionValue(UserID, OptionTag, SystemNumber: SystemNumber, ModuleNumber: ModuleNumber);

                // These guards turn a missing result, a non-OK code or an empty record list into a
                // false return instead of an exception. For example, a record whose user value is
                // null and whose default is "10" yields "10" and true. If both are null, the
                // result stays false.
                if (result != null && result.ap_ReturnCode == "OK" && result.ap_OutputRecords != null && result.ap_OutputRecords.Count > 0) {
                    var retrievedOption = result.ap_OutputRecords[0] as AB_OptionEntity;
                    // Get User's Value
                    // If no value then get Default
                    UserValue = retrievedOption.OptionUserValue ?? retrievedOption.DefaultValue;
                    if (UserValue != null) {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        public bool am_SetUserValue(object OptionValue, string OptionTag, int? UserID, int? SystemNumber, int? ModuleNumber) {
            var OptionViewModel = new global::NORSAVAN.OptionViewModel.OptionViewModel();
            // The value is stored as its ToString text, so true is saved as "True".
            var result = OptionViewModel.am_SetUserOptionValue(OptionValue?.ToString(), UserID, OptionTag, SystemNumber, ModuleNumber);

            return result != null && result.ap_ReturnCode == "OK";
        }
    }
}
