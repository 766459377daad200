/*
 * The same blocking repository pattern over the EvSeguimiento collection. String ids are parsed
 * into ObjectId before filtering, and inserts and replacements are waited on.
 * GetEvSeguimientoPorId returns every record whose Seguimiento2Id matches.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class EvSeguimientoCollection : IEvSeguimientoCollection
    {
        private IMongoCollection<EvSeguimiento> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public EvSeguimientoCollection()
        {
            Collection = _repository.db.GetCollection<EvSeguimiento>("EvSeguimiento");
        }

        public void DeleteEvSeguimiento(string id)
        {
            var filter = Builders<EvSeguimiento>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<EvSeguimiento> GetAllEvSeguimiento()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public EvSeguimiento GetEvSeguimientoById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public List<EvSeguimiento> GetEvSeguimientoPorId(string id)
        {
            var objectId = new ObjectId(id);
            // The LINQ Where is translated into a server-side filter on Seguimiento2Id; no match
            // yields an empty list, not an exception.
            return Collection.AsQueryable().Where(f => f.Seguimiento2Id == objectId).ToList();
        }
        public void InsertEvSeguimiento(EvSeguimiento evSeguimiento)
        {
            Collection.InsertOneAsync(evSeguimiento).Wait();
        }

        public void UpdateEvSeguimiento(EvSeguimiento evSeguimiento)
        {
            var filter = Builders<EvSeguimiento>.Filter.Eq(s => s.Id, evSeguimiento.Id);
            // ReplaceOne runs without upsert, so an Id not already stored updates nothing and
            // raises no error. The whole document is replaced, so fields left unset on
            // evSeguimiento overwrite the stored values.
            Collection.ReplaceOneAsync(filter, evSeguimiento).Wait();
        }
    }
}
