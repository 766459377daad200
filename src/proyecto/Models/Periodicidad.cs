/*
 * Lookup record pairing a string IdPeriodicidad code with a Name, plus its ObjectId.
 */
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class Periodicidad
    {
        public ObjectId Id { get; set; }
        public string IdPeriodicidad { get; set; }
        public string Name { get; set; }
    }
}
