using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	/// <summary>
	/// Module explorer that hosts an AB_Dashboard, presented through the PART_DashboardPresenter template part
	/// </summary>

	[TemplatePart(Name = "PART_DashboardPresenter", Type = typeof(ContentPresenter))]
	public class AB_DashboardModuleExplorer : AB_ModuleExplorerBase
	{
		#region Dependency Properties

		#region ap_Dashboard

		public AB_Dashboard ap_Dashboard
		{
			get { return (AB_Dashboard)GetValue(ap_DashboardProperty); }
			set { SetValue(ap_DashboardProperty, value); }
		}

		public static readonly DependencyProperty ap_DashboardProperty = DependencyProperty.Register("ap_Dashboard", typeof(AB_Dashboard), typeof(AB_DashboardModuleExplorer), new PropertyMetadata(null));

		#endregion

		#region ap_DashboardStyle

		public Style ap_DashboardStyle
		{
			get { return (Style)GetValue(ap_DashboardStyleProperty); }
			set { SetValue(ap_DashboardStyleProperty, value); }
		}

		public static readonly DependencyProperty ap_DashboardStyleProperty = DependencyProperty.Register("ap_DashboardStyle", typeof(Style), typeof(AB_DashboardModuleExplorer), new PropertyMetadata(null));

		#endregion

		#endregion



		/// <summary>
		/// Parameterless constructor for use in XAML
		/// </summary>

		public AB_DashboardModuleExplorer() : this(null) { }

		/// <summary>
		/// Initializing constructor
		/// </summary>
		/// <param name="initArgs">Initialisation args containing DI objects that can be used to immediately interact with this object for initialising purposes</param>

		public AB_DashboardModuleExplorer(AB_VisualComponentInitializationArgs initArgs) : base(initArgs)
		{
			SetResourceReference(StyleProperty, "AB_DashboardModuleExplorerDefaultStyle");

			Loaded += AB_DashboardModuleExplorer_Loaded;
		}

		/// <summary>
		/// Creates an empty dashboard if none has been set
		/// </summary>

		private void AB_DashboardModuleExplorer_Loaded(object sender, RoutedEventArgs e)
		{
			if(ap_Dashboard == null)
			{
				ap_Dashboard = new AB_Dashboard();
			}
		}

		protected ContentPresenter ap_DashboardContentPresenter { get; set; }

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Populate favourite commands in OnApplyTemplate()

			var updatedfaves = FrameworkViewModel;
			var faves = new AB_NavigatorFavoritesInputArgs();
			{
				faves.ap_UserID = AB_DataPropertyController.ap_Username;
				faves.ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber;
			};

			updatedfaves.am_SelectNavigatorFavoritesAsync(faves);

			ap_DashboardContentPresenter = (ContentPresenter)this.Template.FindName("PART_DashboardPresenter", this);
		}
	}
}
