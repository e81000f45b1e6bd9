/*
 * Carries the data container, the generated column object and the property metadata it came from
 * to handlers of a column-generated event. All three fields are readonly and set once in the
 * constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ColumnGeneratedEventArgs : EventArgs
    {
        public readonly AB_IDataContainer DataContainer;
        public readonly DependencyObject Column;
        public readonly AB_IPropertyMetadata PropertyMetaData;
        public AB_ColumnGeneratedEventArgs(AB_IDataContainer dataContainer, DependencyObject column, AB_IPropertyMetadata propertyMetadata)
        {
            DataContainer = dataContainer;
            Column = column;
            PropertyMetaData = propertyMetadata;
        }
    }
}
