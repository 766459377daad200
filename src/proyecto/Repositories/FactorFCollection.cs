/*
 * Blocking data access for the FactoresF collection. String ids are parsed to ObjectId and every
 * driver call is waited on. GetFactoresPorId lists the factors whose LineamientoId equals the
 * given id.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class FactorFCollection : IFactorFCollection
    {
        private IMongoCollection<FactorF> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();
      
        public FactorFCollection()
        {
            Collection = _repository.db.GetCollection<FactorF>("FactoresF");
        }

        public void DeleteFactorF(string id)
        {
            var filter = Builders<FactorF>.Filter.Eq(s => s.Id, new ObjectId(id));
            // Deleting a missing id removes nothing and does not throw. Only this document goes;
            // CaracteristicaF documents carrying this id as FactorId stay in their collection.
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<FactorF> GetAllFactorsF()
        {
            // An empty BsonDocument filter matches every document, so the whole collection is
            // loaded into memory at once.
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public FactorF GetFactorFById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public List<FactorF> GetFactoresPorId(string id)
        {
            var objectId = new ObjectId(id);
            return Collection.AsQueryable().Where(f => f.LineamientoId == objectId).ToList();
        }

        public void InsertFactorF(FactorF factorF)
        {
            Collection.InsertOneAsync(factorF).Wait();
        }

        public void UpdateFactorF(FactorF factorF)
        {
            var filter = Builders<FactorF>.Filter.Eq(s => s.Id, factorF.Id);
            Collection.ReplaceOneAsync(filter, factorF).Wait();
        }
    }
}
