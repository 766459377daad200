/*
 * Exercises the catalog pages over HTTP through the Web fixture's client. The theory takes one
 * catalog through create, list, details, edit and delete, tagging every field with a new GUID so
 * rows from earlier runs never match. The fact checks that factors and characteristics appear only
 * under the parent whose id is in the list URL.
 */
namespace Proyecto.Tests
{
    public class CatalogosTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public CatalogosTests(Web web) => cliente = web.Cliente();

        [Theory]
        [InlineData("GradoC", "IdGradoC,Name")]
        [InlineData("Prioridad", "IdPrioridad,Name")]
        [InlineData("Periodicidad", "IdPeriodicidad,Name")]
        [InlineData("Responsable", "Codigo,Name,Surname,Email")]
        [InlineData("SiglasP", "IdSiglasP,Sigla,NamePrograma")]
        [InlineData("TIndicador", "IdTIndicador,Name")]
        [InlineData("LineamientoF", "Name,Description")]
        public async Task EntryIsCreatedShownEditedAndDeleted(string catalogo, string nombres)
        {
            var campos = nombres.Split(',');
            var u = Guid.NewGuid().ToString();
            var alta = await Web.Get(cliente, $"/{catalogo}/Create");
            // Each field needs an input of that name, since the same names are posted as form keys
            // below.
            Assert.All(campos, c => Assert.Contains($"name=\"{c}\"", alta));

            await Web.Post(cliente, $"/{catalogo}/Create", campos.Select(c => (c, $"{c}-{u}")).ToArray());
            var lista = await Web.Get(cliente, $"/{catalogo}");
            // The new row is found on the list by its first field's unique value, and its id is
            // taken using this catalog's Edit link prefix.
            var id = Datos.IdEnFila(lista, $"{campos[0]}-{u}", $"/{catalogo}/Edit/");
            var detalles = await Web.Get(cliente, $"/{catalogo}/Details/{id}");
            Assert.All(campos, c => Assert.Contains($"{c}-{u}", detalles));
            var edicion = await Web.Get(cliente, $"/{catalogo}/Edit/{id}");
            Assert.All(campos, c => Assert.Contains($"value=\"{c}-{u}\"", edicion));

            await Web.Post(cliente, $"/{catalogo}/Edit/{id}", campos.Select(c => (c, $"{c}-{u}-2")).ToArray());
            lista = await Web.Get(cliente, $"/{catalogo}");
            Assert.All(campos, c => Assert.Contains($"{c}-{u}-2", lista));

            await Web.Post(cliente, $"/{catalogo}/Delete/{id}");
            lista = await Web.Get(cliente, $"/{catalogo}");
            // Checking for the bare GUID covers both the first values and the edited ones.
            Assert.DoesNotContain(u, lista);
        }

        [Fact]
        public async Task FactorsAndCharacteristicsAreListedUnderTheirParentOnly()
        {
            var u = Guid.NewGuid().ToString();
            await Web.Post(cliente, "/LineamientoF/Create", ("Name", "A" + u), ("Description", "d"));
            await Web.Post(cliente, "/LineamientoF/Create", ("Name", "B" + u), ("Description", "d"));
            var lineamientos = await Web.Get(cliente, "/LineamientoF");
            var a = Datos.IdEnFila(lineamientos, "A" + u, "/FactorF/Index/");
            var b = Datos.IdEnFila(lineamientos, "B" + u, "/FactorF/Index/");

            var fa = await Datos.Hijo(cliente, "FactorF", a, "FA" + u, "d", "/CaracteristicaF/Index/");
            var fb = await Datos.Hijo(cliente, "FactorF", b, "FB" + u, "d", "/CaracteristicaF/Index/");
            Assert.DoesNotContain("FA" + u, await Web.Get(cliente, $"/FactorF/Index/{b}"));

            // An edit keeps the factor under the lineamiento whose list it was opened from.
            await Web.Get(cliente, $"/FactorF/Index/{a}");
            // Only Name and Description are posted, with no parent id, so the GET of a's list just
            // before this has to come first.
            await Web.Post(cliente, $"/FactorF/Edit/{fa}", ("Name", "FA2" + u), ("Description", "d"));
            Assert.Contains("FA2" + u, await Web.Get(cliente, $"/FactorF/Index/{a}"));

            await Datos.Hijo(cliente, "CaracteristicaF", fa, "CA" + u, "d", "/CaracteristicaF/Edit/");
            Assert.DoesNotContain("CA" + u, await Web.Get(cliente, $"/CaracteristicaF/Index/{fb}"));
        }
    }
}
