#region Using Directives

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base.Properties;

#endregion Using Directives

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Business object specific basic implementation of a content window. This window backs the content view,
	/// the command detail view and the instance detail view.
	/// </summary>
	public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
	{
		#region AB_DbCommitMode enumeration

		/// <summary>
		/// Specifies how an entity is committed to the database
		/// </summary>
		protected enum AB_DbCommitMode
		{
			/// <summary>
			/// Database call will be UPDATE
			/// </summary>
			Update,

			/// <summary>
			/// Database call will be INSERT
			/// </summary>
			Insert
		}

		#endregion AB_DbCommitMode enumeration

		#region Public Properties Ending With ap_

		#region ap_SubBrowserTabControl *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_SubBrowserTabControl
		/// </summary>
		public static readonly DependencyProperty ap_SubBrowserTabControlProperty = DependencyProperty.Register("ap_SubBrowserTabControl", typeof(AB_ITabHost), typeof(AB_ContentWindowBase), new PropertyMetadata(null));

		#endregion ap_SubBrowserTabControl *** DEPENDANCY PROPERTY ***

		#region ap_QuickAddObject *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependency property for ap_QuickAddObject
		/// </summary>
		public static readonly DependencyProperty ap_QuickAddObjectProperty =
			DependencyProperty.Register("ap_QuickAddObject", typeof(AB_QuickAddBase), typeof(AB_ContentWindowBase));

		#endregion ap_QuickAddObject *** DEPENDANCY PROPERTY ***

		#region ap_SubBrowserTabItems *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_SubBrowserTabItems
		/// </summary>
		public static readonly DependencyProperty ap_SubBrowserTabItemsProperty =
			DependencyProperty.Register("ap_SubBrowserTabItems", typeof(ObservableCollection<AB_ITabItem>), typeof(AB_ContentWindowBase), new UIPropertyMetadata());

		#endregion ap_SubBrowserTabItems *** DEPENDANCY PROPERTY ***

		#region ap_NoRecordsText *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_NoRecordsText
		/// </summary>
		public static readonly DependencyProperty ap_NoRecordsTextProperty =
			DependencyProperty.Register("ap_NoRecordsText", typeof(string), typeof(AB_ContentWindowBase), new UIPropertyMetadata(DescriptionResource.NoRecordsFound));

		#endregion ap_NoRecordsText *** DEPENDANCY PROPERTY ***

		#region ap_NoRecordsTextBlockVisibility *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property ap_NoRecordsTextBlockVisibility
		/// </summary>
		public static readonly DependencyProperty ap_NoRecordsTextBlockVisibilityProperty =
			DependencyProperty.Register("ap_NoRecordsTextBlockVisibility", typeof(Visibility), typeof(AB_ContentWindowBase), new UIPropertyMetadata(Visibility.Collapsed));

		#endregion ap_NoRecordsTextBlockVisibility *** DEPENDANCY PROPERTY ***

		#region ap_SubBrowserLoadingTextBlockVisibility *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property ap_SubBrowserLoadingTextBlockVisibility
		/// </summary>
		public static readonly DependencyProperty ap_SubBrowserLoadingTextBlockVisibilityProperty =
			DependencyProperty.Register("ap_SubBrowserLoadingTextBlockVisibility", typeof(Visibility), typeof(AB_ContentWindowBase), new UIPropertyMetadata(Visibility.Collapsed));

		#endregion ap_SubBrowserLoadingTextBlockVisibility *** DEPENDANCY PROPERTY ***

		#region ap_NoRecordSelectedTextBlockVisibility *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property ap_NoRecordSelectedTextBlockVisibility
		/// </summary>
		public static readonly DependencyProperty ap_NoRecordSelectedTextBlockVisibilityProperty =
			DependencyProperty.Register("ap_NoRecordSelectedTextBlockVisibility", typeof(Visibility), typeof(AB_ContentWindowBase), new UIPropertyMetadata(Visibility.Visible));

		#endregion ap_NoRecordSelectedTextBlockVisibility *** DEPENDANCY PROPERTY ***

		#region ap_SubBrowserTabControlSelectedItem *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property ap_SubBrowserTabControlSelectedItem
		/// </summary>
		public static readonly DependencyProperty ap_SubBrowserTabControlSelectedItemProperty =
			DependencyProperty.Register("ap_SubBrowserTabControlSelectedItem", typeof(object), typeof(AB_ContentWindowBase), new UIPropertyMetadata(null));

		#endregion ap_SubBrowserTabControlSelectedItem *** DEPENDANCY PROPERTY ***

		#region ap_DataPresenter *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_DataPresenter
		/// </summary>
		public static readonly DependencyProperty ap_DataPresenterProperty = DependencyProperty.Register("ap_DataPresenter",
			typeof(AB_IDataPresenter), typeof(AB_ContentWindowBase), new PropertyMetadata(null));

		#endregion ap_DataPresenter *** DEPENDANCY PROPERTY ***

 		#region ap_SummaryContent *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_SummaryContent
		/// </summary>
		public static readonly  DependencyProperty ap_SummaryContentProperty = 
			DependencyProperty.Register("ap_SummaryContent", typeof(AB_DataSummary), typeof(AB_ContentWindowBase));

		#endregion ap_SummaryContent *** DEPENDANCY PROPERTY ***

        #region ap_IsSwitchViewButtonVisible *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependancy property for ap_IsSwitchViewButtonVisible
        /// </summary>
        public static readonly DependencyProperty ap_IsSwitchViewButtonVisibleProperty =
                    DependencyProperty.Register("ap_IsSwitchViewButtonVisible", typeof(bool?), typeof(AB_ContentWindowBase), new UIPropertyMetadata(null));

        #endregion

        #region ap_IsViewSettingsButtonVisible *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependancy property for ap_IsViewSettingsButtonVisible
        /// </summary>
        public static readonly DependencyProperty ap_IsViewSettingsButtonVisibleProperty =
                    DependencyProperty.Register("ap_IsViewSettingsButtonVisible", typeof(bool?), typeof(AB_ContentWindowBase), new UIPropertyMetadata(null));

        #endregion
		
        #region ap_SubBrowserTabControlVisibility *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_SubBrowserTabControlVisibility
		/// </summary>
		public static readonly DependencyProperty ap_SubBrowserTabControlVisibilityProperty =
			DependencyProperty.Register("ap_SubBrowserTabControlVisibility", typeof(Visibility), typeof(AB_ContentWindowBase),new UIPropertyMetadata(Visibility.Collapsed));

		#endregion ap_SubBrowserTabControlVisibility *** DEPENDANCY PROPERTY ***
        #region ap_ResultEntities *** DEPENDANCY PROPERTY ***

        /// <summary>
		/// Dependancy property for ap_ResultEntities
		/// </summary>
		public static readonly DependencyProperty ap_ResultEntitiesProperty =
			DependencyProperty.Register("ap_ResultEntities", typeof(IList), typeof(AB_ContentWindowBase));

		#endregion ap_ResultEntities *** DEPENDANCY PROPERTY ***

        #region ap_ContentSize *** DEPENDANCY PROPERTY ***

		/// <summary>
		/// Dependancy property for ap_ContentSize
		/// </summary>
		public static readonly DependencyProperty ap_ContentSizeProperty =
			DependencyProperty.Register("ap_ContentSize", typeof(GridLength), typeof(AB_ContentWindowBase), new UIPropertyMetadata(new GridLength(1, GridUnitType.Star)));

		#endregion ap_ContentSize *** DEPENDANCY PROPERTY ***

        #region Pane sizes

		/// <summary>
		/// Dependancy property for a PreviewPaneSize
		/// </summary>
		public static readonly DependencyProperty ap_PreviewPaneSizeProperty =
			DependencyProperty.Register("ap_PreviewPaneSize", typeof(GridLength), typeof(AB_ContentWindowBase),
			new UIPropertyMetadata(new GridLength(0,GridUnitType.Star)));

        /// <summary>
        /// Dependancy property for ap_AddRemovePaneSize
        /// </summary>
        public static readonly DependencyProperty ap_AddRemovePaneSizeProperty = 
            DependencyProperty.Register("ap_AddRemovePaneSize", typeof(GridLength), typeof(AB_ContentWindowBase), 
            new UIPropertyMetadata(new GridLength(0,GridUnitType.Star)));

        /// <summary>
        /// Dependancy property for ap_PreviewPaneDefaultRowHeight
        /// </summary>
		public static readonly DependencyProperty ap_PreviewPaneDefaultRowHeightProperty = 
            DependencyProperty.Register("ap_PreviewPaneDefaultRowHeight", typeof(GridLength), typeof(AB_ContentWindowBase), 
            new UIPropertyMetadata(new GridLength(1,GridUnitType.Star)));

        /// <summary>
        /// Initial value for Normal Content Browser Row height. This property should not be 
        /// used to get the current height of an expanded browser row, as browsers are 
        /// resizeable with a splitter control.
        /// </summary>
		public static readonly DependencyProperty ap_ContentPaneNormalPositionSizeProperty =
			DependencyProperty.Register("ap_ContentPaneNormalPositionSize", typeof(GridLength), typeof(AB_ContentWindowBase),
			new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
		public static readonly DependencyProperty ap_ContentPaneMinSizeProperty =
			DependencyProperty.Register("ap_ContentPaneMinSize", typeof(GridLength), typeof(AB_ContentWindowBase), new PropertyMetadata(new GridLength(0)));

        /// <summary>
        /// Initial value for Preview Pane Normal Position Height.  This property should not be 
        /// used to get the current height of an expanded Preview Pane row, as Preview Panes are 
        /// resizeable with a splitter control.
        /// </summary>
		public static readonly DependencyProperty ap_PreviewPaneNormalPositionSizeProperty =
			DependencyProperty.Register("ap_PreviewPaneNormalPositionSize", typeof(GridLength), typeof(AB_ContentWindowBase), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
		public static readonly DependencyProperty ap_PreviewPaneMinSizeProperty =
			DependencyProperty.Register("ap_PreviewPaneMinSize", typeof(GridLength), typeof(AB_ContentWindowBase), new PropertyMetadata(new GridLength(0)));
        public static readonly DependencyProperty ap_QuickAddRowHeightProperty =
            DependencyProperty.Register("ap_QuickAddRowHeight", typeof(GridLength), typeof(AB_ContentWindowBase),
            new UIPropertyMetadata(new GridLength(0)));
        /// <summary>
        /// Enum value that specifies whether the Preview Pane is in the Normal/Down position,
        /// or the Right Position.
        /// </summary>
        public static readonly DependencyProperty ap_PreviewPanePositionProperty =
            DependencyProperty.Register("ap_PreviewPanePosition", typeof(AB_PreviewPanePosition), typeof(AB_ContentWindowBase),
            new UIPropertyMetadata(AB_PreviewPanePosition.Normal));


        #endregion


        #region ap_AddRemoveDataPresenter *** DEPENDANCY PROPERTY ***

        /// <summary>
		/// Dependancy property ap_AddRemoveDataPresenter
		/// </summary>
		public static readonly DependencyProperty ap_AddRemoveDataPresenterProperty =
			DependencyProperty.Register("ap_AddRemoveDataPresenter", typeof(AB_IDataPresenter), typeof(AB_ContentWindowBase), new UIPropertyMetadata());

		#endregion ap_AddRemoveDataPresenter *** DEPENDANCY PROPERTY ***

        #region ap_AddRemoveVisibility *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependency property used to store visibility of the add remove section.
        /// </summary>
        public static readonly DependencyProperty ap_AddRemoveVisibilityProperty =
            DependencyProperty.Register("ap_AddRemoveVisibility", typeof(Visibility), typeof(AB_ContentWindowBase), 
            new UIPropertyMetadata(Visibility.Collapsed));

        #endregion ap_AddRemoveVisibility *** DEPENDANCY PROPERTY ***


        #region ap_PreviewPaneIsVisible *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependency property used to store whether the preview pane is shown. Hiding the pane remembers
        /// its current height so that it is restored when the pane is shown again.
        /// </summary>
        public static readonly DependencyProperty ap_PreviewPaneIsVisibleProperty =
            DependencyProperty.Register("ap_PreviewPaneIsVisible", typeof(bool), typeof(AB_ContentWindowBase), 
            new UIPropertyMetadata(false, (sender, e) => {

                if (e.NewValue == e.OldValue)
                    return;

                bool p_setting = (bool)e.NewValue;

                AB_ContentWindowBase obj = (AB_ContentWindowBase)sender;
                if (p_setting == true) {

                    obj.ap_PreviewPaneSize = obj._PreviewPaneHeightBeforeBeingHidden.HasValue ? obj._PreviewPaneHeightBeforeBeingHidden.Value : obj.ap_PreviewPaneNormalPositionSize;
                    obj.ap_GridSplitterRowSize = obj.ap_GridSplitterDefaultRowSize;
                    if (obj.ap_PreviewCanBeShown && obj.ap_SubBrowserTabControlVisibility != Visibility.Visible)
                        obj.ap_SubBrowserTabControlVisibility = Visibility.Visible;
                } else {
                    // Store the value for rowheight before being hidden.

                    obj._PreviewPaneHeightBeforeBeingHidden = obj.ap_PreviewPaneSize;
                    obj.ap_PreviewPaneSize = new GridLength(0, GridUnitType.Pixel);

                    obj.ap_GridSplitterRowSize = new GridLength(0, GridUnitType.Pixel);
                }


                // Store the setting for the Preview Pane visibility
                if (obj.ap_CommandBarHost != null)
                    obj.ap_CommandBarHost.am_SetCommandVisualState(new AB_CommandState("PREVIEW", true, p_setting, true), null);
            }));

        /// <summary>
        /// Dependency property used to store the row size of the grid splitter bar that adjusts the
        /// visible row height of the browser control area against the preview pane.
        /// </summary>
        public static readonly DependencyProperty ap_GridSplitterRowSizeProperty =
            DependencyProperty.Register("ap_GridSplitterRowSize", typeof(GridLength), typeof(AB_ContentWindowBase),
            new PropertyMetadata(new GridLength(0)));
        /// <summary>
        /// Dependency property used to store the default row size of the grid splitter bar that adjusts the
        /// visible row height of the browser control area against the preview pane.
        /// </summary>
        public static readonly DependencyProperty ap_GridSplitterDefaultRowSizeProperty =
            DependencyProperty.Register("ap_GridSplitterDefaultRowSize", typeof(GridLength), typeof(AB_ContentWindowBase),
            new PropertyMetadata(new GridLength(13)));

        #endregion ap_PreviewPaneIsVisible *** DEPENDANCY PROPERTY ***

        #region ap_SummaryContentRowSize *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependency property for the summary row size.
        /// </summary>
        public static readonly DependencyProperty ap_SummaryContentRowSizeProperty =
            DependencyProperty.Register("ap_SummaryContentRowSize", typeof(GridLength), typeof(AB_ContentWindowBase),
            new PropertyMetadata(new GridLength(24)));
        #endregion ap_SummaryContentRowSize *** DEPENDANCY PROPERTY ***

        #region ap_AllowContentRotation

        
        /// <summary>
        /// Dependency property for ap_AllowContentRotation.
        /// </summary>
        public static readonly DependencyProperty ap_AllowContentRotationProperty =
            DependencyProperty.Register("ap_AllowContentRotation", typeof(bool), typeof(AB_ContentWindowBase),
            new PropertyMetadata(true, new PropertyChangedCallback(_ap_AllowContentRotationCallback)));


        #endregion ap_AllowContentRotation

        #region ap_ShowDetailerOnDoubleClick *** DEPENDANCY PROPERTY ***

        /// <summary>
        /// Dependency property used to determine whether or not to show the detailer on a double click
        /// event.  The default value is set to true.
        /// </summary>
        public static readonly DependencyProperty ap_ShowDetailerOnDoubleClickProperty =
            DependencyProperty.Register("ap_ShowDetailerOnDoubleClick", typeof(bool), typeof(AB_ContentWindowBase), 
            new PropertyMetadata(true));


        #endregion

        #endregion Public Properties Ending With ap_

        #region Delegates

        /// <summary>
        /// Delegate taking an optional number.
        /// </summary>
        /// <param name="num">The number.</param>
        public delegate void ad_IntDelegate(int? num);

        /// <summary>
        /// Delegate used to report whether more records exist.
        /// </summary>
        /// <param name="moreRecordsExist">True if more records exist.</param>
        public delegate void ad_MoreRecordsDelegate(bool moreRecordsExist);

        /// <summary>
        /// Delegate used to report whether previous records exist.
        /// </summary>
        /// <param name="prevRecordsExist">True if previous records exist.</param>
        public delegate void ad_PreviousRecordsDelegate(bool prevRecordsExist);

        /// <summary>
        /// Delegate used when a search has finished.
        /// </summary>
        /// <param name="selectReturnArgs">The select return arguments.</param>
        public delegate void ad_SearchFinished(AB_SelectReturnArgs selectReturnArgs);

        /// <summary>
        /// Delegate used when a select has completed.
        /// </summary>
        /// <param name="entityCollection">The selected entities.</param>
        /// <param name="selectReturnArgs">The select return arguments.</param>
        private delegate void ad_SelectCompletedDelegate(IList entityCollection, AB_SelectReturnArgs selectReturnArgs);

        /// <summary>
        /// Delegate used when the selection has changed.
        /// </summary>
        private delegate void ad_SelectedChangedDelegate();

        /// <summary>
        /// Delegate without parameters.
        /// </summary>
        public delegate void ad_SimpleDeleage();

        /// <summary>
        /// Delegate used to pass a timer interval.
        /// </summary>
        /// <param name="interval">The interval.</param>
        public delegate void ad_TimerIntervalDelegate(long interval);

        /// <summary>
        /// Delegate used on a timer tick.
        /// </summary>
        /// <param name="index">The index.</param>
        public delegate void ad_TimerTickDelegate(int index);

        #endregion Delegates

	}

}
