/*
 * Serves the list, detail, create, edit and delete pages for CaracteristicaF records grouped under
 * one parent id, and reads and writes them through a repository. Index must run first. It stores
 * the parent id from the URL in TempData, and the POST actions read it back with Peek, either to
 * write it into FactorId or to redirect back to the filtered list. GET actions only load a record
 * by id for their view. POST actions build a model from form fields, call the repository and
 * return the bare view if anything throws.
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
using System;





namespace Proyecto.Controllers
{
    public class CaracteristicaFController : Controller
    {
        /// <summary>
        /// A new repository comes with each controller instance, and the controller keeps no other
        /// state, so anything that must last between requests goes through TempData.
        /// </summary>
        private ICaracteristicaFCollection db = new CaracteristicaFCollection();

        // GET: CaracteristicaF
        public ActionResult Index(string id)
        {
            // The later POST actions depend on this key. Reaching Create, Edit or Delete without
            // passing through Index leaves it unset, and ObjectId.Parse then throws.
            TempData["idSeleccionado"] = id;

            var ruta = this.HttpContext.Request.Path.ToString();
            // Takes the last path segment for the view, so "/CaracteristicaF/Index/X" gives "X".
            // With no slash, LastIndexOf returns -1, +1 makes 0, and the whole path is kept.
            var valorDespuesDeUltimoSlash = ruta.Substring(ruta.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;


            // Shows only the records tied to this id, not the whole collection.
            List<CaracteristicaF> caracteristicaFs = db.GetCaracteristicasPorId(id);
            return View(caracteristicaFs);
        }

        // GET: CaracteristicaF/Details/5
        public ActionResult Details(string id)
        {
            CaracteristicaF caracteristicaF = db.GetCaracteristicaFById(id);
            return View(caracteristicaF);
        }

        // GET: CaracteristicaF/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: CaracteristicaF/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // Peek leaves the value in TempData, unlike a plain indexer read, so later Edit or
            // Delete posts can read the same parent id again.
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            // This parse sits outside the try, so an absent or malformed stored id throws out of
            // the action instead of redisplaying the form.
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // Id stays at its default here, while FactorId ties the new record to the parent
                // chosen in Index.
                CaracteristicaF caracteristicaF = new CaracteristicaF
                {
                    FactorId = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"],

                };
                db.InsertCaracteristicaF(caracteristicaF);

                // Passing the same parent id back makes Index store it again and show the filtered
                // list.
                return RedirectToAction("Index", "CaracteristicaF", new { id = idSeleccionado });
            }
            catch
            {
                // Failures from the repository land here, and the view is rendered without a
                // model.
                return View();
            }
        }

        // GET: CaracteristicaF/Edit/5
        public ActionResult Edit(string id)
        {

            CaracteristicaF caracteristicaF = db.GetCaracteristicaFById(id);
            return View(caracteristicaF);
        }

        // POST: CaracteristicaF/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);

            try
            {
                // The record is rebuilt whole from the route id, the stored parent id and the
                // form, not loaded and patched. new ObjectId(id) throws on a string that is not a
                // valid ObjectId, and the catch turns that into a redisplay.
                CaracteristicaF caracteristicaF = new CaracteristicaF
                {
                    Id = new ObjectId(id),
                    FactorId = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"]

                };
                db.UpdateCaracteristicaF(caracteristicaF);
                return RedirectToAction("Index", "CaracteristicaF", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: CaracteristicaF/Delete/5
        public ActionResult Delete(string id)
        {
            CaracteristicaF caracteristicaF = db.GetCaracteristicaFById(id);
            return View(caracteristicaF);

        }


        // POST: CaracteristicaF/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {

                // The stored parent id is only used for the redirect. Parsing it first means a
                // malformed value falls into the catch before anything is deleted.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);


                db.DeleteCaracteristicaF(id);
                return RedirectToAction("Index", "CaracteristicaF", new { id = idSeleccionado });

            }
            catch
            {
                return View();
            }

        }
    }
}
