/*
 * Declares insert, update, delete, lookup by string id and a full listing for TIndicador records.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ITIndicadorCollection
    {
        void DeleteTIndicador(string id);
        List<TIndicador> GetAllTIndicadores();
        TIndicador GetTIndicadorById(string id);
        void InsertTIndicador(TIndicador tIndicador);
        void UpdateTIndicador(TIndicador tIndicador);
    }
}
