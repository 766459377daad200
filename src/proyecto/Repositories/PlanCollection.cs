/*
 * Synchronous CRUD over the "Plan" MongoDB collection, keyed by ObjectId values built from the
 * string ids that callers pass. It offers only fetch all, fetch by id, insert, replace and delete,
 * with no lookup by parent id.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class PlanCollection : IPlanCollection
    {
        private IMongoCollection<Plan> Collection;

        /// <summary>
        /// Each instance creates its own repository, and the constructor binds Collection from that
        /// repository's db.
        /// </summary>
        internal MongoDBRepository _repository = new MongoDBRepository();

        public PlanCollection()
        {
            Collection = _repository.db.GetCollection<Plan>("Plan");
        }

        public void DeletePlan(string id)
        {
            var filter = Builders<Plan>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Plan> GetAllPlanes()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Plan GetPlanById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertPlan(Plan plan)
        {
            // Wait blocks until the server answers the insert. A duplicate _id makes the insert
            // fail, and the error is rethrown wrapped in an AggregateException.
            Collection.InsertOneAsync(plan).Wait();
        }

        public void UpdatePlan(Plan plan)
        {
            var filter = Builders<Plan>.Filter.Eq(s => s.Id, plan.Id);
            Collection.ReplaceOneAsync(filter, plan).Wait();
        }
    }
}
