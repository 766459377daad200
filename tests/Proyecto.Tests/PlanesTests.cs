/*
 * Checks the plan hierarchy over HTTP: plans, their objectives (Plan2), metas (Plan3) and
 * indicators (Plan4), with Datos helpers creating each level. Each test's names come from
 * Datos.Unico, and rows are found on list pages by those names.
 */
namespace Proyecto.Tests
{
    public class PlanesTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public PlanesTests(Web web) => cliente = web.Cliente();

        [Fact]
        public async Task PlanSeCreaEnCadaFormatoDeId()
        {
            // i is six hex characters of a new GUID, so the expected plan ids are unlikely to
            // appear in any other row.
            var (a, b, i, f) = (Datos.Unico("Auto"), Datos.Unico("Auto"), Guid.NewGuid().ToString("N")[..6], "2030");
            await Datos.Plan(cliente, a, "SIS", i, f, institucional: true);
            await Datos.Plan(cliente, b, "SIS", i, f);
            var lista = await Web.Get(cliente, "/Plan");
            Assert.Contains($"<td>PM-I-{i}-{f}</td>", Datos.Fila(lista, a));
            Assert.Contains($"<td>PM-SIS-{i}-{f}</td>", Datos.Fila(lista, b));
        }

        [Fact]
        public async Task EditarPlanGuardaLoEscrito()
        {
            var (antes, despues) = (Datos.Unico("Auto"), Datos.Unico("Editado"));
            var id = await Datos.Plan(cliente, antes);
            await Web.Post(cliente, "/Plan/Edit/" + id, ("IdPlan", "PM-X-1-2"), ("IdAutoevaluacion", despues),
                ("PeriodoI", "1"), ("PeriodoF", "2"), ("Responsables", "Otro"));
            var lista = await Web.Get(cliente, "/Plan");
            Assert.DoesNotContain(antes, lista);
            // The row now found by the new name still links to /Plan2/Index/ with the same id, so
            // editing kept the record.
            Assert.Equal(id, Web.Ids(Datos.Fila(lista, despues), "/Plan2/Index/").Single());
            // The IdPlan typed into the edit form is stored exactly as given.
            Assert.Contains("<td>PM-X-1-2</td>", await Web.Get(cliente, "/Plan/Details/" + id));
        }

        [Fact]
        public async Task AsistenteCreaObjetivoBajoSuPlan()
        {
            var planId = await Datos.Plan(cliente, Datos.Unico("Auto"));
            var objetivo = Datos.Unico("Objetivo");
            var o = await Datos.Objetivo(cliente, planId, objetivo);
            var fila = Datos.Fila(await Web.Get(cliente, "/Plan2/Index/" + planId), objetivo);
            Assert.Contains("/Plan3/Index/" + o.Id, fila);
            Assert.Contains($"<td>{o.Lineamiento}</td>", fila);
            Assert.Contains($"<td>{o.Factor}</td>", fila);
            Assert.Contains($"<td>{o.Caracteristica}</td>", fila);
        }

        [Fact]
        public async Task MetaSeCreaBajoSuObjetivo()
        {
            // A new objective id with no plan behind it is enough to create a meta.
            var (objetivoId, nombre) = (Datos.IdNuevo(), Datos.Unico("Meta"));
            var id = await Datos.Meta(cliente, objetivoId, nombre);
            Assert.Contains(nombre, await Web.Get(cliente, "/Plan3/Details/" + id));
            // The list for another new id must not include the meta.
            Assert.DoesNotContain(nombre, await Web.Get(cliente, "/Plan3/Index/" + Datos.IdNuevo()));
        }

        [Fact]
        public async Task IndicadorSeCreaBajoSuMeta()
        {
            var (metaId, indicador) = (Datos.IdNuevo(), Datos.Unico("Indicador"));
            var id = await Datos.Indicador(cliente, metaId, indicador);
            var fila = Datos.Fila(await Web.Get(cliente, "/Plan4/Index2/" + metaId), indicador);
            Assert.Contains("<td>Numero</td>", fila);
            Assert.Contains(indicador, await Web.Get(cliente, "/Plan4/Details/" + id));
        }

        [Fact]
        public async Task Index2DaLaParteDeSeguimientosConLaMetaLograda()
        {
            var (objetivoId, conAvances, sinAvances) = (Datos.IdNuevo(), Datos.Unico("Meta"), Datos.Unico("Meta"));
            var metaId = await Datos.Meta(cliente, objetivoId, conAvances);
            await Datos.Meta(cliente, objetivoId, sinAvances);
            foreach (var hecho in new[] { "1", "0" })
                await Datos.Avance(cliente, metaId, Datos.Unico("Indicador"), "Cumplimiento de una acción", hecho, "1");
            var lista = await Web.Get(cliente, "/Plan3/Index2/" + objetivoId);
            // One of the meta's two entries is at 100, so its share is 50. The meta with no
            // entries shows 0.
            Assert.Contains("<td>50</td>", Datos.Fila(lista, conAvances));
            Assert.Contains("<td>0</td>", Datos.Fila(lista, sinAvances));
        }
    }
}
