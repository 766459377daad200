/*
 * Runs the list, detail, create, edit and delete pages for Periodicidad records across the whole
 * collection. Reads go straight from the repository to a view. Posts build a Periodicidad from the
 * IdPeriodicidad and Name form fields, plus the route id for edits, and call the repository.
 * Success redirects to the full list, and an exception redisplays the view without a model.
 */
using Proyecto.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Proyecto.Repositories;
using MongoDB.Bson;
using System.Collections.Generic;

namespace Proyecto.Controllers
{
    public class PeriodicidadController : Controller
    {
        /// <summary>
        /// A separate repository is created with each controller instance. No state is shared
        /// between requests.
        /// </summary>
        private IPeriodicidadCollection db = new PeriodicidadCollection();

        // GET: Periodicidad
        public ActionResult Index()
        {
            // Loads all periodicities, with no filter or ordering applied here.
            List<Periodicidad> periodicidades = db.GetAllPeriodicidades();
            return View(periodicidades);
        }

        // GET: Periodicidad/Details/5
        public ActionResult Details(string id)
        {
            Periodicidad periodicidad = db.GetPeriodicidadById(id);
            return View(periodicidad);
        }

        // GET: Periodicidad/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: Periodicidad/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // IdPeriodicidad is a text field chosen in the form, separate from the ObjectId
                // Id, which is left unset for the insert.
                Periodicidad periodicidad = new Periodicidad
                {
                    IdPeriodicidad = collection["IdPeriodicidad"],
                    Name = collection["Name"]
                };
                db.InsertPeriodicidad(periodicidad);

                // The unfiltered Index needs no route values.
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                // Insert failures end here, and the view is returned without a model.
                return View();
            }
        }

        // GET: Periodicidad/Edit/5
        public ActionResult Edit(string id)
        {
            Periodicidad periodicidad = db.GetPeriodicidadById(id);
            return View(periodicidad);
        }

        // POST: Periodicidad/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // The route id becomes the ObjectId, and new ObjectId(id) throws on an invalid
                // string, which leads to the catch. The other fields are overwritten from the
                // form.
                Periodicidad periodicidad = new Periodicidad
                {
                    Id = new ObjectId(id),
                    IdPeriodicidad = collection["IdPeriodicidad"],
                    Name = collection["Name"]
                };
                db.UpdatePeriodicidad(periodicidad);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: Periodicidad/Delete/5
        public ActionResult Delete(string id)
        {
            Periodicidad periodicidad = db.GetPeriodicidadById(id);
            return View(periodicidad);
        }

        // POST: Periodicidad/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Removes by the raw route id. Any exception falls to the catch.
                db.DeletePeriodicidad(id);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                // The confirmation view is shown again, without the record.
                return View();
            }
        }
    }
}
