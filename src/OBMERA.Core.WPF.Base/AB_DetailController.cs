using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public static class AB_DetailController
    {
        private static AB_DetailsHolderKeyedCollection _DetailHolderKCol = new AB_DetailsHolderKeyedCollection();

        /// <summary>
        /// Enable the registration of a "custom Details Holder".<para>This is generally not used in the majority of scenarios; Only use for custom record processing/data allocations.</para>
        /// </summary>
        /// <param name="CustomDetailsHolder">Details holder to manually register.  This is automatically loaded otherwise.</param>
        public static void am_RegisterCustomDetailsHolder(AB_DetailsHolder CustomDetailsHolder)
        {
            _DetailHolderKCol.Add(CustomDetailsHolder);
        }
        /// <summary>
        /// Locates/creates a required detail holder object for a given Detail Type. // Only use for custom record processing/data allocations.
        /// </summary>
        /// <param name="DetailType">Type of the detail.</param>
        /// <returns>A details holder object</returns>
        public static AB_DetailsHolder am_GetDetailsHolderObject(Type DetailType)
        {
            if (DetailType == null) return null;
            var TypeName = DetailType.AssemblyQualifiedName;

            if (_DetailHolderKCol.Contains(TypeName)) return _DetailHolderKCol[TypeName];
            AB_DetailsHolder NewDetailHolder = new AB_DetailsHolder(DetailType);
            _DetailHolderKCol.Add(NewDetailHolder);

            return NewDetailHolder;
        }
        /// <summary>
        /// Locates/creates a required detail holder object for a given Detail Type.<para>  Only use for custom record processing/data allocations.</para>
        /// </summary>
        /// <param name="DetailAssemblyQualifiedName">Assembly qualified name of an AB_DetailBase descendant</param>
        /// <returns>Details Holder object, if found or new Details holder</returns>
        public static AB_DetailsHolder am_GetDetailsHolderObject(string DetailAssemblyQualifiedName)
        {
            System.Type DetailTypeToOpen = System.Type.GetType(DetailAssemblyQualifiedName);
            return am_GetDetailsHolderObject(DetailTypeToOpen);

        }

        public static AB_DetailsHolder am_GetDetailsHolderObject(string DetailComponentName, NORSAVAN.FrameworkEntity.AB_ModuleEntity ModuleEntity)
        {
            string NewAssemblyQualifiedName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(ModuleEntity, DetailComponentName, "");
            System.Type DetailTypeToOpen = System.Type.GetType(NewAssemblyQualifiedName);

            if (DetailTypeToOpen != null)
                return am_GetDetailsHolderObject(DetailTypeToOpen);

            return null;
        }

        /// <summary>
        /// Send record-level commands to a target detailer.
        /// <para>This method will either create a new detailer or send the crud command to an existing detailer.</para>
        /// </summary>
        /// <param name="InitArgs">The detail initialization args (and optionally the command that created the detail; this which should have already been generated).</param>
        /// <param name="DetailType">Type of the detail.</param>
        /// <param name="EntityToPerformCommandOn">Entity to perform command on.</param>
        /// <param name="Command">Command to send to the detail.<para> Example: "New", "Show", "Edit", "Delete" ...</para></param>
        /// <returns></returns>
        public static AB_DetailBase am_ProcessRecordLevelCommand(AB_DetailInitializationArgs InitArgs, System.Type DetailType, NORSAVAN.Base.AB_BusinessObjectEntityBase EntityToPerformCommandOn, NORSAVAN.ViewModel.AB_Command Command)
        {
            return am_ProcessRecordLevelCommand(InitArgs, DetailType, EntityToPerformCommandOn, Command, null);
        }

        /// <summary>
        /// Send record-level commands to a target detailer.
        /// <para>This method will either create a new detailer or send the crud command to an existing detailer.</para>
        /// </summary>
        /// <param name="InitArgs">The detail initialization args (and optionally the command that created the detail; this which should have already been generated).</param>
        /// <param name="DetailType">Type of the detail.</param>
        /// <param name="EntityToPerformCommandOn">Entity to perform command on.</param>
        /// <param name="Command">Command to send to the detail.<para> Example: "New", "Show", "Edit", "Delete" ...</para></param>
        /// <param name="e">Optional Routed event args; generally used because there was a graphical interaction</param>
        /// <returns></returns>
        public static AB_DetailBase am_ProcessRecordLevelCommand(AB_DetailInitializationArgs InitArgs, Type DetailType, NORSAVAN.Base.AB_BusinessObjectEntityBase EntityToPerformCommandOn, NORSAVAN.ViewModel.AB_Command Command, System.Windows.RoutedEventArgs e)
        {
            AB_DetailsHolder DetailHolder = am_GetDetailsHolderObject(DetailType);

            string DetailUniqueKey = DetailHolder.am_ProcessCommand(InitArgs, EntityToPerformCommandOn, Command, e);
            if (DetailHolder.ap_DetailsCollection.ContainsKey(DetailUniqueKey))
                return DetailHolder.ap_DetailsCollection[DetailUniqueKey];

            return null;
        }

        /// <summary>
        /// Send record-level commands to a target detailer, via a detail "logical" name reference.
        /// <para>This method will either create a new detailer or send the crud command to an existing detailer.</para>
        /// </summary>
        /// <param name="InitArgs">The detail initialization args (and optionally the command that created the detail; this which should have already been generated).</param>
        /// <param name="DetailComponentName">Name of the detail component.</param>
        /// <param name="EntityToPerformCommandOn">Entity to perform command on.</param>
        /// <param name="Command">Command to send to the detail.<para> Example: "New", "Show", "Edit", "Delete" ...</para></param>
        /// <returns></returns>
        public static AB_DetailBase am_ProcessRecordLevelCommand(AB_DetailInitializationArgs InitArgs, string DetailComponentName, NORSAVAN.Base.AB_BusinessObjectEntityBase EntityToPerformCommandOn, NORSAVAN.ViewModel.AB_Command Command)
        {
            return am_ProcessRecordLevelCommand(InitArgs, DetailComponentName, EntityToPerformCommandOn, Command, null);
        }

        /// <summary>
        /// Send record-level commands to an open detail via its "system" Logical name.
        /// <para>This method will either create a new detailer or send the crud command to an existing detailer.</para>
        /// </summary>
        /// <param name="InitArgs">The detail initialization args (and optionally the command that created the detail; this which should have already been generated).</param>
        /// <param name="DetailComponentName">The Logical Name of the detailer to be opened or processed.</param>
        /// <param name="EntityToOpen">Entity to perform command on.</param>
        /// <param name="Command">Command to send to the detail.<para> Example: "New", "Show", "Edit", "Delete" ...</para></param>
        /// <param name="e">Optional Routed event args; generally used because there was a graphical interaction</param>
        /// <returns></returns>
        public static AB_DetailBase am_ProcessRecordLevelCommand(AB_DetailInitializationArgs InitArgs, string DetailComponentName, NORSAVAN.Base.AB_BusinessObjectEntityBase EntityToOpen, NORSAVAN.ViewModel.AB_Command Command, System.Windows.RoutedEventArgs e)
        {
            string NewAssemblyQualifiedName = AB_SystemController.ap_SystemPropertyMethods.am_GetComponentFullName(InitArgs.ap_Module, DetailComponentName, "");
            System.Type DetailTypeToOpen = System.Type.GetType(NewAssemblyQualifiedName);
            if (DetailTypeToOpen == null)
            {
                string ErrorText = "Attempt to process record level command failed.  Could not load the detail type for the following value: \n" + NewAssemblyQualifiedName;
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    MessageBox.Show(ErrorText + "\n An error report has been generated");
                }
                AB_DataPropertyController.am_ReportError(typeof(AB_DetailController).Name, "am_ProcessRecordLevelCommand", ErrorText);
                return null;
            }
            else
            {
                return am_ProcessRecordLevelCommand(InitArgs, DetailTypeToOpen, EntityToOpen, Command, e);
            }
        }

        public static void am_CloseAllDetails(CancelEventArgs e)
        {
            foreach (AB_DetailsHolder det in _DetailHolderKCol)
            {
                det.am_CloseAllDetails(e);
            }
        }

        public static void am_SetLockoutWarningOnAllDetails(CancelEventArgs e)
        {
            foreach (AB_DetailsHolder det in _DetailHolderKCol)
            {
                foreach (AB_DetailBase deta in det.ap_DetailsCollection.Values)
                {
                    deta.am_ShowLockoutWarning();
                }
            }
        }
        public static void am_CancelLockoutOnAllDetails(CancelEventArgs e)
        {
            foreach (AB_DetailsHolder det in _DetailHolderKCol)
            {
                foreach (AB_DetailBase deta in det.ap_DetailsCollection.Values)
                {
                    deta.am_CancelLockout();
                }
            }
        }

        public static int am_GetDetailCount()
        {
            return (_DetailHolderKCol).Sum(dh => dh.ap_DetailsCollection.Count);
        }

        public static void am_SetDetailInitialPosition(Window owner,AB_DetailBase detail)
        {
            
            int detailCount = am_GetDetailCount();

            if (detailCount == 1)
            {
                detail.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                System.Windows.Forms.Screen screen = AB_SystemPropertyMethods.am_GetCurrentScreen(owner);
                if (screen == null) return;
                PresentationSource source = PresentationSource.FromVisual(owner);
                if (source == null) return;
                double x = source.CompositionTarget.TransformToDevice.M11;
                double y = source.CompositionTarget.TransformToDevice.M22;

                detail.WindowStartupLocation = WindowStartupLocation.Manual;
                int max = (screen.Bounds.Height - 300) / 30;
                detail.Top = screen.Bounds.Top + 30 * detailCount;
                detail.Left = screen.Bounds.Left + 30 *  detailCount;
                detail.Top /= y;
                detail.Left /= x;

                if (detailCount > max)
                {
                    detail.Top -= (screen.Bounds.Height - 300) / y;
                    detail.Left = (screen.Bounds.Left + 30 * (detailCount % max) + 30 * (detailCount / max + 1)) / x;
                }

                if (detail.Left > screen.Bounds.Right)
                    detail.Left -= screen.Bounds.Width;

            }

        }

        public static bool am_ActivateIfOpen(string UniqueKey,Type DetailType)
        {
            AB_DetailsHolder dh = am_GetDetailsHolderObject(DetailType);

            if (dh != null)
            {
                return dh.am_ActivateIfOpen(UniqueKey);
            }

            return false;
        }

        public static void am_SignalRecordIO(System.Type DetailType, AB_DetailIoType IoType, NORSAVAN.Base.AB_BusinessObjectEntityBase IoEntity, object[] AdditionalParams)
        {
            AB_DetailsHolder dh = am_GetDetailsHolderObject(DetailType);
            dh.am_SignalRecordIo(IoType, IoEntity, null, AdditionalParams);
        }
    }

    #region supporting classes
    /// <summary>
    /// Contains all open instances of a detail.
    /// </summary>
    public class AB_DetailsHolder
    {
        protected string _TypeName;
        protected System.Type _DetailType;
        private bool _AttemptingCloseOfDetails = false;
        private Dictionary<string, AB_DetailBase> _NewDetails = new Dictionary<string, AB_DetailBase>();
        private static int _NewUniqueKey;

        /// <summary>
        /// Weak references to detail listeners.
        /// </summary>
        private List<System.WeakReference> _WeakDetailListeners = new List<WeakReference>();
        /// <summary>
        /// Keyed collection of the details that are currently open.
        /// </summary>
        protected AB_DetailKeyedCollection ap_VisibleDetailsCollection;
        /// <summary>
        /// Available Details (deprecated).
        /// <para>This is historical; at one time details were compiled at runtime to be a "Task List" static object.</para>
        /// <para>Because of the overall change in the application architecture this is no longer used and should be deprecated over time.</para>
        /// </summary>
        protected List<AB_DetailBase> ap_AvailableDetails = new List<AB_DetailBase>();
        /// <summary>
        /// Gets the current number of visible detail windows.
        /// </summary>
        public static int ap_CurrentVisibleDetailWindowsCount { get; private set; }

        /// <summary>
        /// Details that have been instantiated since the application has been running.
        /// </summary>
        public static int ap_ApplicationLifetimeOpenDetails { get; private set; }

        public event AB_DetailEventDelegates.ad_RecordIoDelegate ae_RecordIo;
        public event AB_DetailEventDelegates.ad_ActiveDetailerChangedDelegate ae_ActiveDetailerChanged;

        public string ap_TypeName
        {
            get { return _TypeName; }
        }
        public System.Type ap_DetailType
        {
            get { return _DetailType; }
        }
        protected static string ap_NewUniqueKey
        {
            get
            {
                _NewUniqueKey++;
                return "*$!# NEW #$!*" + _NewUniqueKey.ToString();
            }
        }

        /// <summary>
        /// All of the details associated with this details holder.
        /// </summary>
        public AB_DetailKeyedCollection ap_DetailsCollection
        {
            get
            {
                return ap_VisibleDetailsCollection;
            }
        }
        static AB_DetailsHolder()
        {
            _NewUniqueKey = 0;
        }
        /// <summary>
        /// _TypeName is deprecated here as it has little meaning; the DetailType is the more relevant concept.  will likely be deprecated over time.
        /// </summary>
        /// <param name="DetailType"></param>
        public AB_DetailsHolder(Type DetailType)
        {
            ap_VisibleDetailsCollection = new AB_DetailKeyedCollection();
            _DetailType = DetailType;
            _TypeName = DetailType.AssemblyQualifiedName;
        }
        /// <summary>
        /// Enroll a listener for detail events at this particular details holder level (all detail types) -- this will still be deprecated.
        /// </summary>
        /// <param name="Listener"></param>
        public void am_EnrollWeakDetailListener(AB_IDetailListener Listener)
        {
            lock (_WeakDetailListeners)
            {
                _WeakDetailListeners.Add(new WeakReference(Listener, false));
            }
        }

        /// <summary>
        /// Check for equality of a holder's Detail Type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            try
            {
                if (_TypeName == (obj as AB_DetailsHolder).ap_TypeName) return true;
                else return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Process details; this will enable the reading and the operation of records in the unit-of-business; create new records; and edit record details.
        /// <para>This will create, if necessary, return or set focus to . </para>
        /// </summary>
        /// <param name="initArgs"></param>
        /// <param name="entity"></param>
        /// <param name="command"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual string am_ProcessCommand(AB_DetailInitializationArgs initArgs, NORSAVAN.Base.AB_BusinessObjectEntityBase entity, NORSAVAN.ViewModel.AB_Command command, RoutedEventArgs e)
        {
            return this._SendCommandToDetail(initArgs, command, entity,e);
        }

        private string _SendCommandToDetail(AB_DetailInitializationArgs initArgs, NORSAVAN.ViewModel.AB_Command detailCommand, NORSAVAN.Base.AB_BusinessObjectEntityBase entityToPerformCommandOn, RoutedEventArgs e)
        {
            initArgs.ap_Command = detailCommand;
            AB_DetailBase MyDetail;
            string ukey = "";
            if (entityToPerformCommandOn != null && ap_VisibleDetailsCollection.ContainsKey(entityToPerformCommandOn.ap_CompleteUniqueKey) && detailCommand.ap_CommandID.ToUpper() != "COPY")
            {
                MyDetail = ap_VisibleDetailsCollection[entityToPerformCommandOn.ap_CompleteUniqueKey];
                ukey = entityToPerformCommandOn.ap_CompleteUniqueKey;
            }
            else
            {
                if (entityToPerformCommandOn != null) ukey = entityToPerformCommandOn.ap_CompleteUniqueKey;

                if (detailCommand.ap_CommandID.ToUpper() == "COPY")
                {
                    ukey = String.Empty;
                }
                if (String.IsNullOrEmpty(ukey))
                {
                    ukey = AB_DetailsHolder.ap_NewUniqueKey;
                }

                object[] initArray = { initArgs };

                MyDetail = this._CreateDetail(initArray);
                bool IsNewCommand = _IsNewCommand(detailCommand);
                this.am_AddDetailer(ukey, MyDetail, IsNewCommand);
                detailCommand.ap_NewDetailNum = _GetNewDetailerNumber();
            }

            MyDetail.ap_DetailUniqueKey = ukey;
            MyDetail.am_ProcessCommand(detailCommand, entityToPerformCommandOn, e);
            return ukey;
        }

        private static bool _IsNewCommand(NORSAVAN.ViewModel.AB_Command detailCommand)
        {
            return detailCommand.ap_CommandID.ToUpper() == "NEW" || detailCommand.ap_CommandID.ToUpper() == "COPY";
        }

        private int _GetNewDetailerNumber()
        {
            return _NewDetails.Count;
        }
        /// <summary>
        /// Instantiate a new detailer with given constructor parameters.
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        private AB_DetailBase _CreateDetail(object[] parms)
        {
            AB_DetailBase newDetail = (AB_DetailBase)Activator.CreateInstance(_DetailType, parms);
            return newDetail;
        }
        public virtual void am_AddDetailer(string UniqueKey, AB_DetailBase DetailerToAdd, bool IsNewDetail)
        {
            DetailerToAdd.ae_RecordIo += Detailer_RecordIo;
            DetailerToAdd.Activated += Detailer_Activated;
            DetailerToAdd.Closed += am_DetailerClosed;
            DetailerToAdd.ae_UniqueKeyChanged += DetailerToAdd_ae_UniqueKeyChanged;
            ap_VisibleDetailsCollection.Add(UniqueKey, DetailerToAdd);
            ap_ApplicationLifetimeOpenDetails++;
            ap_CurrentVisibleDetailWindowsCount++;

            if (IsNewDetail) _NewDetails.Add(UniqueKey, DetailerToAdd);
        }

        private void DetailerToAdd_ae_UniqueKeyChanged(AB_DetailBase sender, string oldValue, string NewValue)
        {
            ap_VisibleDetailsCollection.Remove(oldValue);
            ap_VisibleDetailsCollection.Add(NewValue,sender);

            if (_NewDetails.ContainsKey(oldValue) && sender.ap_DetailMode != AB_DetailModes.New)
            {
                this._UpdateNewDetailNumIfNecessary(sender, oldValue);
            }
        }
        public bool am_ActivateIfOpen(string UniqueKey)
        {
            bool detailexists = ap_VisibleDetailsCollection.ContainsKey(UniqueKey);
            if (detailexists)
            {
                ap_VisibleDetailsCollection[UniqueKey].am_Activate();
            }
            return detailexists;
        }

        private void _UpdateNewDetailNumIfNecessary(AB_DetailBase Detail, string UniqueKey)
        {

            if (_NewDetails.ContainsKey(UniqueKey))
            {
                _NewDetails.Remove(UniqueKey);
                int Num = 1;
                foreach (AB_DetailBase D in _NewDetails.Values)
                {
                    D.am_UpdateNewDetailNumber(Num);
                    Num++;
                }
            }

        }
        protected virtual void am_DetailerClosed(object sender, EventArgs e)
        {
            am_UnhookFromDetail(sender as AB_DetailBase);
        }
        /// <summary>
        /// Remove detail-level events also .
        /// </summary>
        /// <param name="DetailToUnhook"></param>
        protected virtual void am_UnhookFromDetail(AB_DetailBase DetailToUnhook)
        {
            AB_DetailBase det = DetailToUnhook;

            if (!_AttemptingCloseOfDetails)
            {
                bool removed = ap_VisibleDetailsCollection.Remove(det.ap_DetailUniqueKey);
                if (removed) ap_CurrentVisibleDetailWindowsCount--;

                _UpdateNewDetailNumIfNecessary(det, det.ap_DetailUniqueKey);
            }

            det.ae_RecordIo -= Detailer_RecordIo;
            det.Activated -= Detailer_Activated;
            det.Closed -= am_DetailerClosed;
            det.ae_UniqueKeyChanged -= DetailerToAdd_ae_UniqueKeyChanged;
            det.Dispose();
        }

        /// <summary>
        /// Signals this Details Holder as "active" so that the dependent views that are available to open within the parent ribbon based on detail context can be made visible.
        /// This occurs if the detail is activated.  The "active" detailer has its details holder set as "active".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Detailer_Activated(object sender, EventArgs e)
        {
            ae_ActiveDetailerChanged?.Invoke(sender as AB_DetailBase, e);
            lock (_WeakDetailListeners)
            {
                for (int i = 0; i < _WeakDetailListeners.Count; i++)
                {
                    WeakReference cur = _WeakDetailListeners[i];
                    var curListener = cur.Target as AB_IDetailListener;
                    if (curListener != null)
                    {
                        curListener.am_OnActiveDetailChanged(sender as AB_DetailBase, e);
                    }
                    else
                    {
                        _WeakDetailListeners.Remove(cur);
                        i--;
                    }
                }
            }
        }

        protected virtual void Detailer_RecordIo(AB_DetailIoType IoType, NORSAVAN.Base.AB_BusinessObjectEntityBase ChangedEntity, AB_DetailBase sender, object[] AdditionalParms)
        {
            am_SignalRecordIo(IoType, ChangedEntity, sender, AdditionalParms);
        }
        internal void am_SignalRecordIo(AB_DetailIoType IoType, NORSAVAN.Base.AB_BusinessObjectEntityBase ChangedEntity, AB_DetailBase Sender, object[] AdditionalParms)
        {
            ae_RecordIo?.Invoke(IoType, ChangedEntity, Sender, AdditionalParms);
            lock (_WeakDetailListeners)
            {
                for (int i = 0; i < _WeakDetailListeners.Count; i++)
                {
                    WeakReference cur = _WeakDetailListeners[i];
                    var curListener = cur.Target as AB_IDetailListener;
                    if (curListener != null)
                    {
                        curListener.am_OnDetailRecordIO(IoType, ChangedEntity, Sender, AdditionalParms);
                    }
                    else
                    {
                        _WeakDetailListeners.Remove(cur);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Iterate through all detailers and send them the window-closing args.  If anyone says no, halt the shutdown.
        /// </summary>
        /// <param name="e">The Cancel Event Args of the shutdown.</param>
        public virtual void am_CloseAllDetails(System.ComponentModel.CancelEventArgs e)
        {
            List<AB_DetailBase> DetailsToClose = new List<AB_DetailBase>();
            _AttemptingCloseOfDetails = true;
            foreach (AB_DetailBase det in ap_VisibleDetailsCollection.Values)
            {
                det.am_OnBrowserClosing(e);
                if (e.Cancel)
                {
                    break;
                }
                else
                {
                    DetailsToClose.Add(det);
                }
            }
            _AttemptingCloseOfDetails = false;

            foreach (AB_DetailBase dtc in DetailsToClose)
            {
                ap_VisibleDetailsCollection.Remove(dtc.ap_DetailUniqueKey);
                ap_CurrentVisibleDetailWindowsCount--;
            }
        }
    }

    /// <summary>
    /// Keyed collection of open details.
    /// </summary>
    public class AB_DetailKeyedCollection : Dictionary<string, AB_DetailBase>
    {
        public AB_DetailKeyedCollection()
        {

        }

    }

    /// <summary>
    /// Keyed collection of holder objects.  This should be deprecated over time.
    /// </summary>
    public class AB_DetailsHolderKeyedCollection : System.Collections.ObjectModel.KeyedCollection<string, AB_DetailsHolder>
    {
        public AB_DetailsHolderKeyedCollection()
        {
        }

        protected override string GetKeyForItem(AB_DetailsHolder item)
        {
            return item.ap_TypeName;
        }

        public void InsertItem(int index, AB_DetailsHolder item)
        {
            base.InsertItem(index, item);
        }
    }
    #endregion
}
