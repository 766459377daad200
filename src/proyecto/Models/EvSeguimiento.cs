/*
 * Data record holding Observaciones text, tied to another document through the Seguimiento2Id
 * object id.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class EvSeguimiento
    {
        public ObjectId Id { get; set; }
        public ObjectId Seguimiento2Id { get; set; }
        public string Observaciones { get; set; }
    }
}
