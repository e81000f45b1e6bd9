using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows.Controls;
using System.Windows.Markup;

namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// Container object for specifying overrides for either logically named datagrid columns or property names regardless of which column that is in.
    /// </summary>
    [ContentProperty("ap_Column")]
    public class AB_ColumnOverrideContainer {

        /// <summary>
        /// Used to specify whether this override will be applied to a field name or to a column name
        /// </summary>
        public AB_DataGridColumnOverrideUse ap_ColumnOverrideUse { get; set; }

        private AB_IPropertyMetadata _PropertyMetaData;
        /// <summary>
        /// Convenience class for property meta data
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData {
            get { return _PropertyMetaData; }
            set {
                _PropertyMetaData = value;
                if (_PropertyMetaData != null) {
                    ap_PropertyName = value.ap_PropertyName;
                }
            }
        }

        /// <summary>
        /// Contains the name of the entity property the selected grid control is bound to
        /// </summary>
        public string ap_PropertyName { get; set; }

        /// <summary>
        /// Used to specify whether this override will be applied to a datagrid or a sub element of a datagrid eg. calendar column
        /// </summary>
        public Type ap_DataContainerType { get; set; }

        /// <summary>
        /// Used to assign the DataGridColumn or DependencyObject which will be applied if the column override use is ColumnName or FieldName
        /// </summary>
        public DependencyObject ap_Column { get; set; }

        /// <summary>
        /// If the ap_Column property is assigned to a DataGridTemplatedColumn then the cell template will be applied to the column
        /// </summary>
        public DataTemplate CellTemplate { get; set; }

        /// <summary>
        /// If the ap_Column property is assigned to a DataGridTempateColumn then the edit cell template will be applied to the column
        /// </summary>
        public DataTemplate EditCellTemplate { get; set; }

        

        /// <summary>
        /// Default constructor
        /// </summary>
        public AB_ColumnOverrideContainer(){

        }


    }
}
