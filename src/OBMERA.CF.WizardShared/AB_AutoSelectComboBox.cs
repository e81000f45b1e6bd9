/*
 * A WPF ComboBox whose constructor preloads five fixed type names as items; its property-change
 * override only calls the base handler.
 */
using System;
using OBMERA.CF.WizardShared;

namespace OBMERA.CF.WizardShared {
	
	public class AB_AutoSelectComboBox: System.Windows.Controls.ComboBox {
		public AB_AutoSelectComboBox() {
			// Items keep this order, so index 0 is CheckBox and index 4 is TextBox.
			this.Items.Add("CheckBox");
			this.Items.Add("DateTime");
			this.Items.Add("Date");
			this.Items.Add("Time");
			this.Items.Add("TextBox");
		}
		protected override void OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
		}
	}
	
	
}
