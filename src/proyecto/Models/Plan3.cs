/*
 * Record linked upward through Plan2Id and downward through the optional Planes4Id list;
 * Porcentaje is a double rather than text.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Proyecto.Models
{
    public class Plan3
    {
        public ObjectId Id { get; set; }
        public ObjectId Plan2Id { get; set; }
        public string Name { get; set; }
        public string? Description { get; set; }
        public double Porcentaje { get; set; }
        public List<ObjectId>? Planes4Id { get; set; }
    }
}
