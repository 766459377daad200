/*
 * An empty interface that declares no members for implementers to provide.
 */
namespace Proyecto.Repositories
{
    public interface IUsuariosCollection
    {
    }
}
