/*
 * Fills a combo box with the themes known to the system controller's theme model and preselects
 * the current theme. On selection it can apply the chosen theme, and it raises ae_ThemeSelected.
 * Everything is wired in the constructor, so the list reflects the themes present when the control
 * is created.
 */
#region

using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace OBMERA.Core.WPF.Base {
    public class AB_ThemeComboBox : ComboBox {
        public AB_ThemeComboBox() {
            SetResourceReference(BackgroundProperty, "AB_Brush_ComboBoxBackground");
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            _LoadThemes();

             this.SelectionChanged += AB_ThemeComboBox_SelectionChanged;
        }

        private void AB_ThemeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores changes that only deselect and items that are not theme entities. The event
            // fires even when ap_ChangeThemeOnSelection is false, so a listener still learns of
            // the pick without the theme being applied.
            if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is AB_ThemeEntity)
            {
                if (ap_ChangeThemeOnSelection) AB_SystemController.ap_ThemeModel.am_SetTheme(((AB_ThemeEntity)e.AddedItems[0]).ap_ThemeID);
                e.Handled = true;
                if (ae_ThemeSelected != null) ae_ThemeSelected(this, e);
            }
        }

        #region Dependency Properties

        /// <summary>
        /// Defaults to true, so picking an item applies the theme at once unless a host turns this
        /// off.
        /// </summary>
        public static readonly DependencyProperty ap_ChangeThemeOnSelectionProperty = DependencyProperty.Register("ap_ChangeThemeOnSelection", typeof(bool), typeof(AB_ThemeComboBox),
            new PropertyMetadata(true));

        #endregion

        #region Public Properties

        public bool ap_ChangeThemeOnSelection
        {
            get { return (bool)GetValue(ap_ChangeThemeOnSelectionProperty); }
            set { SetValue(ap_ChangeThemeOnSelectionProperty, value); }
        }

        #endregion

        #region Events

        public event System.EventHandler ae_ThemeSelected;

        #endregion

        private void _LoadThemes() {
            IsSynchronizedWithCurrentItem = true;

            SetResourceReference(ItemTemplateProperty, "AB_ThemeItemDataTemplate");

            SetResourceReference(ItemContainerStyleProperty, "ThemeItemStyle");

            var ThemeCollection = new ObservableCollection<AB_ThemeEntity>(AB_SystemController.ap_ThemeModel._ThemeResourceDictionaries.Values);

            ItemsSource = ThemeCollection;

            string ThemeStyle = AB_SystemController.ap_AcceleratorTheme;

            // The current theme is preselected only when an accelerator theme string is set;
            // otherwise nothing is selected at start. The selection handler is attached only after
            // this runs, so the initial selection neither reapplies the theme nor raises
            // ae_ThemeSelected.
            if (ThemeStyle != null) {
                AB_ThemeEntity ThemeEntity = AB_SystemController.ap_ThemeModel.ap_CurrentTheme;
                SelectedItem = ThemeEntity;
            }
        }
    }
}
