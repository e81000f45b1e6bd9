using System;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows;
using WPF.UserRecordLock;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EventLogBusinessProcess;
using NORSAVAN.EventLogViewModel;
using System.Windows.Controls;


namespace WPF.EventLog
{
	public partial class EventLogDropDown : AB_DropDownBase
	{
    	///<summary>
		///Dependency property supporting the EventID property on this drop down.  Use caution when setting this property directly. 
		///Instead use the SetValue member, which sets ap_KeysPopulating.
		///</summary>		
		public static readonly DependencyProperty EventIDProperty = DependencyProperty.Register("EventID", typeof(System.Nullable<int>), typeof(EventLogDropDown), new FrameworkPropertyMetadata((System.Object)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new System.Windows.PropertyChangedCallback(IdChanged)));		
		

        ///<summary>
        ///Property representing the EventID key of this drop down.  Use caution when setting this
        ///property directly.  Instead use the SetValue member, which sets ap_KeysPopulating.
        ///</summary>
        public System.Nullable<int> EventID
        {
            get 
            {
                return  (System.Nullable<int>)GetValue(EventIDProperty);
            }
            set 
            {
                 SetValue(EventIDProperty, value);
            }
        }
		
		protected override void am_SetParentProperties()
		{
            InitializeComponent();
			ap_SbInterfaceReferenceID = "EventLogDropDown";
			ap_ViewModel = new EventLogVM();
			ap_DetailType = typeof(EventLogDetail);
			ap_CurrentView = "FWJE";
			ap_ComboBoxDisplayMemberPath =  AB_EventLogEntity.EventIDProperty.ap_PropertyName;
			ap_EntityType = typeof(AB_EventLogEntity);
			ap_MaxCount = 25;
			ap_KeyDependencyProperties = new DependencyProperty[]{EventIDProperty};
		}

		public void SetValue(System.Nullable<int> 
EventID)
		{
			ap_KeysPopulating = true;
			this.EventID = EventID;
		
		}
		
       
    }
}
