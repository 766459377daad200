/*
 * Blocking data access for the LineamientosF collection, built like the other repositories: string
 * ids are parsed to ObjectId, and each async call is completed with Wait or Result before
 * returning.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public class LineamientoFCollection : ILineamientoFCollection
    {
        private IMongoCollection<LineamientoF> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public LineamientoFCollection()
        {
            Collection = _repository.db.GetCollection<LineamientoF>("LineamientosF");
        }

        public void DeleteLineamientoF(string id)
        {
            var filter = Builders<LineamientoF>.Filter.Eq(s => s.Id, new ObjectId(id));
            // Only the LineamientosF document is removed; FactoresF documents holding this id as
            // LineamientoId remain.
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<LineamientoF> GetAllLineamientosF()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public LineamientoF GetLineamientoFById(string id)
        {
            return Collection.Find(new BsonDocument { { "_id", new ObjectId(id) } }).FirstAsync().Result;
        }

        public void InsertLineamientoF(LineamientoF lineamientoF)
        {
            // Inserting a document whose _id already exists fails on the server, and Wait rethrows
            // that failure inside an AggregateException.
            Collection.InsertOneAsync(lineamientoF).Wait();
        }

        public void UpdateLineamientoF(LineamientoF lineamientoF)
        {
            var filter = Builders<LineamientoF>.Filter.Eq(s => s.Id, lineamientoF.Id);
            Collection.ReplaceOneAsync(filter, lineamientoF).Wait();
        }

    }
}
