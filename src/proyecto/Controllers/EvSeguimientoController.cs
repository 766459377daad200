/*
 * Handles EvSeguimiento entries attached to one Seguimiento2 id: it lists them, shows one, and
 * creates, edits and deletes them through a repository. The parent id arrives in the Index URL and
 * is kept in TempData. Create and Edit then copy it into Seguimiento2Id, and every POST uses it to
 * redirect back to the same filtered list. Only the Observaciones field comes from the form. A
 * repository or parsing failure inside a try redisplays the view without a model.
 */
using Proyecto.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Proyecto.Repositories;
using MongoDB.Bson;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Routing.Constraints;
using System.Collections.Generic;

namespace Proyecto.Controllers
{
    public class EvSeguimientoController : Controller
    {
        /// <summary>
        /// Created with each controller instance. It is the only data access this controller uses.
        /// </summary>
        private IEvSeguimientoCollection db = new EvSeguimientoCollection();

        // GET: EvSeguimiento
        public ActionResult Index(string id)
        {
            // Must be set before any POST action runs, because those actions read this key back
            // and parse it as an ObjectId.
            TempData["idSeleccionado"] = id;

            var ruta = this.HttpContext.Request.Path.ToString();
            // Hands the last URL segment to the view: "/EvSeguimiento/Index/X" yields "X".
            var valorDespuesDeUltimoSlash = ruta.Substring(ruta.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;


            // Filters by the given id, so the list holds only entries for that parent.
            List<EvSeguimiento> EvSeguimientos = db.GetEvSeguimientoPorId(id);
            return View(EvSeguimientos);
        }

        // GET: EvSeguimiento/Details/5
        public ActionResult Details(string id)
        {
            EvSeguimiento EvSeguimiento = db.GetEvSeguimientoById(id);
            return View(EvSeguimiento);
        }

        // GET: EvSeguimiento/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: EvSeguimiento/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // Peek keeps the entry in TempData after this request, so repeated posts still find
            // the parent id.
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            // Runs before the try, so a missing or invalid stored id throws out of the action
            // rather than returning the form.
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // Seguimiento2Id links the entry to the parent chosen in Index. Id is left at its
                // default.
                EvSeguimiento EvSeguimiento = new EvSeguimiento
                {
                    Seguimiento2Id = idSeleccionadoObjectId,
                    Observaciones = collection["Observaciones"],

                };
                db.InsertEvSeguimiento(EvSeguimiento);

                // Redirecting with the parent id lets Index store it again and reload the filtered
                // list.
                return RedirectToAction("Index", "EvSeguimiento", new { id = idSeleccionado });
            }
            catch
            {
                // Reached when the insert throws. The view gets no model.
                return View();
            }
        }

        // GET: EvSeguimiento/Edit/5
        public ActionResult Edit(string id)
        {

            EvSeguimiento EvSeguimiento = db.GetEvSeguimientoById(id);
            return View(EvSeguimiento);
        }

        // POST: EvSeguimiento/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // The route id becomes the ObjectId Id, and new ObjectId(id) throws on an invalid
                // string, which leads to the catch. The parent link is restored from TempData, not
                // from the form.
                EvSeguimiento EvSeguimiento = new EvSeguimiento
                {
                    Id = new ObjectId(id),
                    Seguimiento2Id = idSeleccionadoObjectId,
                    Observaciones = collection["Observaciones"]

                };
                db.UpdateEvSeguimiento(EvSeguimiento);
                return RedirectToAction("Index", "EvSeguimiento", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: EvSeguimiento/Delete/5
        public ActionResult Delete(string id)
        {
            EvSeguimiento EvSeguimiento = db.GetEvSeguimientoById(id);
            return View(EvSeguimiento);

        }


        // POST: EvSeguimiento/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {

                // The parsed parent id only serves the redirect. Because it is parsed before the
                // delete call, a bad value stops the action before anything is removed.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);


                db.DeleteEvSeguimiento(id);
                return RedirectToAction("Index", "EvSeguimiento", new { id = idSeleccionado });

            }
            catch
            {
                return View();
            }

        }
    }
}
