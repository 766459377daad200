/*
 * Wraps the "Plan4" MongoDB collection in synchronous insert, read, replace and delete methods. It
 * also lists the Plan4 documents attached to one Plan3 through their Plan3Id field. The
 * constructor fetches the collection handle once from a repository that the class creates itself.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class Plan4Collection : IPlan4Collection
    {
        private IMongoCollection<Plan4> Collection;

        internal MongoDBRepository _repository = new MongoDBRepository();

        public Plan4Collection()
        {
            Collection = _repository.db.GetCollection<Plan4>("Plan4");
        }

        public void DeletePlan4(string id)
        {
            var filter = Builders<Plan4>.Filter.Eq(s => s.Id, new ObjectId(id));
            // Deleting an id that matches no document removes nothing and reports no error.
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Plan4> GetAllPlanes4()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Plan4 GetPlan4ById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public List<Plan4> GetPlanes4PorId(string id)
        {
            // Parsing first means a malformed id throws before the query is built, instead of
            // quietly matching nothing.
            var objectId = new ObjectId(id);
            return Collection.AsQueryable().Where(f => f.Plan3Id == objectId).ToList();
        }

        public void InsertPlan4(Plan4 plan4)
        {
            Collection.InsertOneAsync(plan4).Wait();
        }

        public void UpdatePlan4(Plan4 plan4)
        {
            var filter = Builders<Plan4>.Filter.Eq(s => s.Id, plan4.Id);
            Collection.ReplaceOneAsync(filter, plan4).Wait();
        }
    }
}
