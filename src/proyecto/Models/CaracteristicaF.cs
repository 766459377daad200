/*
 * Data record with its own ObjectId, a FactorId reference and optional Name and Description text.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class CaracteristicaF
    {
        public ObjectId Id { get; set; }
        public ObjectId FactorId { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
    }
}
