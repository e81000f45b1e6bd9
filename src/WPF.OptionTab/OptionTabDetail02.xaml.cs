/*
 * A detail window for creating, editing or viewing one option tab entity. Its static constructor
 * enrolls the assembly's resource culture. am_SetParentProperties first wires the window's tab
 * control, layout root, field tabs, sub-browser ID, entity type and the view model from resources,
 * then lets the base run. Once data loads, edit and display modes lock the image button, and
 * insert mode presets the option type. The image button opens a PNG picker, and its FileOk handler
 * stores the chosen file's bare name on the current entity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.OptionTabViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.OptionTab
{
	public partial class OptionTabDetail02 : AB_DetailBase
	{
		private OptionTabViewModel _VisualStateManager;

		#region [ ( Regioned ) Constructors ]
		
		/// <summary>
		/// Default Static Constructor
		/// </summary>
		static OptionTabDetail02()
		{
			RG_StaticInit();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionTabDetail02(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }

		public OptionTabDetail02()
			: base()
		{ }
		
		#endregion [ ( Regioned ) Constructors ]
		
		#region [ ( Regioned ) Default Static Constructor ]
		
		private static void RG_StaticInit()
		{
			System.Globalization.CultureInfo
				_ResourceCultureInfo = WPF.OptionTab.Properties.Resources.Culture;
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionTabDetail), _ResourceCultureInfo);
		}
		
		#endregion [ ( Regioned ) Default Static Constructor ]
		
		#region [ ( Regioned ) Component Resource Set Parent Properties ]
		
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			
			this.ap_MainTabControl = (AB_ITabHost) this.FieldsTabControl;
			this.ap_LayoutRoot = this.LayoutRoot;
			
			this.ap_MainFieldsTab = this.DetailFieldsTab;
			this.ap_AuditFieldsTab = this.AuditFieldsTab;
			
			this.ap_SubBrowserLoadID = "FWOGFD02";
			
			this.ap_EntityType = typeof(AB_OptionTabEntity);
			
			// `as` yields null if the resource is not an OptionTabViewModel, and that null is then
			// passed on as the view model.
			this._VisualStateManager = this.FindResource("OptionTabViewModel") as OptionTabViewModel;
			this.ap_ViewModel = this._VisualStateManager;
		}
		
		#endregion [ ( Regioned ) Component Resource Set Parent Properties ]
		
		#region [ Overridable Methods ]
		
		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
			// The order matters: the local controls and properties are assigned before the base
			// runs, so the base sees them already set.
			base.am_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
			
			// In update and display modes the image cannot be changed; only insert mode leaves the
			// button enabled.
			if(this.ap_DetailMode == AB_DetailModes.UPDATE ||this.ap_DetailMode == AB_DetailModes.DISPLAY)
			{
				this.ImgButton.IsEnabled = false;
			}

			AB_OptionTabEntity OptionTabEnt = ap_CurrentEntity as AB_OptionTabEntity;
			if (this.ap_DetailMode == AB_DetailModes.INSERT)
			{
				// A new record is always created as an option group, whatever the user picks
				// elsewhere.
				OptionTabEnt.OptionType = "Option Group";

				// Accepted straight away, so the preset option type is committed on the entity
				// before the user starts editing.
				OptionTabEnt.am_AcceptChanges();
			}			
		}	
		
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string _CommandID = Command.ap_CommandID;
		}	
		
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string _CommandID = Command.ap_CommandID;
		}
		
        #endregion [ Overridable Methods ]

		#region [Custom Method]

		/// <summary>
		/// Opens a modal picker limited to .png files; the selection is applied in dlg_FileOk,
		/// which runs when the user confirms.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			// 定义一个OpenFileDialog实例
			Microsoft.Win32.OpenFileDialog _dlg = new Microsoft.Win32.OpenFileDialog();
			//绑定Winform 中的FileOK事件 查询用户点击的是打开按钮还是取消按钮
			_dlg.FileOk += new System.ComponentModel.CancelEventHandler(dlg_FileOk);
			// 设置筛选器
			_dlg.Filter = "Images (*.png)|*.png;";
			_dlg.ShowDialog(this);
		}

		private void dlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With no entity loaded, the chosen file is ignored.
			if (ap_CurrentEntity == null)
			{
				return;
			}

			try
			{
				Microsoft.Win32.OpenFileDialog FileOk = sender as Microsoft.Win32.OpenFileDialog;
				AB_OptionTabEntity OptionTabEnt = ap_CurrentEntity as AB_OptionTabEntity;
				// GetFileNameWithoutExtension already drops the folder and extension:
				// "C:\img\logo.png" gives "logo".
				OptionTabEnt.ImageName = System.IO.Path.GetFileNameWithoutExtension(FileOk.FileName);
				// For "logo", LastIndexOf('\\') returns -1, so index is 0 and Substring(0) keeps
				// the whole name.
				int index = OptionTabEnt.ImageName.LastIndexOf('\\') + 1;
				OptionTabEnt.ImageName = OptionTabEnt.ImageName.Substring(index);
			}
			catch (Exception)
			{
				// Any failure while reading the file name shows an error box, and the entity keeps
				// whatever name it held before.
				MessageBox.Show(NORSAVAN.AcceleratorShared.Properties.MessageResource.INVALIDIMAGE, NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
			}
	}

		#endregion
    }
}
