/*
 * Pairs a header text with an image key for one combo box entry.
 */
namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleShortcutComboBoxEntity
    {
        public string ap_Header { get; set; }
        public string ap_Image { get; set; }
    }
}
