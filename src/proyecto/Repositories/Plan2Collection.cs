/*
 * Blocking CRUD access to the "Plan2" MongoDB collection, plus a query for the Plan2 documents
 * whose PlanId matches a given identifier. String ids become ObjectId values first. Each method
 * waits on the driver's async call, so errors arrive wrapped in an AggregateException.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class Plan2Collection : IPlan2Collection
    {
        private IMongoCollection<Plan2> Collection;

        internal MongoDBRepository _repository = new MongoDBRepository();

        public Plan2Collection()
        {
            Collection = _repository.db.GetCollection<Plan2>("Plan2");
        }

        public void DeletePlan2(string id)
        {
            var filter = Builders<Plan2>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Plan2> GetAllPlanes2()
        {
            // An empty BsonDocument filter matches every document, so the whole collection is
            // loaded into memory at once.
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Plan2 GetPlan2ById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public List<Plan2> GetPlanes2PorId(string id)
        {
            var objectId = new ObjectId(id);
            // The LINQ Where is translated into a server-side filter on PlanId, so only the
            // matching children are returned.
            return Collection.AsQueryable().Where(f => f.PlanId == objectId).ToList();
        }

        public void InsertPlan2(Plan2 plan2)
        {
            Collection.InsertOneAsync(plan2).Wait();
        }

        public void UpdatePlan2(Plan2 plan2)
        {
            var filter = Builders<Plan2>.Filter.Eq(s => s.Id, plan2.Id);
            Collection.ReplaceOneAsync(filter, plan2).Wait();
        }
    }
}
