/*
 * Lets a user list, view, create, edit and delete Plan4 records that belong to a parent record
 * whose id is a Plan3Id. Index saves that parent id in TempData, and the POST actions read it back
 * to fill Plan3Id and to redirect to the parent's list, so Index must be visited first in the
 * session. The Create and Edit forms fill three dropdowns from the Name field of every document in
 * three collections of the "Tesis" MongoDB database. All Plan4 reads and writes go through the
 * IPlan4Collection repository.
 */
using Microsoft.AspNetCore.Mvc;
using Proyecto.Models;
using Proyecto.Repositories;
using MongoDB.Bson;
using Microsoft.AspNetCore.Mvc.Rendering;
using MongoDB.Driver;
using Microsoft.AspNetCore.Http;
using static System.Net.Mime.MediaTypeNames;

namespace Proyecto.Controllers
{
    public class Plan4Controller : Controller
    {
        /// <summary>
        /// Set when the controller is built, and ASP.NET Core builds a new controller for each
        /// request, so each request gets its own repository instance.
        /// </summary>
        private IPlan4Collection db = new Plan4Collection();

        // GET: Plan4Controller
        public ActionResult Index(string id)
        {
            // Kept so later Create, Edit and Delete posts can recover the parent id after the
            // round trip.
            TempData["idSeleccionado"] = id;
            string path = HttpContext.Request.Path.ToString();
            // Takes the last path segment: for "/Plan4/Index/abc" LastIndexOf finds the final
            // slash, and +1 gives "abc"; a path ending in "/" gives an empty string.
            string valorDespuesDeUltimoSlash = path.Substring(path.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            // The list of records the repository returns for this id becomes the view model.
            List<Plan4> l = db.GetPlanes4PorId(id);
            return View(l);
        }

        /// <summary>
        /// Does the same work as Index but renders the Index2 view.
        /// </summary>
        public ActionResult Index2(string id)
        {
            TempData["idSeleccionado"] = id;
            string path = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = path.Substring(path.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            List<Plan4> l = db.GetPlanes4PorId(id);
            return View(l);
        }
        // GET: Plan4Controller/Details/5
        public ActionResult Details(string id)
        {
            // Loads a single record by its own id for the read-only view.
            Plan4 p = db.GetPlan4ById(id);
            return View(p);
        }

        // GET: Plan4Controller/Create

        public ActionResult Create()
        {
            //Contacto de indicador

            MongoClient dbClient = new MongoClient(MongoDBRepository.Config.ConnectionString);
            // Reaches the database directly, not through the repository, to read the lookup
            // collections.
            var database2 = dbClient.GetDatabase("Tesis");
            var col1 = database2.GetCollection<BsonDocument>("TIndicador");
            // An empty filter matches every document, so every entry of TIndicador appears in the
            // list in the order the server returns them.
            List<BsonDocument> documents1 = col1.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values1 = new List<string>();

            foreach (var document in documents1)
            {
                // A document without a Name field makes the indexer throw, which fails the whole
                // action.
                values1.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList1 = new SelectList(values1);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.TiposIndicador = selectList1;

            //Contacto de recurso
            var col2 = database2.GetCollection<BsonDocument>("TRecurso");
            // Same pattern as above, for resource types.
            List<BsonDocument> documents2 = col2.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values2 = new List<string>();

            foreach (var document in documents2)
            {
                values2.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList2 = new SelectList(values2);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.TiposRecurso = selectList2;

            //Contacto de periodo
            var col3 = database2.GetCollection<BsonDocument>("Periodicidad");
            // Same pattern again, for periodicities.
            List<BsonDocument> documents3 = col3.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values3 = new List<string>();

            foreach (var document in documents3)
            {
                values3.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList3 = new SelectList(values3);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.Periodicidades = selectList3;


            // No model is passed, and the view takes its dropdown options from the three ViewBag
            // lists.
            return View();
        }

        // POST: Plan4Controller/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // Peek reads the value without marking it for removal, so a second post in the same
            // session still finds it.
            string? idSeleccionado = (string?)TempData.Peek("idSeleccionado");
            // This runs before the try, so a missing or malformed parent id throws here and is not
            // caught by the catch below.
            var plan3Id = ObjectId.Parse(idSeleccionado);
            try
            {
                // Each key must match an input name in the form; a missing key gives an empty
                // value, not an error.
                Plan4 p = new Plan4
                {
                    Plan3Id = plan3Id,
                    TipoIndicador = collection["TipoIndicador"],
                    Indicador = collection["Indicador"],
                    Accion = collection["Accion"],
                    TipoRecurso = collection["TipoRecurso"],
                    Presupuesto = collection["Presupuesto"],
                    Periodicidad = collection["Periodicidad"],
                    Ejecutor = collection["Ejecutor"],
                    Lider = collection["Lider"],
                };
                db.InsertPlan4(p);
                // Returns to the parent's list, passing the same parent id so Index stores it
                // again.
                return RedirectToAction(nameof(Index), "Plan4", new { id = idSeleccionado });
            }
            catch
            {
                // Any failure in building or inserting re-renders the form view without a model.
                return View();
            }
        }

        // GET: Plan4Controller/Edit/5
        public ActionResult Edit(string id)
        {
            // The record being edited becomes the view model, and the dropdowns are rebuilt below
            // the same way Create does it.
            Plan4 p = db.GetPlan4ById(id);

            //Contacto de indicador

            MongoClient dbClient = new MongoClient(MongoDBRepository.Config.ConnectionString);
            // Opens the same database and lookup collections as the GET Create action.
            var database2 = dbClient.GetDatabase("Tesis");
            var col1 = database2.GetCollection<BsonDocument>("TIndicador");
            List<BsonDocument> documents1 = col1.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values1 = new List<string>();

            foreach (var document in documents1)
            {
                values1.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList1 = new SelectList(values1);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.TiposIndicador = selectList1;

            //Contacto de recurso
            var col2 = database2.GetCollection<BsonDocument>("TRecurso");
            List<BsonDocument> documents2 = col2.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values2 = new List<string>();

            foreach (var document in documents2)
            {
                values2.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList2 = new SelectList(values2);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.TiposRecurso = selectList2;

            //Contacto de periodo
            var col3 = database2.GetCollection<BsonDocument>("Periodicidad");
            List<BsonDocument> documents3 = col3.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            List<string> values3 = new List<string>();

            foreach (var document in documents3)
            {
                values3.Add(document["Name"].ToString());
            }

            // Crear un SelectList con los valores obtenidos
            var selectList3 = new SelectList(values3);

            // Asignar el SelectList a una propiedad en ViewData
            ViewBag.Periodicidades = selectList3;

            // The form is pre-filled from p, and its selected dropdown values must match the Name
            // strings loaded above.
            return View(p);
        }

        // POST: Plan4Controller/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            string? idSeleccionado = (string?)TempData.Peek("idSeleccionado");
            // Like Create, this parse sits outside the try.
            var plan3Id = ObjectId.Parse(idSeleccionado);
            try
            {
                // new ObjectId(id) throws on a string that is not a valid ObjectId, which the
                // catch turns into the plain view.
                Plan4 p = new Plan4
                {
                    Id = new ObjectId(id),
                    Plan3Id = plan3Id,
                    TipoIndicador = collection["TipoIndicador"],
                    Indicador = collection["Indicador"],
                    Accion = collection["Accion"],
                    TipoRecurso = collection["TipoRecurso"],
                    Presupuesto = collection["Presupuesto"],
                    Periodicidad = collection["Periodicidad"],
                    Ejecutor = collection["Ejecutor"],
                    Lider = collection["Lider"],
                };
                // The whole record is rebuilt from the form, so any field left out of the form is
                // written back as an empty value.
                db.UpdatePlan4(p);
                return RedirectToAction(nameof(Index), "Plan4", new { id = idSeleccionado });
            }
            catch
            {
                // Re-renders the edit view with no model after any failure.
                return View();
            }
        }

        // GET: Plan4Controller/Delete/5
        public ActionResult Delete(string id)
        {
            // Shows the record so the user can confirm the delete.
            Plan4 p = db.GetPlan4ById(id);
            return View(p);
        }

        // POST: Plan4Controller/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Here the parent id is read inside the try, so a missing id ends in the plain
                // view instead of an unhandled exception.
                string? idSeleccionado = (string?)TempData.Peek("idSeleccionado");
                var plan3Id = ObjectId.Parse(idSeleccionado);
                // Deletes by the record's own id, taken from the route.
                db.DeletePlan4(id);
                return RedirectToAction(nameof(Index), "Plan4", new { id = idSeleccionado });
            }
            catch
            {
                // Any failure in reading the id or deleting returns the confirmation view without
                // a model.
                return View();
            }
        }

    }
}
