/*
 * Lets the user pick a module from a popup tree and exposes the pick as bindable properties.
 * Focusing the text box opens the popup, and setting RootModule hands the number to the embedded
 * ModuleTreeView, which builds the tree. When the tree's selection changes, the node's name,
 * number and chain are copied into this control, the popup closes, and the module's fields for the
 * current QueryID are loaded into ViewFields. A double-click copies the same values but does not
 * reload ViewFields, and the text box mouse-down and Tab handlers only close the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.QueryViewModel;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for ModuleSelector.xaml
    /// </summary>
    public partial class ModuleSelector : UserControl
    {
        #region Dependency Properties

        public string ModuleName
        {
            get { return (string)GetValue(ModuleNameProperty); }
            set { SetValue(ModuleNameProperty, value); }
        }
        public static readonly DependencyProperty ModuleNameProperty = DependencyProperty.Register("ModuleName", typeof(String), typeof(ModuleSelector), new UIPropertyMetadata(null));

        public int? ModuleNumber
        {
            get { return (int?)GetValue(ModuleNumberProperty); }
            set { SetValue(ModuleNumberProperty, value); }
        }
        public static readonly DependencyProperty ModuleNumberProperty = DependencyProperty.Register("ModuleNumber", typeof(int?), typeof(ModuleSelector), new UIPropertyMetadata(null));

        /// <summary>
        /// Set to the selected node's own List&lt;int&gt; instance, not a copy, so it holds the
        /// module numbers from the tree root down to the chosen module.
        /// </summary>
        public List<int> ModuleChain
        {
            get { return (List<int>)GetValue(ModuleChainProperty); }
            set { SetValue(ModuleChainProperty, value); }
        }
        public static readonly DependencyProperty ModuleChainProperty = DependencyProperty.Register("ModuleChain", typeof(List<int>), typeof(ModuleSelector), new UIPropertyMetadata(null));

        /// <summary>
        /// Registered with only a change callback, so the default stays null and every new value is
        /// forwarded to the tree through SetupForModule.
        /// </summary>
        public static readonly DependencyProperty RootModuleProperty = DependencyProperty.Register("RootModule", typeof(int?), typeof(ModuleSelector), new UIPropertyMetadata(OnRootModuleChanged));
        static void OnRootModuleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleSelector ctrl = (ModuleSelector)d;

            // A cleared value arrives as null, which makes the tree empty its items without
            // starting a load.
            ctrl.SetupForModule(e.NewValue as int?);
        }
        public int? RootModule
        {
            get { return (int?)GetValue(RootModuleProperty); }
            set { SetValue(RootModuleProperty, value); }
        }

        public static readonly DependencyProperty ViewFieldsProperty = DependencyProperty.Register("ViewFields", typeof(ObservableCollection<AB_QueryViewFieldEntity>), typeof(ModuleSelector), new UIPropertyMetadata(null));
        public ObservableCollection<AB_QueryViewFieldEntity> ViewFields
        {
            get { return (ObservableCollection<AB_QueryViewFieldEntity>)GetValue(ViewFieldsProperty); }
            set { SetValue(ViewFieldsProperty, value); }
        }

        public static readonly DependencyProperty QueryIDProperty = DependencyProperty.Register("QueryID", typeof(int?), typeof(ModuleSelector), new UIPropertyMetadata(null));
        public int? QueryID
        {
            get { return (int?)GetValue(QueryIDProperty); }
            set { SetValue(QueryIDProperty, value); }
        }
        #endregion

        /// <summary>
        /// The three focus handlers wired here have empty bodies.
        /// </summary>
        public ModuleSelector()
        {
            InitializeComponent();

            ModulePopup.LostFocus += ModulePopup_LostFocus;
            ModuleTree.GotFocus += ModuleTree_GotFocus;
            ModuleTree.LostFocus += ModuleTree_LostFocus;
        }

        /// <summary>
        /// Opens the tree popup whenever the text box gains keyboard focus.
        /// </summary>
        private void ModuleTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ModulePopup.IsOpen = true;
        }

        /// <summary>
        /// Used when created through code behind - probably a better approach to do the DependencyProperty
        /// </summary>
        /// <param name="ModuleNumber"></param>
        public void SetupForModule(int? ModuleNumber)
        {
            // Assigning the tree's RootModule fires its change callback, which starts the
            // background load; assigning the value it already holds raises no callback, so nothing
            // reloads.
            ModuleTree.RootModule = ModuleNumber;
        }

        private void ModuleTree_Changed(object sender, EventArgs e)
        {
            TreeViewModule module = ((ModuleTreeView)sender).SelectedItem as TreeViewModule;
            ModuleName = module.ModuleName;
            ModuleNumber = module.ModuleNumber;
            ModuleChain = module.ModuleChain;

            // Focus is moved to this control before the popup closes.
            Focus();
            ModulePopup.IsOpen = false;

            // A new QueryVM is made for each selection, and a null chain is passed here, unlike
            // the tree, which passes each node's chain.
            QueryVM viewModel = new QueryVM();
            ViewFields = viewModel.GetModuleFields(module.ModuleNumber, QueryID, null);
        }

        /// <summary>
        /// Copies the same three values as a selection change but leaves focus and ViewFields as
        /// they are.
        /// </summary>
        private void ModuleTree_TreeDoubleClicked(object sender, EventArgs e)
        {
            TreeViewModule module = ((ModuleTreeView)sender).SelectedItem as TreeViewModule;
            ModuleName = module.ModuleName;
            ModuleNumber = module.ModuleNumber;
            ModuleChain = module.ModuleChain;
            ModulePopup.IsOpen = false;

        }

        private void ModulePopup_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void ModuleTree_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void ModuleTree_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void ModuleTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void ModuleTextBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ModulePopup.IsOpen = false;
        }

        private void ModuleTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                ModulePopup.IsOpen = false;
            }
        }
    }
}
