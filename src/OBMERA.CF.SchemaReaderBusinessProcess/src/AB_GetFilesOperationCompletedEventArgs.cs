/*
 * Event payload returning found tables as an observable collection, alongside the collection and
 * file name, a Guid identifier, and a separate search type for the collection and for the file.
 */
using System;
using System.Collections.ObjectModel;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public class AB_GetFilesOperationCompletedEventArgs : EventArgs
    {
        public ObservableCollection<AB_SchemaTableEntity> Files { get; set; }
        public string Collection { get; set; }
        public string FileName { get; set; }
        public Guid Identifier { get; set; }
        public SearchTypes CollectionSearchType { get; set; }
        public SearchTypes FileSearchType { get; set; }
    }
}
