/*
 * CRUD contract for Seguimiento records by string id, including a listing of every record.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ISeguimientoCollection
    {
        void DeleteSeguimiento(string id);
        List<Seguimiento> GetAllSeguimientos();
        Seguimiento GetSeguimientoById(string id);
        void InsertSeguimiento(Seguimiento seguimiento);
        void UpdateSeguimiento(Seguimiento seguimiento);
    }
}
