/*
 * Event payload carrying only key columns, as an observable collection of column entities.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.ObjectModel;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public class AB_GetKeysOperationCompletedEventArgs : EventArgs 
    {
        public ObservableCollection<AB_GenerationViewColumnEntity> Keys { get; set; }
    }
}
