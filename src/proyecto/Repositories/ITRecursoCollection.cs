/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace Proyecto.Repositories
{
    public interface ITRecursoCollection
    {
    }
}
