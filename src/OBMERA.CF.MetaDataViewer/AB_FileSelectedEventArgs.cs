using System;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.MetaDataViewer
{
    /// <summary>
    /// The file (table) chosen in AB_LibraryFileSelector, raised by its ae_FileSelected event.
    /// </summary>
    public class AB_FileSelectedEventArgs : EventArgs
    {
        public AB_FileSelectedEventArgs(AB_SchemaTableEntity schemaTableEntity)
        {
            ap_SchemaTableEntity = schemaTableEntity;
        }

        public AB_SchemaTableEntity ap_SchemaTableEntity { get; private set; }
    }
}
