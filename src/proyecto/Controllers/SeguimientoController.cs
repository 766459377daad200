/*
 * Manages Seguimiento records, each tied to one document of the Plan collection. Create GET reads
 * every Plan document straight from the Tesis database to fill a dropdown. Create POST stores the
 * chosen plan's id, its display text and a date through db. The other actions load, update or
 * delete by id through the repository and return to Index. A failed POST re-renders its view
 * without a model.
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
    public class SeguimientoController : Controller
    {
        private ISeguimientoCollection db = new SeguimientoCollection();

        // GET: SeguimientoController
        public ActionResult Index()
        {
            List<Seguimiento> seguimientos = db.GetAllSeguimientos();
            return View(seguimientos);
        }
        // GET: SeguimientoController
        public ActionResult Index2()
        {
            List<Seguimiento> seguimientos = db.GetAllSeguimientos();
            return View(seguimientos);
        }

        //este GET es solo para display de informacion
        // GET: SeguimientoController/Details/5
        public ActionResult Details(string id)
        {
            Seguimiento seguimiento = db.GetSeguimientoById(id);
            return View(seguimiento);
        }
        // GET: SeguimientoController/Create
        public ActionResult Create()
        {
            MongoClient cliente = new MongoClient(MongoDBRepository.Config.ConnectionString);
            IMongoDatabase baseDatos = cliente.GetDatabase("Tesis");
            IMongoCollection<BsonDocument> coleccion = baseDatos.GetCollection<BsonDocument>("Plan");

            // An empty filter returns every Plan document. Each document must contain _id and
            // IdPlan, because the BsonDocument indexer throws on a missing name and this action
            // has no catch.
            List<BsonDocument> documentos = coleccion.Find(Builders<BsonDocument>.Filter.Empty).ToList();

            List<SelectListItem> planes = new List<SelectListItem>();

            foreach (BsonDocument documento in documentos)
            {
                // The option value is the plan's _id, which Create POST parses back into PlanId;
                // the text shown to the user is IdPlan.
                planes.Add(new SelectListItem()
                {
                    Value = documento["_id"].ToString(),
                    Text = documento["IdPlan"].ToString(),
                });
            }
            ViewBag.Planes = new SelectList(planes, "Value", "Text");

            return View();
        }

        // POST: SeguimientoController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // ObjectId.Parse and DateTime.Parse throw on bad input, which ends in the catch.
                // NamePlan comes from PlanIdTexto, which the form must send alongside the select
                // because the select posts only the _id value.
                var seguimiento = new Seguimiento
                {
                    PlanId = ObjectId.Parse(collection["PlanId"]),
                    FechaS = DateTime.Parse(collection["FechaS"]),
                    NamePlan = collection["PlanIdTexto"]
                };

                db.InsertSeguimiento(seguimiento);

                return RedirectToAction(nameof(Index));
            }
            catch (Exception)
            {
                return View();
            }
        }

        // GET: SeguimientoController/Edit/5
        public ActionResult Edit(string id)
        {
            Seguimiento seguimiento = db.GetSeguimientoById(id);
            return View(seguimiento);
        }

        // POST: SeguimientoController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Only the date changes; PlanId and NamePlan keep their stored values.
                Seguimiento seguimiento = db.GetSeguimientoById(id);
                seguimiento.FechaS = DateTime.Parse(collection["FechaS"]);
                db.UpdateSeguimiento(seguimiento);
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: SeguimientoController/Delete/5
        public ActionResult Delete(string id)
        {
            Seguimiento seguimiento = db.GetSeguimientoById(id);
            return View(seguimiento);
        }

        // POST: SeguimientoController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Deletes by the route id alone; the posted form is not read.
                db.DeleteSeguimiento(id);
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }
    }
}
