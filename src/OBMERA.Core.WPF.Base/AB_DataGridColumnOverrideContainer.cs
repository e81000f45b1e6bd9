using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows.Controls;
using System.Windows.Markup;

namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// A continer object used to specify overrides for specific datagrid columns in the detailer
    /// </summary>
    [ContentProperty("ap_DataGridColumn")]
    public class AB_DataGridColumnOverrideContainer : AB_ColumnOverrideContainer {

        private AB_IPropertyMetadata _PropertyMetaData;
        /// <summary>
        /// Convenience class for property meta data
        /// </summary>
        public new AB_IPropertyMetadata ap_PropertyMetaData
        {
            get { return _PropertyMetaData; }
            set
            {
                _PropertyMetaData = value;
                if (_PropertyMetaData != null) {
                    ap_PropertyName = value.ap_PropertyName;
                    AB_DataGridTemplateColumn dataGridTemplateColumn = ap_DataGridColumn as AB_DataGridTemplateColumn;
                    if (dataGridTemplateColumn != null) dataGridTemplateColumn.ap_PropertyMetaData = ap_PropertyMetaData;
                }
            }
        }

        /// <summary>
        /// Used to assign the datagrid column which will be applied if the column override use is ColumnName
        /// </summary>
        private DataGridColumn _DataGridColumn;
        /// <summary>
        /// Datagrid column if overriding datagrid column, will take affect on the first update of the templated columns after ap_Column is set
        /// </summary>
        public DataGridColumn ap_DataGridColumn {
            get { return _DataGridColumn; }
            set
            {
                _DataGridColumn = value;
                if ((ap_PropertyMetaData != null) && (value != null) && value is  AB_DataGridTemplateColumn) {
                    ((AB_DataGridTemplateColumn)value).ap_PropertyMetaData = ap_PropertyMetaData;
                }

                ap_Column = _DataGridColumn;
            }
        }
        
        public new DependencyObject ap_Column {
            get { return base.ap_Column; }
            private set { base.ap_Column = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AB_DataGridColumnOverrideContainer() {
            this.ap_DataContainerType = typeof(DataGrid);
        }
    }

}
