/*
 * When ap_DrabevikModule is set, this WPF detail window shows and drives a Drabevik OCX session in
 * place of the base detail's own fields. am_SetParentProperties gets an OCX control from
 * AB_SystemController.ap_DrabeVikModel, binds it to this detail and hooks its events. It then puts
 * the hosted control, a navigating label or an error label into a ContentPresenter inside the main
 * fields tab. Commands reach NLProcessCommand from am_ProcessCommand, am_OnDataLoaded or
 * am_AfterProcessCommand; it maps each command ID to a script verb for the overridable
 * am_Drabevik_ProcessCommandScript, and unhandled toolbar commands fall back to sending
 * keystrokes. The _OnDataLoaded and _OnProcessCommand flags hold a command back until data has
 * loaded so it can be replayed, and closing or a release-session event unhooks the events and lets
 * the control go.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Dragablz;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Drabevik;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Derived details supply the Drabevik behaviour by overriding the am_Drabevik_* hooks. In this
    /// class the main menu hook is empty, the save hook returns null and the command hook only
    /// returns a newly built AB_Drabevik_CommandReturnArgs.
    /// </summary>
    public class AB_DrabeVikDetail : AB_DetailBase
    {
        #region private and protected Members

        //Allows the javasctipt to reference the object
        protected AB_DrabevikOCXControl ap_DrabevikReference;

        /// <summary>
        /// Zero means not set yet; _InitializeSession then takes the model's ap_BrowserDftHeight.
        /// </summary>
        private int _DrabevikHeight;
        /// <summary>
        /// Zero means not set yet; _InitializeSession then takes the model's ap_BrowserDftWidth.
        /// </summary>
        private int _DrabevikWidth;
        /// <summary>
        /// True once data has loaded or am_AfterProcessCommand has run. While it is false,
        /// am_Drabevik_ProcessCommandScript clears _OnProcessCommand so the command is not replayed
        /// later.
        /// </summary>
        private bool _OnDataLoaded;
        /// <summary>
        /// Set by am_ProcessCommand to mark a pending command. If it is still true when data loads,
        /// the current command is replayed through NLProcessCommand.
        /// </summary>
        private bool _OnProcessCommand;
        /// <summary>
        /// Makes the first tab SelectionChanged leave the toolbar tray's enabled state untouched.
        /// </summary>
        bool _FirstTime = true;
        /// <summary>
        /// Last result of am_GetCommandBars. Both the toolbar rebuild and the keystroke matching in
        /// _ProcessDrabevikToolbarCommands write it.
        /// </summary>
        IList CmdBars;
        /// <summary>
        /// Created on first use in am_Drabevik_LoadInHost and reused after that.
        /// </summary>
        WindowsFormsHost _SessionContent;
        /// <summary>
        /// Taken from the control's ap_ReferenceCount during _InitializeSession and compared with
        /// the key in ae_SessionReferenceChanged. It goes back to 0 on release or close.
        /// </summary>
        int _OCXKey;
        /// <summary>
        /// Created on first use and reused on every later call.
        /// </summary>
        Label _Label_showNavigatingMessage;
        /// <summary>
        /// Created once; its text is fixed when it is built, so later calls show the same message
        /// even if the control's error message changes.
        /// </summary>
        Label _Label_showDrabevikErrorMessage;
        //To not send Navigate message when sending KeyStrokes.
        bool _IgnoreNavigationMessage;
        /// <summary>
        /// The window that was active when a control was acquired; cleared when this detail closes.
        /// </summary>
        Window _parentWindow;

        /// <summary>
        /// Backing field for ap_DrabevikDropdownControllers, keyed by the Drabevik control name.
        /// </summary>
        private Dictionary<string, AB_DrabevikDropdownController> _DrabevikDropdownControllers;
        #endregion

        #region Public Members
        /// <summary>
        /// Determines if the Drabevik technology should be used for this module.
        /// </summary>
        public bool ap_DrabevikModule { get; set; }

        /// <summary>
        /// Gets or sets the ap_DrabevikContentPresenter.
        /// </summary>
        protected ContentPresenter ap_DrabevikContentPresenter { get; set; }

        /// <summary>If true, this tells the detail to digest the command buttons that the potential host app puts on the Drabevik screen toolbar and add them
        /// to the detail's toolbar. Defaults to True.</summary>
        public bool ap_LoadScreenCommandsInToolbar { get; set; }

        /// <summary>
        /// Gets or sets a flag whether the Base class will perform any Send keys on OBMERA commands.
        /// </summary>
        public bool ap_AutoSendKeys { get; set; }

        /// <summary>
        /// Written by NLProcessCommand and the delete path to record the kind of record I/O the
        /// last command stands for.
        /// </summary>
        private AB_DetailIoType ap_DetailIoType { get; set; }

        /// <summary>
        /// Flag pretty much says OCX load is complete, not really load in this case since is
        /// relocated from the AB_DrabevikOCXControl form.
        /// </summary>
        bool ap_OCXLoaded { get; set; }

        /// <summary>
        /// Used by _GetMessages to log failures under the module name.
        /// </summary>
        readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        #endregion

        #region Contructors
        /// <summary>
        /// The cast selects the base constructor overload that takes AB_DetailInitializationArgs
        /// and passes null to it.
        /// </summary>
        public AB_DrabeVikDetail()
            : base((AB_DetailInitializationArgs)null)
        { }

        public AB_DrabeVikDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        { }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Created on first read, so callers never see null. Setting it to null only makes the next
        /// read create a new empty dictionary.
        /// </summary>
        protected Dictionary<string, AB_DrabevikDropdownController> ap_DrabevikDropdownControllers
        {
            get
            {
                if (_DrabevikDropdownControllers == null)
                {
                    _DrabevikDropdownControllers = new Dictionary<string, AB_DrabevikDropdownController>();
                }
                return _DrabevikDropdownControllers;
            }
            set
            {
                _DrabevikDropdownControllers = value;
            }
        }

        /// <summary>
        /// Runs the base setup first and does its own work only for Drabevik modules. The order
        /// here matters: the control must be acquired and the presenter created before either label
        /// can be shown.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            base.am_SetParentProperties();
            if (ap_DrabevikModule)
            {
                // In a Drabevik module, unhandled toolbar commands are always allowed to fall back
                // to keystrokes.
                ap_AutoSendKeys = true;
                if (ap_DrabevikReference == null)
                {
                    // The field is passed as the out argument, so the assignment inside
                    // am_GetAvailableOCXRef writes straight into ap_DrabevikReference. That is why
                    // _HookUpEvents, which reads the field, already sees the new control.
                    am_GetAvailableOCXRef(out ap_DrabevikReference, true, -1);
                    // The presenter is created even when no control was found, so the error label
                    // below still has somewhere to go.
                    ap_DrabevikContentPresenter = new ContentPresenter();
                    if (ap_MainFieldsTab != null)
                    {
                        ap_MainFieldsTab.Content = ap_DrabevikContentPresenter;
                    }

                }
                if (ap_DrabevikReference != null)
                {
                    // A connected session that hides its screen navigation shows the navigating
                    // label until navigation ends and the host is loaded.
                    if (!ap_DrabevikReference.ap_ShowScreenNavigation
                        && ap_DrabevikReference.ap_ConnectedToServer)
                    {
                        _showNavigatingMessage();
                    }

                    // A disabled session either shows the raw control (when navigation is visible)
                    // or the error label. The return skips the main menu script and the toolbar
                    // hookups.
                    if (!ap_DrabevikReference.ap_DrabevikEnabled)
                    {
                        if (ap_DrabevikReference.ap_ShowScreenNavigation)
                        {
                            am_Drabevik_LoadInHost();
                        }
                        else
                        {
                            _showDrabevikErrorMessage();
                        }
                        return;
                    }
                }
                else
                {
                    // With no control at all, only a disabled model stops setup here. An enabled
                    // model carries on with a null reference.
                    if (!AB_SystemController.ap_DrabeVikModel.ap_DrabevikEnabled)
                    {
                        _showDrabevikErrorMessage();
                        return;
                    }
                }

                // Hook for derived details to drive the session to its start screen; empty here.
                am_Drabevik_MainMenuScript();

                // _InitializeSession sets this to false for preview details, so those never merge
                // screen commands into the toolbar.
                if (ap_LoadScreenCommandsInToolbar)
                {
                    if (ap_DrabevikReference != null)
                        ap_DrabevikReference.ae_LastFunctionKeyChanged += new EventHandler(am_DrabevikReference_LastFunctionKeyChanged);
                    ap_MainTabControl.ae_SelectionChanged += ap_MainTabControl_SelectionChanged;
                }
            }
        }

        /// <summary>
        /// Gets an available Drabevik OCX control and initializes its session for this detail.
        /// </summary>
        /// <param name="OCXReference"></param>
        protected void am_GetAvailableOCXRef(out AB_DrabevikOCXControl OCXReference, bool attachcenter, int hidetoolbars)
        {
            // Subscribed on each acquisition; the handler unsubscribes itself once a close goes
            // ahead.
            Closing += AB_DrabeVikDetail_Closing;

            // Resetting both flags means a newly acquired session starts with no pending command
            // to replay.
            _OnDataLoaded = false;
            _OnProcessCommand = false;

            _GetParentWindow();

            // A null result means no control is available. The reference then stays null and no
            // session is set up.
            OCXReference = AB_SystemController.ap_DrabeVikModel.am_GetOCXController(null, AB_SystemController.ap_DrabeVikModel.ap_ShowScreenNavigation);
            if (OCXReference == null)
            {
                return;
            }

            _InitializeSession(OCXReference, hidetoolbars);
        }

        private void _InitializeSession(AB_DrabevikOCXControl OCXReference, int hidetoolbars)
        {
            //Allows the OCX to contact this object
            OCXReference.ap_DetailObject = this;
            // Recorded so am_DrabeVikModel_ae_SessionReferenceChanged can tell which control swap
            // belongs to this detail.
            _OCXKey = OCXReference.ap_ReferenceCount;

            // _HookUpEvents reads ap_DrabevikReference, not the parameter. Both callers have
            // already stored this same control in the field.
            _HookUpEvents();

            if (_DrabevikHeight == 0)
            {
                _DrabevikHeight = AB_SystemController.ap_DrabeVikModel.ap_BrowserDftHeight;
            }
            if (_DrabevikWidth == 0)
            {
                _DrabevikWidth = AB_SystemController.ap_DrabeVikModel.ap_BrowserDftWidth;
            }

            // "INUSE" marks the control as taken. Close and the preview switch set it back to
            // "AVAILABLE".
            OCXReference.ap_ActiveXStatus = "INUSE";
            OCXReference.ap_Hidetoolbars = hidetoolbars;

            // The user cannot type keys into the session directly; keystrokes go through
            // am_SendKey.
            OCXReference.ap_AllowUserToSendKeys = false;

            OCXReference.ap_Location = "Detail";

            // am_LoadDetailForPreview checks the "PreviewDetail" location to decide whether the
            // control must be swapped.
            if (ap_IsPreviewDetail)
            {
                ap_LoadScreenCommandsInToolbar = false;
                OCXReference.ap_Location = "PreviewDetail";
            }
            else
            {
                ap_LoadScreenCommandsInToolbar = true;
            }
        }

        /// <summary>
        /// Each subscription here has a matching removal in _UnHookUpEvents. That removal must run
        /// before the field is pointed at another control, or the handlers would stay attached to
        /// the old one.
        /// </summary>
        private void _HookUpEvents()
        {
            ap_DrabevikReference.ae_ReleaseSession += ae_Release_Session;

            ap_DrabevikReference.ae_LastScreenReceived += ap_DrabevikReference_ae_LastScreenReceived;
            ap_DrabevikReference.ae_LastScreenRefreshed += ap_DrabevikReference_ae_LastScreenRefreshed;
            ap_DrabevikReference.ae_DrabevikNavigationStarted += ap_DrabevikReference_ae_DrabevikNavigationStarted;
            ap_DrabevikReference.ae_DrabevikNavigationEnded += ap_DrabevikReference_ae_DrabevikNavigationEnded;
            ap_DrabevikReference.ae_DrabevikNavigationSeriesEnded += ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded;
            ap_DrabevikReference.ae_ScreenChanged += ap_DrabevikReference_ae_ScreenChanged;
            ap_DrabevikReference.ae_OnClick += am_DrabevikReference_ae_OnClick;
            ap_DrabevikReference.ae_OnControlChanged += ap_DrabevikReference_ae_OnControlChanged;
            AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged += am_DrabeVikModel_ae_SessionReferenceChanged;
        }

        /// <summary>
        /// Also removes the LastFunctionKeyChanged and OnControlChanged handlers added elsewhere;
        /// removing a handler that is not attached does nothing. It needs a non-null
        /// ap_DrabevikReference, and every caller here checks for that first.
        /// </summary>
        private void _UnHookUpEvents()
        {
            ap_DrabevikReference.ae_ReleaseSession -= ae_Release_Session;

            ap_DrabevikReference.ae_OnControlChanged -= am_DrabevikReference_OnControlChanged;
            ap_DrabevikReference.ae_LastFunctionKeyChanged -= am_DrabevikReference_LastFunctionKeyChanged;
            ap_DrabevikReference.ae_LastScreenReceived -= ap_DrabevikReference_ae_LastScreenReceived;
            ap_DrabevikReference.ae_LastScreenRefreshed -= ap_DrabevikReference_ae_LastScreenRefreshed;
            ap_DrabevikReference.ae_DrabevikNavigationStarted -= ap_DrabevikReference_ae_DrabevikNavigationStarted;
            ap_DrabevikReference.ae_DrabevikNavigationEnded -= ap_DrabevikReference_ae_DrabevikNavigationEnded;
            ap_DrabevikReference.ae_DrabevikNavigationSeriesEnded -= ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded;
            ap_DrabevikReference.ae_ScreenChanged -= ap_DrabevikReference_ae_ScreenChanged;
            ap_DrabevikReference.ae_OnClick -= am_DrabevikReference_ae_OnClick;
            ap_DrabevikReference.ae_OnControlChanged -= ap_DrabevikReference_ae_OnControlChanged;
            AB_SystemController.ap_DrabeVikModel.ae_SessionReferenceChanged -= am_DrabeVikModel_ae_SessionReferenceChanged;
        }

        private void _GetFunctionKeys()
        {
            // Reuses the function-key handler to rebuild the toolbar and the save state after
            // navigation.
            am_DrabevikReference_LastFunctionKeyChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the console's contents with the session's current screen messages, as a single
        /// AB_Message. Any exception is logged and not rethrown.
        /// </summary>
        private void _GetMessages()
        {
            if (ap_MessageConsole != null)
            {
                ap_MessageConsole.am_ClearMessages();
            }
            try
            {
                if (ap_DrabevikReference != null && !string.IsNullOrEmpty(ap_DrabevikReference.ap_ScreenMessages))
                {
                    ap_MessageConsole.am_AddMessage(new AB_Message(ap_DrabevikReference.ap_ScreenMessages), false);
                }
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.ERROR, "AB_DrabeVikDetail._GetMessages()", ex.Message);
                 
            }
        }

        /// <summary>
        /// Notification from the OCX that it has acquired a new set of data. Derived detail classes should use this to display application loaded data values.
        /// operate on the data in the now-loaded detail. For DrabeVik this method runs all After Process Command handling
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            // Set before the replay below, so scripts run during it see the data as loaded and
            // leave _OnProcessCommand alone.
            _OnDataLoaded = true;

            base.am_OnDataLoaded();

            if (ap_DrabevikModule)
            {
                if (ap_DrabevikReference != null)
                {
                    ap_DrabevikReference.ap_LocationTitle = Title;

                    // Replays the command that arrived before the data was loaded, using the
                    // current entity and no event args.
                    if (_OnProcessCommand)
                    {
                        NLProcessCommand(ap_CurrentCommand, ap_CurrentEntity, null);
                    }

                    // ap_OCXLoaded true is what lets am_DrabevikReference_OnControlChanged enable
                    // saving.
                    ap_AlwaysAskToSaveBeforeClosing = false;
                    ap_OCXLoaded = true;  
                }
            }
        }

        /// <summary>
        /// Pass the command to the Drabevik session for processing.
        /// </summary>
        /// <param name="DetailCommand"></param>
        /// <param name="EntityToPerformCommandOn"></param>
        /// <param name="e"> </param>
        public override void am_ProcessCommand(AB_Command DetailCommand, AB_BusinessObjectEntityBase EntityToPerformCommandOn, RoutedEventArgs e)
        {
            // Marks a command as pending. NLProcessCommand clears the flag for modal opens, and
            // the script hook clears it if data is not loaded yet.
            _OnProcessCommand = true;
            if (ap_DrabevikModule && DetailCommand.ap_CommandBarElement != null && ap_DrabevikReference != null)
            {
                // Commands from command bar number 1 go straight to the Drabevik toolbar handler.
                // They are marked handled so nothing further processes the event.
                if (DetailCommand.ap_CommandBarElement.CommandBarNumber == 1)
                {
                    _ProcessDrabevikToolbarCommands(DetailCommand, EntityToPerformCommandOn, DetailCommand.ap_CommandID);
                    if (e != null)
                    {
                        e.Handled = true;
                    }
                    return;
                }
            }

            // Modal opens in a Drabevik module go through NLProcessCommand; every other command
            // falls to the base detail.
            if (ap_DrabevikModule && (DetailCommand.ap_CommandID == "OPENWITHOUTFETCH_MODAL" || DetailCommand.ap_CommandID == "OPEN_MODAL"))
            {
                if (ap_DrabevikReference != null)
                {
                    if (_OnDataLoaded || (DetailCommand.ap_CommandID == "OPENWITHOUTFETCH_MODAL" || DetailCommand.ap_CommandID == "OPEN_MODAL"))
                    {
                        NLProcessCommand(DetailCommand, EntityToPerformCommandOn, e);
                    }
                }
            }
            else
            {
                base.am_ProcessCommand(DetailCommand, EntityToPerformCommandOn, e);
            }
        }

        /// <summary>
        /// Maps the command ID, upper-cased, to a script verb (OPEN, DISPLAY, NEW, NEWFOR, DELETE,
        /// COPY) and sets the I/O type that verb stands for. IDs not listed are treated as toolbar
        /// commands. After the switch it re-attaches the control-changed handler for opening and
        /// navigating commands, and shows the window for modal ones.
        /// </summary>
        private void NLProcessCommand(AB_Command DetailCommand, AB_BusinessObjectEntityBase EntityToPerformCommandOn, RoutedEventArgs e)
        {
            if (ap_DrabevikModule)
            {
                string commandID = DetailCommand.ap_CommandID;
                switch (commandID.ToUpper())
                {
                    case "OPEN_MODAL":
                    case "OPENWITHOUTFETCH_MODAL":
                        // Cleared first so that am_OnDataLoaded and am_AfterProcessCommand do not
                        // replay this modal open.
                        _OnProcessCommand = false;
                        base.am_ProcessCommand(DetailCommand, EntityToPerformCommandOn, e);
                        // The base call settles the record lock. Display status runs the DISPLAY
                        // script, Failed returns before the handler re-attach and am_ShowDetail,
                        // and any other status runs OPEN.
                        switch (ap_UserRecordLockStatus)
                        {
                            case AB_UserRecordLockStatus.Display:
                                am_Drabevik_ProcessCommandScript("DISPLAY", DetailCommand, EntityToPerformCommandOn);
                                break;
                            case AB_UserRecordLockStatus.Failed:
                                return;
                            default:
                                am_Drabevik_ProcessCommandScript("OPEN", DetailCommand, EntityToPerformCommandOn);
                                break;
                        }
                        ap_AlwaysAskToSaveBeforeClosing = false;
                        ap_OCXLoaded = true;
                        ap_DetailIoType = AB_DetailIoType.Update;
                        break;

                    case "OPEN":
                    case "OPENWITHOUTFETCH":
                        am_Drabevik_ProcessCommandScript("OPEN", DetailCommand, EntityToPerformCommandOn);
                        ap_AlwaysAskToSaveBeforeClosing = false;
                        ap_OCXLoaded = true;
                        ap_DetailIoType = AB_DetailIoType.Update;
                        break;

                    case "DISPLAY":
                    case "DISPLAYWITHOUTFETCH":
                        am_Drabevik_ProcessCommandScript("DISPLAY", DetailCommand, EntityToPerformCommandOn);
                        ap_AlwaysAskToSaveBeforeClosing = false;
                        ap_OCXLoaded = true;
                        ap_DetailIoType = AB_DetailIoType.None;
                        break;

                    // Refresh first returns the session to its main menu and then re-enters the
                    // record: DISPLAY when the detail is in Display mode, OPEN otherwise.
                    case "REFRESH":
                        am_Drabevik_ReturnMainMenuScript();
                        if (ap_DetailMode == AB_DetailModes.Display)
                        {
                            am_Drabevik_ProcessCommandScript("DISPLAY", DetailCommand, EntityToPerformCommandOn);
                            ap_DetailIoType = AB_DetailIoType.None;
                        }
                        else
                        {
                            am_Drabevik_ProcessCommandScript("OPEN", DetailCommand, EntityToPerformCommandOn);
                            ap_DetailIoType = AB_DetailIoType.Update;

                        }
                        break;

                    case "NEW":
                        // NEW leaves ap_DetailIoType unchanged, unlike NEWFOR, which sets Insert.
                        am_Drabevik_ProcessCommandScript("NEW", DetailCommand, EntityToPerformCommandOn);
                        break;

                    case "NEWFOR":
                        am_Drabevik_ProcessCommandScript("NEWFOR", DetailCommand, EntityToPerformCommandOn);
                        ap_DetailIoType = AB_DetailIoType.Insert;
                        break;

                    case "FIRST_RECORD":
                    case "PREVIOUS_RECORD":
                    case "NEXT_RECORD":
                    case "LAST_RECORD":
                        // Record navigation always uses ap_CurrentEntity, which the base is
                        // expected to have moved, not the entity passed in.
                        am_Drabevik_ReturnMainMenuScript();
                        if (ap_DetailMode == AB_DetailModes.Display)
                        {
                            am_Drabevik_ProcessCommandScript("DISPLAY", DetailCommand, ap_CurrentEntity);
                        }
                        else
                        {
                            am_Drabevik_ProcessCommandScript("OPEN", DetailCommand, ap_CurrentEntity);
                            ap_AlwaysAskToSaveBeforeClosing = false;
                            ap_OCXLoaded = true;
                            ap_DetailIoType = AB_DetailIoType.Update;
                        }
                        break;

                    case "DELETE":
                    case "PERMDELETE":
                        am_Drabevik_ProcessCommandScript("DELETE", DetailCommand, EntityToPerformCommandOn);
                        ap_DetailIoType = AB_DetailIoType.Delete;
                        break;

                    case "COPY":
                        am_Drabevik_ProcessCommandScript("COPY", DetailCommand, EntityToPerformCommandOn);
                        ap_DetailIoType = AB_DetailIoType.Insert;
                        break;

                    case "CLOSE":
                        am_Drabevik_ReturnMainMenuScript();
                        break;

                    // Any other ID, for example a screen function command, is handled like a
                    // toolbar command.
                    default:
                        _ProcessDrabevikToolbarCommands(DetailCommand, EntityToPerformCommandOn, commandID);
                        break;
                }

                if (commandID == "OPENWITHOUTFETCH_MODAL" || commandID == "OPENWITHOUTFETCH"
                    || commandID.ToUpper() == "OPEN" || commandID.ToUpper() == "OPEN_MODAL"
                    || commandID.ToUpper() == "NEW" || commandID.ToUpper() == "NEWFOR"
                    || commandID.ToUpper() == "NEXT_RECORD" || commandID.ToUpper() == "PREVIOUS_RECORD")
                {
                    // Removing before adding keeps exactly one subscription, even when this runs
                    // for several commands in a row.
                    ap_DrabevikReference.ae_OnControlChanged -= new EventHandler(am_DrabevikReference_OnControlChanged);
                    ap_DrabevikReference.ae_OnControlChanged += new EventHandler(am_DrabevikReference_OnControlChanged);
                }

                // Modal commands are processed before the window is shown, so it opens already on
                // the record.
                if (commandID.Contains("_MODAL"))
                {
                    am_ShowDetail();
                }
            }
        }

        /// <summary>
        /// First gives the script hook the command. If the script did not handle it and auto send
        /// keys is on, it scans the session's command bars for non-separator elements whose command
        /// ID matches DetailCommand's, ignoring case, and sends each match's keystroke. For
        /// example, a command "save" matching an element with ID "SAVE" sends that element's
        /// KeyStroke. Each match sends its own key.
        /// </summary>
        private void _ProcessDrabevikToolbarCommands(AB_Command DetailCommand, AB_BusinessObjectEntityBase EntityToPerformCommandOn, string CommandID)
        {
            if (!am_Drabevik_ProcessCommandScript(CommandID.ToUpper(), DetailCommand, EntityToPerformCommandOn).ap_Handled)
            {
                if (ap_AutoSendKeys)
                {
                    CmdBars = ap_DrabevikReference.am_GetCommandBars();
                    if (CmdBars != null)
                    {
                        foreach (AB_CommandBarEntity cmdBar in CmdBars)
                        {
                            foreach (AB_CommandBarElementEntity ent in cmdBar.CommandBarElements)
                            {
                                if (ent.ElementType != "SEPARATOR")
                                {
                                    if (DetailCommand.ap_CommandID.ToUpper() == ent.Command.CommandID.ToUpper())
                                    {
                                        // Set before each send so the navigation this keystroke
                                        // starts does not show the navigating label.
                                        _IgnoreNavigationMessage = true;
                                        ap_DrabevikReference.am_SendKey(ent.Command.KeyStroke);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Dark side does not override this but I need to do some extra things to let events flow in Drabevik.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // The base runs first; none of the Drabevik work happens if the event was already
            // handled.
            base.am_AfterProcessCommand(Command, e);
            if (!e.Handled)
            {
                if (!IsActive)
                {
                    Activate();
                }

                // Same replay as am_OnDataLoaded, except that it prefers
                // ap_EntityToPerformCommandOn when one is set.
                _OnDataLoaded = true;

                if (ap_DrabevikModule)
                {
                    if (ap_DrabevikReference != null)
                    {
                        ap_DrabevikReference.ap_LocationTitle = Title;

                        if (_OnProcessCommand)
                        {
                            if (ap_EntityToPerformCommandOn != null)
                            {
                                NLProcessCommand(ap_CurrentCommand, ap_EntityToPerformCommandOn, null);
                            }
                            else
                            {
                                NLProcessCommand(ap_CurrentCommand, ap_CurrentEntity, null);
                            }
                        }

                        ap_AlwaysAskToSaveBeforeClosing = false;
                        ap_OCXLoaded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the navigating label in the presenter, building the label only once, then calls
        /// am_UpdateUiImmediately.
        /// </summary>
        private void _showNavigatingMessage()
        {
            if (_Label_showNavigatingMessage == null)
            {
                _Label_showNavigatingMessage = new Label
                {
                    Content = DescriptionResource.DrabevikNavigation,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Focusable = false
                };

            }
            ap_DrabevikContentPresenter.Content = _Label_showNavigatingMessage;
            AB_SystemController.am_UpdateUiImmediately();
        }

        private void _showDrabevikErrorMessage()
        {
            if (_Label_showDrabevikErrorMessage == null)
            {
                string text;
                // Without a control the resource text explains that the session is disabled.
                // Otherwise the control's own error message is used.
                if (ap_DrabevikReference == null)
                {
                    text = DescriptionResource.DrabevikSessionDisabled;
                }
                else
                {
                    text = ap_DrabevikReference.ap_DrabevikErrorMessage;
                }

                _Label_showDrabevikErrorMessage = new Label
                {
                    Content = text,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Focusable = false
                };

            }
            ap_DrabevikContentPresenter.Content = _Label_showDrabevikErrorMessage;
            AB_SystemController.am_UpdateUiImmediately();


        }

        /// <summary>
        /// am_LoadDetailForPreview gets the Drabevik Detail ready to be shown for preview.
        /// </summary>
        /// <param name="EntityToDisplay"></param>
        public override void am_LoadDetailForPreview(AB_BusinessObjectEntityBase EntityToDisplay)
        {
            // The base prepares the preview first. A null entity, or one not loaded from the
            // database, stops here with no session work.
            base.am_LoadDetailForPreview(EntityToDisplay);
            if (EntityToDisplay == null || !EntityToDisplay.ap_IsFromDB)
            {
                return;
            }

            if (ap_DrabevikModule)
            {
                //If it is null here, then create OCX control.
                if (ap_DrabevikReference == null)
                {
                    am_GetAvailableOCXRef(out ap_DrabevikReference, true, -1);
                }
                else
                {
                    // A control acquired for a full detail has location "Detail". It is unhooked,
                    // handed back as "AVAILABLE" and replaced by a newly acquired control.
                    if (ap_DrabevikReference.ap_Location != "PreviewDetail")
                    {
                        //It has gone from be a Detail view to a PreviewDetail view.
                        _UnHookUpEvents();
                        ap_DrabevikReference.ap_ActiveXStatus = "AVAILABLE";
                        ap_DrabevikReference = null;
                        am_GetAvailableOCXRef(out ap_DrabevikReference, true, -1);
                    }
                }
                // When no control could be acquired and the model is enabled, nothing is shown.
                if (ap_DrabevikReference == null)
                {
                    if (!AB_SystemController.ap_DrabeVikModel.ap_DrabevikEnabled)
                    {
                        _showDrabevikErrorMessage();
                    }
                }
                else
                {
                    // A disabled session shows the raw control or the error label and runs no
                    // scripts.
                    if (!ap_DrabevikReference.ap_DrabevikEnabled)
                    {

                        if (ap_DrabevikReference.ap_ShowScreenNavigation)
                        {
                            am_Drabevik_LoadInHost();
                        }
                        else
                        {
                            _showDrabevikErrorMessage();
                        }

                        return;
                    }
                    // Scripts run only when the session has no entity yet or holds a different one
                    // by ==, so re-previewing the same entity leaves the screen as it is.
                    if (ap_DrabevikReference.ap_CurrentEntity == null)
                    {
                        _RunScriptAndShowDrabevikDetail(EntityToDisplay);

                    }
                    else if (!(ap_DrabevikReference.ap_CurrentEntity == EntityToDisplay))
                    {
                        _RunScriptAndShowDrabevikDetail(EntityToDisplay);

                    }

                }
            }
        }

        /// <summary>
        /// Keeps the first active window in Application.Current.Windows; if none is active,
        /// _parentWindow is not changed.
        /// </summary>
        private void _GetParentWindow()
        {
            foreach (var win in Application.Current.Windows)
            {
                Window w = (Window)win;
                if (w.IsActive)
                {
                    _parentWindow = w;
                    break;
                }
            }
        }

        /// <summary>
        /// When the session is enabled, re-hosts the control (or shows the error label) before the
        /// base clears the preview.
        /// </summary>
        public override void am_ClearPreviewDetail()
        {
            if (ap_DrabevikModule && ap_DrabevikReference != null)
            {
                if (ap_DrabevikReference.ap_DrabevikEnabled)
                {
                    if (ap_DrabevikReference.ap_ShowScreenNavigation)
                    {
                        am_Drabevik_LoadInHost();
                    }
                    else
                    {
                        _showDrabevikErrorMessage();
                    }
                }
            }

            base.am_ClearPreviewDetail();
        }


        private void _RunScriptAndShowDrabevikDetail(AB_BusinessObjectEntityBase entityToDisplay)
        {
            // Stored on the control so the next preview of the same entity can be skipped.
            ap_DrabevikReference.ap_CurrentEntity = entityToDisplay;

            am_Drabevik_ReturnMainMenuScript();
            am_Drabevik_ProcessCommandScript("DISPLAY", ap_CurrentCommand, entityToDisplay);
        }

        /// <summary>
        /// In a Drabevik module, saving is done by am_Drabevik_SaveScript, and its "ER" result is
        /// the only failure signal. Any other value, including the null the base hook returns,
        /// counts as success.
        /// </summary>
        protected override string am_Save()
        {
            if (ap_DrabevikModule && ap_DrabevikReference != null)
            {
                // Writes a single space to "varIsBuddy".
                // am_DrabevikReference_LastFunctionKeyChanged disables saving for any value other
                // than "Y".
                ap_DrabevikReference.am_SetValue("varIsBuddy", " ", true);
            }

            if (ap_DrabevikModule)
            {
                if (am_Drabevik_SaveScript() == "ER")
                {
                    // On failure the save commands stay enabled so the user can retry, and the
                    // session's screen messages are added to the console.
                    System.Media.SystemSounds.Beep.Play();
                    am_SaveEnable(true);
                    if (ap_DrabevikReference != null)
                    {
                        string messages = ap_DrabevikReference.ap_ScreenMessages;
                        ap_MessageConsole.am_AddMessage(new AB_Message(messages), false);
                    }
                    return "ER";
                }
                else
                {
                    // On success saving is disabled. Open mode refetches the current entity and
                    // signals, New signals an Insert, and other modes signal nothing.
                    am_SaveEnable(false);
                    switch (ap_DetailMode)
                    {
                        case AB_DetailModes.Open:
                            ap_LastIoType = AB_DetailIoType.Update;
                            am_FetchAndSignal(ap_CurrentEntity);
                            break;

                        case AB_DetailModes.New:
                            ap_LastIoType = AB_DetailIoType.Insert;
                            am_SignalRecordIo(ap_LastIoType.Value, ap_CurrentEntity, null);
                            break;
                    }
                    return "OK";
                }
            }
            else
            {
                return base.am_Save();
            }

        }

        /// <summary>
        /// When a Drabevik control is attached, deletion goes through the DELETE script. Without
        /// one, the base handles it with the caller's arguments.
        /// </summary>
        protected override string am_HandleDeleteCommand(AB_BusinessObjectEntityBase EntityToDelete, bool AskFirst, bool DoPermDelete, out AB_ReturnArgsBase ReturnArgs)
        {
            if (ap_DrabevikModule && ap_DrabevikReference != null)
            {
                if (ap_DetailMode == AB_DetailModes.Open || ap_DetailMode == AB_DetailModes.Display)
                    Activate();

                if (AskFirst)
                {
                    // None or No cancels, with null ReturnArgs and the result "Canceled"; Yes
                    // carries on to the delete.
                    switch (am_DeleteMessageBox(EntityToDelete, DoPermDelete))
                    {
                        case MessageBoxResult.None:
                        case MessageBoxResult.No:
                            ReturnArgs = null;
                            return "Canceled";
                        case MessageBoxResult.Yes:
                            break;
                    }
                }

                // If the script leaves the delete unhandled, the base deletes without asking
                // again, since the user has already confirmed.
                AB_Drabevik_CommandReturnArgs cmdReturnArgsNL = am_Drabevik_ProcessCommandScript("DELETE", ap_CurrentCommand, EntityToDelete);

                if (!cmdReturnArgsNL.ap_Handled)
                {
                    return base.am_HandleDeleteCommand(EntityToDelete, false, DoPermDelete, out ReturnArgs);
                }
                else
                {
                    if (cmdReturnArgsNL.ap_Messages != null && cmdReturnArgsNL.ap_Messages.Any()) ap_MessageConsole.am_AddMessages(cmdReturnArgsNL.ap_Messages, false);
                    // On failure, when the script returned no messages, the session's screen
                    // messages are wrapped in a list so ReturnArgs still carries them.
                    if (cmdReturnArgsNL.ap_ReturnCode != AB_ReturnCodes.OK)
                    {
                        MessageBox.Show("Error Deleting Record. Please check messages", "Delete Failed");
                        if (cmdReturnArgsNL.ap_Messages == null)
                        {
                            if (!string.IsNullOrEmpty(ap_DrabevikReference.ap_ScreenMessages))
                            {
                                List<AB_Message> messages = new List<AB_Message>();
                                AB_Message message = new AB_Message(ap_DrabevikReference.ap_ScreenMessages);
                                messages.Add(message);
                                cmdReturnArgsNL.ap_Messages = messages;
                            }
                        }
                    }
                    else
                    {
                        // A successful delete releases the record lock before signalling, so
                        // listeners see the record as deleted and unlocked.
                        ap_DetailIoType = AB_DetailIoType.Delete;

                        am_ReleaseRecordLock();
                        am_SignalRecordIo(AB_DetailIoType.Delete, EntityToDelete, null);
                    }

                    // The window closes only after a successful delete in Display or Open mode, or
                    // when it was never shown.
                    if(cmdReturnArgsNL.ap_ReturnCode == AB_ReturnCodes.OK && (ap_DetailMode == AB_DetailModes.Display || ap_DetailMode == AB_DetailModes.Open || !ap_Shown))
                        Close();

                    // The return code's name, for example "OK", is both returned and placed in
                    // ReturnArgs.
                    ReturnArgs = new AB_ReturnArgsBase(cmdReturnArgsNL.ap_ReturnCode.ToString(), cmdReturnArgsNL.ap_Messages);
                    return cmdReturnArgsNL.ap_ReturnCode.ToString();
                }
            }
            else
            {
                return base.am_HandleDeleteCommand(EntityToDelete, AskFirst, DoPermDelete, out ReturnArgs);
            }

        }

        /// <summary>
        /// Override this method to perform Drabevik Script method calls
        /// </summary>
        protected virtual AB_Drabevik_CommandReturnArgs am_Drabevik_ProcessCommandScript(string ScriptCommand, AB_Command Command, AB_BusinessObjectEntityBase EntityToPerformCommandOn)
        {
            // If data has not loaded yet, the pending flag is cleared so the command is not
            // replayed later. Overrides that do not call this base method lose that reset.
            if (!_OnDataLoaded)
            {
                _OnProcessCommand = false;
            }

            return new AB_Drabevik_CommandReturnArgs();
        }

        /// <summary>
        /// The host is built once. Its Child is set again on every call because
        /// ae_SessionReferenceChanged can replace the control.
        /// </summary>
        protected virtual void am_Drabevik_LoadInHost()
        {
            if (_SessionContent == null)
            {
                _SessionContent = new WindowsFormsHost { Child = ap_DrabevikReference };
            }

            ap_DrabevikContentPresenter.Content = _SessionContent;
            _SessionContent.Child = ap_DrabevikReference;
        }

        protected virtual void am_Drabevik_MainMenuScript()
        {
        }

        /// <summary>
        /// Causes Drabevik Session return to the app's main menu.
        /// </summary>
        protected virtual void am_Drabevik_ReturnMainMenuScript()
        {
            // Returns to the main menu only when the control has a return-to-main-menu macro
            // configured.
            if (!string.IsNullOrWhiteSpace(ap_DrabevikReference.ap_ReturnToMainMenuMacro))
            {
                ap_DrabevikReference.am_ReturnToMainMenu();
            }
        }

        /// <summary>
        /// Needs to return ER if a problem occurred when saving.
        /// </summary>
        /// <returns></returns>
        protected virtual string am_Drabevik_SaveScript()
        {
            // Derived details return "ER" when the save fails; am_Save treats any other value,
            // including this null, as success.
            return null;
        }

        /// <summary>
        /// For Drabevik we need to know when to save. It is set when commands like F7 or F8 is have
        /// ran.
        /// </summary>
        protected virtual void am_SaveEnable(bool _trueFalse)
        {
            // Keeps the save commands' enabled state and the close-time save prompt in step.
            am_SetSaveCommandsEnabledState(_trueFalse, ap_SaveCommandsToManage);
            ap_AlwaysAskToSaveBeforeClosing = _trueFalse;
        }
        #endregion

        #region Events

        /// <summary>
        /// With visible screen navigation the control itself is shown. Otherwise the navigating
        /// label is shown, unless this navigation follows a keystroke send. The flag is cleared so
        /// only one navigation is suppressed per send.
        /// </summary>
        private void ap_DrabevikReference_ae_DrabevikNavigationStarted(AB_DrabevikOCXControl OCXReference, AB_DrabevikOCXControl.AB_ScriptType scriptType, string scriptName)
        {
            if (OCXReference.ap_ShowScreenNavigation)
            {
                am_Drabevik_LoadInHost();
            }
            else
            {
                if (!_IgnoreNavigationMessage)
                {
                    _showNavigatingMessage();
                }
                _IgnoreNavigationMessage = false;
            }
        }

        private void ap_DrabevikReference_ae_DrabevikNavigationEnded(AB_DrabevikOCXControl OCXReference, AB_DrabevikOCXControl.AB_ScriptType scriptType, string scriptName)
        {
        }

        /// <summary>
        /// At the end of a navigation series the toolbar and save state are rebuilt before the
        /// control is put back in view.
        /// </summary>
        private void ap_DrabevikReference_ae_DrabevikNavigationSeriesEnded(object sender, EventArgs e)
        {
            _GetFunctionKeys();

            am_Drabevik_LoadInHost();
        }

        private void ap_DrabevikReference_ae_LastScreenRefreshed(object sender, EventArgs e)
        {
            _GetMessages();
        }

        private void ap_DrabevikReference_ae_LastScreenReceived(object sender, EventArgs e)
        {
            _GetMessages();
        }

        /// <summary>
        /// This is for DrabeVik Module detail. 
        /// In spcific, when user is on Drabevik page.(IndTabItem) then disable detail tool bar. 
        /// Drabevik is using Command bar on the page, so no need to disable detail tool bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ap_MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The first selection change is ignored. After that the detail toolbar is disabled
            // while an AB_SubBrowserTabItem is selected and enabled for any other tab.
            if (!_FirstTime)
            {
                if (ap_ToolBarTray != null)
                {
                    if (ap_MainTabControl.ap_SelectedItem is AB_SubBrowserTabItem)
                    {
                        ap_ToolBarTray.IsEnabled = false;
                    }
                    else
                    {
                        ap_ToolBarTray.IsEnabled = true;
                    }
                }
            }
            _FirstTime = false;

            // Leaving the main fields tab clears the message console.
            if(e.RemovedItems.Count!=0)
                if (e.RemovedItems[0] == ap_MainFieldsTab)
                {
                    if (ap_MessageConsole != null)
                    {
                        ap_MessageConsole.am_ClearMessages();
                    }
                }
        }

        /// <summary>
        /// Drops the control without marking it "AVAILABLE", unlike closing. Presenter and tab
        /// content are cleared even if the reference was already null.
        /// </summary>
        private void ae_Release_Session()
        {
            if (ap_DrabevikReference != null)
            {
                _UnHookUpEvents();

                ap_DrabevikReference = null;
                _OCXKey = 0;
            }
            ap_DrabevikContentPresenter.Content = null;
            ap_MainFieldsTab.Content = null;

        }

        /// <summary>
        /// A cancelled close does nothing and keeps this handler subscribed for the next attempt.
        /// Otherwise the window hides, the session goes back to its main menu, events are unhooked
        /// and the control is handed back as "AVAILABLE".
        /// </summary>
        private void AB_DrabeVikDetail_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
            else
            {
                Hide(); //this stops flickering of the UI as the AB_DrabeVikDetail window is closed.

                Closing -= AB_DrabeVikDetail_Closing;
                if (ap_DrabevikReference != null)
                {
                    am_Drabevik_ReturnMainMenuScript();

                    _UnHookUpEvents();
                    ap_DrabevikReference.ap_ActiveXStatus = "AVAILABLE";
                    ap_DrabevikReference = null;
                    _OCXKey = 0;
                }
                ap_AlwaysAskToSaveBeforeClosing = false;
                ap_OCXLoaded = false;
                _parentWindow = null;
            }

        }

        /// <summary>
        /// Of the Control refreshed fires, we reset the screen lost messages that were toggled when certain keystrokes
        /// were sent to the screen. This LastFunctionKeyChanged is also used to load the toolbar buttons with appropriate
        /// commands.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void am_DrabevikReference_LastFunctionKeyChanged(object sender, EventArgs e)
        {
            // Nothing happens while the session is navigating; the navigation-series-ended handler
            // calls this again through _GetFunctionKeys once navigation finishes.
            if (ap_DrabevikReference != null)
            {
                if (!ap_DrabevikReference.ap_IsNavigating)
                {
                    //Possibly the screen has closed already.
                    if (ap_DrabevikReference == null)
                    {
                        return;
                    }
                    if (ap_LoadScreenCommandsInToolbar)
                    {
                        // The detail's dynamic toolbars are rebuilt from the session's current
                        // command bars.
                        CmdBars = ap_DrabevikReference.am_GetCommandBars();
                        ap_ToolBarTray.am_AddDynamicToolbars(CmdBars);
                    }

                    // Saving stays as it is only when "varIsBuddy" reads "Y". Any other value, or
                    // an exception while reading it, disables saving. For example, right after
                    // am_Save writes " " the next call disables it.
                    try
                    {
                        string varIsBuddy;
                        ap_DrabevikReference.am_GetValue("varIsBuddy", out varIsBuddy);
                        if (varIsBuddy != "Y")
                        {
                            am_SaveEnable(false);
                        }
                    }
                    catch
                    {
                        am_SaveEnable(false);
                    }
                }
            }

        }

        protected virtual void am_DrabevikReference_OnControlChanged(object sender, EventArgs e)
        {
            // Control changes enable saving only after the OCX has loaded; before that, or after
            // close, they disable it.
            am_SaveEnable(ap_OCXLoaded);
        }

        /// <summary>
        /// Event fired in AB_DrabeVikModel.am_GetOCXController which sets the Session for a newly
        /// loaded OCXReference.
        /// 
        /// The Session association happens after this OCX control has been loaded. The former won't happen unitl the later.
        /// </summary>
        /// <param name="ocxKey"></param>
        /// <param name="ocxReference"></param>

        protected virtual void am_DrabeVikModel_ae_SessionReferenceChanged(int ocxKey, AB_DrabevikOCXControl ocxReference)
        {
            // The model raises this for every detail; only the detail whose _OCXKey matches swaps
            // in the new control. The old control is unhooked first, and the new one is set up
            // again with -1 for hidden toolbars. This also resets status and location.
            if (ocxKey == _OCXKey)
            {
                if (ap_DrabevikReference != null)
                {
                    _UnHookUpEvents();
                }
                ap_DrabevikReference = ocxReference;
                _InitializeSession(ap_DrabevikReference, -1);
            }
        }

        private void ap_DrabevikReference_ae_ScreenChanged(object sender, EventArgs e)
        {
            // Passes the session's current screen name and title to the overridable hook.
            if (ap_DrabevikReference != null)
            {
                am_OnDrabevikScreenChanged(sender, e, ap_DrabevikReference.ap_ScreenName, ap_DrabevikReference.ap_ScreenTitle);
            }
        }

        protected virtual void am_OnDrabevikScreenChanged(object sender, EventArgs e, string ScreenName, string ScreenTitle)
        {
            // A controller with an empty ap_ScreenName reacts on every screen; one with
            // ap_ScreenName "X" reacts only when the screen name is "X".
            foreach (AB_DrabevikDropdownController n in ap_DrabevikDropdownControllers.Values)
            {
                if (string.IsNullOrEmpty(n.ap_ScreenName) || ScreenName == n.ap_ScreenName)
                {
                    n.am_SelectAllRecords(ap_DrabevikReference);
                }
            }
        }

        private void ap_DrabevikReference_ae_OnControlChanged(object sender, EventArgs e)
        {
            if (ap_DrabevikReference != null)
            {
                string controlName = string.Empty;
                // The changed control's name is read from the session's "ActiveControl.name"
                // value.
                ap_DrabevikReference.am_GetValue("ActiveControl.name", out controlName);
                am_OnDrabevikControlChanged(sender, e, controlName);
            }
        }

        protected virtual void am_OnDrabevikControlChanged(object sender, EventArgs e, string ControlName)
        {
            string controlName = ControlName;
            ap_DrabevikReference.am_GetValue("ActiveControl.name", out controlName);
            // Null names are skipped; only a controller keyed by exactly that control name gets
            // am_SetKey.
            if (controlName != null)
            {
                if (ap_DrabevikDropdownControllers.ContainsKey(controlName))
                {
                    ap_DrabevikDropdownControllers[controlName].am_SetKey(ap_DrabevikReference);
                }
            }
        }

        protected virtual void am_DrabevikReference_ae_OnClick(object sender, EventArgs e, string clickedControlName)
        {
            //List search, and details create button controls will toggle the screen clicked value and rake into 
            //account multiple uses such as row warning clicks too.
            string controlName = string.Empty;
            // The clicked control comes from the session's "varClickedControl" value. Writing ""
            // back afterwards means the same click is not handled twice.
            ap_DrabevikReference.am_GetValue("varClickedControl", out controlName);

            if (!string.IsNullOrEmpty(controlName))
            {
                ap_DrabevikReference.am_SetValue("varClickedControl", "", true);
                clickedControlName = controlName;

                //Drabevik dropdown controls
                if (clickedControlName != null)
                {
                    // Strips "Search", "Open" and "New" to get the controller key, and the removed
                    // part is the button. For example, "CustomerSearch" gives key "Customer" and
                    // button "Search", and "CustomerNew" gives "Customer" and "New".
                    if (clickedControlName.Contains("Search") || clickedControlName.Contains("Open") || clickedControlName.Contains("New"))
                    {
                        string controlName1 = clickedControlName.Replace("Search", "").Replace("Open", "").Replace("New", "");
                        if (ap_DrabevikDropdownControllers.ContainsKey(controlName1))
                        {
                            string g = clickedControlName.Replace(controlName1, "");
                            ap_DrabevikDropdownControllers[controlName1].am_ButtonClicked(ap_DrabevikReference, g);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
