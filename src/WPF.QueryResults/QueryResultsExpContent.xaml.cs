using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.IOC;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.Converters;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.QueryResultsDataMaps;
using NORSAVAN.QueryResultsViewModel;
using NORSAVAN.QueryViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WPF.QueryResults
{
    /// <summary>
    /// Interaction logic for QueryResultsExpContent.xaml.
    /// </summary>
    public partial class QueryResultsExpContent : AB_ContentWindowBase
    {
        private QueryResultsVM _ViewModel;

        static QueryResultsExpContent()
        {
            RG_StaticInit();
        }

        public QueryResultsExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }

        /// <summary>
        /// Registers the resource culture for this control.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryResultsExpContent), WPF.QueryResults.Properties.Resources.Culture);
        }

        /// <summary>
        /// Loads the layout and sets the data maps, view model and detail type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            //Data maps of the query results.
            ap_DataMaps = new QueryResultsMaps().ap_FieldMaps;

            //Sets view model to what the control is using for XAML bindings.
            _ViewModel = this.FindResource("QueryResultsVM") as QueryResultsVM;
            base.ap_ViewModel = _ViewModel;

            //The type of control hosting the detail.
            ap_MainDetailType = typeof(QueryResultsDetail);

            //Do not show the preview pane on load.
            base.ap_ShowPreviewPaneOnLoad = false;
        }

        /// <summary>
        /// This method gets called first when the CLR constructs the explorer bar content.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.ap_ShowPreviewPaneOnLoad = false;

            base.ap_UseDataPresenterBase = false;

            //Keeps track of the total record count of the search.
            base.ae_SearchTotalRecordCountChanged += new ad_IntDelegate(QueryResultsExpContent_ae_SearchTotalRecordCountChanged);
        }
        //Holds the total record count of the last search.
        private int _TotalRecords;

        private void QueryResultsExpContent_ae_SearchTotalRecordCountChanged(int? Num)
        {
            _TotalRecords = Num == null ? 0 : (int)Num;
        }

        #region Before and after init/load.
        /// <summary>
        /// am_OnInitialized is called after am_SetParentProperties() and before restoring the previous records.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

            base.ap_SummaryContent.ap_IsSwitchViewButtonVisible = false;
            base.ap_SummaryContent.ap_IsViewSettingsButtonVisible = false;
            ((AB_DataPresenter)base.ap_DataPresenter).ap_FilterTextBoxVisibility = Visibility.Collapsed;
            ((AB_DataPresenter)base.ap_DataPresenter).ap_FilterSettingsControl.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Command handling.
        /// <summary>
        /// Override to adjust behavior of buttons.
        /// </summary>
        /// <param name="command">The command whose behavior is to be modified.</param>
        /// <param name="e"></param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                case "DISPLAY":
                    {
                        e.Handled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Override to adjust behavior of buttons.
        /// </summary>
        /// <param name="command">The command whose behavior is to be modified.</param>
        /// <param name="e"></param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Builds the grid columns from the view fields of the module's query.
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<DataGridColumn> _RetreiveColumns()
        {
            ObservableCollection<DataGridColumn> dataGridColumns = new ObservableCollection<DataGridColumn>();
            AB_FetchReturnArgs selectReturnArgs = new QueryVM().am_Fetch(new AB_FetchInputArgs<AB_QueryEntity>(new AB_QueryEntity() { QueryID = this.ap_InitializationArgs.ap_ModuleEntity.AdvancedQueryID }));

            if (selectReturnArgs.ap_IsSuccess)
            {
                AB_DataPresenter dataPresenterCast = this.ap_DataPresenter as AB_DataPresenter;

                if (dataPresenterCast == null)
                    return dataGridColumns;

                if (selectReturnArgs.ap_OutputEntity is AB_QueryEntity queryEntity)
                {
                    foreach (AB_QueryViewFieldEntity viewField in queryEntity.ViewFields)
                    {
                        AB_BusinessObjectEntityBase resultEntity = AB_IOC.am_CreateEntity(viewField.ModuleNumber.Value);

                        AB_DataMaps dataMaps = AB_IOC.am_CreateDataMaps(viewField.ModuleNumber.Value);
                        DataGridColumn newColumn = null;

                        //Looks up the field's metadata for its type and description.
                        AB_IPropertyMetadata propertyMetadata = null;
                        if (dataMaps.ap_FieldMaps.ContainsKey(viewField.FieldName))
                        {
                            propertyMetadata = dataMaps.ap_FieldMaps[viewField.FieldName].ap_PropertyMetaData;
                        }

                        if (propertyMetadata == null)
                            continue;

                        if (propertyMetadata != null)
                        {
                            viewField.FieldDescription = propertyMetadata.ap_Description;
                        }

                        Type dotNetType = propertyMetadata.ap_PropertyType;

                        Binding binding = new Binding(String.Format("ResultEntities[{0}].{1}", viewField.ModuleNumber, propertyMetadata.ap_PropertyName))
                        {
                            Mode = BindingMode.OneWay
                        };

                        if (resultEntity != null && propertyMetadata != null)
                        {
                            if (dotNetType == typeof(DateTimeOffset) || dotNetType == typeof(DateTimeOffset?))
                            {
                                //This converts the database DateTimeOffset value to the timezone of the machine by default.
                                binding.Converter = new AB_DateTimeOffsetTimeZoneConverter();
                            }
                            else if (propertyMetadata.ap_TypeOfDbData == AB_TypeOfDbData.DateTimeOffset)
                            {
                                binding.Converter = new AB_DateTimeToDateStringConverter();
                            }

                            //Creates an editable or a read-only column depending on the grid mode.
                            if (base.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.Edit)
                            {
                                newColumn = dataPresenterCast.am_CreateEditEnabledColumn(
                                    propertyMetadata,
                                    resultEntity.GetType(),
                                    binding,
                                    false,
                                    false);
                            }
                            else if (base.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.View)
                            {
                                newColumn = dataPresenterCast.am_CreateReadOnlyColumn(
                                    propertyMetadata,
                                    resultEntity.GetType(),
                                    binding,
                                    false,
                                    false);
                            }
                        }
                        if (newColumn is DataGridBoundColumn boundColumn)
                            boundColumn.Binding = binding;

                        if (newColumn != null)
                        {
                            if (newColumn.Header == null)
                                newColumn.Header = viewField.FieldDescription;
                            if (viewField.Width != null && viewField.Width > 0)
                                newColumn.Width = (double)viewField.Width;
                            else
                                newColumn.Width = new DataGridLength(-1, DataGridLengthUnitType.Auto);

                            dataGridColumns.Add(am_OnColumnGenerated(newColumn, propertyMetadata));
                        }
                    }
                }
            }

            return dataGridColumns;
        }

        /// <summary>
        /// Builds the grid columns from the query and removes the loading message of the module.
        /// </summary>
        protected override void am_BuildColumns()
        {
            AB_DataPresenter dataPresenterCast = this.ap_DataPresenter as AB_DataPresenter;

            if (dataPresenterCast != null)
            {
                dataPresenterCast.ap_Columns.Clear();

                foreach (DataGridColumn column in _RetreiveColumns())
                {
                    dataPresenterCast.ap_Columns.Add(column);
                }
            }

            if (this.ap_InitializationArgs != null && this.ap_InitializationArgs.ap_Browser != null)
            {
                int messageNumber = -1;

                if (this.ap_InitializationArgs.ap_LoadingMessageID != null)
                {
                    messageNumber = (int)this.ap_InitializationArgs.ap_LoadingMessageID;
                }
                else if (this.ap_InitializationArgs.ap_Browser != null && this.ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
                {
                    foreach (AB_Message consoleMessage in this.ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_GetMessages())
                    {
                        if (consoleMessage.Text.Contains(this.ap_ModuleEntity.ModuleDescription))
                        {
                            messageNumber = consoleMessage.MessageNumber;
                            break;
                        }
                    }
                }

                if (messageNumber != -1 && this.ap_InitializationArgs.ap_Browser.ap_MessageConsole != null)
                    this.ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_RemoveMessage(messageNumber);
            }
        }

        protected override void am_BeforeSearchStarted(AB_SelectInputArgs InputArgs, AB_ModuleExplorerViewEntity ViewEntity, List<AB_KeyValueHolder> ParentKeys)
        {
            if (this.ap_RecordCount > 0)
            {
                InputArgs.ap_MiscellaneousInput = _TotalRecords.ToString();
            }

            base.am_BeforeSearchStarted(InputArgs, ViewEntity, ParentKeys);
        }

        /// <summary>
        /// Overrides the open command to not show the detail window.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_HandleOpenCommand(AB_Command Command, RoutedEventArgs e)
        {
            //Do Nothing.
        }

        protected override void am_AsyncSearchCompleted(System.Collections.IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);

            if (AB_DataPropertyController.ap_MaxQueryRecords != null && _TotalRecords > (int)AB_DataPropertyController.ap_MaxQueryRecords)
                MessageBox.Show(String.Format(MessageResource.ExceedMaxQuery, AB_DataPropertyController.ap_MaxQueryRecords), DescriptionResource.MaximumRecordQuotaExceeded, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
