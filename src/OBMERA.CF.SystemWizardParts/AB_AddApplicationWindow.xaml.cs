/*
 * A WPF dialog that gathers a new application's name, description and image into an entity bound
 * as the window's DataContext, then hands those values to the shared wizard object. Create
 * validates the entity, shows any messages in a warning box, and closes only once the add has gone
 * through. Create-and-new instead keeps the window open with a fresh blank entity. Each change to
 * the name field passes the current entity to the shared object's am_SetApplicationImage.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using Microsoft.Win32;

namespace OBMERA.CF.SystemWizardParts
{
	/// <summary>
	/// Interaction logic for AB_AddApplicationWindow.xaml
	/// </summary>
	public partial class AB_AddApplicationWindow : Window
	{
		private AB_GenerationWizardShared _sharedObject { get; set; }

		/// <summary>
		/// Reset and set by _CreateApplication; both button handlers read it straight after to
		/// choose between stopping and closing or resetting the form.
		/// </summary>
		private bool _applicationCreated;

		public AB_GenerationApplicationEntity ApplicationEntity
		{
			get { return (AB_GenerationApplicationEntity)GetValue(ApplicationEntityProperty); }
			set { SetValue(ApplicationEntityProperty, value); }
		}

		// Using a DependencyProperty as the backing store for ApplicationEntity.  This enables animation, styling, binding, etc...
		public static readonly DependencyProperty ApplicationEntityProperty =
			DependencyProperty.Register("ApplicationEntity", typeof(AB_GenerationApplicationEntity), typeof(AB_AddApplicationWindow), new UIPropertyMetadata(null));

		public AB_AddApplicationWindow(AB_GenerationWizardShared sharedObject)
		{
			this.InitializeComponent();

			this._sharedObject = sharedObject;
			this.ApplicationEntity = new AB_GenerationApplicationEntity();
			// Every new entity starts in Add mode, and CreateAndNewBtn_Click repeats these two
			// steps for each replacement entity.
			this.ApplicationEntity.ap_RecordMode = OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Add;

			this.Loaded += this.AB_AddApplicationWindow_Loaded;
		}

		private void AB_AddApplicationWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Bindings follow the entity object, so DataContext must be reassigned whenever
			// ApplicationEntity is replaced.
			this.DataContext = this.ApplicationEntity;
			this.Field_Name.am_SetFocus();
		}

		private void CloseBtn_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void _CreateApplication()
		{
			this._applicationCreated = false;
			ObservableCollection<AB_Message> validationMessages = null;
			bool validationSuccessfull = this.ApplicationEntity.am_ValidateEntity(out validationMessages);

			// Only a failed validation that returned messages stops the add; those messages are
			// joined one per line into one warning.
			if (!validationSuccessfull && validationMessages.Count > 0)
			{
				string messageText = "";
				foreach (var message in validationMessages)
				{
					messageText += message.Text.ToString() + Environment.NewLine;
				}

				MessageBox.Show(messageText, "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// Only these three values are passed on, not the entity object itself.
			this._sharedObject.am_AddApplication(this.ApplicationEntity.ApplicationName,
				this.ApplicationEntity.ApplicationDescription, this.ApplicationEntity.ClosedImage);
			this._applicationCreated = true;
		}

		private void CreateBtn_Click(object sender, RoutedEventArgs e)
		{
			this._CreateApplication();
			if (!this._applicationCreated)
				return;
			this.Close();
		}

		private void Field_Name_ae_ValueChanged(object sender, EventArgs e)
		{
			this._sharedObject.am_SetApplicationImage(ApplicationEntity);
		}

		private void CreateAndNewBtn_Click(object sender, RoutedEventArgs e)
		{
			this._CreateApplication();
			if (!this._applicationCreated)
				return;

			// A fresh entity clears the form for the next entry, while earlier additions stay with
			// the shared object.
			this.ApplicationEntity = new AB_GenerationApplicationEntity();
			this.ApplicationEntity.ap_RecordMode = OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Add;

			this.DataContext = this.ApplicationEntity;
			this.Field_Name.am_SetFocus();
		}
	}
}
