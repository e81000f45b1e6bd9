/*
 * Code-behind for the user job log search panel of an explorer bar. It points the base class at
 * Field_StackPanel and AB_UserJobLogEntity. On each view switch it rebuilds the panel so the
 * search fields appear in the order that view defines. The filter it returns is the search
 * entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using NORSAVAN.UserJobLogViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.UserJobLog
{
	public partial class UserJobLogExpBarSearch_RFWJLEBS1 : AB_ExplorerBarBase
	{
		static UserJobLogExpBarSearch_RFWJLEBS1()
		{
            RG_StaticInit();
        }
		
		private static void RG_StaticInit()
		{
			
		    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserJobLogExpBarSearch_RFWJLEBS1), Properties.Resources.Culture);
		}
		
        private void RG_SetParentProperties()
        {

            // Loads the XAML so that Field_StackPanel exists before it is assigned to
            // ap_FieldsPanel.
            InitializeComponent();
            ap_FieldsPanel = Field_StackPanel;
            ap_SearchEntityType = typeof(AB_UserJobLogEntity);
        }
			
        private void RG_ViewSwitched(string currentView)
        {
	        
	        // Clearing first is required: each field element is re-added to the same panel, and
	        // WPF throws if an element is added while it is already a child.
	        Field_StackPanel.Children.Clear();
	        // The views differ only in field order; for example, FWJLV02 puts job number first,
	        // then user ID, job name and sign-on date. A view name that matches no case leaves the
	        // panel empty.
	        switch (currentView)
	        {
		        case "FWJLV01":
			        
					Field_StackPanel.Children.Add(Field_SignOnDate);
		        	Field_StackPanel.Children.Add(Field_UserID);
					Field_StackPanel.Children.Add(Field_JobNumber);
					Field_StackPanel.Children.Add(Field_JobName);
				
		        break;
	        	case "FWJL":
				    
					Field_StackPanel.Children.Add(Field_UserID);
					Field_StackPanel.Children.Add(Field_JobNumber);
					Field_StackPanel.Children.Add(Field_JobName);
				    Field_StackPanel.Children.Add(Field_SignOnDate);
				
		        break;
					
		        case "FWJLV02":
				    
					Field_StackPanel.Children.Add(Field_JobNumber);
					Field_StackPanel.Children.Add(Field_UserID);
					Field_StackPanel.Children.Add(Field_JobName);
				    Field_StackPanel.Children.Add(Field_SignOnDate);
				
		        break;
					
		        case "FWJLV03":
				    
					Field_StackPanel.Children.Add(Field_JobName);
					Field_StackPanel.Children.Add(Field_UserID);
					Field_StackPanel.Children.Add(Field_JobNumber);
				    Field_StackPanel.Children.Add(Field_SignOnDate);
				
		        break;
					
		        case "FWJLV04":
				    
					// Only this view shows the system number, so it has five fields instead of
					// four.
					Field_StackPanel.Children.Add(Field_SystemNumber);
        	    
		    Field_StackPanel.Children.Add(Field_UserID);
					Field_StackPanel.Children.Add(Field_JobNumber);
					Field_StackPanel.Children.Add(Field_JobName);
				    Field_StackPanel.Children.Add(Field_SignOnDate);
				
		        break;
					
	        }
	        	
        }
		
	    protected override void am_ViewSwitched(string currentView)
	    {
	        RG_ViewSwitched(currentView);
	    }
		
	    protected override void am_SetParentProperties()
	    {
	        RG_SetParentProperties();
	    }

	    protected override void am_OnInitialized()
	    {
	        base.am_OnInitialized();
	    }

	    protected override void am_AfterSubBrowserKeysLoaded()
	    {
			      
	
	    }

	    protected override AB_Query am_BuildFilter()
	    {
	    	 
	
	        AB_Query _query1 = new AB_Query();

	    	
	        // No view-specific condition is added here, so the search entity alone decides the
	        // query.
	        return ap_SearchEntity.am_BuildDefaultQuery();

	    }
	}
}
