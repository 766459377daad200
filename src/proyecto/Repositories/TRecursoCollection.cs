/*
 * Blocking CRUD wrapper over the TRecurso MongoDB collection, each method waiting on one async
 * driver call so errors surface as AggregateException.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class TRecursoCollection : ITRecursoCollection
    {
        private IMongoCollection<TRecurso> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public TRecursoCollection()
        {
            Collection = _repository.db.GetCollection<TRecurso>("TRecurso");
        }

        public void DeleteTRecurso(string id)
        {
            var filter = Builders<TRecurso>.Filter.Eq(s => s.Id, new ObjectId(id));
            // An id that matches nothing makes DeleteOne a silent no-op.
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<TRecurso> GetAllTRecursos()
        {
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public TRecurso GetTRecursoById(string id)
        {
            // Lookup builds a raw _id filter instead of using the typed builder, but both match on
            // the same stored key.
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            return Collection.Find(filter).FirstAsync().Result;
        }

        public void InsertTRecurso(TRecurso tRecurso)
        {
            Collection.InsertOneAsync(tRecurso).Wait();
        }

        public void UpdateTRecurso(TRecurso tRecurso)
        {
            var filter = Builders<TRecurso>.Filter.Eq(s => s.Id, tRecurso.Id);
            // Whole-document replace: any field left unset on tRecurso overwrites the stored
            // value.
            Collection.ReplaceOneAsync(filter, tRecurso).Wait();
        }
    }
}
