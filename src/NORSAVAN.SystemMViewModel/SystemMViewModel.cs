/*
 * A view model for system entities that points the framework at a backend and turns selection and
 * record state into states for the LockSystem and UnlockSystem commands. The parent-property
 * override fills in the remote client type name, the in-process business process type and the
 * service file name through a private helper, then adds an override key. The two visual-model
 * overrides read the selection state or record mode and the entity's LockoutTime, then push one
 * AB_CommandState per command through am_SetCommandState.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SystemMBusinessProcess;

namespace NORSAVAN.SystemMViewModel
{
    public class SystemMViewModel : AB_ViewModel<AB_SystemEntity>
    {
        #region "Constructor"

        public SystemMViewModel()
            : base()
        {
            
        }

        #endregion

        /// <summary>
        /// Holds the three backend settings apart from the override key so they can be set in one
        /// place.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // This is a string, not a type reference, so renaming or moving the generated client
            // class will not update it; it must spell that class's namespace and name exactly.
            ap_RemoteBPTypeFullName = "NORSAVAN.SystemMViewModel.ServiceProxy.SystemMBPServiceContractClient";
            ap_DirectBPType = typeof(SystemMBP);
            ap_RemoteBPServiceName = "SystemMBP.svc";
        }
        protected override void am_SetParentProperties()
        {
            // The shared settings are applied first, and the override key is set after them.
            RG_SetParentProperties();

            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
            
        }

        /// <summary>
        /// A focused item with a null LockoutTime sets the third flag of LockSystem to true and
        /// leaves all of UnlockSystem false. A focused item with a LockoutTime reverses this:
        /// UnlockSystem gets true, false, true and LockSystem is all false. When one or several
        /// items are selected, or nothing is focused, the states are the same as in the no-focus
        /// case. Selection states not listed leave the commands unchanged.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems,
            AB_SystemEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NothingSelected:
                    if (FocusedItem == null)
                    {
                        am_SetCommandState(new AB_CommandState(
                            "LockSystem", true, false, false));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", false, false, false));
                    }
                    else
                    {
                        if (FocusedItem.LockoutTime == null)
                        {
                            am_SetCommandState(new AB_CommandState(
                                           "LockSystem", true, false, true));
                            am_SetCommandState(new AB_CommandState(
                             "UnlockSystem", false, false, false));
                        }
                        else
                        {
                            am_SetCommandState(new AB_CommandState(
                                        "LockSystem", false, false, false));
                            am_SetCommandState(new AB_CommandState(
                          "UnlockSystem", true, false, true));
                        }

                    } break;

                case AB_SelectionState.OnlyOneSelected:

                    am_SetCommandState(new AB_CommandState(
                            "LockSystem", true, false, false));
                    am_SetCommandState(new AB_CommandState(
                     "UnlockSystem", false, false, false));


                    break;
                case AB_SelectionState.MultipleSelected:

                    am_SetCommandState(new AB_CommandState(
                            "LockSystem", true, false, false));
                    am_SetCommandState(new AB_CommandState(
                     "UnlockSystem", false, false, false));

                    break;
            }


        }

        /// <summary>
        /// Add and Edit set both commands to true, false, false whatever LockoutTime holds. View
        /// sets the third flag on LockSystem when LockoutTime is null and on UnlockSystem
        /// otherwise. Edit and View read CurrentDataContext, so it must not be null in those modes;
        /// Add does not read it.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_SystemEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Add:
                        am_SetCommandState(new AB_CommandState(
                                                "LockSystem", true, false, false));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", true, false, false));

                    break;
                case AB_RecordMode.Edit:
                    if (CurrentDataContext.LockoutTime == null)
                    {
                        am_SetCommandState(new AB_CommandState(
                                               "LockSystem", true, false, false));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", true, false, false));
                    }
                    else
                    {
                        am_SetCommandState(new AB_CommandState(
                                                  "LockSystem", true, false, false));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", true, false, false));
                    }
                    break;
                case AB_RecordMode.View:
                    if (CurrentDataContext.LockoutTime == null)
                    {
                        am_SetCommandState(new AB_CommandState(
                                              "LockSystem", true, false, true));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", true, false, false));
                    }
                    else
                    {
                        am_SetCommandState(new AB_CommandState(
                                              "LockSystem", true, false, false));
                        am_SetCommandState(new AB_CommandState(
                         "UnlockSystem", true, false, true));
                    }
                    break;
                // Other modes leave both command states as they were.
                default:
                    break; 
            }
        }
    
        /// <summary>
        /// Left empty, so property edits on the current entity do not recompute the lock command
        /// states.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_SystemEntity CurrentEntity)
        {
        }
    }
}
