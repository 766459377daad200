/*
 * Holds one Seguimiento2 record and its tie to a Plan3Id; EvSeguimiento entries point back to it
 * through Seguimiento2Id.
 */
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;

namespace Proyecto.Models
{
    public class Seguimiento2
    {
        public ObjectId Id { get; set; }
        public ObjectId Plan3Id { get; set; }
        public string NameIndicador { get; set; }
        public string TipoIndicador { get; set; }
        public string EstadoEjecucion { get; set; }
        /// <summary>
        /// Only checked when model validation runs, with an inclusive range: 100 passes, 100.5
        /// fails.
        /// </summary>
        [Range(0, 100, ErrorMessage = "El valor debe estar entre 0 y 100.")]
        public double PorcentajeMeta { get; set; }

        public double Porcentaje { get; set; }

        public double AvanceMeta { get; set; }

        public string Evidencia { get; set; }

        public string Observaciones { get; set; }


    }
}
