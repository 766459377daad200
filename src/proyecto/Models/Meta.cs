/*
 * Record with a nullable string IdMeta, a Name and a nested Indicador list.
 */
namespace Proyecto.Models
{
    public class Meta
    {
        public string? IdMeta { get; set; }
        public string Name { get; set; }
        public List<Indicador>? Indicadores { get; set; }
    }
}
