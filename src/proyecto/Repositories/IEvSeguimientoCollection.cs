/*
 * Declares create, read, update and delete by string id for EvSeguimiento records, with the list
 * also fetched for a given id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IEvSeguimientoCollection
    {
        void DeleteEvSeguimiento(string id);
        EvSeguimiento GetEvSeguimientoById(string id);
        List<EvSeguimiento> GetEvSeguimientoPorId(string id);
        void InsertEvSeguimiento(EvSeguimiento evSeguimiento);
        void UpdateEvSeguimiento(EvSeguimiento evSeguimiento);
    }
}
