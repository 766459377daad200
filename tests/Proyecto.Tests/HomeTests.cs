namespace Proyecto.Tests
{
    public class HomeTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public HomeTests(Web web) => cliente = web.Cliente();

        [Fact]
        public async Task HomeAnswersAndGradoCPostedIsListed()
        {
            Assert.Contains("/GradoC", await Web.Get(cliente, "/"));
            var nombre = "Grado " + Guid.NewGuid();
            await Web.Post(cliente, "/GradoC/Create", ("IdGradoC", "G1"), ("Name", nombre));
            Assert.Contains(nombre, await Web.Esperar(cliente, "/GradoC", p => p.Contains(nombre)));
        }

        [Fact]
        public async Task ErrorPageShowsTheRequestId()
        {
            Assert.Contains("Request ID", await Web.Get(cliente, "/Home/Error"));
        }
    }
}
