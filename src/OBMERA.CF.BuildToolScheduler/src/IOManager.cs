/*
 * Reads all of config.txt, resolved against the current working directory, as one string; a
 * missing file throws.
 */
using System.IO;

namespace OBMERA.CF.BuildToolScheduler
{
    class IOManager
    {
        public string LoadConfig()
        {
            using (var fileStream = new FileStream("config.txt", FileMode.Open, FileAccess.Read))
            {
                var config = new StreamReader(fileStream).ReadToEnd();
                return config;
            }
        }
    }
}
