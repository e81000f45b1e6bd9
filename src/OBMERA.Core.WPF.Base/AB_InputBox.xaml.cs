/*
 * A modal dialog that asks the user for one line of text and returns it as a string. am_Show
 * creates the window, owned by and centred on the application's main window, and overrides the
 * prompt, title, starting text and button labels only when the given value is non-empty, so XAML
 * defaults fill the rest. It then blocks in ShowDialog and returns ap_Text. The Canceled flag and
 * the Closing handler together make every exit other than the Yes button return an empty string.
 */
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_InputBox.xaml
	/// </summary>
	public partial class AB_InputBox : Window
	{
		/// <summary>
		/// Starts true, so closing through the window frame or Escape counts as a cancel; only the
		/// Yes button clears it.
		/// </summary>
		private bool Canceled = true;

		private AB_InputBox()
		{
			InitializeComponent();
			// Lets the XAML bind straight to this window's dependency properties for the prompt,
			// text and button labels.
			DataContext = this;
			Closing += OnClosing;
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
		{
			// Runs on every close path, so the typed text survives only when the Yes button has
			// set Canceled to false first.
			if (Canceled) ap_Text = "";
		}

		internal static string am_Show(string prompt, string title, string defaultText = "", string okLabel = "", string cancelLabel = "")
		{
			AB_InputBox Window;

			Window = new AB_InputBox
			{
				Owner = Application.Current.MainWindow,
				WindowStartupLocation = WindowStartupLocation.CenterOwner
			};

			if (!string.IsNullOrEmpty(prompt)) Window.ap_Prompt = prompt;
			if (!string.IsNullOrEmpty(title)) Window.Title = title;
			if (!string.IsNullOrEmpty(defaultText)) Window.ap_Text = defaultText;
			if (!string.IsNullOrEmpty(okLabel)) Window.ap_OkButtonText = okLabel;
			if (!string.IsNullOrEmpty(cancelLabel)) Window.ap_CancelButtonText = cancelLabel;

			Window.ShowDialog();
			// Read after the dialog has closed; on cancel the Closing handler has already blanked
			// it, so the caller gets "" for both a cancel and an empty entry.
			return Window.ap_Text;
		}

		public static readonly DependencyProperty ap_PromptProperty = DependencyProperty.Register("ap_Prompt",
			typeof(string), typeof(AB_InputBox), new PropertyMetadata("Enter Text:"));

		public string ap_Prompt
		{
			get => (string)GetValue(ap_PromptProperty);
			set => SetValue(ap_PromptProperty, value);
		}

		public static readonly DependencyProperty ap_TextProperty = DependencyProperty.Register("ap_Text",
							typeof(string), typeof(AB_InputBox), new PropertyMetadata(""));

		public string ap_Text
		{
			get => (string)GetValue(ap_TextProperty);
			set => SetValue(ap_TextProperty, value);
		}

		public static readonly DependencyProperty ap_OkButtonTextProperty = DependencyProperty.Register("ap_OkButtonText",
			typeof(string), typeof(AB_InputBox), new PropertyMetadata("Ok"));

		public string ap_OkButtonText
		{
			get => (string)GetValue(ap_OkButtonTextProperty);
			set => SetValue(ap_OkButtonTextProperty, value);
		}

		public static readonly DependencyProperty ap_CancelButtonTextProperty = DependencyProperty.Register(
			"ap_CancelButtonText", typeof(string), typeof(AB_InputBox), new PropertyMetadata("Cancel"));

		public string ap_CancelButtonText
		{
			get => (string)GetValue(ap_CancelButtonTextProperty);
			set => SetValue(ap_CancelButtonTextProperty, value);
		}

		private void YesButton_Click(object sender, RoutedEventArgs e)
		{
			Canceled = false;
			// Setting DialogResult closes the modal window, which raises Closing; Canceled must be
			// false before that so the text is kept.
			DialogResult = true;
		}

		private void NoButton_Click(object sender, RoutedEventArgs e)
		{
			Canceled = true;
			ap_Text = "";
			DialogResult = false;
		}
	}
}
