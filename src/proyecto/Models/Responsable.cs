/*
 * Person record keyed by a BsonId-marked ObjectId, with optional Codigo, Name, Surname and Email
 * strings; nothing here checks their format.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class Responsable
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public string? Codigo { get; set; }
        public string? Name { get; set; }
        public string? Surname { get; set; }
        public string? Email { get; set; }

    }
}
