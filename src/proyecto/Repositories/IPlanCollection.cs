/*
 * CRUD contract for Plan records by string id, including a listing of all plans.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IPlanCollection
    {
        void DeletePlan(string id);
        List<Plan> GetAllPlanes();
        Plan GetPlanById(string id);
        void InsertPlan(Plan plan);
        void UpdatePlan(Plan plan);
    }
}
