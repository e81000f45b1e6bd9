using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.WPF.JA_Job;
using OBMERA.JA.WPF.JA_JobApplication;
using OBMERA.JA.WPF.JA_Applicant;

namespace OBMERA.JA.WPF.JA_EEOLog
{
	/// <summary>
	/// The presentation class of the Search Explorer Bar user control for JA_EEOLog entity.
	/// </summary>
	public partial class JA_EEOLogExpBarSearch : AB_ExplorerBarBase
	{
		#region Static and Constant Methods and Fields


		/// <summary>
		/// This is a static constructor.
		/// </summary>
		static JA_EEOLogExpBarSearch() 
		{
			RG_StaticInit();
		}

		/// <summary>
		/// This method implements logic that initializes static members of this class.
		/// </summary>
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_EEOLogExpBarSearch), OBMERA.JA.WPF.JA_EEOLog.Properties.Resources.Culture);   
		}


		#endregion Static and Constant Methods and Fields


		#region Construction/Destruction (random order)



		/// <summary>
		/// This method implements initialization logic that sets the properties of the parent class.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();

			// Set the base search entity type

			base.ap_SearchEntityType = typeof(JA_EEOLogEntity);
		}

		
		
		#endregion Construction/Destruction

		
		#region AB_DataEntryBase Presentation Methods and Properties (alphabetical order)



		/// <summary>
		/// This method is called after the view is switched.
		/// </summary>
		protected override void am_ViewSwitched(String currentView)
		{
		}


		#endregion // AB_DataEntryBase Presentation Methods


		#region AB_ExplorerBarBase Presentation Methods and Properties (alphabetical order)


		/// <summary>
		/// This method is overriden to set parent class properties.
		/// </summary>
		protected override void am_SetParentProperties()
		{
            RG_SetParentProperties();
        }

				
		/// <summary>
		/// This method runs after the user control has been initialized.
		/// </summary>
		protected override void am_OnInitialized()
		{
			// Run base method
			
			base.am_OnInitialized();			
		}


		/// <summary>
		/// This method is overriden to clear the query fields.
		/// </summary>
		protected override void am_ResetSearchEntity()
		{
			// Run base method

 			base.am_ResetSearchEntity();

			// Reset dates and times

			Field_StartInternalPostDateTime.ap_Value = null;
			Field_EndInternalPostDateTime.ap_Value = null;
			Field_StartExternalPostDateTime.ap_Value = null;
			Field_EndExternalPostDateTime.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;
		}


		/// <summary>
		/// This method is overriden to respond to the Clear button being clicked.
		/// </summary>
		protected override void am_OnClearButtonClicked()
		{
			base.am_OnClearButtonClicked();

			// Clear dates and times

			Field_StartInternalPostDateTime.ap_Value = null;
			Field_EndInternalPostDateTime.ap_Value = null;
			Field_StartExternalPostDateTime.ap_Value = null;
			Field_EndExternalPostDateTime.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;
        }


		/// <summary>
		/// This method is an event handler called after the sub-instance of the query manager is
		/// instantiated and initilized with query keys. It gives an opportunity for a derived class
		/// to set query key properties.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}


		/// <summary>
		/// This method is overriden by the derived class to build the query filter.
		/// </summary>
		protected override AB_Query am_BuildFilter()
		{
			// Instantiate and build a default entity filter

			AB_Query presentationFilter = this.ap_SearchEntity.am_BuildDefaultQuery();

			// Instantiate and build a client filter to handle date and time ranges properly
			
			presentationFilter.am_AddRangeWhereClause(JA_EEOLogEntity.InternalPostDateTimeProperty,
				Field_StartInternalPostDateTime.ap_Value, Field_EndInternalPostDateTime.ap_Value, true);
			presentationFilter.am_AddRangeWhereClause(JA_EEOLogEntity.ExternalPostDateTimeProperty,
				Field_StartExternalPostDateTime.ap_Value, Field_EndExternalPostDateTime.ap_Value, true);
			presentationFilter.am_AddRangeWhereClause(JA_EEOLogEntity.CreateDateTimeProperty,
				Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
			presentationFilter.am_AddRangeWhereClause(JA_EEOLogEntity.LastChangeDateTimeProperty,
				Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
			presentationFilter.am_AddRangeWhereClause(JA_EEOLogEntity.DeletedDateTimeProperty,
				Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);
		
        	// Exit with the client filter as the result

			return presentationFilter;
		}


		#endregion // AB_ExplorerBarBase Presentation Methods
		
		
		#region Public Presentation Descriptions and Methods (alphabetical order) (none)

		
		#endregion // Public Presentation Descriptions and Methods
	}
}
