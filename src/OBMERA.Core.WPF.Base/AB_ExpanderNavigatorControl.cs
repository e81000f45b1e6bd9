/*
 * A templated navigator that lists applications, each shown as an expander over its modules, and
 * reports when the user picks a module. Calls made before the template is applied are queued as
 * reflection records. OnApplyTemplate replays them in order once it finds the
 * ListBoxExpanderNavigator part, which also sets ap_IsLoaded. Selecting a module raises
 * ae_ExpanderNavigatorSelectionChanged unless it matches the module tab AB_SystemController
 * reports as open. The public set and unset methods change the highlighted application and module
 * through the entities' IsSelected flags and the inner list boxes, optionally with the selection
 * handler detached.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ExpanderNavigatorControl : Control
    {
        #region ..........Delegate and Events..........
        public delegate void ad_ExpanderNavigatorSelectionChanged(int ApplicationNumber, int ModuleNumber, AB_ModuleEntity ModuleEntity);
        public event ad_ExpanderNavigatorSelectionChanged ae_ExpanderNavigatorSelectionChanged;
        #endregion

        #region ..........Fields..........
        /// <summary>
        /// This flag decides whether the public methods run now or are queued. It becomes true only
        /// when OnApplyTemplate finds the list box part, though it is public and writable from
        /// outside.
        /// </summary>
        public bool ap_IsLoaded = false;
        private ListBox _ListBoxExpanderNavigator;
        /// <summary>
        /// Pending calls, each holding the MethodBase and arguments of a public method invoked
        /// before the template existed.
        /// </summary>
        private List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();
        #endregion

        #region ..........Properties..........
        #endregion

        #region ..........Constructors..........
        static AB_ExpanderNavigatorControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ExpanderNavigatorControl),
                                            new FrameworkPropertyMetadata(typeof(AB_ExpanderNavigatorControl)));
        }
        #endregion


        #region ..........Methods..........
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _ListBoxExpanderNavigator = Template.FindName("ListBoxExpanderNavigator", this) as ListBox;

            // assign event handler
            if (_ListBoxExpanderNavigator != null)
            {
                // If the part is missing, ap_IsLoaded stays false and the queued calls wait for a
                // later template application.
                _ListBoxExpanderNavigator.SelectionChanged += new SelectionChangedEventHandler(ListBoxExpanderNavigator_SelectionChanged);
                ap_IsLoaded = true;
                foreach (var msh in this._MethodsToBeCalled)
                {
                    // Invoke re-enters the same public method. Because ap_IsLoaded is already
                    // true, the method takes the normal path instead of queueing again. The list
                    // is cleared only after all entries have run.
                    msh.ap_MethodSignature.Invoke(this, msh.ap_Parameters);
                }
                _MethodsToBeCalled.Clear();
            }
        }

        /// <summary>
        /// Container of the last selected module, kept so its IsSelected can be cleared when
        /// another module is picked, possibly in a different inner list box.
        /// </summary>
        private ListBoxItem _SelectedItem = null;

        private void ListBoxExpanderNavigator_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles, so this handler also receives changes from the module list
            // boxes nested inside the expanders. OriginalSource is the list box that actually
            // changed, and only selections of AB_ModuleEntity items are processed.
            ListBox lstbox = (ListBox)e.OriginalSource;
            if (lstbox.SelectedItem is AB_ModuleEntity)
            {
                ListBoxItem PreviousSelectedItem = this._SelectedItem;
                AB_ModuleEntity lstModEntity = lstbox.SelectedItem as AB_ModuleEntity;
                // ContainerFromItem can return null when no container exists for the item; then
                // nothing is tracked for the next deselect.
                this._SelectedItem = lstbox.ItemContainerGenerator.ContainerFromItem(lstModEntity) as ListBoxItem;
                if (PreviousSelectedItem != null)
                    PreviousSelectedItem.IsSelected = false;

                // Do not signal again when the selected module is already the open module tab
                if (AB_SystemController.ap_SelectedModuleTab != null &&
                    (AB_SystemController.ap_SelectedModuleTab.ap_ModuleNumber == lstModEntity.ModuleNumber &&
                    AB_SystemController.ap_SelectedModuleTab.ap_ModuleTabEntity.ApplicationNumber == lstModEntity.ApplicationNumber))
                {
                    // Example: if the open tab shows application 3, module 7, selecting module 7
                    // of application 3 only updates the tracked container above and raises no
                    // event.
                    return;
                }
                if (this.ae_ExpanderNavigatorSelectionChanged != null)
                {
                    this.ae_ExpanderNavigatorSelectionChanged(lstModEntity.ApplicationNumber, lstModEntity.ModuleNumber,
                                                        lstModEntity);
                }
            }
        }
        /// <summary>
        /// Loads all the Etities in the expander.
        /// </summary>
        /// <param name="Applications"></param>
        public void am_LoadApplications(ObservableCollection<AB_ApplicationEntity> Applications)
        {
            // Before the template exists, the collection is queued and applied on replay. Setting
            // ItemsSource to null first makes the list box rebuild even when the same collection
            // instance is passed again.
            if (!ap_IsLoaded)
            {
                // delay when called
                this._MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { Applications }, MethodInfo.GetCurrentMethod()));
                return;
            }

            if (this._ListBoxExpanderNavigator != null)
            {
                this._ListBoxExpanderNavigator.ItemsSource = null;
                this._ListBoxExpanderNavigator.ItemsSource = Applications;
            }
        }


        public void am_SetExpanderNavigatorSelectedItem(int ApplicationNumber, int ModuleNumber, bool DoNotSignalModuleChanged = false)
        {
            if (!ap_IsLoaded)
            {
                var methodSignature = MethodInfo.GetCurrentMethod();
                // Only the latest pending selection is kept: the first earlier queued entry of
                // this method is removed. The break ends the loop right after Remove, before the
                // modified list would be enumerated again.
                foreach (var msh in this._MethodsToBeCalled.Where(msh => msh.ap_MethodSignature == methodSignature))
                {
                    this._MethodsToBeCalled.Remove(msh);
                    break;
                }
                this._MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { ApplicationNumber, ModuleNumber, DoNotSignalModuleChanged }
                                                , MethodInfo.GetCurrentMethod()));
                return;
            }
            else
            {
                // if DoNotSignalModuleChanged == true then set the selected Application/Module without signalling
                if (DoNotSignalModuleChanged)
                {
                    // remove the event if flag is set
                    if (this._ListBoxExpanderNavigator != null)
                    {
                        // Detaching the handler while the highlight is applied keeps the resulting
                        // selection changes from reaching the handler, so no event is raised. The
                        // handler is reattached right after.
                        this._ListBoxExpanderNavigator.SelectionChanged -= this.ListBoxExpanderNavigator_SelectionChanged;
                    }
                }

                AB_SystemController.am_UpdateUiImmediately();

                // this will show the selected application and module
                this._SetExpanderNavigatorSelectedItemUi(ApplicationNumber, ModuleNumber);

                // add the event if flag is set
                if (DoNotSignalModuleChanged)
                {
                    if (this._ListBoxExpanderNavigator != null)
                    {
                        this._ListBoxExpanderNavigator.SelectionChanged += this.ListBoxExpanderNavigator_SelectionChanged;
                    }
                }
                return;
            }
        }

        public void am_UnSetExpanderNavigatorSelectedItem(bool collapseAllExpanders = true)
        {
            if (!this.ap_IsLoaded)
            {
                // Unlike the selection setter, this doesn't drop earlier queued entries, so every
                // early call is replayed.
                this._MethodsToBeCalled.Add(new AB_MethodSignatureHelper(new object[] { collapseAllExpanders }, MethodInfo.GetCurrentMethod()));
                return;
            }
            AB_SystemController.am_UpdateUiImmediately();
            if (this._ListBoxExpanderNavigator == null) return;

            foreach (var item in this._ListBoxExpanderNavigator.Items)
            {
                if (item is AB_ApplicationEntity)
                {
                    var app = (AB_ApplicationEntity)item;
                    var li =
                        (ListBoxItem)this._ListBoxExpanderNavigator.ItemContainerGenerator.ContainerFromItem(app);
                    if (li == null)
                    {
                        // A missing container for any application ends the whole walk, leaving
                        // later applications untouched.
                        return;
                    }
                    // This relies on the item template's layout: the container's first visual
                    // child is an Expander whose Content is a Grid with the module ListBox as its
                    // first child.
                    var ex = (Expander)VisualTreeHelper.GetChild(li, 0);
                    if (collapseAllExpanders)
                    {
                        ex.IsExpanded = false;
                    }
                    // Because of the break, the body runs at most once, and only when the
                    // application has modules. It clears the inner list box's selection.
                    foreach (var module in app.Modules)
                    {
                        var grid = (Grid)ex.Content;
                        var innerlist = (ListBox)grid.Children[0];
                        innerlist.SelectedItem = null;
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Pushes a nested dispatcher frame and exits it from a Render-priority callback. Work
        /// queued ahead of that callback at Render or higher priority is therefore processed before
        /// the method returns.
        /// </summary>
        private void AllowUIToUpdate()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render,
                                                     new DispatcherOperationCallback(
                                                         delegate(object parameter)
                                                         {
                                                             frame.Continue = false;

                                                             return null;
                                                         }), null);

            Dispatcher.PushFrame(frame);
        }
        private void _SetExpanderNavigatorSelectedItemUi(int ApplicationNumber, int ModuleNumber)
        {
            // Works in two passes. The first clears IsSelected on every application, its modules
            // and any top-level module. The second sets it on the application with the matching
            // number and on its modules with the matching number. Example: (2, 5) marks
            // application 2 and its module 5; if no application is numbered 2, everything ends up
            // cleared. Top-level module items are cleared but never marked.
            if (this._ListBoxExpanderNavigator == null) return;

            // clear the present selected items
            foreach (var item in this._ListBoxExpanderNavigator.Items)
            {
                if (item is AB_ApplicationEntity)
                {
                    var app = (AB_ApplicationEntity)item;
                    app.IsSelected = false;
                    if (app.Modules != null)
                    {
                        foreach (var module in app.Modules)
                        {
                            module.IsSelected = false;
                        }
                    }
                }
                else if (item is AB_ModuleEntity)
                {
                    var module = (AB_ModuleEntity)item;
                    module.IsSelected = false;
                }
            }

            // now tag the selected items
            foreach (var item in this._ListBoxExpanderNavigator.Items)
            {
                if (item is AB_ApplicationEntity)
                {
                    var app = (AB_ApplicationEntity)item;
                    if (ApplicationNumber == app.ApplicationNumber)
                    {
                        app.IsSelected = true;
                        foreach (var module in app.Modules)
                        {
                            if (module.ModuleNumber == ModuleNumber)
                            {
                                module.IsSelected = true;
                            }
                        }

                    }
                }
            }
            return;
        }

        #endregion
    }
}
