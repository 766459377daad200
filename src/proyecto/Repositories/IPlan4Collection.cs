/*
 * CRUD contract for Plan4 records by string id, whose list method takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPlan4Collection
    {
        void DeletePlan4(string id);
        Plan4 GetPlan4ById(string id);
        List<Plan4> GetPlanes4PorId(string id);
        void InsertPlan4(Plan4 plan4);
        void UpdatePlan4(Plan4 plan4);
    }
}
