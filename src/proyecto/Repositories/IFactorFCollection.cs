/*
 * CRUD contract for FactorF records keyed by string ids, whose list method takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IFactorFCollection
    {
        void DeleteFactorF(string id);
        FactorF GetFactorFById(string id);
        List<FactorF> GetFactoresPorId(string id);
        void InsertFactorF(FactorF factorF);
        void UpdateFactorF(FactorF factorF);
    }
}
