/*
 * Record of nullable string fields with no ObjectId of its own; Meta holds these in a list, so
 * they live nested inside Meta rather than as separate documents.
 */
namespace Proyecto.Models
{
    public class Indicador
    {
        public string? IdIndicador { get; set; }
        public string? Nombre { get; set; }
        public string? TipoIndicador { get; set; }
        public string? TipoRecurso { get; set; }
        public string? Periodicidad { get; set; }
        public string? Presupuesto { get; set; }
        public string? Ejecutor { get; set; }
        public string? Lider { get; set; }
    }
}
