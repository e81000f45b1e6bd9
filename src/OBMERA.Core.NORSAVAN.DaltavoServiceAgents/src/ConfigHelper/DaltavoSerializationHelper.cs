/*
 * Stores and loads connection settings as XML in a file named DaltavoConfig.xml beside the
 * executing assembly. DaltavoConfig holds a name, a flag and a list of key/value DaltavoParam
 * entries, and each entry can become an AB_ConnectionParam with trimmed key and value.
 * DaltavoSerializationHelper writes a whole config, replacing any earlier file, and reads it back,
 * returning null when reading fails. Path lookups and read failures are appended to a fixed log
 * file, and errors while logging are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

namespace ConfigHelper
{
    /// <summary>
    /// This class is meant to serialize the connection info for DALTAVO for future connections.
    /// </summary>
    [Serializable()]
    public class DaltavoConfig
    {
        public string ConfigName { get; set; }

        public List<DaltavoParam> DaltavoParams { get; set; }

        public Boolean UseDaltavoConfig { get; set; }
    }

    [Serializable()]
    public class DaltavoParam
    {
        public DaltavoParam(String Key, String Value)
        {
            this.ParameterName = Key;
            this.ParameterValue = Value;
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild entries when
        /// reading the file.
        /// </summary>
        public DaltavoParam()
        { }

        public string ParameterName { get; set; }

        public string ParameterValue { get; set; }

        public OBMERA.Core.NORSAVAN.DataController.AB_ConnectionParam GetABConnectParm()
        {
            // Both values must be non-null, since Trim is called on each.
            return new OBMERA.Core.NORSAVAN.DataController.AB_ConnectionParam(ParameterName.Trim(), ParameterValue.Trim());
        }
    }

    /// <summary>
    /// Class to perform serialization and deserialization for the DALTAVO config file.
    /// </summary>
    public class DaltavoSerializationHelper
    {
        /// <summary>
        /// Filled on the first read of _PathToFwCache and reused afterwards.
        /// </summary>
        private static string _ExecutingAssemblyPath;

        private static string _PathToFwCache
        {
            get
            {
                if (string.IsNullOrEmpty(_ExecutingAssemblyPath))
                {
                    _ExecutingAssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                }

                // Stripping the prefix and adding a separator turns file:\C:\app into C:\app\,
                // ready for a file name to be appended.
                return _ExecutingAssemblyPath.Replace(@"file:\", "") + "\\";
            }
        }

        private static string _FullPathToKrpFile
        {
            get
            {
                var path = _PathToFwCache + "DaltavoConfig.xml";
                try
                {
                    // Every read of this property appends a separator, timestamp and path to the
                    // log; failures are swallowed so logging cannot stop the lookup.
                    StreamWriter sw = new StreamWriter(@"C:\Log.txt", true);
                    sw.WriteLine("------------");
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(path);
                    sw.Close();
                }
                catch (Exception)
                {
                }

                return _PathToFwCache + "DaltavoConfig.xml";
            }
        }

        public void SerializeConfig(DaltavoConfig lc)
        {
            if (!Directory.Exists(_PathToFwCache))
            {
                Directory.CreateDirectory(_PathToFwCache);
            }

            XmlSerializer mySerializer = new XmlSerializer(typeof(DaltavoConfig));
            // FileMode.Create truncates an existing file, so the whole previous config is
            // replaced.
            FileStream myFileStream = new FileStream(_FullPathToKrpFile, FileMode.Create);
            try
            {
                mySerializer.Serialize(myFileStream, lc);
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether or not serialization threw, so the file handle is released before
                // any exception reaches the caller.
                myFileStream.Close();
            }
        }

        public DaltavoConfig DeserializeConfig()
        {
            // Stays null when the file is missing or its XML cannot be read, so callers must check
            // for null.
            DaltavoConfig lc = null;

            FileStream fs = null;
            try
            {
                fs = new FileStream(_FullPathToKrpFile, FileMode.Open);
                XmlSerializer serializer = new XmlSerializer(typeof(DaltavoConfig));
                lc = (DaltavoConfig)serializer.Deserialize(fs);
            }
            catch(Exception e)
            {
                try
                {
                    StreamWriter sw = new StreamWriter(@"C:\Log.txt", true);
                    sw.WriteLine("------------");
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(e.ToString());
                    sw.Close();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // fs is still null if opening the file threw.
                if(fs != null)
                    fs.Close();
            }

            return lc;
        }
    }
}
