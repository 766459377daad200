/*
 * CRUD contract for GradoC records keyed by string id, including a listing of the whole
 * collection.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface IGradoCCollection
    {
        void DeleteGradoC(string id);
        List<GradoC> GetAllGradosC();
        GradoC GetGradoCById(string id);
        void InsertGradoC(GradoC gradoC);
        void UpdateGradoC(GradoC gradoC);
    }
}
