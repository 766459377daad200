/*
 * Declares insert, update, delete and lookup by string id for LineamientoF records, plus a list of
 * all of them.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ILineamientoFCollection
    {
        void DeleteLineamientoF(string id);
        List<LineamientoF> GetAllLineamientosF();
        LineamientoF GetLineamientoFById(string id);
        void InsertLineamientoF(LineamientoF lineamientoF);
        void UpdateLineamientoF(LineamientoF lineamientoF);
    }
}
