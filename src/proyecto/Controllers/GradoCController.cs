/*
 * Provides unscoped CRUD pages for GradoC records through a repository. Index lists every record,
 * and each successful post redirects back to that full list. Create and Edit read IdGradoC and
 * Name from the form, and Edit also rebuilds the ObjectId from the route id. Repository or parse
 * failures inside the try redisplay the view without a model.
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
    public class GradoCController : Controller
    {
        /// <summary>
        /// A fresh repository comes with each controller instance. No state is shared across
        /// requests.
        /// </summary>
        private IGradoCCollection db = new GradoCCollection();

        // GET: GradoC
        public ActionResult Index()
        {
            // Returns every GradoC, with no filter or paging.
            List<GradoC> gradosC = db.GetAllGradosC();
            return View(gradosC);
        }

        // GET: GradoC/Details/5
        public ActionResult Details(string id)
        {
            GradoC gradoC = db.GetGradoCById(id);
            return View(gradoC);
        }

        // GET: GradoC/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: GradoC/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // IdGradoC is a form field separate from the ObjectId Id, so the two are not tied
                // together here.
                GradoC gradoC = new GradoC
                {
                    IdGradoC = collection["IdGradoC"],
                    Name = collection["Name"]
                };
                db.InsertGradoC(gradoC);

                // No route values are needed because Index lists everything.
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                // Any insert failure lands here. The view gets no model.
                return View();
            }
        }

        // GET: GradoC/Edit/5
        public ActionResult Edit(string id)
        {
            GradoC gradoC = db.GetGradoCById(id);
            return View(gradoC);
        }

        // POST: GradoC/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Replaces the stored record with one built from the route id and the form. new
                // ObjectId(id) throws on a malformed id, which leads to the catch.
                GradoC gradoC = new GradoC
                {
                    Id = new ObjectId(id),
                    IdGradoC = collection["IdGradoC"],
                    Name = collection["Name"]
                };
                db.UpdateGradoC(gradoC);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: GradoC/Delete/5
        public ActionResult Delete(string id)
        {
            GradoC gradoC = db.GetGradoCById(id);
            return View(gradoC);
        }

        // POST: GradoC/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Deletes by the raw route string. Any failure returns the confirmation view
                // without a model.
                db.DeleteGradoC(id);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }
    }
}
