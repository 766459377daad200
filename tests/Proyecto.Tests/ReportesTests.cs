/*
 * Checks the report downloads over HTTP. The plan's Excel file is opened with EPPlus's
 * ExcelPackage and checked cell by cell, while PDF answers are turned into text by pdftotext and
 * searched. The seguimiento test builds objectives with known shares, so the per-objective,
 * per-factor, per-characteristic and overall averages in the PDF can be predicted.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using OfficeOpenXml;

namespace Proyecto.Tests
{
    public class ReportesTests : IClassFixture<Web>
    {
        private readonly HttpClient cliente;

        public ReportesTests(Web web) => cliente = web.Cliente();

        [Fact]
        public async Task ExcelDelPlanTraeEncabezadoObjetivoMetaEIndicadorEnOrden()
        {
            var auto = Datos.Unico("Auto");
            var planId = await Datos.Plan(cliente, auto);
            var o = await Datos.Objetivo(cliente, planId, Datos.Unico("Objetivo"));
            var meta = Datos.Unico("Meta");
            await Datos.Indicador(cliente, await Datos.Meta(cliente, o.Id, meta), "Indicador " + meta);
            // The Reporte page must offer the new plan as an option value.
            Assert.Contains($"value=\"{planId}\"", await Web.Get(cliente, "/Reportes/Reporte"));

            var respuesta = await cliente.GetAsync("/Reportes/Index?IdPlanHidden=" + planId);
            // The header may quote the file name, so quotes are trimmed before comparing.
            Assert.Equal("Reporte plan de mejoramiento.xlsx", respuesta.Content.Headers.ContentDisposition?.FileName?.Trim('"'));
            using var excel = new ExcelPackage(new MemoryStream(await respuesta.Content.ReadAsByteArrayAsync()));
            var hoja = excel.Workbook.Worksheets["Reporte"];
            Assert.Equal("ID Plan|ID Autoevaluación|Periodo Inicio|Periodo Fin|Responsable", string.Join("|", Enumerable.Range(1, 5).Select(c => hoja.Cells[1, c].Text)));
            // Row 2, columns 2 to 5, holds the plan's values under those headers.
            Assert.Equal(auto + "|2024-1|2025-2|Responsable", string.Join("|", Enumerable.Range(2, 4).Select(c => hoja.Cells[2, c].Text)));
            // Column A, rows 5 to 19, holds fifteen labels. The last one is empty, hence the
            // trailing bar.
            Assert.Equal("Lineamiento|Factor|Caracteristica|Grado de cumplimiento|Prioridad|Objetivo|Meta|Tipo de indicador|Indicador|Tipo de recurso|Presupuesto|Periodicidad|Ejecutor|Lider|",
                string.Join("|", Enumerable.Range(5, 15).Select(r => hoja.Cells[r, 1].Text)));
            var valores = Enumerable.Range(5, 15).Select(r => hoja.Cells[r, 2].Text).ToList();
            Assert.Equal(new[] { o.Lineamiento, o.Factor, o.Caracteristica }, valores.Take(3));
            // Skip(6) starts at row 11, the meta's description, so rows 8 to 10 (grade, priority,
            // objective) are not checked.
            Assert.Equal(new[] { "Descripcion de " + meta, "Numero", "Indicador " + meta, "Humano", "1000" }, valores.Skip(6).Take(5));
        }

        [Fact]
        public async Task PdfDelSeguimientoPromediaObjetivosFactoresYCaracteristicas()
        {
            var planId = await Datos.Plan(cliente, Datos.Unico("Auto"));
            var uno = await Datos.Objetivo(cliente, planId, Datos.Unico("Objetivo"));
            // Two more objectives under the same factor and characteristic, from the wizard's last step sent
            // again: the first has no metas yet.
            var (tres, cuatro) = (Datos.Unico("Objetivo"), Datos.Unico("Objetivo"));
            foreach (var objetivo in new[] { tres, cuatro })
                await Web.Post(cliente, "/Plan2/Create3/" + uno.FactorId, ("Caracteristica", uno.Caracteristica), ("GradoC", "G"), ("Prioridad", "P"), ("Objetivo", objetivo));
            // Only cuatro's id is needed, because tres is left without metas.
            var cuatroId = Datos.IdEnFila(await Web.Get(cliente, "/Plan2/Index/" + planId), cuatro, "/Plan3/Index/");
            var dos = await Datos.Objetivo(cliente, planId, Datos.Unico("Objetivo"));
            // A meta's percentage is its share of entries at 100: the first objective's metas give 100 and 0.
            foreach (var (objetivo, hecho) in new[] { (uno.Id, "1"), (uno.Id, "0"), (dos.Id, "1"), (cuatroId, "0") })
                await Datos.Avance(cliente, await Datos.Meta(cliente, objetivo, Datos.Unico("Meta")), Datos.Unico("Indicador"), "Cumplimiento de una acción", hecho, "1");
            await Web.Get(cliente, "/Plan3/Index2/" + uno.Id);
            var id = await Datos.Seguimiento(cliente, planId);
            Assert.Contains($"value=\"{id}\"", await Web.Get(cliente, "/Reportes/Reporte2"));

            var respuesta = await cliente.GetAsync("/Reportes/Index2?IdPlanHidden=" + id);
            Assert.Equal("application/pdf", respuesta.Content.Headers.ContentType?.MediaType);
            // Runs of whitespace become single spaces, so line breaks from the PDF layout cannot
            // split the phrases being searched for.
            var texto = Regex.Replace(await Texto(await respuesta.Content.ReadAsByteArrayAsync()), "\\s+", " ");
            // In creation order: uno gives 50 (from 100 and 0), tres gives 0 with no metas, cuatro
            // gives 0 and dos gives 100.
            Assert.Equal(new[] { "50", "0", "0", "100" }, Regex.Matches(texto, "Promedio por objetivo (\\S+)% ").Select(m => m.Groups[1].Value));
            // The characteristic averages its three objectives (50, 0, 0).
            Assert.Contains($"Factor {uno.Factor} Promedio: 16.66", texto);
            // (50 + 0 + 0) / 3 = 16.666..., so the text is matched on its first digits. The factor
            // line above expects the same value because this is its only characteristic.
            Assert.Contains($"Caracteristica: {uno.Caracteristica} Promedio: 16.66", texto);
            Assert.Contains($"Factor {dos.Factor} Promedio: 100% Caracteristica: {dos.Caracteristica} Promedio: 100% ", texto);
            // The overall figure averages the two factors: (16.666... + 100) / 2 = 58.33...
            Assert.Contains("Promedio de todos los factores 58.33", texto);
        }

        [Fact]
        public async Task GenerarReportePDFAnswersReportePdf()
        {
            Assert.Contains("/Plan/GenerarReportePDF", await Web.Get(cliente, "/Plan/GenerarReporte"));
            var respuesta = await cliente.GetAsync("/Plan/GenerarReportePDF");
            Assert.Equal("application/pdf", respuesta.Content.Headers.ContentType?.MediaType);
            Assert.Equal("Reporte.pdf", respuesta.Content.Headers.ContentDisposition?.FileName);
            Assert.Contains("Reporte", await Texto(await respuesta.Content.ReadAsByteArrayAsync()));
        }

        // The PDF's text through pdftotext (poppler-utils).
        private static async Task<string> Texto(byte[] pdf)
        {
            // "- -" makes pdftotext read the PDF from standard input and write the text to
            // standard output.
            using var proceso = Process.Start(new ProcessStartInfo("pdftotext", "- -") { RedirectStandardInput = true, RedirectStandardOutput = true })!;
            // Output is read before the PDF is written, so a full output pipe cannot block the
            // write.
            var salida = proceso.StandardOutput.ReadToEndAsync();
            await proceso.StandardInput.BaseStream.WriteAsync(pdf);
            // Closing the input tells pdftotext the PDF is complete, so it can finish and exit.
            proceso.StandardInput.Close();
            await proceso.WaitForExitAsync();
            return await salida;
        }
    }
}
