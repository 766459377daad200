/*
 * CRUD contract for Plan2 records by string id, whose list method takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPlan2Collection
    {
        void DeletePlan2(string id);
        Plan2 GetPlan2ById(string id);
        List<Plan2> GetPlanes2PorId(string id);
        void InsertPlan2(Plan2 plan2);
        void UpdatePlan2(Plan2 plan2);
    }
}
