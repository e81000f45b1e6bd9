/*
 * Detail view for one AB_AttachmentEntity. The static constructor registers the two thumbnail
 * dependency properties and enrolls the resource culture. am_SetParentProperties hands the XAML
 * parts and the AttachmentVM resource to the base class before the base setup runs. After each
 * data load, an image attachment with an http address is downloaded into memory and shown as a
 * thumbnail inside a hyperlink that opens the address outside the application. Any other record
 * hides and clears the thumbnail.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AttachmentViewModel;
using WPF.Attachment.Properties;

namespace WPF.Attachment
{
	public partial class AttachmentDetail : AB_DetailBase
	{
		// [x] Enroll Properties
		static AttachmentDetail()
		{
			// Both properties are registered here, so the static readonly fields are set before
			// any instance's XAML binds ThumbnailVisibility or ThumbnailSource through its
			// RelativeSource ancestor lookup.
			ThumbnailVisibilityProperty = DependencyProperty.Register("ThumbnailVisibility", typeof(Visibility), typeof(AttachmentDetail));		
			ThumbnailSourceProperty = DependencyProperty.Register("ThumbnailSource", typeof(Uri), typeof(AttachmentDetail));		
			RG_StaticInit();
		}
		
		public AttachmentDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{ 		
		}
		
		public AttachmentDetail()
		{
		}
		
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AttachmentDetail), WPF.Attachment.Properties.Resources.Culture);
		}
		
		private AttachmentVM _VisualStateManager;
		
		private int _ThumbnailLoadID;
		
		private void RG_SetParentProperties()
		{
			// The thumbnail starts hidden with no link, so the bindings set up by
			// InitializeComponent never show a stale image.
			ThumbnailVisibility = Visibility.Collapsed;
			ThumbnailSource = null;
			InitializeComponent();
			ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot = LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;			
			ap_SubBrowserLoadID = "AttachmentDetail";
			ap_EntityType = typeof(AB_AttachmentEntity);
			// FindResource can only succeed after InitializeComponent has loaded the XAML
			// resources; if the resource is missing, the `as` cast gives null.
			_VisualStateManager = FindResource("AttachmentVM") as AttachmentVM;
			ap_ViewModel = _VisualStateManager;
		}
		
		protected override void am_SetParentProperties()
		{
			// The derived fields are assigned first, so the base call already sees ap_ViewModel,
			// ap_EntityType and the tab references.
			RG_SetParentProperties();
			base.am_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
			AB_AttachmentEntity rg_Entity = ap_CurrentEntity as AB_AttachmentEntity;
			if (rg_Entity != null && !string.IsNullOrWhiteSpace(rg_Entity.AttachmentMediaType) && 
				rg_Entity.AttachmentMediaType.StartsWith("image/") && !string.IsNullOrEmpty(rg_Entity.RetrievalURL) && rg_Entity.RetrievalURL.StartsWith("http"))
			{
				//Set the Thumbnail Properties
				ThumbnailVisibility = Visibility.Visible;
				ThumbnailSource = new Uri(rg_Entity.RetrievalURL);
				Image_Thumbnail.Source = null;
				Uri rg_Source = ThumbnailSource;
				int rg_LoadID = ++_ThumbnailLoadID;
				ThreadPool.QueueUserWorkItem(rg_State =>
				{
					MemoryStream mStream = new MemoryStream();
					try {
						// The response is copied in chunks of up to 1,048,576 bytes until Read returns
						// 0, so images of any size end up whole in mStream.
						int BufferSize = 1048576;
						WebRequest wRequest =  WebRequest.Create(rg_Source);
						using (WebResponse wResponse = wRequest.GetResponse())
						using (System.IO.BinaryReader reader = new BinaryReader(wResponse.GetResponseStream()))
						{
							byte[] buffer = new byte[BufferSize];
							int bytesRead = reader.Read(buffer, 0, BufferSize);
							while (bytesRead > 0)
							{
								mStream.Write(buffer, 0, bytesRead);
								bytesRead = reader.Read(buffer, 0, BufferSize);
							}
						}
					}
					catch
					{
						mStream = null;
					}
					Dispatcher.BeginInvoke(new Action(() =>
					{
						if (rg_LoadID != _ThumbnailLoadID)
							return;
						try {
							BitmapImage bitMap = new BitmapImage();
		 					bitMap.BeginInit();
							// The entire mStream must be accessible until EndInit() is called.
							mStream.Seek(0, SeekOrigin.Begin);
							// Because StreamSource is read during EndInit, the stream is rewound first.
							// Otherwise the decoder would start at its end.
							bitMap.StreamSource = mStream;
							bitMap.EndInit();
							// If any step in the try block throws, only the image is cleared.
							// ThumbnailVisibility stays Visible and ThumbnailSource stays set, so the
							// hyperlink still points at the address.
							Image_Thumbnail.Source = bitMap;
						}
						catch
						{
							//Clear the Image
							Image_Thumbnail.Source = null;
						}
					}));
				});
			}
			else
			{
				_ThumbnailLoadID++;
				//Set the Thumbnail Properties
				ThumbnailVisibility = Visibility.Collapsed;
				ThumbnailSource = null;
				//Clear the Image
				Image_Thumbnail.Source = null;
			}
		}
		
		/// <summary>
		/// The switch on ap_CommandID has no cases, so every command passes through here unchanged,
		/// both before and after processing.
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string CommandID = Command.ap_CommandID;
			switch (CommandID)
			{
				// [x] Before Command Execution
			}
		}
		
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string CommandID = Command.ap_CommandID;
			switch (CommandID)
			{
				// [x] AfterCommand Execution
			}
		}
		
		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			try
			{
				// The shell opens the absolute address with its default handler. Failures are only
				// logged, with the type and method names.
				Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
			}
			catch (Exception ex)
			{
				//Log the System Exception
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.ToString());
			}
			// Handled is set even after a failure, so the Hyperlink never tries to navigate on its
			// own.
			e.Handled = true;
		}
		
		// [x] ThumbnailVisibility
		public Visibility ThumbnailVisibility 
		{ 
			get { return (Visibility)GetValue(ThumbnailVisibilityProperty); } 
			set { SetValue(ThumbnailVisibilityProperty, value); } 
		} 
		public static readonly DependencyProperty ThumbnailVisibilityProperty;
		
		// [x] ThumbnailSource
		public Uri ThumbnailSource 
		{ 
			get { return (Uri)GetValue(ThumbnailSourceProperty); } 
			set { SetValue(ThumbnailSourceProperty, value); } 
		} 
		public static readonly DependencyProperty ThumbnailSourceProperty;

	}
}
#pragma warning restore 1591
