/*
 * Blocking CRUD wrapper over the Usuarios MongoDB collection; ids are parsed from hex strings with
 * new ObjectId, and each async call is waited on synchronously.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using System.Collections.Generic;

namespace Proyecto.Repositories
{
    public class UsuariosCollection : IUsuariosCollection
    {
        private IMongoCollection<Usuarios> Collection;
        internal MongoDBRepository _repository = new MongoDBRepository();

        public UsuariosCollection()
        {
            Collection = _repository.db.GetCollection<Usuarios>("Usuarios");
        }

        public void DeleteUsuarios(string id)
        {
            var filter = Builders<Usuarios>.Filter.Eq(s => s.Id, new ObjectId(id));
            Collection.DeleteOneAsync(filter).Wait();
        }

        public List<Usuarios> GetAllUsuarios()
        {
            // Empty filter returns every Usuarios document in one list.
            return Collection.Find(new BsonDocument()).ToListAsync().Result;
        }

        public Usuarios GetUsuariosById(string id)
        {
            var filter = new BsonDocument();
            filter.Add("_id", new ObjectId(id));
            // FirstAsync throws when the id matches nothing, rather than returning null.
            return Collection.Find(filter).FirstAsync().Result;
        }

        public void InsertUsuarios(Usuarios usuarios)
        {
            Collection.InsertOneAsync(usuarios).Wait();
        }

        public void UpdateUsuarios(Usuarios usuarios)
        {
            var filter = Builders<Usuarios>.Filter.Eq(s => s.Id, usuarios.Id);
            // ReplaceOne without upsert: if usuarios.Id matches no document, nothing is written.
            Collection.ReplaceOneAsync(filter, usuarios).Wait();
        }
    }
}
