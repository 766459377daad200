/*
 * Declares create, read, update and delete by string id for CaracteristicaF records; even the list
 * method takes an id.
 */
using Proyecto.Models;

namespace Proyecto.Repositories
{
    public interface ICaracteristicaFCollection
    {
        void DeleteCaracteristicaF(string id);
        CaracteristicaF GetCaracteristicaFById(string id);
        List<CaracteristicaF> GetCaracteristicasPorId(string id);
        void InsertCaracteristicaF(CaracteristicaF caracteristicaF);
        void UpdateCaracteristicaF(CaracteristicaF caracteristicaF);
    }
}
