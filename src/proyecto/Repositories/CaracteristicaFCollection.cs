/*
 * Blocking create, read, update and delete access to the CaracteristicasF MongoDB collection, plus
 * a lookup of every CaracteristicaF whose FactorId matches a given id. Each async driver call is
 * waited on synchronously, so callers get plain values and failures surface wrapped in
 * AggregateException.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class CaracteristicaFCollection : ICaracteristicaFCollection
    {
        private IMongoCollection<CaracteristicaF> Collection;
        /// <summary>
        /// Each instance builds its own repository and MongoClient, so MongoDBRepository.Config
        /// must be set before construction or the constructor throws.
        /// </summary>
        internal MongoDBRepository _repository = new MongoDBRepository();

      
        public CaracteristicaFCollection()
        {
            Collection = _repository.db.GetCollection<CaracteristicaF>("CaracteristicasF");
        }

        public void DeleteCaracteristicaF(string id)
        {
            var filter = Builders<CaracteristicaF>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<CaracteristicaF> GetAllCaracteristicasF()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public CaracteristicaF GetCaracteristicaFById(string id)
        {
            // FirstAsync throws when no document has that _id rather than returning null; an id
            // that is not a valid ObjectId string throws even earlier.
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }


        public List<CaracteristicaF> GetCaracteristicasPorId(string id)
        {
            var objectId = new ObjectId(id);
            return Collection.AsQueryable().Where(f => f.FactorId == objectId).ToList();
        }

        public void InsertCaracteristicaF(CaracteristicaF caracteristicaF)
        {
            Collection.InsertOneAsync(caracteristicaF).Wait();
        }

        public void UpdateCaracteristicaF(CaracteristicaF caracteristicaF)
        {
            var filter = Builders<CaracteristicaF>.Filter.Eq(s => s.Id, caracteristicaF.Id);
            Collection.ReplaceOneAsync(filter, caracteristicaF).Wait();
        }
    }
}
