/*
 * Top of a nested tree: each Objetivo lists Meta items, each holding Indicador items.
 */
namespace Proyecto.Models
{
    public class Objetivo
    {
        public string? IdObjetivo { get; set; }
        public string Name { get; set; }

        public List<Meta>? Metas { get; set; }
    }
}
