using MongoDB.Driver;

namespace Proyecto.Repositories
{
    public class MongoDBRepository
    {
        public MongoClient client;
        public IMongoDatabase db;

        /// <summary>
        /// Every repository instance builds its own client to the "Tesis" database.
        /// </summary>
        public MongoDBRepository()
        {
            client = new MongoClient("mongodb+srv://<user>:<password>@cluster0.example/?retryWrites=true&w=majority");
            db = client.GetDatabase("Tesis");
        }
    }
}
