/*
 * Data record with optional Name and Description, a LineamientoId reference, and an optional
 * CaracteristicaIds list of ObjectId references.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class FactorF
    {
        public ObjectId Id { get; set; }
        public ObjectId LineamientoId { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public List<ObjectId>? CaracteristicaIds { get; set; }
    }
}
