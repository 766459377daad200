/*
 * Blocking create, read, update and delete for the Periodicidad collection, structured the same
 * way as GradoCCollection, with no lookup by parent id.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class PeriodicidadCollection : IPeriodicidadCollection
    {
        private IMongoCollection<Periodicidad> Collection;
        /// <summary>
        /// The field initializer runs before the constructor body, so _repository.db already exists
        /// when the constructor fetches the collection.
        /// </summary>
        internal MongoDBRepository _repository = new MongoDBRepository();
        public PeriodicidadCollection()
        {
            Collection = _repository.db.GetCollection<Periodicidad>("Periodicidad");
        }

        public void DeletePeriodicidad(string id)
        {
            var filter = Builders<Periodicidad>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Periodicidad> GetAllPeriodicidades()
        {
            // Loads the whole collection synchronously; an empty collection yields an empty list.
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Periodicidad GetPeriodicidadById(string id)
        {
            // An id with no matching document makes FirstAsync throw instead of returning null.
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertPeriodicidad(Periodicidad periodicidad)
        {
            Collection.InsertOneAsync(periodicidad).Wait();
        }

        public void UpdatePeriodicidad(Periodicidad periodicidad)
        {
            var filter = Builders<Periodicidad>.Filter.Eq(s => s.Id, periodicidad.Id);
            Collection.ReplaceOneAsync(filter, periodicidad).Wait();
        }
    }
}
