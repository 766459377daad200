namespace Proyecto.Tests
{
    public class ReportesTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public ReportesTests(Web web) => cliente = web.Cliente();

        [Fact]
        public async Task GenerarReportePDFAnswersReportePdf()
        {
            Assert.Contains("/Plan/GenerarReportePDF", await Web.Get(cliente, "/Plan/GenerarReporte"));
            var respuesta = await cliente.GetAsync("/Plan/GenerarReportePDF");
            Assert.Equal("application/pdf", respuesta.Content.Headers.ContentType?.MediaType);
            Assert.Equal("Reporte.pdf", respuesta.Content.Headers.ContentDisposition?.FileName);
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(await respuesta.Content.ReadAsByteArrayAsync(), 0, 4));
        }
    }
}
