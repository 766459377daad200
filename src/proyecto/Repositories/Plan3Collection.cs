/*
 * Applies the same pattern to the "Plan3" collection: each call converts string ids to ObjectId
 * and blocks on the async driver method. Plan3 documents point to a parent through Plan2Id, which
 * GetPlanes3PorId queries to list the children of one Plan2.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class Plan3Collection : IPlan3Collection
    {
        private IMongoCollection<Plan3> Collection;

        internal MongoDBRepository _repository = new MongoDBRepository();

        public Plan3Collection()
        {
            Collection = _repository.db.GetCollection<Plan3>("Plan3");
        }

        public void DeletePlan3(string id)
        {
            var filter = Builders<Plan3>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Plan3> GetAllPlanes3()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Plan3 GetPlan3ById(string id)
        {
            // FirstAsync throws when no document has this _id, so callers get an exception instead
            // of null.
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public List<Plan3> GetPlanes3PorId(string id)
        {
            var objectId = new ObjectId(id);
            return Collection.AsQueryable().Where(f => f.Plan2Id == objectId).ToList();
        }

        public void InsertPlan3(Plan3 plan3)
        {
            Collection.InsertOneAsync(plan3).Wait();
        }

        public void UpdatePlan3(Plan3 plan3)
        {
            var filter = Builders<Plan3>.Filter.Eq(s => s.Id, plan3.Id);
            // ReplaceOne swaps in the whole document; when nothing matches and no upsert option is
            // given, nothing is written.
            Collection.ReplaceOneAsync(filter, plan3).Wait();
        }
    }
}
