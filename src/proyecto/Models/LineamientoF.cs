/*
 * Record with Name, Description and an optional FactorIds list of ObjectId references; FactorF
 * carries a matching LineamientoId field.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class LineamientoF
    {
        public ObjectId Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<ObjectId>? FactorIds { get; set; }
    }
}
