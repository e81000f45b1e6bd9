/*
 * Drives a splash and About window whose text, logos and version details are dependency properties
 * filled from framework configuration and bound by a themed control template. The constructor
 * registers the instance as the shared current window, fills the text fields and wires the load,
 * visibility and close events. OnApplyTemplate then collects the named template parts, which the
 * Loaded handler needs for its two chained animations. When the window becomes visible in About
 * mode, it requests the remote component versions asynchronously. The completion event rebuilds a
 * component list, flagging any version whose major, minor and build differ from the local
 * accelerator version.
 */
namespace OBMERA.Core.WPF.Base
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Collections.ObjectModel;
	using System.Configuration;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	using System.Windows.Navigation;
	using System.Windows.Shapes;
	using System.Windows.Threading;
	using NORSAVAN.Base;
	using NORSAVAN.DataController;
	using NORSAVAN.FrameworkEntity.OperationDataContracts;
	using NORSAVAN.FrameworkViewModel;
	using Core.WPF;
	using Base.Properties;

	public class AB_SplashWindow : Window
	{
		#region DependencyPropertys
		public static readonly DependencyProperty ap_MessageProperty =
			DependencyProperty.Register(nameof(ap_Message),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata("")
				);

		public static readonly DependencyProperty ap_SystemNameProperty =
			DependencyProperty.Register(nameof(ap_SystemName),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata("")
				);

		public static readonly DependencyProperty ap_SystemDescriptionProperty =
			DependencyProperty.Register(nameof(ap_SystemDescription),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(null)
				);
		
		public static readonly DependencyProperty ap_CompanyLogoProperty =
			DependencyProperty.Register(nameof(ap_CompanyLogo), 
				typeof(object), 
				typeof(AB_SplashWindow));

		public static readonly DependencyProperty ap_AcceleratorLogoProperty =
			DependencyProperty.Register(nameof(ap_AcceleratorLogo), 
				typeof(object), 
				typeof(AB_SplashWindow),
				new PropertyMetadata(null)
				);

		public static readonly DependencyProperty ap_PoweredByVisibilityProperty =
			DependencyProperty.Register(nameof(ap_PoweredByVisibility), 
				typeof(Visibility), 
				typeof(AB_SplashWindow), 
				new PropertyMetadata(Visibility.Visible));

		public static readonly DependencyProperty ap_CopyrightProperty =
			DependencyProperty.Register(nameof(ap_Copyright),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(""))
			;

		public static readonly DependencyProperty ap_CompanyProperty =
			DependencyProperty.Register(nameof(ap_Company),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(""))
			;

		public static readonly DependencyProperty ap_VersionProperty =
			DependencyProperty.Register(nameof(ap_Version),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(""))
			;

		public static readonly DependencyProperty ap_AcceleratorVersionProperty =
			DependencyProperty.Register(nameof(ap_AcceleratorVersion),
				typeof (string),
				typeof (AB_SplashWindow),
				new PropertyMetadata(""))
			;

		public static readonly DependencyProperty ap_EnvironmentInfoProperty =
			DependencyProperty.Register(nameof(ap_EnvironmentInfo),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(""));

		public static readonly DependencyProperty ap_WarningProperty =
			DependencyProperty.Register(nameof(ap_Warning),
				typeof (string),
				typeof (AB_SplashWindow),
				new UIPropertyMetadata(""));

		public static readonly DependencyProperty ap_ShowAsAboutProperty =
			DependencyProperty.Register(nameof(ap_ShowAsAbout), 
				typeof(bool), 
				typeof(AB_SplashWindow), 
				new PropertyMetadata(false));

		/// <summary>
		/// The change callback loads new license text into the browser, but the browser only exists
		/// after OnApplyTemplate, so that method also loads the value already set at that point. A
		/// null new value leaves the browser as it was. The default text comes from the assembly's
		/// ThirdPartyLicensing resource.
		/// </summary>
		public static readonly DependencyProperty ap_LicenseInfoProperty =
			DependencyProperty.Register(nameof(ap_LicenseInfo),
				typeof (string),
				typeof (AB_SplashWindow),
				new PropertyMetadata(Properties.Resources.ThirdPartyLicensing,
					(o, args) =>
					{
						if (args.NewValue == null)
							return;
						var mySplashWindow = (AB_SplashWindow) o;
						mySplashWindow.ap_LicenseInfoBrowser?.NavigateToString(args.NewValue.ToString());
					}));

		/// <summary>
		/// Filled by the version-completed handler with one Client entry followed by Services,
		/// Database and Data entries, four items in all; stays null until the first fetch
		/// completes.
		/// </summary>
		public static readonly DependencyProperty ap_AcceleratorComponentsProperty =
			DependencyProperty.Register(nameof(ap_AcceleratorComponents),
				typeof(ObservableCollection<AB_AcceleratorComponent>),
				typeof(AB_SplashWindow),
				new PropertyMetadata(null)
				);

		/// <summary>
		/// Starts Collapsed and becomes Visible only after a version fetch finds at least one
		/// component flagged out of sync.
		/// </summary>
		public static readonly DependencyProperty ap_VersionAttentionVisibilityProperty =
			DependencyProperty.Register(nameof(ap_VersionAttentionVisibility), 
				typeof(Visibility), 
				typeof(AB_SplashWindow), 
				new PropertyMetadata(Visibility.Collapsed));

		#endregion

		#region Public Properties
		public string ap_Message
		{
			get { return (string) GetValue(ap_MessageProperty); }
			set { SetValue(ap_MessageProperty, value); }
		}

		public string ap_SystemName
		{
			get { return (string) GetValue(ap_SystemNameProperty); }
			set { SetValue(ap_SystemNameProperty, value); }
		}

		public string ap_SystemDescription
		{
			get { return (string) GetValue(ap_SystemDescriptionProperty); }
			set { SetValue(ap_SystemDescriptionProperty, value); }
		}

		public object ap_CompanyLogo
		{
			get { return GetValue(ap_CompanyLogoProperty); }
			set { SetValue(ap_CompanyLogoProperty, value); }
		}

		public object ap_AcceleratorLogo
		{
			get { return (GetValue(ap_AcceleratorLogoProperty)); }
			set { SetValue(ap_AcceleratorLogoProperty, value); }
		}

		public Visibility ap_PoweredByVisibility
		{
			get { return (Visibility) GetValue(ap_PoweredByVisibilityProperty); }
			set { SetValue(ap_PoweredByVisibilityProperty, value); }
		}

		public string ap_Copyright
		{
			get { return (string) GetValue(ap_CopyrightProperty); }
			set { SetValue(ap_CopyrightProperty, value); }
		}

		public string ap_Company
		{
			get { return (string) GetValue(ap_CompanyProperty); }
			set { SetValue(ap_CompanyProperty, value); }
		}

		public string ap_Version
		{
			get { return (string) GetValue(ap_VersionProperty); }
			set { SetValue(ap_VersionProperty, value); }
		}

		public string ap_AcceleratorVersion
		{
			get { return (string) GetValue(ap_AcceleratorVersionProperty); }
			set { SetValue(ap_AcceleratorVersionProperty, value); }
		}

		public string ap_EnvironmentInfo
		{
			get { return (string) GetValue(ap_EnvironmentInfoProperty); }
			set { SetValue(ap_EnvironmentInfoProperty, value); }
		}

		public string ap_Warning
		{
			get { return (string) GetValue(ap_WarningProperty); }
			set { SetValue(ap_WarningProperty, value); }
		}

		public bool ap_ShowAsAbout
		{
			get { return (bool) GetValue(ap_ShowAsAboutProperty); }
			set { SetValue(ap_ShowAsAboutProperty, value); }
		}

		public string ap_LicenseInfo
		{
			get { return (string) GetValue(ap_LicenseInfoProperty); }
			set { SetValue(ap_LicenseInfoProperty, value); }
		}

		public ObservableCollection<AB_AcceleratorComponent> ap_AcceleratorComponents
		{
			get { return (ObservableCollection<AB_AcceleratorComponent>) GetValue(ap_AcceleratorComponentsProperty); }
			set { SetValue(ap_AcceleratorComponentsProperty, value); }
		}

		public Visibility ap_VersionAttentionVisibility
		{
			get { return (Visibility) GetValue(ap_VersionAttentionVisibilityProperty); }
			set { SetValue(ap_VersionAttentionVisibilityProperty, value); }
		}

		/// <summary>
		/// The current SplashWindow as a convenience for clients not using DataDi.
		/// This should be set if using AB_SplashWindow in XamlResources.
		/// Grabbing this property rather than creating a new instance ensures that the current
		/// status, like splash message, are all identical
		/// </summary>
		public static AB_SplashWindow ap_CurrentSplashWindow { get; set; }

		/// <summary>
		/// Set in OnApplyTemplate from the template parts named "Content" and "ellipse"; the Loaded
		/// handler reads their storyboard resources.
		/// </summary>
		protected ContentPresenter image;
		/// <summary>
		/// Assigned from the PART_LicenseInfo template part; the ap_LicenseInfo change callback
		/// uses a null-conditional call because this stays null until the template is applied.
		/// </summary>
		protected WebBrowser ap_LicenseInfoBrowser { get; private set; }
		protected Ellipse ellipse;
		protected StackPanel ap_CopyrightPanel { get; private set; }
		#endregion Public Properties

		#region Constructor
		static AB_SplashWindow()
		{
			// Makes WPF look up the default style keyed by this type, so the visual tree comes
			// from the theme's control template rather than from markup in this class.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_SplashWindow), new FrameworkPropertyMetadata(typeof(AB_SplashWindow)));
		}

		public AB_SplashWindow()
		{
			// Each new instance replaces the shared reference, so the most recently constructed
			// window is the one that code reading ap_CurrentSplashWindow sees.
			ap_CurrentSplashWindow = this;
			// The method is virtual and runs here, so a derived override executes before the
			// derived constructor's own body has run.
			am_SetTextFields();
			frameworkViewModel = new AB_FrameworkViewModel();
			frameworkViewModel.ae_AcceleratorVersionCompleted += FrameworkViewModelOnAeAcceleratorVersionCompleted;
			Closed += AB_SplashWindow_Closed;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
			Loaded += AB_SplashWindow_Loaded;
			IsVisibleChanged += OnIsVisibleChanged;
		}
		#endregion 

		private bool _VersionsOutofSync(string localVersion, string remoteVersion)
		{
			var localversionPieces = localVersion.Split('.');
			var remoteVersionPieces = remoteVersion.Split('.');
			if (localversionPieces.Length != remoteVersionPieces.Length || localversionPieces.Length != 4)
				return true;
			return !(localversionPieces[0] == remoteVersionPieces[0]
			         && localversionPieces[1] == remoteVersionPieces[1]
			         && localversionPieces[2] == remoteVersionPieces[2]);
		}

		private AB_FrameworkViewModel frameworkViewModel;

	/// <summary>
	/// Handles the result of am_FetchAcceleratorVersionAsync. It clears the existing collection in
	/// place, so bindings to the same collection object see the change. It then adds the local
	/// Client entry first, followed by Services, Database and Data. A null result marks all three
	/// remote entries "Unreachable" and out of sync, which makes the attention indicator visible.
	/// </summary>
	private void FrameworkViewModelOnAeAcceleratorVersionCompleted(AB_AcceleratorVersionReturnArgs retArgs)
	{
		if (ap_AcceleratorComponents == null)
			ap_AcceleratorComponents = new ObservableCollection<AB_AcceleratorComponent>();
		
		ap_AcceleratorComponents.Clear();

		ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Client", ap_Version = ap_AcceleratorVersion });
		if (retArgs != null)
		{
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Services", ap_Version = retArgs.ap_ServiceVersion, ap_OutOfSync = _VersionsOutofSync(ap_AcceleratorVersion, retArgs.ap_ServiceVersion) });
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Database", ap_Version = retArgs.ap_DatabaseVersion, ap_OutOfSync = _VersionsOutofSync(ap_AcceleratorVersion, retArgs.ap_DatabaseVersion) });
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Data", ap_Version = retArgs.ap_AcceleratorDataVersion, ap_OutOfSync = _VersionsOutofSync(ap_AcceleratorVersion, retArgs.ap_AcceleratorDataVersion) });
		}
		else
		{
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Services", ap_Version = "Unreachable", ap_OutOfSync = true });
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Database", ap_Version = "Unreachable", ap_OutOfSync = true });
			ap_AcceleratorComponents.Add(new AB_AcceleratorComponent() { ap_Name = "Data", ap_Version = "Unreachable", ap_OutOfSync = true });
		}

		// Visible when any entry is flagged out of sync. In the null-result branch all three
		// remote entries are flagged, so this always yields Visible there.
		ap_VersionAttentionVisibility = ap_AcceleratorComponents.Any(o => o.ap_OutOfSync) ? Visibility.Visible : Visibility.Collapsed;
	}

	/// <summary>
	/// Fires on both show and hide, so the IsVisible check restricts the fetch to showing. A plain
	/// splash with ap_ShowAsAbout false never contacts the services. Each show as About starts a
	/// new fetch.
	/// </summary>
	private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
	{
		if (ap_ShowAsAbout && IsVisible)
			frameworkViewModel.am_FetchAcceleratorVersionAsync(new AB_AcceleratorVersionInputArgs() { ap_ClientType = "WPF" });
	}

		/// <summary>
		/// Runs on the UI thread through Dispatcher.Invoke. The message arrives as the delegate's
		/// first argument, so it is read from the sender parameter rather than from the event args.
		/// </summary>
		private void _SetSplashMessage(object sender, EventArgs e)
		{
			ap_Message = sender as string;
		}

		/// <summary>
		/// Can be called from any thread. Invoke at Send priority runs the update synchronously on
		/// the window's dispatcher, so the caller waits until ap_Message has been set.
		/// </summary>
		public void am_SetSplashMessage(string Message)
		{
			Dispatcher.Invoke(new EventHandler(_SetSplashMessage), DispatcherPriority.Send, Message, EventArgs.Empty);
		}

		private void AB_SplashWindow_Closed(object sender, EventArgs e)
		{
			// Clears the shared reference only when it still points to this window, so closing an
			// older window does not discard a newer instance registered by its constructor.
			if (ap_CurrentSplashWindow == this)
                ap_CurrentSplashWindow = null;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			image = (ContentPresenter) GetTemplateChild("Content");
			ellipse = (Ellipse) GetTemplateChild("ellipse");

			// Optional template parts are looked up by name and wired only when present, so a
			// template without the OK button, browser or links still applies.
			var okButton = (Button) Template.FindName("PART_AboutOk", this);
			if (okButton != null)
				okButton.Click += OkButton_Click;

			ap_LicenseInfoBrowser = (WebBrowser) Template.FindName("PART_LicenseInfo", this);
			// Loads text set before the template existed, because the property callback could not
			// reach a browser at that time.
			if (ap_LicenseInfoBrowser != null && !string.IsNullOrEmpty(ap_LicenseInfo))
			{
				ap_LicenseInfoBrowser.NavigateToString(ap_LicenseInfo);
			}

			ap_CopyrightPanel = (StackPanel) Template.FindName("PART_StackPanelInfo", this);

			var linkAds = (Hyperlink) Template.FindName("ADSLink", this);
			if (linkAds != null)
			{
				linkAds.RequestNavigate += Link_RequestNavigate;
			}
			var linkSurround = (Hyperlink)Template.FindName("SurroundLink", this);
			if (linkSurround != null)
			{
				linkSurround.RequestNavigate += Link_RequestNavigate;
			}
		}

		/// <summary>
		/// Opens the hyperlink's target through the shell with Process.Start. Marking the event
		/// handled stops the window from trying to navigate itself.
		/// </summary>
		void Link_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Hyperlink hl = (Hyperlink)sender;
			string navigateUri = hl.NavigateUri.ToString();
			Process.Start(new ProcessStartInfo(navigateUri));
			e.Handled = true;
		}

		private void OkButton_Click(object sender, RoutedEventArgs routedEventArgs)
		{
			// Hides rather than closes, so the Closed handler does not run and
			// ap_CurrentSplashWindow keeps this instance for reuse. Showing it again triggers a
			// new version fetch.
			Hide();
		}

		protected virtual void am_SetTextFields()
		{
			if (AB_FrameworkViewModel.ap_SystemEntity != null)
			{
				ap_SystemDescription = AB_FrameworkViewModel.ap_SystemEntity.SystemDescription;
				ap_SystemName = AB_FrameworkViewModel.ap_SystemEntity.SystemName;
			}

			if (AB_DataPropertyController.ap_CompanyInformationConfigExists)
			{
				ap_Copyright = AB_DataPropertyController.ap_CompanyInformation.ap_Copyright;
				ap_Version = AB_DataPropertyController.ap_CompanyInformation.ap_Version;
				ap_AcceleratorVersion = AB_DataPropertyController.ap_CompanyInformation.ap_AcceleratorVersion;
				ap_Company = AB_DataPropertyController.ap_CompanyInformation.ap_Company;
				ap_Warning = AB_DataPropertyController.ap_CompanyInformation.ap_Warning;
			}
			else
			{
				ap_AcceleratorVersion = AB_DataPropertyController.ap_AcceleratorVersion;
				ap_Copyright = ConfigurationManager.AppSettings["Copyright"];
				ap_Version = AB_DataPropertyController.ap_Version;
				ap_Company = ConfigurationManager.AppSettings["Company"];
				ap_Warning = ConfigurationManager.AppSettings["CopyrightWarning"];
			}
			ap_EnvironmentInfo = AB_DataPropertyController.ap_EnvironmentInfo;
		}

		/// <summary>
		/// Relies on OnApplyTemplate having already set image and ellipse from the template. The
		/// ellipse's completion handler is attached before Begin so that the follow-on sweep
		/// animation starts when the first animation ends.
		/// </summary>
		private void AB_SplashWindow_Loaded(object sender, RoutedEventArgs e)
		{
			var splashImageStoryboard = (Storyboard) image.Resources[@"StoryboardImageLoaded"];

			var ellipseStoryboard = (Storyboard) ellipse.Resources[@"StoryboardEllipseLoaded"];
			ellipseStoryboard.Completed += StoryboardEllipseLoaded_Completed;

			splashImageStoryboard.Begin();
			ellipseStoryboard.Begin();


            // Builds the logo as an Image control from the configured path. The path may be
            // relative or absolute, so both pack-style and file URIs are accepted.
            if (AB_DataPropertyController.ap_CompanyInformationConfigExists)
			{
				ap_CompanyLogo = new Image()
				{
					Source =
						new BitmapImage(
							new Uri(AB_DataPropertyController.ap_CompanyInformation.ap_CompanyLogoImage,
								UriKind.RelativeOrAbsolute))
				};
			}
		}

		/// <summary>
		/// Chains the second ellipse animation, StoryboardEllipseFillSweep, after the load
		/// animation completes; nothing restarts it afterwards.
		/// </summary>
		private void StoryboardEllipseLoaded_Completed(object sender, EventArgs e)
		{
			var ellipseStoryboard = (Storyboard) ellipse.Resources[@"StoryboardEllipseFillSweep"];
			ellipseStoryboard.Begin();
		}

		/// <summary>
		/// Method for merging Xaml ResourceDictionaries.
		/// Must be merged at Runtime since Assembly information is not included in merge XAML, 
		/// causing issue with correct sourcing.
		/// Should be called in derived constructor.
		/// </summary>
		/// <param name="ResourceDictionaryToMerge">A ResourceDictionary of Windows Styles </param>
		protected void am_SplashMergeResources(string ResourceDictionaryToMerge)
		{
			// The XAML string is encoded as UTF-8 bytes and parsed by XamlReader. Its root must be
			// a ResourceDictionary or the cast throws. Each call adds one more merged dictionary,
			// and later additions take precedence when keys repeat.
			MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(ResourceDictionaryToMerge));
			ResourceDictionary resourceToMerge = (ResourceDictionary)XamlReader.Load(stream);
			Resources.MergedDictionaries.Add(resourceToMerge);
		}
	}

	/// <summary>
	/// Adds a display colour to the version data: Goldenrod when ap_OutOfSync is set, Black
	/// otherwise.
	/// </summary>
	public class AB_AcceleratorComponent : AB_AcceleratorVersion
	{
		public Color ap_Color => ap_OutOfSync ? Colors.Goldenrod : Colors.Black;
	}
}
