using MongoDB.Driver;
using Proyecto.Settings;

namespace Proyecto.Repositories
{
    public class MongoDBRepository
    {
        public MongoClient client;
        public IMongoDatabase db;
        /// <summary>
        /// The appsettings.json section MongoDbConfig, read at start by Program.cs.
        /// </summary>
        public static MongoDbConfig Config;

        /// <summary>
        /// Every repository instance builds its own client to the "Tesis" database.
        /// </summary>
        public MongoDBRepository()
        {
            client = new MongoClient(Config.ConnectionString);
            db = client.GetDatabase("Tesis");
        }
    }
}
