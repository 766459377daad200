/*
 * Lookup record pairing a string IdGradoC code with a Name, besides its ObjectId.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Proyecto.Models
{
    public class GradoC
    {
        public ObjectId Id { get; set; }
        public string IdGradoC { get; set; }
        public string Name { get; set; }
    }
}
