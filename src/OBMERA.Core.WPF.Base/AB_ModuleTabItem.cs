/*
 * Container for one module's tab inside an AB_ModuleTabControl. It holds the module's tab entity,
 * a sequential tab ID and a pinned flag. Its selected state is the shared Selector.IsSelected
 * property. Two static counters track the IDs issued and the number of tabs created. A class-level
 * CloseTab command removes the tab from its parent and then disposes it, while am_CloseTab passes
 * closing on to the header. ae_Closing is raised through am_FireClosingEvent, so callers can read
 * a cancel request.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

#endregion Using Directives

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleTabItem : HeaderedContentControl
    {
        #region Class Fields

        /// <summary>
        /// Each constructor increments this and takes the new value, so the first tab gets ID 1 and
        /// IDs are never reused.
        /// </summary>
        public static  int _nextID;
        private bool _IsNewTab;
        private static readonly RoutedUICommand closeTabCommand;

        #endregion Class Fields

        #region Properties

        public string ap_AutoRefreshInterval
        {
            get;
            set;
        }

        public int ap_ModuleTabID
        {
            get;
            set;
        }

        public bool ap_FirstLoad
        {
            get;
            set;
        }

        public int ap_ModuleNumber
        {
            // Returns 0 when no tab entity is set.
            get { if (ap_ModuleTabEntity != null) { return ap_ModuleTabEntity.ModuleNumber; } else return 0; }
        }

        public AB_ModuleTabEntity ap_ModuleTabEntity
        {
            get;
            set;
        }

        /// <summary>
        /// Only a real change takes effect. Switching to true decrements the lifetime count, and
        /// switching back to false does not restore it. For example, after two tabs are constructed
        /// the count is 2; marking one as a new tab makes it 1, and clearing the flag leaves it at
        /// 1.
        /// </summary>
        public bool ap_IsNewTab
        {
            get { return _IsNewTab; }
            set
            {
                if (_IsNewTab != value)
                {
                    _IsNewTab = value;
                    if (_IsNewTab)
                    {
                        ap_ApplicationLifetimeModuleTabItems--;
                    }
                }
            }
        }

        public bool ap_IsPinned
        {
            get { return (bool)GetValue(ap_IsPinnedProperty); }
            set { SetValue(ap_IsPinnedProperty, value); }
        }

        public static readonly DependencyProperty ap_IsPinnedProperty = DependencyProperty.Register("ap_IsPinned", typeof(bool), typeof(AB_ModuleTabItem), new PropertyMetadata(false));

        public static RoutedUICommand CloseTabCommand
        {
            get { return closeTabCommand; }
        }

        /// <summary>
        /// Incremented by each constructor and decremented only by ap_IsNewTab becoming true; Close
        /// and am_Dispose leave it unchanged.
        /// </summary>
        internal static int ap_ApplicationLifetimeModuleTabItems { get;  private set; }
        

        /// <summary>
        /// AddOwner reuses Selector.IsSelectedProperty instead of registering a new property. Any
        /// change re-measures and re-arranges the parent and re-renders the tab.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =

            Selector.IsSelectedProperty.AddOwner(typeof(AB_ModuleTabItem),

            new FrameworkPropertyMetadata((bool)false,

            FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.AffectsRender));

        public static void SetIsSelected(DependencyObject item, bool value)
        {
            item.SetValue(IsSelectedProperty, value);
        }

        public static bool GetIsSelected(DependencyObject item)
        {
            return (bool)item.GetValue(IsSelectedProperty);
        }

        public int Index
        {
            get
            {
                // Returns -1 when the tab is not hosted in an AB_ModuleTabControl.
                return ParentTabControl == null ? -1 : ParentTabControl.GetTabIndex(this);
            }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        #endregion Properties

        #region Events

        [Category("Behavior")]
        public event CancelEventHandler ae_Closing;

        #endregion Events

        #region Constructor

        /// <summary>
        /// A class-level binding means executing CloseTabCommand on any instance reaches
        /// HandleCloseTabCommand, with that instance as sender.
        /// </summary>
        static AB_ModuleTabItem()
        {
            closeTabCommand = new RoutedUICommand("Close tab", "CloseTab", typeof(AB_ModuleTabItem));
            CommandManager.RegisterClassCommandBinding(typeof(AB_ModuleTabItem),
                new CommandBinding(closeTabCommand, HandleCloseTabCommand));
        }

        public AB_ModuleTabItem()
        {
            ap_FirstLoad = true;
            ap_ApplicationLifetimeModuleTabItems++;
            // A resource reference resolves the style by key at run time and follows later changes
            // to that resource.
            SetResourceReference(StyleProperty, "AB_ModuleTabItemStyle");
            ap_ModuleTabID = _nextID = _nextID + 1;
        }

        #endregion Constructor

        #region Overrides

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return (Enter) or Space selects the tab.
            if (e.Key == Key.Return || e.Key == Key.Space || e.Key == Key.Return)
            {
                am_SelectTab();
            }
        }

        #endregion Overrides

        #region Methods

        /// <summary>
        /// Requires a parent AB_ModuleTabControl. The tab is removed from it before its content and
        /// entity are disposed.
        /// </summary>
        internal void Close()
        {
            ParentTabControl.RemoveTab(this);
            am_Dispose();
        }

        private static void HandleCloseTabCommand(object sender, ExecutedRoutedEventArgs args)
        {
            AB_ModuleTabItem tabItem = sender as AB_ModuleTabItem;
            if (tabItem == null)
            {
                Debug.Assert(false);
            }
            else
            {
                tabItem.Close();
            }
        }

        private AB_ModuleTabControl ParentTabControl
        {
            // Returns null when the owning items control is missing or of another type.
            get { return ItemsControl.ItemsControlFromItemContainer(this) as AB_ModuleTabControl; }
        }

        /// <summary>
        /// Requires Header to be an AB_ModuleTabItemHeader and ap_ModuleTabEntity to be set. The
        /// entity is replaced, after disposing the old one, only when the module or application
        /// number differs; the header is reset in every case.
        /// </summary>
        public void am_ChangeModuleEntity(AB_ModuleEntity moduleEntity)
        {
            var header = (AB_ModuleTabItemHeader) Header;
            if (moduleEntity.ModuleNumber != ap_ModuleTabEntity.ModuleNumber || ap_ModuleTabEntity.ApplicationNumber != moduleEntity.ApplicationNumber)
            {
                ap_ModuleTabEntity.am_Dispose();
                ap_ModuleTabEntity = new AB_ModuleTabEntity(moduleEntity);
            }
            header.am_SetHeader(null);
        }

        /// <summary>
        /// Makes am_Dispose run its body at most once.
        /// </summary>
        private bool _Disposed = false;
        
        public void am_Dispose()
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (ap_ModuleTabEntity != null)
                    ap_ModuleTabEntity.am_Dispose();

                // Only content that implements IDisposable is disposed; the content and header are
                // cleared either way.
                var content = Content as IDisposable;
                if (content != null)
                {
                    content.Dispose();
                }
                Content = null;
                Header = null;
                BindingOperations.ClearAllBindings(this);
            }
        }

        public virtual void am_SelectTab()
        {
            if (ParentTabControl != null)
                ParentTabControl.ChangeSelectedItem(this);
        }

        public virtual void am_CloseTab()
        {
            // Does nothing when the header is not an AB_ModuleTabItemHeader.
            var header = Header as AB_ModuleTabItemHeader;
            if (header != null)
            {
                header.am_CloseTab(new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Handlers may set Cancel on args, and the caller reads it afterwards; with no
        /// subscribers, args stay unchanged.
        /// </summary>
        internal void am_FireClosingEvent(CancelEventArgs args)
        {
            if (ae_Closing != null)
            {
                ae_Closing(this, args);
            }
        }

        #endregion Methods
    }
}
