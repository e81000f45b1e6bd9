/*
 * Provides the explorer-bar search panel for AB_EventLogEntity. Seven dependency properties hold a
 * timestamp range and five severity check boxes that the XAML can bind to. am_BuildFilter starts
 * from the search entity's default query, adds inclusive bounds on CreateTimestamp for whichever
 * range ends are set, and then adds one OR group of equality clauses on SeverityLevel, one per
 * checked box. am_SetParentProperties loads the XAML, sets the search entity type and resets the
 * range to today through tomorrow. When the panel serves as a sub-browser,
 * am_LoadKeysForSubBrowser clears both bounds so that no date limit applies.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WPF.EventLog
{
    /// <summary>
    /// Interaction logic for EventLogExpBarSearch.xaml
    /// </summary>
    public partial class EventLogExpBarSearch : AB_ExplorerBarBase
    {
        #region DependencyProperty
        /// <summary>
        /// The metadata default DateTime.Today is evaluated once, when the type is initialized. A
        /// panel created on a later day would inherit a stale date, which is why
        /// am_SetParentProperties assigns it again for each instance.
        /// </summary>
        public static readonly DependencyProperty StartTimeProperty = DependencyProperty.Register("StartTime", typeof(DateTime?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(DateTime.Today));
        /// <summary>
        /// Defaults to midnight at the start of tomorrow. Because the filter uses &lt;=, a range
        /// created on 5 March covers 5 March 00:00 up to and including 6 March 00:00.
        /// </summary>
        public static readonly DependencyProperty EndTimeProperty = DependencyProperty.Register("EndTime", typeof(DateTime?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(DateTime.Today.AddDays(1)));
        /// <summary>
        /// Each severity box defaults to true, so a new panel selects all five levels. These are
        /// nullable, yet am_BuildFilter reads .Value, so they must hold true or false when the
        /// filter is built, because .Value throws on null.
        /// </summary>
        public static readonly DependencyProperty IsDebugCheckedProperty = DependencyProperty.Register("IsDebugChecked", typeof(bool?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsInfoCheckedProperty = DependencyProperty.Register("IsInfoChecked", typeof(bool?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsWarnCheckedProperty = DependencyProperty.Register("IsWarnChecked", typeof(bool?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsErrorCheckedProperty = DependencyProperty.Register("IsErrorChecked", typeof(bool?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsFatalCheckedProperty = DependencyProperty.Register("IsFatalChecked", typeof(bool?), typeof(EventLogExpBarSearch), new UIPropertyMetadata(true));
        #endregion

        #region Properties
        public DateTime? StartTime
        {
            get { return (DateTime?)GetValue(StartTimeProperty); }
            set { SetValue(StartTimeProperty, value); }
        }

        public DateTime? EndTime
        {
            get { return (DateTime?)GetValue(EndTimeProperty); }
            set { SetValue(EndTimeProperty, value); }
        }
        public bool? IsDebugChecked
        {
            get { return (bool?)GetValue(IsDebugCheckedProperty); }
            set { SetValue(IsDebugCheckedProperty, value); }
        }
        public bool? IsInfoChecked
        {
            get { return (bool?)GetValue(IsInfoCheckedProperty); }
            set { SetValue(IsInfoCheckedProperty, value); }
        }
        public bool? IsWarnChecked
        {
            get { return (bool?)GetValue(IsWarnCheckedProperty); }
            set { SetValue(IsWarnCheckedProperty, value); }
        }
        public bool? IsErrorChecked
        {
            get { return (bool?)GetValue(IsErrorCheckedProperty); }
            set { SetValue(IsErrorCheckedProperty, value); }
        }
        public bool? IsFatalChecked
        {
            get { return (bool?)GetValue(IsFatalCheckedProperty); }
            set { SetValue(IsFatalCheckedProperty, value); }
        }

        private bool _IsSubbrowser = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once per type, before first use, and enrolls the resource culture for this class
        /// with the system controller.
        /// </summary>
        static EventLogExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(EventLogExpBarSearch), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Loads the XAML before anything else on the instance is configured.
            InitializeComponent();
            this.ap_SearchEntityType = typeof(AB_EventLogEntity);
        }

        protected override void am_ViewSwitched(string currentView)
        {
            
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Overwrites the type-level defaults with today's date at instance setup, so the range
            // is current even if the type was initialized on an earlier day.
            this.StartTime = DateTime.Today;
            this.EndTime = DateTime.Today.AddDays(1);
        }
        #endregion

        #region Methods

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
            
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = new AB_Query();
            // The default query from the search entity is the base, and every clause below is
            // added to it.
            query = this.ap_SearchEntity.am_BuildDefaultQuery();
            // A null bound adds no clause. Clearing both bounds therefore removes the date
            // restriction entirely instead of matching nothing.
            if (this.StartTime.HasValue)
            {
                query.am_AddWhereClause(AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName, ">=", this.StartTime.Value);
            }
            if (this.EndTime.HasValue)
            {
                query.am_AddWhereClause(AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName, "<=", this.EndTime.Value);
            }

            // Severity levels are 0 through 4, one for each check box from Debug through Fatal.
            // For example, with only Info and Error checked, the group holds level = 1 and level =
            // 3.
            List<AB_QueryWhereClause> lstWhere1 = new List<AB_QueryWhereClause>();
            if (this.IsDebugChecked.Value)
            {
                AB_QueryWhereClause whereClause = new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 0);
                lstWhere1.Add(whereClause);
            }
            if (this.IsInfoChecked.Value)
            {
                AB_QueryWhereClause whereClause = new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 1);
                lstWhere1.Add(whereClause);
            }
            if (this.IsWarnChecked.Value)
            {
                AB_QueryWhereClause whereClause = new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 2);
                lstWhere1.Add(whereClause);
            }
            if (this.IsErrorChecked.Value)
            {
                AB_QueryWhereClause whereClause = new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 3);
                lstWhere1.Add(whereClause);
            }
            if (this.IsFatalChecked.Value)
            {
                AB_QueryWhereClause whereClause = new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 4);
                lstWhere1.Add(whereClause);
            }
            // With every box cleared, a single clause on level 99, which none of the five boxes
            // uses, is added so the OR group always holds at least one clause.
            if (lstWhere1.Count == 0)
            {
                lstWhere1.Add(new AB_QueryWhereClause(AB_EventLogEntity.SeverityLevelProperty.ap_PropertyName, "=", 99));
            }
            // The list is added as one group whose clauses are joined by OR, so a row matches if
            // its severity equals any checked level.
            query.am_AddWhereClause("OR", lstWhere1);
            return query;
        }

        protected override void am_LoadKeysForSubBrowser(List<AB_KeyValueHolder> ParentKeys)
        {
            // Both bounds are cleared before the base method runs, so any filter built afterwards
            // for the sub-browser has no CreateTimestamp clauses.
            this.StartTime = null;
            this.EndTime = null;
            base.am_LoadKeysForSubBrowser(ParentKeys);
        }


        #endregion
    }
}
