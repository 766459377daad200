/*
 * CRUD contract for SiglasP records by string id, with a full listing.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ISiglasPCollection
    {
        void DeleteSiglasP(string id);
        List<SiglasP> GetAllSiglasP();
        SiglasP GetSiglasPById(string id);
        void InsertSiglasP(SiglasP siglasP);
        void UpdateSiglasP(SiglasP siglasP);
    }
}
