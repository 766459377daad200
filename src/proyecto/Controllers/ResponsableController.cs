/*
 * Serves the list, detail, create, edit and delete pages for Responsable records, and passes each
 * request straight to the repository in db. GET actions load one record or all records and render
 * the matching view. POST actions build or remove a record from the posted form. On success they
 * redirect to Index; if anything throws, they re-render the view without a model.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MongoDB.Bson;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class ResponsableController : Controller
    {
        /// <summary>
        /// Created along with the controller, so each request that builds a controller gets its own
        /// repository instance, and every action goes through this interface.
        /// </summary>
        private IResponsableCollection db = new ResponsableCollection();

        // GET: ResponsableController
        public ActionResult Index()
        {
            List<Responsable> responsables = db.GetAllResponsables();
            return View(responsables);
        }

        // GET: ResponsableController/Details/5
        public ActionResult Details(string id)
        {
            Responsable responsable = db.GetResponsableById(id);
            return View(responsable);
        }

        // GET: ResponsableController/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: ResponsableController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // Every field is copied from the form exactly as posted; nothing here validates
                // the values, and no Id is set for the new record.
                var responsable = new Responsable
                {
                    Codigo = collection["Codigo"],
                    Name = collection["Name"],
                    Surname = collection["Surname"],
                    Email = collection["Email"]
                };

                db.InsertResponsable(responsable);

                return RedirectToAction(nameof(Index));
            }
            catch (Exception)
            {
                return View();
            }
        }

        // GET: ResponsableController/Edit/5
        public ActionResult Edit(string id)
        {
            Responsable responsable = db.GetResponsableById(id);
            return View(responsable);
        }

        // POST: ResponsableController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Builds a complete replacement record rather than patching the stored one. The
                // route id becomes the ObjectId key, so a malformed id throws and ends in the
                // catch. All four fields take the posted values.
                var responsable = new Responsable
                {
                    Id = new ObjectId(id),
                    Codigo = collection["Codigo"],
                    Name = collection["Name"],
                    Surname = collection["Surname"],
                    Email = collection["Email"]
                };

                db.UpdateResponsable(responsable);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: ResponsableController/Delete/5
        public ActionResult Delete(string id)
        {
            Responsable responsable = db.GetResponsableById(id);
            return View(responsable);
        }

        // POST: ResponsableController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Deletes by the route id alone; the posted form is not read.
                db.DeleteResponsable(id);
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }
    }
}
