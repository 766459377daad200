/*
 * Declares create, read, update and delete by string id for Seguimiento2 records, where the list
 * method also takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ISeguimiento2Collection
    {
        void DeleteSeguimiento2(string id);
        Seguimiento2 GetSeguimiento2ById(string id);
        List<Seguimiento2> GetSeguimientos2PorId(string id);
        void InsertSeguimiento2(Seguimiento2 seguimiento2);
        void UpdateSeguimiento2(Seguimiento2 seguimiento2);
    }
}
