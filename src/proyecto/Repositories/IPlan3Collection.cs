/*
 * CRUD contract for Plan3 records by string id, whose list method takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPlan3Collection
    {
        void DeletePlan3(string id);
        Plan3 GetPlan3ById(string id);
        List<Plan3> GetPlanes3PorId(string id);
        void InsertPlan3(Plan3 plan3);
        void UpdatePlan3(Plan3 plan3);
    }
}
