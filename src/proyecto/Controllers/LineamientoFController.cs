/*
 * Offers CRUD pages for LineamientoF records, which have no parent. Index always lists the whole
 * collection. Create and Edit take Name and Description from the form and pass a rebuilt model to
 * the repository, and Delete removes by route id. Each successful post redirects to the full list,
 * and a thrown exception redisplays the view without a model.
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
    public class LineamientoFController : Controller
    {
        /// <summary>
        /// Each controller instance gets its own repository. No data is kept between requests.
        /// </summary>
        private ILineamientoFCollection db = new LineamientoFCollection();

        // GET: LineamientoF
        public ActionResult Index()
        {
            // Lists every LineamientoF, with no filter.
            List<LineamientoF> lineamientosF = db.GetAllLineamientosF();
            return View(lineamientosF);
        }

        // GET: LineamientoF/Details/5
        public ActionResult Details(string id)
        {
            LineamientoF lineamientoF = db.GetLineamientoFById(id);
            return View(lineamientoF);
        }

        // GET: LineamientoF/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: LineamientoF/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // Only Name and Description are set. Id stays at its default for the insert.
                LineamientoF lineamientoF = new LineamientoF
                {
                    Name = collection["Name"],
                    Description = collection["Description"]
                };
                db.InsertLineamientoF(lineamientoF);

                // Returns to the unfiltered list, so no route values are passed.
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                // Reached when the insert throws. The view is rendered with no model.
                return View();
            }
        }

        // GET: LineamientoF/Edit/5
        public ActionResult Edit(string id)
        {
            LineamientoF lineamientoF = db.GetLineamientoFById(id);
            return View(lineamientoF);
        }

        // POST: LineamientoF/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Edit sends a complete replacement built from the route id and the form. An id
                // that cannot be turned into an ObjectId throws inside the try and leads to the
                // catch.
                LineamientoF lineamientoF = new LineamientoF
                {
                    Id = new ObjectId(id),
                    Name = collection["Name"],
                    Description = collection["Description"]
                };
                db.UpdateLineamientoF(lineamientoF);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: LineamientoF/Delete/5
        public ActionResult Delete(string id)
        {
            LineamientoF lineamientoF = db.GetLineamientoFById(id);
            return View(lineamientoF);
        }

        // POST: LineamientoF/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Deletes by the route id string, as passed through.
                db.DeleteLineamientoF(id);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                // On failure, the delete view comes back without the record it showed before.
                return View();
            }
        }
    }
}
