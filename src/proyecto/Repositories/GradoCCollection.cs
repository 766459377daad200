/*
 * Blocking create, read, update and delete for the GradoC collection, with no lookup by parent id.
 * Like the other repositories, each instance opens its own MongoClient from the static
 * configuration.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class GradoCCollection : IGradoCCollection
    {
        private IMongoCollection<GradoC> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();
        public GradoCCollection()
        {
            Collection = _repository.db.GetCollection<GradoC>("GradoC");
        }

        public void DeleteGradoC(string id)
        {
            var filter = Builders<GradoC>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<GradoC> GetAllGradosC()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public GradoC GetGradoCById(string id)
        {
            // Matches _id with a raw BsonDocument filter instead of the typed builder. An unknown
            // id makes FirstAsync throw, and .Result wraps that in AggregateException.
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertGradoC(GradoC gradoC)
        {
            Collection.InsertOneAsync(gradoC).Wait();
        }

        public void UpdateGradoC(GradoC gradoC)
        {
            var filter = Builders<GradoC>.Filter.Eq(s => s.Id, gradoC.Id);
            // Replaces the stored document whose _id equals gradoC.Id; if that Id has no match,
            // nothing is written.
            Collection.ReplaceOneAsync(filter, gradoC).Wait();
        }
    }
}
