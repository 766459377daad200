/*
 * Lists, shows, creates, edits and deletes priority records through one priority collection
 * created per controller instance. Each POST action copies IdPrioridad and Name from the form into
 * a new Prioridad, passes it to the collection and then redirects to the list. If an exception is
 * thrown, the action re-renders its own view without a model.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MongoDB.Driver;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class PrioridadController : Controller
    {
        private IPrioridadCollection db = new PrioridadCollection();

        // GET: PrioridadController
        public ActionResult Index()
        {
            var model = db.GetAllPrioridades();


            return View(model);
        }

        // GET: PrioridadController/Details/5
        public ActionResult Details(string id)
        {
            var model = db.GetPrioridadById(id);


            return View(model);
        }

        // GET: PrioridadController/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: PrioridadController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {

                // Only the two posted fields are set.
                var model = new Prioridad
                {
                    IdPrioridad = collection["IdPrioridad"],
                    Name = collection["Name"],

                };
                db.InsertPrioridad(model);


                return RedirectToAction("Index");
            }
            catch
            {
                // The create view is shown again with no model, so the typed values are not
                // restored from a model.
                return View();
            }
        }

        // GET: PrioridadController/Edit/5
        public ActionResult Edit(string id)
        {

            var model = db.GetPrioridadById(id);

            return View(model);
        }

        // POST: PrioridadController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {

                // The route id must parse as an ObjectId. A malformed id throws here and lands in
                // the catch, which shows the form again.
                var model = new Prioridad
                {
                    Id = new MongoDB.Bson.ObjectId(id),
                    IdPrioridad = collection["IdPrioridad"],
                    Name = collection["Name"],
                };

                db.UpdatePrioridad(model);
                // The redirect runs only after the update returns without throwing.
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult Delete(string id)
        {
            // The delete GET only loads the record for confirmation; nothing is removed until the
            // POST.
            var model = db.GetPrioridadById(id);

            return View(model);
        }

        // POST: PrioridadController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {

                // The record to remove is chosen by the route id alone.
                db.DeletePrioridad(id);

                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}
