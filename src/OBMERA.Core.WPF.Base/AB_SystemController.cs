/*
 * Holds application-wide UI state in one static class: lazily created model instances, events that
 * pass requests on to whoever subscribes, and read-only properties that turn per-user option
 * strings into typed UI settings. Most settings are read fresh on each access through
 * ap_OptionModel.am_TryGetUserValue, keyed by an option name plus
 * AB_DataPropertyController.ap_UserId and ap_SystemNumber. When the option is missing or
 * unrecognised, they fall back to persisted task-pane state or to Settings.Default. Theme, skin
 * and pinned-tab settings are instead cached in static fields, and theme and skin are written back
 * encrypted to Settings.Default when set. Some getters have side effects: ap_WindowState sets the
 * flag behind ap_UseLastKnownWindowState, and ap_AlwaysOpenModuleInNewTab writes its result into
 * AB_DataPropertyController, so the order of reads matters.
 */
#region _Custom_Namespaces_

using System;
using System.Linq;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Encryption;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.WPF.Base.Properties;

#endregion

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// State controller for general UI state, across all UI components
    /// </summary>
    public static class AB_SystemController
    {
        #region _Delegates_

        /// <summary>
        /// Each delegate is the handler type of one event below, raised by the am_ method with the
        /// matching name; the two app-and-module delegates share a signature but stay separate
        /// types so their events can have different handlers.
        /// </summary>
        public delegate void ad_GenericSignalBroadcast(object o);
        public delegate void ad_SetDetailerInNewTabRequested(AB_DetailBase detailer);
        public delegate void ad_SetAppAndModuleRequested(int ApplicationNumber, int ModuleNumber, bool SignalModuleChanged);
        public delegate void ad_SetAppAndModuleInNewTabRequested(int ApplicationNumber, int ModuleNumber, bool SignalModuleChanged);

        #endregion

        #region _Private_Variables_

        /// <summary>
        /// Backing fields for the lazily built models; each one is assigned only inside its own
        /// property getter and is never cleared.
        /// </summary>
        private static AB_ThemeModel _ThemeModel;
        private static AB_AcceleratorSkin _SkinModel;
        private static AB_SystemPropertyMethods _sysPropMethods;
        private static Drabevik.AB_DrabevikController _DrabeVikModel;
        private static AB_OptionModel _OptionModel;
        private static AB_WizardModel _WizardModel;
        /// <summary>
        /// Public and writable by any caller; when true, ap_NavigatorView returns
        /// ap_DefaultNavigatorView and skips the user's navigator view options entirely.
        /// </summary>
        public static bool ap_AlwaysUseDefaultNavigatorView = false;
        public static OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode ap_DefaultNavigatorView;
        /// <summary>
        /// Theme cache, filled by the ap_AcceleratorTheme setter and by the getter's Settings
        /// fallback; the getter treats both null and empty as not cached.
        /// </summary>
        private static string _AcceleratorTheme;
        /// <summary>
        /// Written only by the ap_WindowState getter and exposed read-only through
        /// ap_UseLastKnownWindowState.
        /// </summary>
        private static bool _UseLastKnownWindowState = false;
		/// <summary>
		/// Null means the option has not been found yet; once ap_AutoSavePinnedTabs sets it,
		/// nothing in this class resets it.
		/// </summary>
		private static bool? _AutoSavePinnedTabs;
        /// <summary>
        /// Skin cache behind ap_AcceleratorSkin; only a non-null value stops the getter from
        /// repeating its lookups.
        /// </summary>
        private static AB_AcceleratorSkinEntity _AcceleratorSkin;


        #endregion

        #region _Properties_

        /// <summary>
        /// Master control for theme information
        /// </summary>
        public static AB_ThemeModel ap_ThemeModel
        {
            // Creates the model on first read and returns that same instance on every later read;
            // ap_SkinModel, ap_SystemPropertyMethods, ap_DrabeVikModel, ap_OptionModel and
            // ap_WizardModel follow the same pattern.
            get
            {
                if (_ThemeModel == null)
                    _ThemeModel = new AB_ThemeModel();
                return _ThemeModel;
            }
        }

        /// <summary>
        /// Master control for skin information
        /// </summary>
        public static AB_AcceleratorSkin ap_SkinModel
        {
            get
            {
                if (_SkinModel == null)
                    _SkinModel = new AB_AcceleratorSkin();
                return _SkinModel;
            }
        }

        /// <summary>
        /// Master control for SystemProperty related information.
        /// </summary>
        public static AB_SystemPropertyMethods ap_SystemPropertyMethods
        {
            get
            {
                if (_sysPropMethods == null)
                    _sysPropMethods = new AB_SystemPropertyMethods();
                return _sysPropMethods;
            }
        }

        /// <summary>
        /// Master control for the taskpane display of page History
        /// </summary>
        public static AB_HistoryTaskPane ap_HistoryModel { get; internal set; }

        /// <summary>
        /// Master control for the taskpane display of page Attachment
        /// </summary>
        public static AB_AttachmentTaskPane ap_AttachmentModel { get; internal set; }

        /// <summary>
        /// Master control for all static Drabevik control properties and stylings
        /// </summary>
        public static Drabevik.AB_DrabevikController ap_DrabeVikModel
        {
            get
            {
                if (_DrabeVikModel == null)
                    _DrabeVikModel = new Drabevik.AB_DrabevikController();
                return _DrabeVikModel;
            }
        }

        /// <summary>
        /// Every option-backed property below goes through this model, so the first such read
        /// creates it; all lookups in this class pass null as the fourth argument.
        /// </summary>
        public static AB_OptionModel ap_OptionModel
        {
            get
            {
                if (_OptionModel == null)
                {
                    _OptionModel = new AB_OptionModel();
                }
                return _OptionModel;
            }
        }

        /// <summary>
        /// Can be assigned only from within this assembly and is null until then.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<AB_OptionEntity> ap_UserOptions { get; internal set; }

        #endregion

        #region _Methods_

        /// <summary>
        /// Makes pending dispatcher work run before returning. It queues a callback at Render
        /// priority that stops a frame, then pushes that frame, which pumps the queue until the
        /// callback runs. Higher-priority items and earlier items at Render priority, such as
        /// layout and rendering, are handled first; lower-priority items like Loaded, Input or
        /// Background work may still be waiting afterwards.
        /// </summary>
        public static void am_UpdateUiImmediately()
        {
            // The frame is the exit condition for PushFrame below; the queued callback closes over
            // it.
            var frame = new System.Windows.Threading.DispatcherFrame();

            // CurrentDispatcher belongs to the calling thread, so this only flushes UI work when
            // it is called on the UI thread.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Render,
                    (System.Windows.Threading.DispatcherOperationCallback)delegate (object parameter)
                    {
                        // Clearing Continue makes the nested PushFrame loop return once this
                        // callback has been processed.
                        frame.Continue = false;
                        return null;
                    },
                    null);

            try
            {
                // Blocks in a nested message loop on this thread's dispatcher until the
                // Render-priority callback above stops the frame.
                System.Windows.Threading.Dispatcher.PushFrame(frame);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        public static AB_WizardModel ap_WizardModel
        {
            get
            {
                if (_WizardModel == null)
                    _WizardModel = new AB_WizardModel();
                return _WizardModel;
            }
        }

        public static bool ap_IsDataGridInEditMode { get; set; }

        /// <summary>
        /// A general control for lockout bars etc. when the message/countdown would indicate the product is shutting down "safely".
        /// </summary>
        public static bool ap_DisplayShutdownWarning { get; set; }

        /// <summary>
        /// Optional, the significance of the LockoutMessage depends more upon the bar being displayed, this structure is meant only to get General
        /// information into the structure.
        /// </summary>
        public static double? ap_SecondsToLockout { get; set; }
        public static string ap_LockoutMessage { get; set; }
        public static double? ap_TotalLockoutSeconds { get; set; }

        /// <summary>
        /// Passes the object, null included, to every attached handler; with no subscribers the
        /// call does nothing. Handlers receive a plain object, so sender and receivers must agree
        /// on its type.
        /// </summary>
        public static void am_SendGenericSignal(object o)
        {
            if (ae_GenericSignalBroadcast != null)
            {
                ae_GenericSignalBroadcast(o);
            }
        }

        public static event ad_GenericSignalBroadcast ae_GenericSignalBroadcast;

        /// <summary>
        /// Forwards the application number, module number and SignalModuleChanged flag unchanged to
        /// ae_SetAppAndModuleRequested; nothing here validates the numbers, and the request is
        /// dropped when no handler is attached.
        /// </summary>
        public static void am_SetAppAndModule(int ApplicationNumber, int ModuleNumber, bool SignalModuleChanged)
        {
            if (ae_SetAppAndModuleRequested != null)
            {
                ae_SetAppAndModuleRequested(ApplicationNumber, ModuleNumber, SignalModuleChanged);
            }
        }

        public static event ad_SetAppAndModuleRequested ae_SetAppAndModuleRequested;

        /// <summary>
        /// Same forwarding as am_SetAppAndModule but through a separate event, so a handler can
        /// treat the new-tab request differently even though the arguments are identical.
        /// </summary>
        public static void am_SetAppAndModuleInNewTab(int ApplicationNumber, int ModuleNumber, bool SignalModuleChanged)
        {
            if (ae_SetAppAndModuleInNewTabRequested != null)
            {
                ae_SetAppAndModuleInNewTabRequested(ApplicationNumber, ModuleNumber, SignalModuleChanged);
            }
        }

        public static event ad_SetAppAndModuleInNewTabRequested ae_SetAppAndModuleInNewTabRequested;

        /// <summary>
        /// Hands the detailer to ae_SetDetailerInNewTabRequested without a null check; when no
        /// handler is attached nothing happens.
        /// </summary>
        public static void am_SetDetailerInNewTab(AB_DetailBase detailer)
        {
            if (ae_SetDetailerInNewTabRequested != null)
            {
                ae_SetDetailerInNewTabRequested(detailer);
            }
        }

        public static event ad_SetDetailerInNewTabRequested ae_SetDetailerInNewTabRequested;

        public static bool ap_DisplayShutdownPrompt
        {
            // Defaults to showing the prompt; it is false only when ST_SHOW_EXIT_PROMPT exists
            // with a non-null value other than "True" in any casing. For example "FALSE" or "No"
            // gives false, "true" gives true, and a missing option or a null value gives true.
            get
            {
                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_SHOW_EXIT_PROMPT",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    return strTemp == null || strTemp.Equals("True", StringComparison.OrdinalIgnoreCase);
                }
                return true;
            }
        }


        public static Dock ap_NavigatorDockPosition
        {
            // Resolves the navigator pane's dock side in order: the ST_NAV_DOCKPOS option matched
            // case-sensitively against the four Dock names, then the persisted task-pane entry
            // with CommandID NAVIGATOR, then Dock.Left. For example "Top" yields Dock.Top, while
            // "top" matches no case and falls through to the saved pane location. The result is
            // recomputed on every read.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_NAV_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    // Null or empty values skip the switch and go straight to the fallback below.
                    if (!string.IsNullOrEmpty(strTemp))
                    {
                        switch (strTemp)
                        {
                            case "Top":
                                d = Dock.Top;
                                break;

                            case "Bottom":
                                d = Dock.Bottom;
                                break;

                            case "Right":
                                d = Dock.Right;
                                break;

                            case "Left":
                                d = Dock.Left;
                                break;
                        }
                    }
                }

                if (!d.HasValue)
                {
                    // Reached when the option is absent or unrecognised; the saved pane's Location
                    // is cast to Dock.
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        // A missing NAVIGATOR entry and a null Location both end at Dock.Left
                        // through the null-conditional and the ?? operator.
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "NAVIGATOR")?.Location ?? Dock.Left);
                    }
                    else
                    {
                        d = Dock.Left;
                    }
                }
                return d.Value;
            }
        }


        public static Dock ap_HotListDockPosition
        {
            // Same resolution as ap_NavigatorDockPosition but with option ST_HOTL_DOCKPOS, pane
            // HOTLIST and default Dock.Right; a null option value matches no case, so it also
            // falls back.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_HOTL_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "Top":
                            d = Dock.Top;
                            break;

                        case "Bottom":
                            d = Dock.Bottom;
                            break;

                        case "Left":
                            d = Dock.Left;
                            break;

                        case "Right":
                            d = Dock.Right;
                            break;
                    }
                }

                if (!d.HasValue)
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        // No HOTLIST entry or a null Location gives Dock.Right.
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "HOTLIST")?.Location ?? Dock.Right);
                    }
                    else
                    {
                        d = Dock.Right;
                    }
                }
                return d.Value;
            }
        }

        public static Dock ap_MyFavoritesDockPosition
        {
            // Same scheme with option ST_FAV_DOCKPOS and the FAVORITES pane, defaulting to
            // Dock.Right.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_FAV_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "Top":
                            d = Dock.Top;
                            break;

                        case "Bottom":
                            d = Dock.Bottom;
                            break;

                        case "Left":
                            d = Dock.Left;
                            break;

                        case "Right":
                            d = Dock.Right;
                            break;
                    }
                }

                if (!d.HasValue)
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "FAVORITES")?.Location ?? Dock.Right);
                    }
                    else
                    {
                        d = Dock.Right;
                    }
                }
                return d.Value;
            }
        }

        public static Dock ap_FoldersDockPosition
        {
            // Same scheme with option ST_FLD_DOCKPOS and the FOLDERS pane, defaulting to
            // Dock.Right.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_FLD_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "Top":
                            d = Dock.Top;
                            break;

                        case "Bottom":
                            d = Dock.Bottom;
                            break;

                        case "Left":
                            d = Dock.Left;
                            break;

                        case "Right":
                            d = Dock.Right;
                            break;
                    }
                }

                if (!d.HasValue)
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "FOLDERS")?.Location ?? Dock.Right);
                    }
                    else
                    {
                        d = Dock.Right;
                    }
                }
                return d.Value;
            }
        }

        public static Dock ap_HistoryDockPosition
        {
            // Same scheme with option ST_HIST_DOCKPOS and the HISTORY pane, defaulting to
            // Dock.Right.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_HIST_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "Top":
                            d = Dock.Top;
                            break;

                        case "Bottom":
                            d = Dock.Bottom;
                            break;

                        case "Left":
                            d = Dock.Left;
                            break;

                        case "Right":
                            d = Dock.Right;
                            break;
                    }
                }

                if (!d.HasValue)
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "HISTORY")?.Location ?? Dock.Right);
                    }
                    else
                    {
                        d = Dock.Right;
                    }
                }
                return d.Value;
            }
        }

        public static Dock ap_AdvancedQueryDockPosition
        {
            // Same scheme with option ST_ADVANCEDQUERY_DOCKPOS and the ADVANCEDQUERY pane; of the
            // dock positions here, only this one defaults to Dock.Bottom.
            get
            {
                Dock? d = null;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_ADVANCEDQUERY_DOCKPOS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "Top":
                            d = Dock.Top;
                            break;

                        case "Bottom":
                            d = Dock.Bottom;
                            break;

                        case "Left":
                            d = Dock.Left;
                            break;

                        case "Right":
                            d = Dock.Right;
                            break;
                    }
                }

                if (!d.HasValue)
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        d =
                            (Dock)
                            (p.FirstOrDefault(o => o.CommandID == "ADVANCEDQUERY")?.Location ?? Dock.Bottom);
                    }
                    else
                    {
                        d = Dock.Bottom;
                    }
                }
                return d.Value;
            }
        }

        public static bool ap_NavigatorDockIsVisible
        {
            // Visible unless something says otherwise. An ST_NAV_VISIBLE value of "No" hides the
            // navigator outright. Any other value, "Yes" included, or a missing option defers to
            // the saved NAVIGATOR pane, which hides it only when an entry exists and IsClosed is
            // true. For example "Yes" with a saved entry marked closed still returns false.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_NAV_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    // Only the exact string "No" is decisive; the match is case-sensitive, so "no"
                    // takes the default branch.
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            // Same fallback as the else branch below; without a persisted pane
                            // list, b keeps its initial true.
                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "NAVIGATOR");
                                // A missing entry counts as visible.
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    // With the option absent, the saved pane state alone decides.
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "NAVIGATOR");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }

        public static bool ap_HotListDockIsVisible
        {
            // Same rules as ap_NavigatorDockIsVisible, with option ST_HOTL_VISIBLE and the HOTLIST
            // pane.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_HOTL_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "HOTLIST");
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "HOTLIST");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }

        public static bool ap_MyFavoritesDockIsVisible
        {
            // Same rules with option ST_FAV_VISIBLE and the FAVORITES pane.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_FAV_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "FAVORITES");
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "FAVORITES");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }

        public static bool ap_FoldersDockIsVisible
        {
            // Same rules with option ST_FLD_VISIBLE and the FOLDERS pane.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_FLD_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "FOLDERS");
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "FOLDERS");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }


        public static bool ap_HistoryDockIsVisible
        {
            // Same rules with option ST_HIST_VISIBLE and the HISTORY pane.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_HIST_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "HISTORY");
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "HISTORY");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }


        public static bool ap_AdvancedQueryDockIsVisible
        {
            // Same rules with option ST_ADVANCEDQUERY_VISIBLE and the ADVANCEDQUERY pane.
            get
            {
                bool b = true;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_ADVANCEDQUERY_VISIBLE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        default:

                            var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                            if (p != null)
                            {
                                var o = p.FirstOrDefault(o1 => o1.CommandID == "ADVANCEDQUERY");
                                b = o == null || !o.IsClosed;
                            }
                            break;
                    }
                }
                else
                {
                    var p = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
                    if (p != null)
                    {
                        var o = p.FirstOrDefault(o1 => o1.CommandID == "ADVANCEDQUERY");
                        b = o == null || !o.IsClosed;
                    }
                }
                return b;
            }
        }

        public static OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode ap_NavigatorView
        {
            // Otherwise ST_NAVIGATORVIEW either names the view directly or holds "Saved on Exit".
            // In that case the view stored by am_NavigatorStyleChanged under
            // ST_NAV_APPREARANCE_SAVE_ON_EXIT is used; for example "Saved on Exit" with a stored
            // "Large Icons" gives Icon.
            get
            {
                if (ap_AlwaysUseDefaultNavigatorView)
                {
                    return ap_DefaultNavigatorView;
                }
                else
                {
                    string strA;
                    if (ap_OptionModel.am_TryGetUserValue("ST_NAVIGATORVIEW",
                        AB_DataPropertyController.ap_UserId,
                        AB_DataPropertyController.ap_SystemNumber,
                        null,
                        out strA))
                    {
                        // The second lookup overwrites strA, so the mapping below sees the stored
                        // view name rather than "Saved on Exit".
                        if (strA == "Saved on Exit")
                        {
                            ap_OptionModel.am_TryGetUserValue("ST_NAV_APPREARANCE_SAVE_ON_EXIT",
                                AB_DataPropertyController.ap_UserId,
                                AB_DataPropertyController.ap_SystemNumber,
                                null,
                                out strA);
                        }
                    }
                    // Unrecognised or null strings map to Tree.
                    return _GetNavDisplayModeFromOptionString(strA);
                }
            }
        }

        /// <summary>
        /// Stores the new navigator display mode only for users whose ST_NAVIGATORVIEW is "Saved on
        /// Exit". For any other setting the change is not recorded, and the configured view wins on
        /// the next read of ap_NavigatorView.
        /// </summary>
        public static void am_NavigatorStyleChanged(OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode DisplayMode)
        {
            string strA;
            if (ap_OptionModel.am_TryGetUserValue("ST_NAVIGATORVIEW",
                AB_DataPropertyController.ap_UserId,
                AB_DataPropertyController.ap_SystemNumber,
                null,
                out strA))
            {
                if (strA == "Saved on Exit")
                {
                    // Throws ApplicationException for a mode outside the four mapped values,
                    // before anything is saved.
                    string strToSave = _GetNavDisplayModeOptionValFromNavDisplayMode(DisplayMode);
                    // The check below negates the whole && expression, so a write happens unless
                    // the lookup succeeds and matches exactly; for example a stored "Tree" with a
                    // new mode of Accordion writes "Accordion", while a stored "Accordion" skips
                    // the write.
                    string strExisting = null;
                    //Look for an existing setting
                    if (!(ap_OptionModel.am_TryGetUserValue("ST_NAV_APPREARANCE_SAVE_ON_EXIT",
                        AB_DataPropertyController.ap_UserId,
                        AB_DataPropertyController.ap_SystemNumber,
                        null,
                        out strExisting) && strExisting == strToSave))
                    {
                        //No existing setting, or it's different. Save the new setting.
                        ap_OptionModel.am_SetUserValue(strToSave, "ST_NAV_APPREARANCE_SAVE_ON_EXIT",
                            AB_DataPropertyController.ap_UserId,
                            AB_DataPropertyController.ap_SystemNumber,
                            null);
                    }
                }
            }
        }

        /// <summary>
        /// Maps option strings to display modes: "Small Icons" becomes List and "Large Icons"
        /// becomes Icon. Any other input, including null and "Saved on Exit", yields Tree, so this
        /// method never throws.
        /// </summary>
        private static OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode _GetNavDisplayModeFromOptionString(string OptionValue)
        {
            OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode DisplayMode = OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Tree;
            switch (OptionValue)
            {
                case "Small Icons":
                    DisplayMode = OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.List;
                    break;

                case "Large Icons":
                    DisplayMode = OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Icon;
                    break;

                case "Tree":
                    DisplayMode = OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Tree;
                    break;

                case "Accordion":
                    DisplayMode = OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Accordion;
                    break;
            }
            return DisplayMode;
        }

        /// <summary>
        /// Inverse of _GetNavDisplayModeFromOptionString for the four modes, so a stored value
        /// reads back as the same mode; any other enum value throws instead of defaulting.
        /// </summary>
        private static string _GetNavDisplayModeOptionValFromNavDisplayMode(OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode DisplayMode)
        {
            switch (DisplayMode)
            {
                case OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Icon:
                    return "Large Icons";

                case OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.List:
                    return "Small Icons";

                case OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Tree:
                    return "Tree";

                case OBMERA.Core.WPF.Controls.AB_NavigatorDisplayMode.Accordion:
                    return "Accordion";

                default:
                    throw new System.ApplicationException("Unknown AB_NavigatorDisplayMode cannot be converted to Option Value for: " + DisplayMode.ToString());
            }
        }

        public static bool ap_NavigatorFavoritesIsVisible
        {
            get
            {
                // Starts from the application-level NavigatorFavoritesVisible setting; an
                // ST_SHOW_NAV_FAVS value of exactly "Yes" or "No" overrides it, and any other
                // value keeps the setting.
                bool b = Settings.Default.NavigatorFavoritesVisible;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_SHOW_NAV_FAVS",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "No":
                            b = false;
                            break;

                        case "Yes":
                            b = true;
                            break;
                    }
                }
                return b;
            }
        }

        public static System.Windows.WindowState ap_WindowState
        {
            get
            {
                // Starts from the WindowState saved in Settings.Default; an ST_WINDOWSTATE of
                // "Normal" or "Maximized" replaces it.
                System.Windows.WindowState st = Settings.Default.WindowState;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_WINDOWSTATE",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    // The flag is reset on every read that finds the option.
                    // ap_UseLastKnownWindowState therefore reflects the latest such read, and when
                    // the option is missing the flag keeps what an earlier read left.
                    _UseLastKnownWindowState = false;
                    switch (strTemp)
                    {
                        case "Normal":
                            st = System.Windows.WindowState.Normal;
                            break;

                        case "Maximized":
                            st = System.Windows.WindowState.Maximized;
                            break;

                        // "Last Known" leaves the Settings value as the result and only raises the
                        // flag, so callers must read ap_WindowState before
                        // ap_UseLastKnownWindowState.
                        case "Last Known":
                            _UseLastKnownWindowState = true;
                            break;
                    }
                }
                return st;
            }
        }

        /// <summary>
        /// False until ap_WindowState has read an ST_WINDOWSTATE of "Last Known".
        /// </summary>
        public static bool ap_UseLastKnownWindowState
        {
            get { return _UseLastKnownWindowState; }
        }

        public static int ap_HistoryExpiration
        {
            get
            {
                // Falls back to 30 both when ST_HIST_EXP is missing and when its value is not an
                // integer: "45" gives 45, while "" or "abc" gives 30. Zero and negative values
                // parse and are returned as they are.
                int i = 30;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_HIST_EXP",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    int ix;
                    i = int.TryParse(strTemp, out ix) ? ix : 30;
                }
                return i;
            }
        }

        internal static string ap_AcceleratorTheme
        {
            // Looks in three places in order: the cached field, the ST_THEME option, then the
            // encrypted OBMERA_LastTheme in Settings.Default. An option value is returned without
            // being cached, so it is looked up again on each read until the setter runs; the
            // Settings value is decrypted and cached. With no source, the cached null or empty
            // value is returned.
            get
            {
                if (!string.IsNullOrEmpty(_AcceleratorTheme)) return _AcceleratorTheme;
                else
                {
                    string strG;
                    if (ap_OptionModel.am_TryGetUserValue("ST_THEME",
                        AB_DataPropertyController.ap_UserId,
                        AB_DataPropertyController.ap_SystemNumber,
                        null,
                        out strG))
                    {
                        return strG;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(Settings.Default.OBMERA_LastTheme))
                            _AcceleratorTheme = Settings.Default.OBMERA_LastTheme.am_Decrypt();
                        return _AcceleratorTheme;
                    }
                }
            }
            // Caches the value and, when it is not null, stores it encrypted as OBMERA_LastTheme
            // and saves at once, so the getter can fall back to it later when ST_THEME is missing.
            // Setting null clears the cache but leaves the stored theme.
            set
            {
                _AcceleratorTheme = value;
                if (value != null)
                {
                    Settings.Default.OBMERA_LastTheme = value.am_Encrypt();
                    Settings.Default.Save();
                }
            }
        }

        public static bool ap_AlwaysOpenModuleInNewTab
        {
            get
            {
                // Starts from the shared AB_DataPropertyController.ap_OpenNewTabOnModuleChange; an
                // ST_OPEN_MODULES_TAB value of exactly "True" or "False" overrides it.
                bool b = AB_DataPropertyController.ap_OpenNewTabOnModuleChange;

                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_OPEN_MODULES_TAB",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    switch (strTemp)
                    {
                        case "False":
                            b = false;
                            break;

                        case "True":
                            b = true;
                            break;
                    }
                }
                // Reading this property writes the resolved value back into the shared flag. For
                // example, with the flag false and the option "True", the property returns true
                // and the flag becomes true.
                AB_DataPropertyController.ap_OpenNewTabOnModuleChange = b;
                return b;
            }
        }

        public static bool ap_AutoSavePinnedTabs
        {
            // The first read that finds ST_AUTO_SAVE_PINNED_TABS caches true for exactly "True"
            // and false for anything else; later reads return the cache without consulting
            // options. When the option is missing nothing is cached, false is returned, and the
            // next read tries the lookup again.
            get
            {
                if (_AutoSavePinnedTabs.HasValue) return _AutoSavePinnedTabs.Value;
                else
                {
                    string strTemp;
                    if (ap_OptionModel.am_TryGetUserValue("ST_AUTO_SAVE_PINNED_TABS",
                        AB_DataPropertyController.ap_UserId,
                        AB_DataPropertyController.ap_SystemNumber,
                        null,
                        out strTemp))
                    {
                        switch (strTemp)
                        {
                            case "True":
                                _AutoSavePinnedTabs = true;
                                break;

                            default:
                                _AutoSavePinnedTabs = false;
                                break;
                        }
                    }
                    return _AutoSavePinnedTabs.GetValueOrDefault();
                }
            }
        }


        /// <summary>
        /// Reloads the theme and assigns it through the ap_AcceleratorTheme setter, so unlike the
        /// getter an ST_THEME value is both cached and persisted encrypted. When the option is
        /// missing and no saved theme exists, the cached value is left unchanged.
        /// </summary>
        public static void am_RefreshAcceleratorTheme()
        {
            string strG;
            if (ap_OptionModel.am_TryGetUserValue("ST_THEME",
                AB_DataPropertyController.ap_UserId,
                AB_DataPropertyController.ap_SystemNumber,
                null,
                out strG))
            {
                ap_AcceleratorTheme = strG;
            }
            else
            {
                if (!string.IsNullOrEmpty(Settings.Default.OBMERA_LastTheme))
                    ap_AcceleratorTheme = Settings.Default.OBMERA_LastTheme.am_Decrypt();
            }
        }

        public static AB_AcceleratorSkinEntity ap_AcceleratorSkin
        {
            // Like ap_AcceleratorTheme, except the string is parsed with
            // AB_AcceleratorSkinEntity.FromString and cached on both the option path and the
            // Settings path. If the result is null, the lookups repeat on the next read.
            get
            {
                if (_AcceleratorSkin != null) return _AcceleratorSkin;
                else
                {
                    string strG;
                    if (ap_OptionModel.am_TryGetUserValue("ST_SKIN",
                        AB_DataPropertyController.ap_UserId,
                        AB_DataPropertyController.ap_SystemNumber,
                        null,
                        out strG))
                    {
                        _AcceleratorSkin = AB_AcceleratorSkinEntity.FromString(strG);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(Settings.Default.OBMERA_LastSkin))
                            _AcceleratorSkin = AB_AcceleratorSkinEntity.FromString(Settings.Default.OBMERA_LastSkin.am_Decrypt());
                    }
                    return _AcceleratorSkin;
                }
            }
            // Stores the skin's ToString form encrypted as OBMERA_LastSkin and saves immediately;
            // the getter later decrypts that string and feeds it back to FromString. Assigning
            // null only clears the cache.
            set
            {
                _AcceleratorSkin = value;
                if (value != null)
                {
                    Settings.Default.OBMERA_LastSkin = value.ToString().am_Encrypt();
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Re-reads the skin and assigns it through the setter, so the result is cached and saved.
        /// When ST_SKIN is missing and no saved skin exists, nothing changes.
        /// </summary>
        public static void am_RefreshAcceleratorSkin()
        {
            string strG;
            if (ap_OptionModel.am_TryGetUserValue("ST_SKIN",
                AB_DataPropertyController.ap_UserId,
                AB_DataPropertyController.ap_SystemNumber,
                null,
                out strG))
            {
                ap_AcceleratorSkin = AB_AcceleratorSkinEntity.FromString(strG);
            }
            else
            {
                if (!string.IsNullOrEmpty(Settings.Default.OBMERA_LastSkin))
                {
                    // If the saved string parses to null, a skin is built from DefaultSkinName and
                    // DefaultSkinUriPath joined by "|-|", so this path always assigns a value.
                    var p = AB_AcceleratorSkinEntity.FromString(Settings.Default.OBMERA_LastSkin.am_Decrypt()) ??
                            AB_AcceleratorSkinEntity.FromString($"{AB_AcceleratorSkin.DefaultSkinName}|-|{AB_AcceleratorSkin.DefaultSkinUriPath}");
                    ap_AcceleratorSkin = p;
                }
            }
        }

        public static bool ap_ShowRecentModulesOnStartup
        {
            // False unless ST_SHOW_RECENT_MODULES_ON_STARTUP exists and equals "True" ignoring
            // case; "TRUE" gives true, while "Yes", an empty value or a missing option gives
            // false.
            get
            {
                string strTemp;
                if (ap_OptionModel.am_TryGetUserValue("ST_SHOW_RECENT_MODULES_ON_STARTUP",
                    AB_DataPropertyController.ap_UserId,
                    AB_DataPropertyController.ap_SystemNumber,
                    null,
                    out strTemp))
                {
                    return !string.IsNullOrEmpty(strTemp) && strTemp.Equals("True", StringComparison.OrdinalIgnoreCase);
                }
                else return false;
            }
        }

        public static AB_ModuleTabItem ap_SelectedModuleTab
        {
            // Returns the selected tab only when the main window is an AB_Browser with a non-null
            // ap_ModuleTabControl; any other main window, or a missing tab control, gives null. A
            // null selection also comes back as null through the cast.
            get
            {
                if (System.Windows.Application.Current.MainWindow is AB_Browser)
                {
                    var b = (AB_Browser) System.Windows.Application.Current.MainWindow;
                    return b?.ap_ModuleTabControl == null ? null : (AB_ModuleTabItem)b.ap_ModuleTabControl.SelectedItem;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
