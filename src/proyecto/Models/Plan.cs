/*
 * Plan document keyed by the BsonId-marked ObjectId, with string ids, period bounds PeriodoI and
 * PeriodoF kept as text, and an optional embedded Lineamiento list; Plan2 records carry a PlanId
 * field.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class Plan
    {
        [BsonId]
        public ObjectId Id { get; set; }
        public string IdPlan { get; set; }
        public string IdAutoevaluacion { get; set; }
        public string PeriodoI { get; set; }
        public string PeriodoF { get; set; }
        public string Responsables { get; set; }
        public string? GradoCumplimiento { get; set; }
        public string? Prioridad { get; set; }

        public List<Lineamiento>? Lineamientos { get; set; }

    }
}
