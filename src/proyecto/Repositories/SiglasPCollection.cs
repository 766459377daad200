/*
 * Blocking CRUD wrapper for SiglasP documents in the SiglasP collection, with each call awaited
 * synchronously through Wait or Result.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class SiglasPCollection : ISiglasPCollection
    {
        private IMongoCollection<SiglasP> Collection;
        /// <summary>
        /// The class creates its own MongoDBRepository, so its db handle comes from that instance
        /// rather than from injection.
        /// </summary>
        internal MongoDBRepository _repository = new MongoDBRepository();

        public SiglasPCollection()
        {
            Collection = _repository.db.GetCollection<SiglasP>("SiglasP");
        }

        public void DeleteSiglasP(string id)
        {
            var filter = Builders<SiglasP>.Filter.Eq(s => s.Id, new ObjectId(id));
            // DeleteOne removes at most one match; an unknown id deletes nothing and raises no
            // error.
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<SiglasP> GetAllSiglasP()
        {
            // An empty BsonDocument filter matches every document, and the whole result is loaded
            // into memory.
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public SiglasP GetSiglasPById(string id)
        {
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            return Collection.Find(filter).FirstAsync().Result;
        }

        public void InsertSiglasP(SiglasP siglasP)
        {
            Collection.InsertOneAsync(siglasP).Wait();
        }

        public void UpdateSiglasP(SiglasP siglasP)
        {
            var filter = Builders<SiglasP>.Filter.Eq(s => s.Id, siglasP.Id);
            Collection.ReplaceOneAsync(filter, siglasP).Wait();
        }
    }
}
