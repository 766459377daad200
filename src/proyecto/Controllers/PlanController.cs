/*
 * Lists, shows, creates, edits and deletes plan records through a plan collection, and renders a
 * report view as a downloadable PDF. Each POST copies form fields into a new Plan and passes it to
 * the collection. Create builds the plan identifier from the form. Edit rebuilds the whole record
 * from the route id. The create form's dropdowns come from responsible names and period
 * abbreviations, which are read straight from the Tesis database rather than through the
 * collection. Any exception in a POST re-renders the same view without a model.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using Proyecto.Repositories;
using System.Linq;
using System.Transactions;
using Rotativa.AspNetCore;

using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using System.Security.Claims;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Proyecto.Controllers
{
    public class PlanController : Controller
    {
        /// <summary>
        /// A new collection is created with each controller instance, and ASP.NET Core creates one
        /// controller per request.
        /// </summary>
        private IPlanCollection db = new PlanCollection();

        public IActionResult GenerarReporte()
        {
            return View();
        }
      

        /// <summary>
        /// Rotativa renders the "Reporte" view to PDF bytes using the current controller context.
        /// Setting FileDownloadName makes the browser offer the file as Reporte.pdf instead of
        /// showing it inline.
        /// </summary>
        public async Task<IActionResult> GenerarReportePDF()
        {

            var pdfResult = new Rotativa.AspNetCore.ViewAsPdf("Reporte");

            // Renderizar la vista a un arreglo de bytes

            byte[] applicationPDFData = await pdfResult.BuildFile(ControllerContext);

            // Devuelve el arreglo de bytes como un archivo PDF

            return new FileContentResult(applicationPDFData, "application/pdf")
            {
                FileDownloadName = "Reporte.pdf"
            };
        }

       

        // GET: PlanController
        public ActionResult Index()
        {
            // Index through Index4 all pass the same full list of plans; each renders the view
            // named after its own action.
            var model = db.GetAllPlanes();

            return View(model);
        }

        public ActionResult Index2()
        {
            var model = db.GetAllPlanes();

            return View(model);
        }

        public ActionResult Index3()
        {
            var model = db.GetAllPlanes();

            return View(model);
        }



        public ActionResult Index4()
        {
            var model = db.GetAllPlanes();

            return View(model);
        }

        // GET: PlanController/Details/5
        public ActionResult Details(string id)
        {

            // The route id is passed to the collection as given, and the view receives whatever
            // comes back.
            var model = db.GetPlanById(id);


            return View(model);
        }

        // GET: PlanController/Create
        public ActionResult Create()
        {
            ///responsables


            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            // This action opens its own MongoClient from the shared connection string and reads
            // the Tesis database directly, bypassing the plan collection.
            var database = client.GetDatabase("Tesis");
            var collection2 = database.GetCollection<BsonDocument>("Responsable");

            // Every Responsable document is loaded, in the order the driver returns them.
            var responsables = collection2.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var nombresResponsables = new List<string>();

            // Itera sobre los documentos y agrega los nombres a la lista
            foreach (var responsable in responsables)
            {
                // The BsonDocument indexer throws when a document has no Name field, and this GET
                // action has no try block to catch it.
                nombresResponsables.Add(responsable["Name"].ToString());
            }

            // Crea el SelectList con los nombres almacenados en la lista
            var responsablesList = new SelectList(nombresResponsables);

            // Pasa el SelectList a la vista
            ViewBag.NombresResponsables = responsablesList;


            ///sigla de periódo

            var collection = database.GetCollection<BsonDocument>("SiglasP");
            // Same pattern as above, reading the Sigla field of every SiglasP document for the
            // period abbreviation dropdown.
            var siglasP = collection.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var siglas = new List<string>();

            // Itera sobre los documentos y agrega los nombres a la lista
            foreach (var sigla in siglasP)
            {
                siglas.Add(sigla["Sigla"].ToString());
            }

            // Crea el SelectList con los nombres almacenados en la lista
            var siglasList = new SelectList(siglas);

            // Pasa el SelectList a la vista
            ViewBag.Siglas = siglasList;

            // No model is passed; both dropdowns reach the view only through ViewBag.
            return View();
        }

        // POST: PlanController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // A value of "1" selects the fixed "-I" form of the identifier, and any other
                // value uses the posted abbreviation.
                string checkboxSeleccionado = Request.Form["OpcionSeleccionada"];
                string miSigla = collection["SiglasP"];
                string idPlanFormato;

                // For example, PeriodoI 2020 and PeriodoF 2024 give "PM-I-2020-2024" when the
                // option is "1", and give "PM-X-2020-2024" when the option differs and the
                // abbreviation is "X".
                if (checkboxSeleccionado == "1")
                {
                    // String en formato 1
                    idPlanFormato = "PM" + "-I" + "-" + collection["PeriodoI"] + "-" + collection["PeriodoF"];
                }
                else
                {
                    // String en formato 2
                    idPlanFormato = "PM" + "-" + miSigla + "-" + collection["PeriodoI"] + "-" + collection["PeriodoF"];
                }


                // The posted IdPlan is never read here; the identifier always comes from the
                // composed string.
                var model = new Plan
                {
                    IdPlan = idPlanFormato,

                    IdAutoevaluacion = collection["IdAutoevaluacion"],
                    PeriodoI = collection["PeriodoI"],
                    PeriodoF = collection["PeriodoF"],

                    Responsables = collection["Responsables"],

                };
                // The redirect happens only after the insert returns; any exception jumps to the
                // catch.
                db.InsertPlan(model);

                return RedirectToAction("Index");
            }
            catch
            {
                // This view gets neither a model nor the ViewBag dropdowns, because those are
                // filled only by the GET Create action.
                return View();
            }
        }

        // GET: PlanController/Edit/5
        public ActionResult Edit(string id)
        {

            var model = db.GetPlanById(id);

            return View(model);
        }

        // POST: PlanController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // The record is rebuilt entirely from the form, so a field that is not posted is
                // not carried over from the stored plan. A route id that is not a valid ObjectId
                // string throws here and lands in the catch.
                var model = new Plan
                {
                    Id = new ObjectId(id),
                    IdPlan = collection["IdPlan"],
                    IdAutoevaluacion = collection["IdAutoevaluacion"],
                    PeriodoI = collection["PeriodoI"],
                    PeriodoF = collection["PeriodoF"],
                    Responsables = collection["Responsables"],
                };
                db.UpdatePlan(model);

                return RedirectToAction("Index");
            }
            catch
            {
                // Returns the edit view without the plan model.
                return View();
            }
        }

        // GET: PlanController/Delete/5
        public ActionResult Delete(string id)
        {
            var model = db.GetPlanById(id);

            return View(model);
        }

        // POST: PlanController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {


                // Deletion is keyed solely on the route id.
                db.DeletePlan(id);

                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}
