// Stand-in for Rotativa.AspNetCore's ViewAsPdf (the package is not served here): renders a view of the
// calling controller to HTML with the app's own view engine and hands it to Debian's wkhtmltopdf.
using System.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;

namespace Rotativa.AspNetCore
{
    /// <summary>
    /// Rotativa's ViewAsPdf is an action result that can take a model and page options. In this
    /// stub it is a plain class that only builds the bytes, renders the view without a model and
    /// passes wkhtmltopdf no option but -q.
    /// </summary>
    public class ViewAsPdf
    {
        private readonly string viewName;

        public ViewAsPdf(string viewName)
        {
            this.viewName = viewName;
        }

        public async Task<byte[]> BuildFile(ActionContext context)
        {
            var services = context.HttpContext.RequestServices;
            var view = services.GetRequiredService<ICompositeViewEngine>().FindView(context, viewName, true).View
                ?? throw new InvalidOperationException("View not found: " + viewName);
            var viewData = new ViewDataDictionary(services.GetRequiredService<IModelMetadataProvider>(), new ModelStateDictionary());
            var tempData = services.GetRequiredService<ITempDataDictionaryFactory>().GetTempData(context.HttpContext);
            var html = new StringWriter();
            await view.RenderAsync(new ViewContext(context, view, viewData, tempData, html, new HtmlHelperOptions()));

            var start = new ProcessStartInfo("wkhtmltopdf", "-q - -")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using var process = Process.Start(start)!;
            var pdf = new MemoryStream();
            var copy = process.StandardOutput.BaseStream.CopyToAsync(pdf);
            var errors = process.StandardError.ReadToEndAsync();
            await process.StandardInput.WriteAsync(html.ToString());
            process.StandardInput.Close();
            await copy;
            await process.WaitForExitAsync();
            if (process.ExitCode != 0)
                throw new InvalidOperationException("wkhtmltopdf: " + await errors);
            return pdf.ToArray();
        }
    }
}
