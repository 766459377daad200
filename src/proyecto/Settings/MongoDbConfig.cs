/*
 * Holds connection settings bound from configuration. ConnectionString is rebuilt on every read
 * from Host and Port.
 */
using static System.Net.Mime.MediaTypeNames;
using System.Net.Mime;
namespace Proyecto.Settings
{
    public class MongoDbConfig
    {
        public string Name { get; set; }

        public string Host { get; set; }

        public string Port { get; set; }

        public string ConnectionString {
            get {
                return "mongodb://" + Host + ":" + Port;
            }
        }
    }
}
