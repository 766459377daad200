/*
 * Record whose ObjectId is marked BsonId to map to the document _id, plus string IdLineamiento and
 * Name.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class Lineamiento
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public string IdLineamiento { get; set; }
        public string Name { get; set; }
    }
}
