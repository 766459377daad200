/*
 * Holds a SiglasP record; its Id property carries no [BsonId] and is mapped by the driver's naming
 * convention.
 */
using MongoDB.Bson;


namespace Proyecto.Models
{
    public class SiglasP
    {
        public ObjectId Id { get; set; }
        public string IdSiglasP { get; set; }
        public string Sigla { get; set; }
        public string NamePrograma { get; set; }
  
    }
}
