/*
 * Synchronous CRUD for Responsable documents stored in the "Responsable" MongoDB collection. The
 * constructor resolves the collection once from its own MongoDBRepository. The methods then share
 * that handle, turn string ids into ObjectId values and block on each async driver call.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class ResponsableCollection : IResponsableCollection
    {
        private IMongoCollection<Responsable> Collection;

        internal MongoDBRepository _repository = new MongoDBRepository();

        public ResponsableCollection()
        {
            Collection = _repository.db.GetCollection<Responsable>("Responsable");
        }

        public void DeleteResponsable(string id)
        {
            var filter = Builders<Responsable>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Responsable> GetAllResponsables()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Responsable GetResponsableById(string id)
        {
            // The filter is a raw BsonDocument on _id. FirstAsync throws if nothing matches, and
            // Result rethrows that error inside an AggregateException.
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertResponsable(Responsable responsable)
        {
            Collection.InsertOneAsync(responsable).Wait();
        }

        public void UpdateResponsable(Responsable responsable)
        {
            var filter = Builders<Responsable>.Filter.Eq(s => s.Id, responsable.Id);
            // The whole stored document is replaced, so fields that are not set on responsable are
            // not kept from the stored version.
            Collection.ReplaceOneAsync(filter, responsable).Wait();
        }

    }
}
