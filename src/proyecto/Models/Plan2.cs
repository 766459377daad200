/*
 * Record linked to a plan through PlanId; Lineamiento, Factor and Caracteristica are stored as
 * plain strings while CaracteristicaIds keeps ObjectId references. Among its strings, only GradoC
 * is non-nullable.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Proyecto.Models
{
    public class Plan2
    {
        public ObjectId Id { get; set; }
        public ObjectId PlanId { get; set; }
        public string? Lineamiento { get; set; }
        public string? Factor { get; set; }
        public string? Caracteristica { get; set; }
        public List<ObjectId>? CaracteristicaIds { get; set; }
        public string GradoC { get; set; }
        public string? Prioridad { get; set; }
        public string? Objetivo { get; set;}
    }
}
