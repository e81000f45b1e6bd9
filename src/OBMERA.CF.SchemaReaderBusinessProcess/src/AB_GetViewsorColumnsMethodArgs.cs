/*
 * Argument bundle naming a file and a collection, with an optional table entity and a flag for
 * whether keys are wanted.
 */
using OBMERA.CF.SchemaEntities;
using System.Collections.ObjectModel;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public class AB_GetViewsorColumnsMethodArgs
    {
        /// <summary>
        /// Table defaults to null and GetKeys to true when they are omitted; the parameter GetKeys
        /// shares the property's name, so the assignment needs this to reach the property.
        /// </summary>
        public AB_GetViewsorColumnsMethodArgs(string file, string collection, AB_SchemaTableEntity table = null, bool GetKeys = true)
        {
            this.GetKeys = GetKeys;
            this.File = file;
            this.Collection = collection;
            this.Table = table;
        }
        
        public bool GetKeys { get; set; }
        public string Collection { get; set; }
        public string File { get; set; }
        public AB_SchemaTableEntity Table { get; set; }
    }
}
