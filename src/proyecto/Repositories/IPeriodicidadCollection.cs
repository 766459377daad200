/*
 * CRUD contract for Periodicidad records by string id, with one method returning every record.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPeriodicidadCollection
    {
        void DeletePeriodicidad(string id);
        List<Periodicidad> GetAllPeriodicidades();
        Periodicidad GetPeriodicidadById(string id);
        void InsertPeriodicidad(Periodicidad periodicidad);
        void UpdatePeriodicidad(Periodicidad periodicidad);
    }
}
