/*
 * Blocking data access for Prioridad documents in the "Prioridad" collection: list all, fetch one
 * by _id, insert, replace and delete. Each method starts the driver's async operation and waits on
 * it, so the calling thread is held until MongoDB answers.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class PrioridadCollection : IPrioridadCollection
    {
        private IMongoCollection<Prioridad> Collection;

        internal MongoDBRepository _repository = new MongoDBRepository();

        public PrioridadCollection()
        {
            Collection = _repository.db.GetCollection<Prioridad>("Prioridad");
        }

        public void DeletePrioridad(string id)
        {
            // new ObjectId throws on a string that is not a valid ObjectId, before any delete is
            // sent.
            var filter = Builders<Prioridad>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Prioridad> GetAllPrioridades()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Prioridad GetPrioridadById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertPrioridad(Prioridad prioridad)
        {
            Collection.InsertOneAsync(prioridad).Wait();
        }

        public void UpdatePrioridad(Prioridad prioridad)
        {
            // The match uses the Id already inside the object, so the stored document keeps its
            // identity. An object whose Id is not stored replaces nothing.
            var filter = Builders<Prioridad>.Filter.Eq(s => s.Id, prioridad.Id);
            Collection.ReplaceOneAsync(filter, prioridad).Wait();
        }

    }
}
