/*
 * Holds a TRecurso record; [BsonId] marks Id as the document key, while IdTRecurso is a separate
 * text field.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class TRecurso
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public string IdTRecurso { get; set; }
        public string Name { get; set; }
    }
}
