/*
 * Record tied to a plan by PlanId, keeping NamePlan as text beside it and a FechaS timestamp.
 */
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;

namespace Proyecto.Models
{
    public class Seguimiento
    {
        public ObjectId Id { get; set; }
        public ObjectId PlanId { get; set; }
        public string NamePlan { get; set; }
        public DateTime FechaS { get; set; }
    }
}
