/*
 * Holds an email and password pair under a [BsonId] ObjectId key, with the same fields and types
 * as User.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class Usuarios
    {
        [BsonId]
        public ObjectId Id { get; set; }

        public string Email { get; set; }
        public string Password { get; set; }

    }
}
