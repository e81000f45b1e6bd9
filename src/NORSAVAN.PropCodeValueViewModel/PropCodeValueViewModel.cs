#pragma warning disable

#region using statements

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Windows;
// using NORSAVAN.Base; -- no file declares this namespace and nothing here uses it
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

// using OBMERA.Services.Interfaces; -- no file declares this namespace and nothing here uses it
using OBMERA.Core.WPF.Base;

// using NORSAVAN.PropCodeValueDataEntity.Commands; -- no file declares this namespace and nothing here uses it

using NORSAVAN.AcceleratorShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

// using OBMERA.Core.NORSAVAN.DataAccess; -- no file declares this namespace and nothing here uses it
using NORSAVAN.PropCodeValueBusinessProcess;
using NORSAVAN.PropCodeValueDataEntity;


#endregion using statements end

namespace NORSAVAN.PropCodeValueViewModel
{
    public class PropCodeValueViewModel : AB_ViewModel<PropCodeValueEntity>
    {
		public const int AcceleratorPropertyCodeValueModuleNumber = 90000206;
    #region Framework Generated Code

		#region Property Overrides

		#endregion

        public PropCodeValueViewModel()
            : base()
        {
        }

        private void RG_SetParentProperties()
        {
		
            ap_RemoteBPTypeFullName = "NORSAVAN.PropCodeValueViewModel.ServiceProxy.PropCodeValueBPServiceContractClient";

			ap_DirectBPType = typeof(PropCodeValueBP);
			
            ap_RemoteBPServiceName = "PropCodeValueBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

			ap_BPServiceOverrideKey = "A4DNBP";
        }

		protected override void am_OnBPObjectInitialized()
        {
            //Currently Unused for generation

        }

        #region Command OnExecute Methods

        #endregion Command Methods

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, PropCodeValueEntity FocusedItem)
        {

            switch(InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.SingleRow:
				{
                    //if Single Row Activated Do this
                    break;
				}

				case AB_SelectionState.MultipleRow:
				{
                    //if Multiple Row Activated do this	
                
					break;
				}
				case AB_SelectionState.NoRow:
				{
                    //if No Rows are selected do this	
                
					break;
				}
			}              
        }
		#endregion Generated Code

		#region Custom Code
		#endregion Custom Code

		public static readonly DependencyProperty IsPropCodeTableExplorerProperty =
DependencyProperty.Register("IsPropCodeTableExplorer", typeof(bool), typeof(PropCodeValueViewModel),
new PropertyMetadata(false));

		public bool IsPropCodeTableExplorer
		{
			get { return (bool)GetValue(IsPropCodeTableExplorerProperty); }
			set { SetValue(IsPropCodeTableExplorerProperty, value); }
		}

public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, PropCodeValueEntity currentDataContext)
		{

			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.AddInProgress:
				case AB_RecordMode.DeleteInProgress:
				case AB_RecordMode.EditInProgress:
					{

						if (IsPropCodeTableExplorer)
						{
							currentDataContext.am_GetPropertyModelObject(PropCodeValueEntity.PropertyCodeTableIDProperty).ap_IsReadOnly = true;
							currentDataContext.am_GetPropertyModelObject(PropCodeValueEntity.PropertyCodeTableIDProperty).ap_IsVisible = false;
						}
						
						break;
					}
				case AB_RecordMode.DuplicateInProgress:
					{
						break;
					}
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, PropCodeValueEntity CurrentEntity)
		{
		}
	}
}
