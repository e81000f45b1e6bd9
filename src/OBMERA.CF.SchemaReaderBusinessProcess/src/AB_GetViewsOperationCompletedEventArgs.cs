/*
 * Event payload carrying the views found for one table, plus that table's name and library, as an
 * observable collection.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.ObjectModel;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public class AB_GetViewsOperationCompletedEventArgs : EventArgs 
    {
        public string TableName { get; set; }
        public string TableLibrary { get; set; }
        public ObservableCollection<AB_GenerationModuleExplorerViewEntity> Views { get; set; }
    }
}
