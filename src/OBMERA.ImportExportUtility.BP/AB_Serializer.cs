using System.IO;
using System.Runtime.Serialization;

namespace OBMERA.ImportExportUtility.BP
{
    /// <summary>
    /// Writes and reads the systems chosen for export as an XML file (NetDataContract keeps the types).
    /// </summary>
    public static class AB_Serializer
    {
        public static void am_SerializeNetDataContract<T>(string path, T graph)
        {
            using (FileStream r_Stream = new FileStream(path, FileMode.Create))
            {
                new NetDataContractSerializer().WriteObject(r_Stream, graph);
            }
        }

        public static void am_DeserializeNetDataContract<T>(string path, out T graph)
        {
            using (FileStream r_Stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                graph = (T)new NetDataContractSerializer().ReadObject(r_Stream);
            }
        }
    }
}
