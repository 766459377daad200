/*
 * Holds a TIndicador record; [BsonId] makes Id the document key, separate from the text
 * IdTIndicador.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class TIndicador
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public string IdTIndicador { get; set; }
        public string Name { get; set; }
    }
}
