using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	///the date picker only has one 'ReadOnly' property , and it is for masking the text input (if readonly is false), we needed an extra parameter to manage our own input and readonly mode
	/// </summary>
	public class AB_ExtendedToolkitDatePicker : DatePicker
	{
		/// <summary>
		/// to keep a reference to the DatePicker TextBox - in order to deal with the readonly mode better
		/// </summary>
		public TextBox ap_DateTextBox;

		public static readonly DependencyProperty ap_IsReadOnlyProperty = DependencyProperty.Register(
				"ap_IsReadOnly", typeof(Boolean), typeof(AB_ExtendedToolkitDatePicker), new UIPropertyMetadata(false));

		static AB_ExtendedToolkitDatePicker()
		{
			//This OverrideMetadata call tells the system that this element wants to provide
			//a style that is different than its base class. This style is defined in
			//themes\generic.xaml

			DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ExtendedToolkitDatePicker),
				new FrameworkPropertyMetadata(typeof(AB_ExtendedToolkitDatePicker)));
		}

		public AB_ExtendedToolkitDatePicker()
		{
		}

		/// <summary>
		/// first time that have a handle to the date picker text box
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			try
			{
				ap_DateTextBox = Template.FindName("PART_TextBox", this) as TextBox;
				// remove the red border around the textbox
				ap_DateTextBox.Background = new SolidColorBrush(Colors.Transparent);
				ap_DateTextBox.BorderThickness = new Thickness(0);
				ap_DateTextBox.Loaded += textbox_Loaded;
			}
			catch { }

		}

		/// <summary>
		/// listen to the textbox loaded to deal with other parts that we need to adjust
		/// </summary>
		void textbox_Loaded(object sender, RoutedEventArgs e)
		{
			// according to the template, the watermark is the same control of the "placeholder" in the mvvm (in which we can manage better the readonly mode) ... 
			// so we did modified a little (based on the parent) to emmulate the behavior, please refer the comment right below .
			try
			{
				ContentControl watermarkcontent = ap_DateTextBox.Template.FindName("PART_Watermark", ap_DateTextBox) as ContentControl;

				// the watermarkcontent is inside a container (the parent) so that we can be able to easly disable the padding of container
				Border container = watermarkcontent.Parent as Border;

				container.BorderThickness = new Thickness(0);

				watermarkcontent.Foreground = SystemColors.GrayTextBrush; //readonly mode colors
				watermarkcontent.FontStyle = FontStyles.Italic;

				Border contentelement = ap_DateTextBox.Template.FindName("ContentElement", ap_DateTextBox) as Border;
				contentelement.BorderThickness = new Thickness(0);

				Border focusvisual = ap_DateTextBox.Template.FindName("FocusVisual", ap_DateTextBox) as Border;
				focusvisual.BorderThickness = new Thickness(0);
			}
			catch { }
		}


		/// <summary>
		/// Manages the textbox readonly mode, including the text , so that we are able to apply binding.
		/// </summary>
		public bool ap_IsReadOnly
		{
			get { return (bool)GetValue(ap_IsReadOnlyProperty); }
			set { SetValue(ap_IsReadOnlyProperty, value); }
		}




	}




}
