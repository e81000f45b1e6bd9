namespace WPF.FrameworkAuth 
{
	using System.Linq;
	using System.Windows;
	using OBMERA.Core.WPF.Base;
	using OBMERA.Core.NORSAVAN.Base;
	using NORSAVAN.FrameworkAuthDataEntity;

	/// <summary>
	/// Interaction logic for FrameworkAuthExpBarSearch.xaml.
	/// <para>Last maintenance date is: 08/07/21 09:50:34.</para>
	/// </summary>
	public partial class FrameworkAuthExpBarSearch : AB_ExplorerBarBase
	{

		#region ' Last Maintenance Time: 8/7/2021 9:50:34 AM '

		static FrameworkAuthExpBarSearch()
		{
			RG_StaticInit();
		}

		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.FrameworkAuth.FrameworkAuthExpBarSearch), WPF.FrameworkAuth.Properties.Resources.Culture);
		}




		void RG_SetParentProperties()
		{
			InitializeComponent();
			ap_SearchEntityType = typeof(NORSAVAN.FrameworkAuthDataEntity.FrameworkAuthEntity);
		}


		/// <summary>
		/// Called when the control visibility has been strobed.
		/// </summary>
		/// <param name="currentView">Current view code FWxx</param>
		protected override void am_ViewSwitched(string currentView)
		{

		}





		#region "Access public methods from here."



		/// <summary>
		/// Called at the beginning of the AB_ExplorerBarBase class constructor.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			//***** BEGIN INTERNAL CODING
			RG_SetParentProperties();
			//***** END INTERNAL CODING
		}




		/// <summary>
		/// Called during the InitializeComponents() method.
		/// </summary>
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();


		}



		/// <summary>
		/// Called when the subbrowser is fully loaded with it's keys.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{


		}


		/// <summary>
		/// Override to...
		/// 1. add custom query elements to the DefaultQuery and return it.
		/// 2. select a custom query and return it.
		/// </summary>
		/// <returns>AB_Query</returns>
		protected override AB_Query am_BuildFilter()
		{
			AB_Query customQuery = new AB_Query(); //Use this object to add to the DefaultQuery
			return this.ap_SearchEntity.am_BuildDefaultQuery();
		}
		#endregion


		#endregion

	}
}
