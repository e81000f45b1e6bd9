/*
 * A WPF toolbar whose items are command bar element entities. It keeps ap_HasVisibleItems in step
 * with the items collection, may move itself to a later band when its items overflow, and can bind
 * a toggle button's checked state to an outside source. The state methods read one state code from
 * each entity and turn it into the visibility and enabled flags of that entity's command, skipping
 * overridden commands. Binding needs the item containers to be generated first, since it finds
 * each button through its container's visual children.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ToolBar : ToolBar, AB_RespondsToDifferentSelectionAndOpenStatesInterface, IDisposable
    {
        bool _Disposed = false;

        /// <summary>
        /// Registered in the static constructor and recomputed in OnItemsChanged; with no default
        /// metadata it reads false until first set.
        /// </summary>
        public static readonly DependencyProperty ap_HasVisibleItemsProperty;
      
        /// <summary>
        /// Static, so one setting applies to every AB_ToolBar instance.
        /// </summary>
        static bool _IncrementBandIfNoSpace = true;
      
        /// <summary>
        /// Once set to true it is never reset, so this instance stops moving bands for the rest of
        /// its life.
        /// </summary>
        private bool _SatisfiedNoOverflow;

        public AB_ToolBar()
          
        {
            // Runs on every construction, so each new toolbar makes the app-resource setup call.
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
        }

        static AB_ToolBar()
        {
            ap_HasVisibleItemsProperty = DependencyProperty.Register("ap_HasVisibleItems", typeof(bool), typeof(AB_ToolBar));
            // The toolbar's default style is looked up under the AB_ToolBar key instead of
            // ToolBar's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ToolBar), new FrameworkPropertyMetadata(typeof(AB_ToolBar)));
            
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // An empty toolbar never has visible items.
            if (Items.Count == 0)
            {
                SetValue(ap_HasVisibleItemsProperty, false);
                
                
            }
            else
            {

                // Non-entity items leave the flag as it is, and the loop stops at the first
                // visible entity, so the result is true only if some entity's command is Visible.
                // For example, items [entity Hidden, plain Button, entity Visible] give false,
                // false, true, then break.
                bool visibleItems = false;
                foreach (var v in Items)
                {
                    if (v is AB_CommandBarElementEntity)
                    {
                        AB_CommandBarElementEntity temp = (AB_CommandBarElementEntity)v;
                        visibleItems = (temp.Command.Visiblity == System.Windows.Visibility.Visible);
                    }

                    if (visibleItems) break;

                }
                // Within this class the value is recomputed only when the items collection
                // changes; later visibility changes made by the state methods below do not update
                // it.
                SetValue(ap_HasVisibleItemsProperty, visibleItems);
                

            }



        }

        public bool ap_HasVisibleItems
        {
            get
            {
                return (bool)GetValue(ap_HasVisibleItemsProperty);
            }
            set
            {
                SetValue(ap_HasVisibleItemsProperty, value);
            }
        }

        /// <summary>
        /// Set to false to prevent the toolbar to increment the next band position when there is no spce and the toolbar
        /// stil has its defaukt value 
        /// </summary>
        public static bool ap_IncrementBandIfNoSpace
        {
            get { return _IncrementBandIfNoSpace; }
            set { _IncrementBandIfNoSpace = value; }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // When the shared flag is off, rendering never moves the toolbar to another band.
            if (!ap_IncrementBandIfNoSpace) return;

            // BandIndex > 0 means the toolbar is not first in its band. Example: BandIndex 2 with
            // overflow moves Band from 0 to 1; if a later render still overflows it moves to 2;
            // the first render that finds no overflow, or BandIndex 0, sets _SatisfiedNoOverflow
            // and stops further moves.
            if (HasOverflowItems && BandIndex > 0 && !_SatisfiedNoOverflow)
            {
                Band++;
            }
            else
            {
                _SatisfiedNoOverflow = true;
            }
        }
    
        
        /// <summary>
        /// Finds the first entity whose CommandID matches and whose button can be found, binds that
        /// button's IsChecked to DependencyPropertyPath on BindingSource, and returns true; it
        /// returns false when no item qualifies.
        /// </summary>
        public bool am_PerformCheckedBinding(string CommandID, string DependencyPropertyPath, object BindingSource)
        {
            foreach (var Entity in this.Items)
            {
               AB_CommandBarElementEntity Item;
                try
                {
                    // The hard cast throws for items that are not entities, and the catch skips
                    // them.
                    Item = (AB_CommandBarElementEntity)Entity;
                }
                catch
                {
                    continue;
                }

                if (Item.Command.CommandID == CommandID)
                {
                    ToggleButton btn = (ToggleButton)getButtonFromToolbarItem(Item);

                    // A null button (container not yet generated or shaped differently) moves on
                    // to later items that may share the same CommandID.
                    if (btn == null) continue;

                    Binding myBindings = new Binding(DependencyPropertyPath);
                    myBindings.Source = BindingSource;
                    // TwoWay, so checking the button writes the new value back to the source
                    // property as well as following it.
                    myBindings.Mode = BindingMode.TwoWay;
                    BindingExpressionBase bindingExpressionBase = btn.SetBinding(ToggleButton.IsCheckedProperty, myBindings);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Expects the item container to be a ContentPresenter whose first visual child is the
        /// button; an ungenerated container or any other shape throws inside the try and returns
        /// null.
        /// </summary>
        protected ButtonBase getButtonFromToolbarItem(object Item)
        {
            try
            {
                ContentPresenter Presenter = (ContentPresenter)ItemContainerGenerator.ContainerFromItem(Item);
                ButtonBase Btn = (ButtonBase)VisualTreeHelper.GetChild(Presenter, 0);
                return Btn;
            }
            catch
            {
                return null;
            }
        }

        #region SELECTION AND OPEN STATES
        /// <summary>
        /// State codes: "D" shows the command but disables it, "V" and "E" show and enable it, "H"
        /// hides it (Hidden still takes layout space) but leaves it enabled; any other code,
        /// including null, leaves the command unchanged.
        /// </summary>
        public virtual void am_ZeroSelected()
        {
            foreach (var Entity in Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                // Overridden commands keep whatever state was set on them elsewhere.
                if (Item == null || Item.Command.IsOverridden) continue;

                switch (Item.ZeroItemsSelected)
                {
                    case "D":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = false;
                        break;
                    case "V":
                    case "E":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = true;
                        break;
                    case "H":
                        Item.Command.Visiblity = Visibility.Hidden;
                        Item.Command.IsEnabled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Same code mapping as am_ZeroSelected, read from OneItemSelected.
        /// </summary>
        public virtual void am_OneSelected()
        {
            foreach (var Entity in this.Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                if (Item == null || Item.Command.IsOverridden) continue;

                switch (Item.OneItemSelected)
                {
                    case "D":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = false;
                        break;
                    case "V":
                    case "E":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = true;
                        break;
                    case "H":
                        Item.Command.Visiblity = Visibility.Hidden;
                        Item.Command.IsEnabled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Same code mapping, read from MultipleItemsSelected.
        /// </summary>
        public virtual void am_MultipleSelected()
        {
            foreach (var Entity in  this.Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                if (Item == null || Item.Command.IsOverridden ) continue;

                switch (Item.MultipleItemsSelected)
                {
                    case "D":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = false;
                        break;
                    case "V":
                    case "E":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = true;
                        break;
                    case "H":
                        Item.Command.Visiblity = Visibility.Hidden;
                        Item.Command.IsEnabled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Same code mapping, read from NewState.
        /// </summary>
        public virtual void am_NewState()
        {
            foreach (var Entity in Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                if (Item == null || Item.Command.IsOverridden) continue;

                switch (Item.NewState)
                {
                    case "D":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = false;
                        break;
                    case "V":
                    case "E":
                        Item.Command.Visiblity = Visibility.Visible;
                        Item.Command.IsEnabled = true;
                        break;
                    case "H":
                        Item.Command.Visiblity = Visibility.Hidden;
                        Item.Command.IsEnabled = true;
                        break;

                }
            }
        }
        /// <summary>
        /// Uses the shared helper below with each entity's OpenState code.
        /// </summary>
        public virtual void am_OpenState()
        {

            foreach (var Entity in Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                if (Item == null || Item.Command.IsOverridden) continue;

                setStateForCommandBarElements(Item, Item.OpenState);

            }
        }

       
        /// <summary>
        /// Uses the shared helper below with each entity's DisplayState code.
        /// </summary>
        public virtual void am_DisplayState()
        {
            foreach (var Entity in Items)
            {
                AB_CommandBarElementEntity Item = Entity as AB_CommandBarElementEntity;
                if (Item == null || Item.Command.IsOverridden) continue;
                setStateForCommandBarElements(Item, Item.DisplayState);

            }
        }
    
        /// <summary>
        /// Holds the same D/V/E/H mapping the selection methods write out inline; an unknown code
        /// leaves cbe unchanged.
        /// </summary>
        private void setStateForCommandBarElements(AB_CommandBarElementEntity cbe, string state)
        {
            switch (state)
            {
                case "D":
                    cbe.Command.Visiblity = Visibility.Visible;
                    cbe.Command.IsEnabled = false;
                    break;
                case "V":
                case "E":
                    cbe.Command.Visiblity = Visibility.Visible;
                    cbe.Command.IsEnabled = true;
                    break;
                case "H":
                    cbe.Command.Visiblity = Visibility.Hidden;
                    cbe.Command.IsEnabled = true;
                    break;

            }
        }
        #endregion
        #region DISPOSE
        /// <summary>
        /// Implement IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Both Dispose() and the finalizer call this; only the first call gets past the _Disposed
        /// check, and neither branch releases anything.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._Disposed)
            {
                // Set Disposed to true at the beginning so that
                // re-entrance into the procedure is stopped while
                // shutting down.
                this._Disposed = true;

                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (Disposing)
                {
                }
            }
        }  

        // This destructor will run only if the Dispose method
        // does not get called.
        // It gives your base class the opportunity to finalize.
        ~AB_ToolBar()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal for readability and maintainability.
            Dispose(false);

        }
        #endregion DISPOSE
    }
}
