/*
 * Manages FactorF records scoped to one selected parent id, which is written into their
 * LineamientoId. Index takes the id from the route, saves it in TempData and lists the matching
 * records. Create, Edit and Delete posts then Peek that saved id to link new or edited records and
 * to redirect back to the same list. GET actions only load a record for display. POST actions
 * rebuild the model from Name and Description form fields and hand it to the repository.
 */
using Proyecto.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Proyecto.Repositories;
using MongoDB.Bson;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Routing.Constraints;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.AspNetCore.Mvc.Formatters;
using System.Collections.Generic;

namespace Proyecto.Controllers
{
    public class FactorFController : Controller
    {
        /// <summary>
        /// One repository per controller instance. No other state is held between requests.
        /// </summary>
        private IFactorFCollection db = new FactorFCollection();

        // GET: FactorF
        public ActionResult Index(string id)
        {
            // Saved for the POST actions, which fail with a parse error if they run before this
            // has been set.
            TempData["idSeleccionado"] = id;

            var ruta = this.HttpContext.Request.Path.ToString();
            // Exposes the final path segment to the view. "/FactorF/Index/X" becomes "X".
            var valorDespuesDeUltimoSlash = ruta.Substring(ruta.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;


            // Returns only the factors linked to this id.
            List<FactorF> factorFs = db.GetFactoresPorId(id);
            return View(factorFs);

        }

        // GET: FactorF/Details/5
        public ActionResult Details(string id)
        {
            FactorF factorF = db.GetFactorFById(id);
            return View(factorF);
        }

        // GET: FactorF/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: FactorF/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // Peek does not mark the value for removal, so it stays available for further posts.
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            // Outside the try, so an invalid or absent stored id throws out of the action.
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // LineamientoId comes from TempData, not the form, so the record always belongs to
                // the list last opened through Index.
                FactorF factorF = new FactorF
                {
                    LineamientoId = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"],

                };
                db.InsertFactorF(factorF);

                // The parent id in the redirect makes Index store it again and show the same
                // filtered list.
                return RedirectToAction("Index", "FactorF", new { id = idSeleccionado });
            }
            catch
            {
                // Any insert failure ends here, and the view is returned without a model.
                return View();
            }
        }

        // GET: FactorF/Edit/5
        public ActionResult Edit(string id)
        {

            FactorF factorF = db.GetFactorFById(id);
            return View(factorF);
        }

        // POST: FactorF/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // The record is rebuilt from the route id, the stored parent id and the form
                // fields. An id that is not a valid ObjectId throws and leads to the catch.
                FactorF factorF = new FactorF
                {
                    Id = new ObjectId(id),
                    LineamientoId = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"]

                };
                db.UpdateFactorF(factorF);

                return RedirectToAction("Index", "FactorF", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: FactorF/Delete/5
        public ActionResult Delete(string id)
        {
            FactorF factorF = db.GetFactorFById(id);
            return View(factorF);

        }


        // POST: FactorF/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {

                // Parsed only to build the redirect. A malformed value jumps to the catch before
                // DeleteFactorF runs.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);


                db.DeleteFactorF(id);
                return RedirectToAction("Index", "FactorF", new { id = idSeleccionado });

            }
            catch
            {
                return View();
            }

        }
    }
}
