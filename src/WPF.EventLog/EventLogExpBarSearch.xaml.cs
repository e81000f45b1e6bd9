/*
 * Search panel for the event log explorer bar that turns a date range and five severity check
 * boxes into an AB_Query. Both dates and all five boxes are dependency properties.
 * am_SetParentProperties loads the XAML and resets the range to today through tomorrow.
 * am_BuildFilter starts from the search entity's default query, adds whichever timestamp bounds
 * are set, and adds one OR group of severity-level tests. Before sub-browser keys load, both dates
 * are cleared so the range does not narrow that load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EventLogViewModel;
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.EventLog
{
        /// <summary>
        /// Interaction logic for EventLogExpBarSearch.xaml
        /// </summary>
        public partial class EventLogExpBarSearch : AB_ExplorerBarBase
        {
            #region Search Variables
            /// <summary>
            /// The metadata defaults are fixed when the type is initialized, so DateTime.Today here
            /// is the date at that moment; am_SetParentProperties assigns fresh values for each
            /// instance.
            /// </summary>
            public static readonly DependencyProperty StartTimeProperty = 
                DependencyProperty.Register("StartTime", typeof(Nullable<DateTime>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(DateTime.Today));
            public static readonly DependencyProperty EndTimeProperty = 
                DependencyProperty.Register("EndTime", typeof(Nullable<DateTime>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(DateTime.Today.AddDays(1)));
            #endregion
            #region Check Box Variables
            /// <summary>
            /// All five severity boxes start checked, so the default filter matches levels 0
            /// through 4.
            /// </summary>
            public static readonly DependencyProperty IsDebugCheckedProperty = DependencyProperty.Register(
                "IsDebugChecked", typeof(Nullable<bool>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true)); // default value is true
            public static readonly DependencyProperty IsInfoCheckedProperty = DependencyProperty.Register(
                "IsInfoChecked", typeof(Nullable<bool>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true)); // default value is true
            public static readonly DependencyProperty IsWarnCheckedProperty = DependencyProperty.Register(
                "IsWarnChecked", typeof(Nullable<bool>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true)); // default value is true
            public static readonly DependencyProperty IsErrorCheckedProperty = DependencyProperty.Register(
                "IsErrorChecked", typeof(Nullable<bool>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true)); // default value is true
            public static readonly DependencyProperty IsFatalCheckedProperty = DependencyProperty.Register(
                "IsFatalChecked", typeof(Nullable<bool>), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true)); // default value is true
            #endregion
            #region Search Properties
            /// <summary>
            /// Fill the starttime variable
            /// </summary>
            public Nullable<DateTime> StartTime
            {
                get { return (Nullable<DateTime>)GetValue(StartTimeProperty); }
                set { SetValue(StartTimeProperty, value); }
            }
            /// <summary>
            /// Fills the endtime variable
            /// </summary>
            public Nullable<DateTime> EndTime
            {
                get { return (Nullable<DateTime>)GetValue(EndTimeProperty); }
                set { SetValue(EndTimeProperty, value); }
            }
            #endregion
            #region Check Box Properties
            public Nullable<bool> IsDebugChecked
            {
                get { return (Nullable<bool>)GetValue(IsDebugCheckedProperty); }
                set { SetValue(IsDebugCheckedProperty, value); }
            }
            public Nullable<bool> IsInfoChecked
            {
                get { return (Nullable<bool>)GetValue(IsInfoCheckedProperty); }
                set { SetValue(IsInfoCheckedProperty, value); }
            }
            public Nullable<bool> IsWarnChecked
            {
                get { return (Nullable<bool>)GetValue(IsWarnCheckedProperty); }
                set { SetValue(IsWarnCheckedProperty, value); }
            }
            public Nullable<bool> IsErrorChecked
            {
                get { return (Nullable<bool>)GetValue(IsErrorCheckedProperty); }
                set { SetValue(IsErrorCheckedProperty, value); }
            }
            public Nullable<bool> IsFatalChecked
            {
                get { return (Nullable<bool>)GetValue(IsFatalCheckedProperty); }
                set { SetValue(IsFatalCheckedProperty, value); }
            }
            #endregion
            
            static EventLogExpBarSearch ()
            {
                    RG_StaticInit ();
            }
            
            #region Static Methods
            private static void RG_StaticInit ()
            {
                    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo (typeof (EventLogExpBarSearch), Properties.Resources.Culture);
            }

            #endregion Static Methods
            
            #region Methods 
            
            private void RG_SetParentProperties ()
            {
                    this.InitializeComponent ();
                    // am_BuildFilter relies on ap_SearchEntity for its default query.
                    this.ap_SearchEntityType = typeof (AB_EventLogEntity); 
            }
            
            #endregion Methods
            #region Method Overrides
            protected override void am_ViewSwitched (string currentView)
            {
                    
            }
            
            protected override void am_SetParentProperties ()
            {
                    RG_SetParentProperties ();
                    // The default range runs from midnight today to midnight tomorrow; for
                    // example, if set at 15:00, it covers records created from 00:00 today up to
                    // and including 00:00 the next day.
                    this.StartTime = DateTime.Today;
                    this.EndTime = DateTime.Today.AddDays(1);
            }
            
            protected override void am_OnInitialized ()
            {
                    base.am_OnInitialized ();
            }
            
            protected override void am_AfterSubBrowserKeysLoaded ()
            {
                    
            }
            
            protected override AB_Query am_BuildFilter ()
            {
                AB_Query ltQuery = new AB_Query();
                // The search entity's default query is the base to which every clause below is
                // added.
                ltQuery = ap_SearchEntity.am_BuildDefaultQuery();

                // Each bound is added only when it is set, and both bounds are inclusive; a null
                // StartTime leaves the range open at the start.
                if (StartTime.HasValue)
                    ltQuery.am_AddWhereClause (AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName, ">=", StartTime.Value);
                if (EndTime.HasValue)
                    ltQuery.am_AddWhereClause (AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName, "<=", EndTime.Value);
                
                List<AB_QueryWhereClause> ltClause = new List<AB_QueryWhereClause>();
                // Each .Value throws InvalidOperationException if that check property is null, so
                // every box must hold true or false when the filter is built. In box order, Debug,
                // Info, Warn, Error and Fatal test for levels 0 to 4.
                if (IsDebugChecked.Value)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 0));
                if (IsInfoChecked.Value)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 1));
                if (IsWarnChecked.Value)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 2));
                if (IsErrorChecked.Value)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 3));
                if (IsFatalChecked.Value)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 4));
                // With no box checked, the group would be empty, so a single test for level 99 is
                // added; the query then matches only rows whose level is 99.
                if (ltClause.Count == 0)
                    ltClause.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 99));//in case they don't select a box
                
                // The severity tests are joined by OR into one clause alongside the date clauses;
                // for example, with only Warn and Error checked, it keeps rows whose level is 2 or
                // 3.
                ltQuery.am_AddWhereClause("OR", ltClause);

                return ltQuery;
            }
            
            protected override void am_LoadKeysForSubBrowser(List<AB_KeyValueHolder> ParentKeys)
            {
                // Clearing both dates makes am_BuildFilter skip the timestamp clauses; they stay
                // null until set again, for example by am_SetParentProperties.
                StartTime = null;//don't use these keys when loading subkeys
                EndTime = null;
                base.am_LoadKeysForSubBrowser(ParentKeys);
            }
            #endregion
    }
}
