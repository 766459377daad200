/*
 * Handles TIndicador records with the same pattern: every action calls the repository in db. POST
 * actions build a TIndicador from the IdTIndicador and Name form fields, then insert, replace or
 * delete it. Success redirects to Index. Any exception re-renders the view without a model, so the
 * form comes back empty.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MongoDB.Bson;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class TIndicadorController : Controller
    {
        /// <summary>
        /// Each controller instance creates its own repository, and every action reaches storage
        /// only through this field.
        /// </summary>
        private ITIndicadorCollection db = new TIndicadorCollection();

        // GET: TIndicadorController
        public ActionResult Index()
        {
            List<TIndicador> tindicador = db.GetAllTIndicadores();
            return View(tindicador);
        }
       
        // GET: TIndicadorController/Details/5
        public ActionResult Details(string id)
        {
            TIndicador tindicador = db.GetTIndicadorById(id);
            return View(tindicador);
        }

        // GET: TIndicadorController/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: TIndicadorController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // Only IdTIndicador and Name are read from the form; the Id key is not set here.
                var tindicador = new TIndicador
                {
                    IdTIndicador = collection["IdTIndicador"],
                    Name = collection["Name"],
                };

                db.InsertTIndicador(tindicador);

                return RedirectToAction(nameof(Index));
            }
            catch (Exception)
            {
                return View();
            }
        }

        // GET: TIndicadorController/Edit/5
        public ActionResult Edit(string id)
        {
            TIndicador tindicador = db.GetTIndicadorById(id);
            return View(tindicador);
        }

        // POST: TIndicadorController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Builds a replacement record keyed by the route id. new ObjectId throws on a
                // malformed id, and the catch then renders Edit without the record.
                var tindicador = new TIndicador
                {
                    Id = new ObjectId(id),
                    IdTIndicador = collection["IdTIndicador"],
                    Name = collection["Name"],
                };

                db.UpdateTIndicador(tindicador);

                return RedirectToAction(nameof(Index));

            }
            catch
            {
                return View();
            }
        }

        // GET: TIndicadorController/Delete/5
        public ActionResult Delete(string id)
        {
            TIndicador tindicador = db.GetTIndicadorById(id);
            return View(tindicador);
        }

        // POST: TIndicadorController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Deletes by the route id alone; the posted form is not used.
                db.DeleteTIndicador(id);
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }
    }
}
