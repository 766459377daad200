/*
 * CRUD contract for Responsable records, each addressed by a string id and all of them listable at
 * once.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IResponsableCollection
    {
        void DeleteResponsable(string id);
        List<Responsable> GetAllResponsables();
        Responsable GetResponsableById(string id);
        void InsertResponsable(Responsable responsable);
        void UpdateResponsable(Responsable responsable);
    }
}
