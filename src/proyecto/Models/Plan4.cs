/*
 * Record linked upward through Plan3Id, holding indicator details as strings, all non-nullable
 * except Accion. It shares most field names with Indicador, which instead has no ObjectId and sits
 * nested in Meta.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class Plan4
    {
        public ObjectId Id { get; set; }
        public ObjectId Plan3Id { get; set; }
        public string TipoIndicador { get; set; }
        public string Indicador { get; set; }
        public string? Accion { get; set; }
        public string TipoRecurso { get; set; }
        public string Presupuesto { get; set; }
        public string Periodicidad { get; set; }
        public string Ejecutor { get; set; }
        public string Lider { get; set; }
    }
}
