/*
 * Blocking CRUD wrapper over the Seguimientos2 MongoDB collection. Each public method makes one
 * driver call and waits on it with Wait or Result, so callers get plain values and driver failures
 * arrive wrapped in AggregateException. Ids come in as hex strings and are parsed with new
 * ObjectId, which throws on malformed text. GetSeguimientos2PorId adds a LINQ filter on Plan3Id.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class Seguimiento2Collection : ISeguimiento2Collection
    {
        private IMongoCollection<Seguimiento2> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public Seguimiento2Collection()
        {
            Collection = _repository.db.GetCollection<Seguimiento2>("Seguimientos2");
        }

        public void DeleteSeguimiento2(string id)
        {
            var filter = Builders<Seguimiento2>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Seguimiento2> GetAllSeguimiento2()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Seguimiento2 GetSeguimiento2ById(string id)
        {
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            // FirstAsync throws when no document matches, so a missing id surfaces as an exception
            // rather than null.
            return Collection.Find(filter).FirstAsync().Result;
        }

        public List<Seguimiento2> GetSeguimientos2PorId(string id)
        {
            var plan3Id = new ObjectId(id);
            return Collection.AsQueryable().Where(f => f.Plan3Id == plan3Id).ToList();
        }

        public void InsertSeguimiento2(Seguimiento2 seguimiento2)
        {
            Collection.InsertOneAsync(seguimiento2).Wait();
        }

        public void UpdateSeguimiento2(Seguimiento2 seguimiento2)
        {
            var filter = Builders<Seguimiento2>.Filter.Eq(s => s.Id, seguimiento2.Id);
            Collection.ReplaceOneAsync(filter, seguimiento2).Wait();
        }
    }
}
