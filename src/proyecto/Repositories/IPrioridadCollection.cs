/*
 * Declares insert, update, delete, lookup by string id and a full listing for Prioridad records.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPrioridadCollection
    {
        void DeletePrioridad(string id);
        List<Prioridad> GetAllPrioridades();
        Prioridad GetPrioridadById(string id);
        void InsertPrioridad(Prioridad prioridad);
        void UpdatePrioridad(Prioridad prioridad);
    }
}
