/*
 * Blocking CRUD wrapper over the TIndicador MongoDB collection; string ids are turned into
 * ObjectId, which throws on malformed text, and each async driver call is waited on synchronously.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class TIndicadorCollection : ITIndicadorCollection
    {
        private IMongoCollection<TIndicador> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public TIndicadorCollection()
        {
            // Collection handle is fetched once here and reused by every method of this instance.
            Collection = _repository.db.GetCollection<TIndicador>("TIndicador");
        }

        public void DeleteTIndicador(string id)
        {
            var filter = Builders<TIndicador>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<TIndicador> GetAllTIndicadores()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public TIndicador GetTIndicadorById(string id)
        {
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            // FirstAsync throws when no document has that _id, so callers must expect an exception
            // for a missing record.
            return Collection.Find(filter).FirstAsync().Result;
        }

        public void InsertTIndicador(TIndicador tIndicador)
        {
            // When Id is still the empty ObjectId, the driver assigns a new one before inserting.
            Collection.InsertOneAsync(tIndicador).Wait();
        }

        public void UpdateTIndicador(TIndicador tIndicador)
        {
            var filter = Builders<TIndicador>.Filter.Eq(s => s.Id, tIndicador.Id);
            Collection.ReplaceOneAsync(filter, tIndicador).Wait();
        }
    }
}
