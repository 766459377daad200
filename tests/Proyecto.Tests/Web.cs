using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Proyecto.Tests
{
    // The app on the MongoDB stand-in that tests/run.sh starts (MongoDbConfig__Port).
    public class Web : WebApplicationFactory<Program>
    {
        public HttpClient Cliente() => CreateClient();

        public static async Task<string> Get(HttpClient cliente, string url)
        {
            var respuesta = await cliente.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            return await respuesta.Content.ReadAsStringAsync();
        }

        // Posts a form the way a browser does: the antiforgery token comes from the page at url.
        public static async Task<HttpResponseMessage> Post(HttpClient cliente, string url, params (string, string)[] campos)
        {
            var pagina = await Get(cliente, url);
            var token = Regex.Match(pagina, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            var datos = campos.Select(c => new KeyValuePair<string, string>(c.Item1, c.Item2))
                .Append(new KeyValuePair<string, string>("__RequestVerificationToken", token));
            return await cliente.PostAsync(url, new FormUrlEncodedContent(datos));
        }

        // The 24-digit ids that the page links under ruta, e.g. "/Plan2/Index/", in order.
        public static List<string> Ids(string pagina, string ruta) =>
            Regex.Matches(pagina, Regex.Escape(ruta) + "([0-9a-f]{24})").Select(m => m.Groups[1].Value).Distinct().ToList();
    }
}
