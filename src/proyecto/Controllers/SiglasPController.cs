/*
 * Lists, shows, creates, edits and deletes SiglasP records through the repository in db. GET
 * actions load one record by id, or all records, and render the matching view. POST actions build
 * a SiglasP from the posted IdSiglasP, Sigla and NamePrograma fields, write it and redirect to
 * Index. If anything throws, they re-render the view without a model.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MongoDB.Bson;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class SiglasPController : Controller
    {
        private ISiglasPCollection db = new SiglasPCollection();

        // GET: SiglasPController
        public ActionResult Index()
        {
            List<SiglasP> siglas = db.GetAllSiglasP();
            return View(siglas);
        }
       
        // GET: SiglasPController/Details/5
        public ActionResult Details(string id)
        {
            SiglasP siglas = db.GetSiglasPById(id);
            return View(siglas);
        }

        // GET: SiglasPController/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: SiglasPController/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            try
            {
                // No Id is set for the new record here. IdSiglasP is a separate form value, stored
                // exactly as posted.
                var siglas = new SiglasP
                {
                    IdSiglasP = collection["IdSiglasP"],
                    Sigla = collection["Sigla"],
                    NamePrograma = collection["NamePrograma"]
                };

                db.InsertSiglasP(siglas);

                return RedirectToAction(nameof(Index));
            }
            catch (Exception)
            {
                return View();
            }
        }

        // GET: SiglasPController/Edit/5
        public ActionResult Edit(string id)
        {
            SiglasP siglas = db.GetSiglasPById(id);
            return View(siglas);
        }

        // POST: SiglasPController/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // Replaces the whole record. The route id becomes the ObjectId key, so a malformed
                // id throws into the catch, and all three fields take the posted values.
                var siglas = new SiglasP
                {
                    Id = new ObjectId(id),
                    IdSiglasP = collection["IdSiglasP"],
                    Sigla = collection["Sigla"],
                    NamePrograma = collection["NamePrograma"]
                };

                db.UpdateSiglasP(siglas);

                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }

        // GET: SiglasPController/Delete/5
        public ActionResult Delete(string id)
        {
            SiglasP siglas = db.GetSiglasPById(id);
            return View(siglas);
        }

        // POST: SiglasPController/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Removes by the route id only. On failure the confirmation view is rendered again
                // without its record.
                db.DeleteSiglasP(id);
                return RedirectToAction(nameof(Index));
            }
            catch
            {
                return View();
            }
        }
    }
}
