/*
 * Records indicator follow-ups that belong to a parent whose id arrives in the route. Each
 * follow-up turns the raw form figures into a percentage, a goal-attainment value and an execution
 * status. The parent id reaches POST Create only through TempData["idSeleccionado"], so GET Create
 * must run first. The indicator choices are read directly from the Plan4 collection of the Tesis
 * database rather than through db.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class Seguimiento2Controller : Controller
    {
        private ISeguimiento2Collection db = new Seguimiento2Collection();

        // GET: Seguimiento2Controller
        public ActionResult Index(string id)
        {
            TempData["idSeleccionado"] = id;

            string ruta = HttpContext.Request.Path.ToString();
            // Takes the text after the final slash of the request path: "/Seguimiento2/Index/abc"
            // gives "abc". When the id comes in the query string instead, the result is the action
            // name.
            string valorDespuesDeUltimoSlash = ruta.Substring(ruta.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;

            List<Seguimiento2> seguimientos2 = db.GetSeguimientos2PorId(id);
            return View(seguimientos2);
        }
        public ActionResult Index2(string id)
        {
            TempData["idSeleccionado"] = id;

            string ruta = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = ruta.Substring(ruta.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;

            List<Seguimiento2> seguimientos2 = db.GetSeguimientos2PorId(id);
            return View(seguimientos2);
        }


        // GET: Seguimiento2Controller/Details/5
        public ActionResult Details(string id)
        {
            Seguimiento2 seguimiento2 = db.GetSeguimiento2ById(id);
            return View(seguimiento2);
        }

        // GET: Seguimiento2Controller/Create
        public ActionResult Create(string id)
        {
            // Stored again here because POST Create does not receive the parent id in its route.
            TempData["idSeleccionado"] = id;
            MongoClient cliente = new MongoClient(MongoDBRepository.Config.ConnectionString);
            IMongoDatabase baseDatos = cliente.GetDatabase("Tesis");
            IMongoCollection<BsonDocument> coleccion = baseDatos.GetCollection<BsonDocument>("Plan4");
            // Only Plan4 documents whose Plan3Id equals the parent id are offered. ObjectId.Parse
            // throws on an id that is not a valid ObjectId string, and this action has no catch.
            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("Plan3Id", ObjectId.Parse(id));
            List<BsonDocument> documentos = coleccion.Find(filter).ToList();

            List<SelectListItem> indicadores = new List<SelectListItem>();
            List<SelectListItem> tipos = new();
            foreach (BsonDocument documento in documentos)
            {
                // Both lists use the document _id as the value, one entry per document, so the two
                // dropdowns line up item by item. The select posts only that value, so the form
                // must also send the texts as NameIndicadorText and TipoIndicadorText.
                indicadores.Add(new SelectListItem()
                {
                    Value = documento["_id"].ToString(),
                    Text = documento["Indicador"].ToString(),
                });

                tipos.Add(new SelectListItem
                {
                    Value = documento["_id"].ToString(),
                    Text = documento["TipoIndicador"].ToString(),
                });
            }
            ViewBag.Indicadores = new SelectList(indicadores, "Value", "Text");
            ViewBag.TiposIndicador = new SelectList(tipos, "Value", "Text");
            return View();
        }

        // POST: Seguimiento2Controller/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // Reading TempData marks the entry for removal, which is why the catch goes through
            // Create(id) to store it again. ObjectId.Parse sits before the try, so this action's
            // catch does not handle it.
            string id = (string)TempData["idSeleccionado"];
            ObjectId idObjeto = ObjectId.Parse(id);

            try
            {
                double calculo;
                // Every type except "Cumplimiento de una acción" uses the same ratio, Porcentaje /
                // AvanceMeta * 100; for example, 30 and 60 give 50. Parse failures throw into the
                // catch. A zero AvanceMeta gives infinity or NaN rather than an exception.
                if (collection["TipoIndicadorText"] == "Numerador/Denominador")
                {
                    calculo = double.Parse(collection["Porcentaje"]) / double.Parse(collection["AvanceMeta"]) * 100;
                }
                else if (collection["TipoIndicadorText"] == "Número")
                {
                    calculo = double.Parse(collection["Porcentaje"]) / double.Parse(collection["AvanceMeta"]) * 100;
                }
                else if (collection["TipoIndicadorText"] == "Cumplimiento de una acción")
                {

                    // A yes/no indicator: a posted 1 counts as fully met (100), and any other
                    // number counts as 0.
                    if (double.Parse(collection["Porcentaje"]) == 1)
                    {
                        calculo = 100;
                    }
                    else
                    {
                        calculo = 0;
                    }
                }
                else if (collection["TipoIndicadorText"] == "Evolución")
                {
                    calculo = double.Parse(collection["Porcentaje"]) / double.Parse(collection["AvanceMeta"]) * 100;
                }
                else
                {
                    calculo = double.Parse(collection["Porcentaje"]) / double.Parse(collection["AvanceMeta"]) * 100;
                }
                // Measures the result against the goal: calculo 50 with PorcentajeMeta 80 gives
                // 62.5. Anything at or above 100 is capped at 100.
                double calculoPrecisionMeta = calculo / double.Parse(collection["PorcentajeMeta"]) * 100;
                if (calculoPrecisionMeta >= 100)
                {
                    calculoPrecisionMeta = 100;
                }
                // The status bands read the capped value: 100 is "Meta lograda", 50 up to just
                // below 100 is "Meta lograda parcialmente", and below 50 is "Meta sin alcanzar".
                // The 62.5 from the example is partial. A NaN fails every comparison and leaves
                // the status empty.
                var estadoEjecucion = "";
                if (calculoPrecisionMeta >= 100)
                {
                    estadoEjecucion = "Meta lograda";
                }
                else if (calculoPrecisionMeta < 100 & calculoPrecisionMeta >= 50)
                {
                    estadoEjecucion = "Meta lograda parcialmente";
                }
                else if (calculoPrecisionMeta < 50)
                {
                    estadoEjecucion = "Meta sin alcanzar";
                }
                // Porcentaje and AvanceMeta store the computed values rounded to two decimals, not
                // the numbers typed into the form fields of the same names.
                var seguimiento2 = new Seguimiento2
                {
                    Plan3Id = idObjeto,
                    NameIndicador = collection["NameIndicadorText"],
                    TipoIndicador = collection["TipoIndicadorText"],
                    EstadoEjecucion = estadoEjecucion,
                    PorcentajeMeta = double.Parse(collection["PorcentajeMeta"]),
                    Porcentaje = Math.Round(calculo, 2),
                    AvanceMeta = Math.Round(calculoPrecisionMeta, 2),
                    Evidencia = collection["Evidencia"],
                    Observaciones = collection["Observaciones"],
                };

                db.InsertSeguimiento2(seguimiento2);

                // Passes the parent id so Index shows that parent's follow-ups again.
                return RedirectToAction(nameof(Index), "Seguimiento2", new { id });
            }
            catch (Exception)
            {
                // Rebuilds both dropdowns and stores the parent id in TempData again, then renders
                // an empty Create form.
                return Create(id);
            }
        }

        // GET: Seguimiento2Controller/Edit/5
        public ActionResult Edit(string id)
        {
            Seguimiento2 seguimiento2 = db.GetSeguimiento2ById(id);
            return View(seguimiento2);
        }

        // POST: Seguimiento2Controller/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Overwrites only these fields, so Plan3Id, NameIndicador and TipoIndicador keep
                // their stored values. The figures are saved as posted, without the recalculation
                // that Create performs.
                Seguimiento2 seguimiento2 = db.GetSeguimiento2ById(id);
                seguimiento2.EstadoEjecucion = collection["EstadoEjecucion"];
                seguimiento2.PorcentajeMeta = double.Parse(collection["PorcentajeMeta"]);
                seguimiento2.Porcentaje = double.Parse(collection["Porcentaje"]);
                seguimiento2.AvanceMeta = double.Parse(collection["AvanceMeta"]);
                seguimiento2.Evidencia = collection["Evidencia"];
                seguimiento2.Observaciones = collection["Observaciones"];
                db.UpdateSeguimiento2(seguimiento2);
                return RedirectToAction(nameof(Index), new { id = seguimiento2.Plan3Id.ToString() });
            }
            catch
            {
                return View();
            }
        }

        // GET: Seguimiento2Controller/Delete/5
        public ActionResult Delete(string id)
        {
            TempData["idSeleccionado"] = id;
            Seguimiento2 seguimiento2 = db.GetSeguimiento2ById(id);
            return View(seguimiento2);
        }

        // POST: Seguimiento2Controller/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                db.DeleteSeguimiento2(id);
                // Success and failure both go to the Seguimiento list, so a failed delete shows no
                // message.
                return RedirectToAction("Index", "Seguimiento");
            }
            catch
            {
                return RedirectToAction("Index", "Seguimiento");
            }
        }
    }
}
