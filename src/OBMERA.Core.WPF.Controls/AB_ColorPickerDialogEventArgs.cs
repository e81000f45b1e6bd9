/*
 * Carries a colour-picker dialog's result and the solid brush the user chose to event handlers.
 */
using System;


namespace OBMERA.Core.WPF.Controls
{
	public class AB_ColorPickerDialogEventArgs : EventArgs 
	{
    public AB_ColorPickerDialogResult ap_ColorPickerDialogResult { get; set; }
    public System.Windows.Media.SolidColorBrush ap_SelectedColor { get; set; }
  }
}
