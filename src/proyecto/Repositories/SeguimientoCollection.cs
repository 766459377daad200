/*
 * Blocking CRUD wrapper over the Seguimientos MongoDB collection, each method waiting on its async
 * driver call via Wait or Result so failures arrive as AggregateException. String ids are parsed
 * with new ObjectId, which throws on malformed text.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class SeguimientoCollection : ISeguimientoCollection
    {
        private IMongoCollection<Seguimiento> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public SeguimientoCollection()
        {
            Collection = _repository.db.GetCollection<Seguimiento>("Seguimientos");
        }

        public void DeleteSeguimiento(string id)
        {
            var filter = Builders<Seguimiento>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Seguimiento> GetAllSeguimientos()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Seguimiento GetSeguimientoById(string id)
        {
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            return Collection.Find(filter).FirstAsync().Result;
        }

        public void InsertSeguimiento(Seguimiento seguimiento)
        {
            Collection.InsertOneAsync(seguimiento).Wait();
        }

        public void UpdateSeguimiento(Seguimiento seguimiento)
        {
            var filter = Builders<Seguimiento>.Filter.Eq(s => s.Id, seguimiento.Id);
            // ReplaceOne matches on the Id already in the object and does not upsert, so an
            // unknown Id leaves the collection unchanged.
            Collection.ReplaceOneAsync(filter, seguimiento).Wait();
        }
    }
}
