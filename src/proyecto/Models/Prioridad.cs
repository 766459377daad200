/*
 * Lookup record pairing a string IdPrioridad code with a Name, plus its ObjectId.
 */
using MongoDB.Bson;

namespace Proyecto.Models
{
    public class Prioridad
    {
        public ObjectId Id { get; set; }
        public string IdPrioridad { get; set; }
        public string Name { get; set; }
    }
}
