/*
 * Checks through the shared Web fixture's client that the home page links to /GradoC and that
 * /Home/Error renders with a request id shown.
 */
namespace Proyecto.Tests
{
    public class HomeTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public HomeTests(Web web) => cliente = web.Cliente();

        [Fact]
        public async Task HomeAnswersWithItsMenu()
        {
            Assert.Contains("/GradoC", await Web.Get(cliente, "/"));
        }

        [Fact]
        public async Task ErrorPageShowsTheRequestId()
        {
            Assert.Contains("Request ID", await Web.Get(cliente, "/Home/Error"));
        }
    }
}
