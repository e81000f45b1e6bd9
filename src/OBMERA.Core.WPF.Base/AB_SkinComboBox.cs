using System;
using System.Linq;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SkinComboBox : ComboBox
    {
        public event EventHandler ae_SkinSelected;

        public AB_SkinComboBox()
        {
            SetResourceReference(BackgroundProperty, "AB_Brush_ComboBoxBackground");
            this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
            _LoadSkins();
            this.SelectionChanged += AB_SkinComboBox_SelectionChanged;
        }

        private void AB_SkinComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is AB_AcceleratorSkinEntity)
            {
                AB_AcceleratorSkinEntity skinEntity = e.AddedItems[0] as AB_AcceleratorSkinEntity;

                e.Handled = true;

                // An item was selected so fire the event to let the container (status bar) know what was selected
                ae_SkinSelected?.Invoke(this, e);
            }
        }

        private void _LoadSkins()
        {
            IsSynchronizedWithCurrentItem = true;
            SetResourceReference(ItemTemplateProperty, "AB_SkinItemDataTemplate");
            SetResourceReference(ItemContainerStyleProperty, "SkinItemStyle");
            this.ItemsSource = AB_SystemController.ap_SkinModel.Skins;

            // Figure out what skin was set from the previous session so we can select that back on the compo box
            var skinEntity = AB_SystemController.ap_AcceleratorSkin;

            if (skinEntity != null)
            {
                // Instantiate the same skin as in the skins Model as we dont deal with erefereces well due to caching
                // The actual reference will be cleared out any time the system is reloaded.
                // Therefore we pick the skin based on the String repersentation of the AB_AcceleratorSkinEntity as it is the unqie ID
                var skinEntityReference = AB_SystemController.ap_SkinModel.Skins.FirstOrDefault(o => o.ToString() == skinEntity.ToString());
                this.SelectedIndex = AB_SystemController.ap_SkinModel.Skins.IndexOf(skinEntityReference);
            }

        }
    }
}
