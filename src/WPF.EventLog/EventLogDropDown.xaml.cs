/*
 * Drop-down for choosing an event log record by its EventID. The nullable EventID dependency
 * property binds two-way by default and reports changes to AB_DropDownBase.IdChanged.
 * am_SetParentProperties configures the base with its own EventLogVM, the FWJE view,
 * EventLogDetail as the detail type and at most 25 entries. SetValue sets the ID from code.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EventLogViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.EventLog
{
    #region Partial Classes

    public partial class EventLogDropDown : AB_DropDownBase
    {
            public static readonly DependencyProperty EventIDProperty = DependencyProperty.Register
            ("EventID", typeof(System.Nullable<int>), typeof(EventLogDropDown), new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

            public System.Nullable<int> EventID
            { 
                get { return (System.Nullable<int>) GetValue(EventIDProperty); }
                set { SetValue(EventIDProperty, value); }
            }


            protected override void am_SetParentProperties()
            {
                    this.InitializeComponent();
                    ap_SbInterfaceReferenceID = "EventLogDropDown";
                    // Creates a new view model for each drop-down, unlike the detail and content
                    // views, which take EventLogVM from their resources.
                    this.ap_ViewModel = new EventLogVM();
                    this.ap_DetailType = typeof (EventLogDetail);
                    this.ap_CurrentView = "FWJE";
                    this.ap_ComboBoxDisplayMemberPath = AB_EventLogEntity.EventIDProperty.ap_PropertyName;
                    this.ap_EntityType = typeof (AB_EventLogEntity);
                    this.ap_MaxCount = 25;
                    // EventIDProperty is the only key property, so a record is identified by
                    // EventID alone.
                    this.ap_KeyDependencyProperties = new System.Windows.DependencyProperty [] {EventLogDropDown.EventIDProperty };

            }
            
            public void SetValue (System.Nullable<int> EventID)
            {
                    // Set before the assignment so that IdChanged, raised when EventID actually
                    // changes, already sees the flag; if the new value equals the current one, no
                    // callback fires and the flag stays set.
                    this.ap_KeysPopulating = true;
                    this.EventID = EventID;
            }
    }
    #endregion
}
