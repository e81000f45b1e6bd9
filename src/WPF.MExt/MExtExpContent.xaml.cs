/*
 * Content window that lists MExtEntity records through MExtViewModel and limits each search to a
 * parent item. During setup it loads the XAML, registers the field maps and the MExtDetail detail
 * type, and hands the view model resource to the base class. am_DoSearch lets the base search run
 * first. It then derives a reference type and key from the current view name and the parent keys,
 * replacing any earlier ReferenceType and ReferenceKey entries in ap_ParentKeys.
 */
#region Using Directives

using System;
using System.Windows;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

using NORSAVAN.MExtDataEntity;
using NORSAVAN.MExtViewModel;

#endregion

namespace WPF.MExt
{
	public partial class MExtExpContent : AB_ContentWindowBase
	{
		#region Private Attributes
		
		/// <summary>
		/// Typed reference to the view model found in the window's resources; the same object is
		/// assigned to base.ap_ViewModel.
		/// </summary>
		private MExtViewModel _ViewModel;
		
		#endregion

		#region Initialization(static)

		static MExtExpContent()
		{
			RG_StaticInit();
		}

		#region Constructors(instance)

		/// <summary>
		/// All setup is in am_SetParentProperties; the constructor only forwards the args to the
		/// base.
		/// </summary>
		public MExtExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
			: base(InitializationArgs)
		{

		}

		#endregion

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MExtExpContent), WPF.MExt.Properties.Resources.Culture);
		}


		private void RG_SetParentProperties()
		{
			InitializeComponent();

			
			base.ap_DataMaps = new NORSAVAN.MExtDataMaps.MExtMaps().ap_FieldMaps;
			base.ap_MainDetailType = typeof(MExtDetail);

			// FindResource comes after InitializeComponent, which loads the resources declared in
			// the XAML. FindResource throws if no resource has this key, and the as cast yields
			// null if the resource is not an MExtViewModel.
			this._ViewModel = FindResource("MExtViewModel") as MExtViewModel;
			base.ap_ViewModel = this._ViewModel;
		}

		
		#endregion

		#region Events - 
		
		#endregion

		#region Methods

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			String _CommandId = Command.ap_CommandID;
		}

		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			String _CommandId = Command.ap_CommandID;
		}

		
		#endregion
		
		#region Search Processing
		
		public override void am_DoSearch(AB_SelectInputArgs inputArgs, AB_ModuleExplorerViewEntity viewEntity, List<AB_KeyValueHolder> searchParentKeys)
		{
			base.am_DoSearch(inputArgs, viewEntity, searchParentKeys);
			
			String referenceType = "";
			String referenceKey = "";
			
			// This is the same view-to-key mapping as the explorer bar's sub-browser loading, but
			// it reads from ap_ParentKeys; for example, AC_MultilingualExt_Option with OptionID 5
			// gives OPTION and "5". An unlisted view name leaves both values as empty strings,
			// which are still added below.
			switch (this.ap_currentView.ViewName)
			{
				case "AC_MultilingualExt_System":
					referenceType = "SYSTEM";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "SystemNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Application":
					referenceType = "APPLICATION";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "ApplicationNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Module":
					referenceType = "MODULE";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "ModuleNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Command":
					referenceType = "COMMAND";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "CommandID").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_CommandBar":
					referenceType = "COMMANDBAR";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "CommandBarNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Option":
					referenceType = "OPTION";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "OptionID").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_View":
					referenceType = "VIEW";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "ViewName").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_SBInterface":
					referenceType = "SBINTERFACE";
					referenceKey = this.ap_ParentKeys.Find(f => f.ap_KeyName == "ap_UniqueKey").ap_KeyValue.ToString();
					break;
					
			}
			
			// Find returns only the first match, so one earlier entry of each kind is removed per
			// search; since each search adds exactly one, repeated searches keep a single entry.
			AB_KeyValueHolder _existingKeyVal = this.ap_ParentKeys.Find(f => f.ap_PropertyName == MExtEntity.ReferenceTypeProperty.ap_PropertyName);
			if (_existingKeyVal != null)
				this.ap_ParentKeys.Remove(_existingKeyVal);
			
			_existingKeyVal = this.ap_ParentKeys.Find(f => f.ap_PropertyName == MExtEntity.ReferenceKeyProperty.ap_PropertyName);
			if (_existingKeyVal != null)
				this.ap_ParentKeys.Remove(_existingKeyVal);
			
			// The property name is passed as both the first and the third argument, matching the
			// ap_PropertyName lookup used for removal above.
			this.ap_ParentKeys.Add(new AB_KeyValueHolder(MExtEntity.ReferenceTypeProperty.ap_PropertyName, referenceType, MExtEntity.ReferenceTypeProperty.ap_PropertyName));
			this.ap_ParentKeys.Add(new AB_KeyValueHolder(MExtEntity.ReferenceKeyProperty.ap_PropertyName, referenceKey, MExtEntity.ReferenceKeyProperty.ap_PropertyName));
		}
		
		#endregion
	}
}
