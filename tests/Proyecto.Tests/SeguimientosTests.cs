/*
 * Integration tests that drive the web app over HTTP and check the returned HTML for plan
 * follow-ups, progress records per goal and their observations. Every test makes its own rows
 * through Datos helpers, using fresh ids and unique names. That lets tests share one Web fixture
 * without matching each other's data. Assertions look for substrings, often after collapsing white
 * space so markup layout does not matter.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Proyecto.Tests
{
    public class SeguimientosTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test takes a client from the one
        /// shared Web fixture.
        /// </summary>
        public SeguimientosTests(Web web) => cliente = web.Cliente();

        // The row showing texto, without white space between its cells.
        private static string Fila(string pagina, string texto) =>
            Regex.Replace(Datos.Fila(pagina, texto), "\\s+", " ").Replace("> <", "><");

        [Fact]
        public async Task SeguimientoDeUnPlanSeCreaEditaYElimina()
        {
            // The second argument is a random 8-character slice of a GUID, so repeated runs do not
            // collide.
            var planId = await Datos.Plan(cliente, Datos.Unico("Auto"), Guid.NewGuid().ToString("N")[..8]);
            var id = await Datos.Seguimiento(cliente, planId, "2024-05-03");
            Assert.Contains("2024-05-03", await Web.Get(cliente, "/Seguimiento/Details/" + id));
            Assert.Contains("/Plan2/Index2/" + planId, await Web.Get(cliente, "/Seguimiento/Index2"));

            // "ayer" is not a date, so the edit must be rejected and Details must still show the
            // original date.
            await Web.Post(cliente, "/Seguimiento/Edit/" + id, ("FechaS", "ayer"));
            Assert.Contains("2024-05-03", await Web.Get(cliente, "/Seguimiento/Details/" + id));
            await Web.Post(cliente, "/Seguimiento/Edit/" + id, ("FechaS", "2024-06-07"));
            Assert.Contains("2024-06-07", await Web.Get(cliente, "/Seguimiento/Details/" + id));

            await Web.Post(cliente, "/Seguimiento/Delete/" + id);
            // Once the record is deleted, its id must no longer appear anywhere in the index page.
            Assert.DoesNotContain(id, await Web.Get(cliente, "/Seguimiento"));
        }

        /// <summary>
        /// Rows show porcentaje as valor/esperado·100 and avance as porcentaje/porcentajeMeta·100
        /// capped at 100. For "Otro", 2/4 gives 50, and 50/80 gives 62.5. For the first row, 75/50
        /// would be 150, so it shows 100. With no esperado, "Cumplimiento de una acción" is taken
        /// as 100.
        /// </summary>
        [Theory]
        [InlineData("Numerador/Denominador", "3", "4", "50", "75", "100", "Meta lograda")]
        [InlineData("Número", "1", "4", "50", "25", "50", "Meta lograda parcialmente")]
        [InlineData("Cumplimiento de una acción", "1", "", "100", "100", "100", "Meta lograda")]
        [InlineData("Evolución", "1", "4", "100", "25", "25", "Meta sin alcanzar")]
        [InlineData("Otro", "2", "4", "80", "50", "62.5", "Meta lograda parcialmente")]
        public async Task AvanceCalculaPorcentajeAvanceYEstadoSegunElTipo(string tipo, string valor, string esperado,
            string porcentajeMeta, string porcentaje, string avance, string estado)
        {
            var (metaId, indicador) = (Datos.IdNuevo(), Datos.Unico("Indicador"));
            await Datos.Avance(cliente, metaId, indicador, tipo, valor, esperado, porcentajeMeta);
            // Flattening the row puts the three cells next to each other, so one substring can
            // check all of them in order.
            var fila = Fila(await Web.Get(cliente, "/Seguimiento2/Index/" + metaId), indicador);
            Assert.Contains($"<td>{porcentaje}</td><td>{avance}</td><td>{estado}</td>", fila);
        }

        [Fact]
        public async Task AvanceConUnValorNoNumericoVuelveAlFormularioSinGuardar()
        {
            var (metaId, indicador) = (Datos.IdNuevo(), Datos.Unico("Indicador"));
            // The indicator must exist first so the Create form can offer it.
            await Datos.Indicador(cliente, metaId, indicador);
            var respuesta = await Web.Post(cliente, "/Seguimiento2/Create/" + metaId, ("NameIndicadorText", indicador),
                ("TipoIndicadorText", "Numero"), ("Porcentaje", "tres"), ("AvanceMeta", "4"), ("PorcentajeMeta", "50"));
            // The client follows redirects, so staying on the Create path means the form was shown
            // again instead of the Index page a successful save leads to.
            Assert.Equal("/Seguimiento2/Create/" + metaId, respuesta.RequestMessage!.RequestUri!.AbsolutePath);
            Assert.Contains($"<option value=\"{indicador}\">", await respuesta.Content.ReadAsStringAsync());
            Assert.DoesNotContain(indicador, await Web.Get(cliente, "/Seguimiento2/Index/" + metaId));
        }

        [Fact]
        public async Task EditarAvanceGuardaYVuelveALaListaDeSuMeta()
        {
            var (metaId, indicador) = (Datos.IdNuevo(), Datos.Unico("Indicador"));
            await Datos.Indicador(cliente, metaId, indicador, "Numero");
            var formulario = await Web.Get(cliente, "/Seguimiento2/Create/" + metaId);
            Assert.Contains($"<option value=\"{indicador}\">", formulario);
            Assert.Contains("<option value=\"Numero\">", formulario);
            var id = await Datos.Avance(cliente, metaId, indicador, "Número", "1", "4", "50");

            var respuesta = await Web.Post(cliente, "/Seguimiento2/Edit/" + id, ("Porcentaje", "30"), ("PorcentajeMeta", "50"),
                ("AvanceMeta", "60"), ("EstadoEjecucion", "Meta lograda parcialmente"), ("Evidencia", "Acta nueva"), ("Observaciones", "Revisado"));
            // The status is that of the page reached after the redirect, which must be the list
            // for this goal.
            Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            Assert.Equal("/Seguimiento2/Index/" + metaId, respuesta.RequestMessage!.RequestUri!.AbsolutePath);

            // All white space is removed, so the header "Avance de la meta" reads as
            // "Avancedelameta".
            var detalle = Regex.Replace(await Web.Get(cliente, "/Seguimiento2/Details/" + id), "\\s+", "");
            Assert.Contains("<td>30</td>", detalle);
            Assert.Contains("Avancedelameta</th><td>60</td>", detalle);
            Assert.Contains("<td>Revisado</td>", detalle);
        }

        [Fact]
        public async Task ObservacionDeUnAvanceSeAgregaEditaYElimina()
        {
            var metaId = Datos.IdNuevo();
            var id = await Datos.Avance(cliente, metaId, Datos.Unico("Indicador"), "Número", "1", "1");
            Assert.Contains("/EvSeguimiento/Index/" + id, await Web.Get(cliente, "/Seguimiento2/Index2/" + metaId));
            var (lista, antes, despues) = ("/EvSeguimiento/Index/" + id, Datos.Unico("Obs"), Datos.Unico("Obs"));

            // Create posts only the text and no avance id. The list is opened first, and the new
            // observation is expected to show up in this list.
            await Web.Get(cliente, lista);
            await Web.Post(cliente, "/EvSeguimiento/Create", ("Observaciones", antes));
            // The observation's id is read from the Edit link in the row that shows its text.
            var evId = Datos.IdEnFila(await Web.Get(cliente, lista), antes, "/EvSeguimiento/Edit/");

            await Web.Post(cliente, "/EvSeguimiento/Edit/" + evId, ("Observaciones", despues));
            Assert.Contains(despues, await Web.Get(cliente, lista));

            await Web.Post(cliente, "/EvSeguimiento/Delete/" + evId);
            // After the delete, the id must be gone from the list.
            Assert.DoesNotContain(evId, await Web.Get(cliente, lista));
        }
    }
}
