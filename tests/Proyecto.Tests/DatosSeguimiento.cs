using System.Net;
using System.Text.RegularExpressions;

namespace Proyecto.Tests
{
    public static partial class Datos
    {
        // A follow-up of the plan on fecha, through Seguimiento/Create with the plan's text as its
        // select shows it; returns the new follow-up's id, read from Seguimiento/Index.
        public static async Task<string> Seguimiento(HttpClient c, string planId, string fecha = "2024-05-03")
        {
            var texto = Regex.Match(await Web.Get(c, "/Seguimiento/Create"), "value=\"" + planId + "\">([^<]*)<").Groups[1].Value;
            var antes = Web.Ids(await Web.Get(c, "/Seguimiento"), "/Seguimiento/Details/");
            await Web.Post(c, "/Seguimiento/Create", ("PlanId", planId), ("PlanIdTexto", WebUtility.HtmlDecode(texto)), ("FechaS", fecha));
            return (await Web.Get(c, "/Seguimiento")).Split("<tr").Where(f => f.Contains(">" + texto + "<"))
                .SelectMany(f => Web.Ids(f, "/Seguimiento/Details/")).Except(antes).First();
        }

        // An entry under the meta, through Seguimiento2/Create/{metaId}: porcentaje and avanceMeta
        // are the values the form asks (numerator and denominator), porcentajeMeta the meta's
        // percentage. Give each entry of a meta its own indicador; returns the entry's id.
        public static async Task<string> Avance(HttpClient c, string metaId, string indicador, string tipo,
            string porcentaje, string avanceMeta, string porcentajeMeta = "100")
        {
            await Web.Post(c, "/Seguimiento2/Create/" + metaId, ("NameIndicadorText", indicador), ("TipoIndicadorText", tipo),
                ("Porcentaje", porcentaje), ("AvanceMeta", avanceMeta), ("PorcentajeMeta", porcentajeMeta),
                ("Evidencia", "Acta " + indicador), ("Observaciones", "Observado " + indicador));
            var lista = await Web.Get(c, "/Seguimiento2/Index/" + metaId);
            return IdEnFila(lista, ">" + indicador + "<", "/Seguimiento2/Details/");
        }
    }
}
