/*
 * Holds only the optional IdPlanSeleccionado string, kept as text rather than an ObjectId.
 */
namespace Proyecto.Models
{
    public class Reporte
    {
        public string? IdPlanSeleccionado { get; set; }
    }
}
