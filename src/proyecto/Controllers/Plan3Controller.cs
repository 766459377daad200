/*
 * Serves the pages for Plan3 records that belong to a parent plan, and keeps each Plan3's
 * completion percentage in step with its follow-up records. The index actions save the parent id
 * in TempData under "idSeleccionado". The create, edit and delete posts read it back with Peek to
 * set Plan2Id and to redirect to the same filtered list, so an index action has to run before
 * those posts. Index2 and Index3 first rewrite Porcentaje on every Plan3 document from the
 * Seguimientos2 collection, then list the plans for the given id through the repository.
 */
using Microsoft.AspNetCore.Mvc;
using Proyecto.Models;
using Proyecto.Repositories;
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using MongoDB.Bson;
using MongoDB.Driver;
using System.Linq.Expressions;

namespace Proyecto.Controllers
{
    public class Plan3Controller : Controller
    {
        /// <summary>
        /// Repository used by the listing and CRUD actions; Index2 and Index3 also reach the
        /// database directly through a MongoClient built from MongoDBRepository.Config.
        /// </summary>
        private IPlan3Collection db = new Plan3Collection();

        public ActionResult Index(string id)
        {
            string fullURL = HttpContext.Request.Path.ToString();
            // Takes the last path segment: "/Plan3/Index/abc" yields "abc"; a path with no slash
            // makes LastIndexOf return -1, so +1 starts at 0 and keeps the whole path; a trailing
            // slash yields an empty string.
            string valorDespuesDeUltimoSlash = fullURL.Substring(fullURL.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            // Saved so the POST actions can recover the parent id; they read it with
            // TempData.Peek, which does not mark it for removal, so several posts in a row can
            // reuse it.
            TempData["idSeleccionado"] = id;
            List<Plan3> list = db.GetPlanes3PorId(id);
            return View(list);
        }

        public ActionResult Index2(string id)
        {
            TempData["idSeleccionado"] = id;
            string fullURL = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = fullURL.Substring(fullURL.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;

            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("Plan3");
            // Loads every Plan3 document, not just those under id, so each call recalculates
            // percentages for all plans before listing.
            var documents = collection.Find(new BsonDocument()).ToList();
            List<string> idList = new List<string>();
            foreach (BsonDocument document in documents)
            {
                idList.Add(document["_id"].ToString());
            }

            foreach (string plan3Id in idList)
            {
                var collection2 = database.GetCollection<BsonDocument>("Seguimientos2");
                // Matches follow-ups by ObjectId, so a follow-up whose Plan3Id is stored as a
                // plain string is not counted.
                var filter = Builders<BsonDocument>.Filter.Eq("Plan3Id", ObjectId.Parse(plan3Id));
                var documents2 = collection2.Find(filter).ToList();
                List<string> avanceList = new List<string>();

                foreach (BsonDocument document2 in documents2)
                {
                    avanceList.Add(document2["AvanceMeta"].ToString());
                }

                double totalCompletos = 0;
                double total = 0;
                foreach (string avance in avanceList)
                {
                    // Only an exact value of 100 counts as complete, so 99.5 does not; the text
                    // comes from BsonValue.ToString and is parsed with the current culture.
                    if (double.Parse(avance) == 100)
                    {
                        totalCompletos++;
                    }
                    total++;
                }

                // Example: three follow-ups with AvanceMeta 100, 50 and 100 give 2 / 3 * 100 =
                // 66.67, which rounds to 67.
                double porcentaje = (totalCompletos / total) * 100;

                // Math.Round rounds halves to even by default, so 1 of 8 complete (12.5) stores 12
                // and 3 of 8 (37.5) stores 38.
                int porcentajeRedondeado = (int)Math.Round(porcentaje);

                var plan3Collection = database.GetCollection<Plan3>("Plan3");

                // A negative rounded value is replaced by 0 in the else branch; both branches
                // change only the Porcentaje field of the one Plan3 matched by its _id.
                if (porcentajeRedondeado >= 0)
                {
                    var update = Builders<Plan3>.Update.Set(x => x.Porcentaje, porcentajeRedondeado);
                    var filter2 = Builders<Plan3>.Filter.Eq("_id", ObjectId.Parse(plan3Id));

                    plan3Collection.UpdateOne(filter2, update);
                }
                else
                {
                    var update = Builders<Plan3>.Update.Set(x => x.Porcentaje, 0);
                    var filter2 = Builders<Plan3>.Filter.Eq("_id", ObjectId.Parse(plan3Id));

                    plan3Collection.UpdateOne(filter2, update);
                }
            }

            List<Plan3> list = db.GetPlanes3PorId(id);
            return View(list);
        }

        /// <summary>
        /// Repeats the recalculation and listing of Index2 line for line, so a change to the
        /// percentage rule has to be made in both actions.
        /// </summary>
        public ActionResult Index3(string id)
        {
            TempData["idSeleccionado"] = id;
            string fullURL = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = fullURL.Substring(fullURL.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;

            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("Plan3");
            var documents = collection.Find(new BsonDocument()).ToList();
            List<string> idList = new List<string>();
            foreach (BsonDocument document in documents)
            {
                idList.Add(document["_id"].ToString());
            }

            foreach (string plan3Id in idList)
            {
                var collection2 = database.GetCollection<BsonDocument>("Seguimientos2");
                var filter = Builders<BsonDocument>.Filter.Eq("Plan3Id", ObjectId.Parse(plan3Id));
                var documents2 = collection2.Find(filter).ToList();
                List<string> avanceList = new List<string>();

                foreach (BsonDocument document2 in documents2)
                {
                    avanceList.Add(document2["AvanceMeta"].ToString());
                }

                double totalCompletos = 0;
                double total = 0;
                foreach (string avance in avanceList)
                {
                    if (double.Parse(avance) == 100)
                    {
                        totalCompletos++;
                    }
                    total++;
                }

                double porcentaje = (totalCompletos / total) * 100;

                int porcentajeRedondeado = (int)Math.Round(porcentaje);

                var plan3Collection = database.GetCollection<Plan3>("Plan3");

                if (porcentajeRedondeado >= 0)
                {
                    var update = Builders<Plan3>.Update.Set(x => x.Porcentaje, porcentajeRedondeado);
                    var filter2 = Builders<Plan3>.Filter.Eq("_id", ObjectId.Parse(plan3Id));

                    plan3Collection.UpdateOne(filter2, update);
                }
                else
                {
                    var update = Builders<Plan3>.Update.Set(x => x.Porcentaje, 0);
                    var filter2 = Builders<Plan3>.Filter.Eq("_id", ObjectId.Parse(plan3Id));

                    plan3Collection.UpdateOne(filter2, update);
                }
            }

            List<Plan3> list = db.GetPlanes3PorId(id);
            return View(list);
        }

        // GET: Plan3Controller/Details/5
        public ActionResult Details(string id)
        {
            Plan3 plan3 = db.GetPlan3ById(id);
            return View(plan3);
        }

        // GET: Plan3Controller/Create
        public ActionResult Create()
        {
            return View();
        }

        // POST: Plan3Controller/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection)
        {
            // The parent id comes from TempData, not from the form; if no index action stored it,
            // the cast gives null and ObjectId.Parse throws here, before the try, so the catch
            // below does not handle it.
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);
            try
            {
                // Only Name and Description come from the form; Plan2Id links the new plan to the
                // parent whose list was last shown, and all other properties keep their defaults.
                Plan3 plan3 = new Plan3
                {
                    Plan2Id = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"]
                };
                db.InsertPlan3(plan3);
                return RedirectToAction("Index", "Plan3", new { id = idSeleccionado });
            }
            catch
            {
                // Any failure while building or inserting the record shows the Create form again
                // with no model, so the values the user entered are not passed back.
                return View();
            }
        }

        // GET: Plan3Controller/Edit/5
        public ActionResult Edit(string id)
        {
            Plan3 plan3 = db.GetPlan3ById(id);

            return View(plan3);
        }

        // POST: Plan3Controller/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);
            try
            {
                // The record is rebuilt from scratch rather than loaded and changed, so every
                // property not set here reaches UpdatePlan3 with its default value; new
                // ObjectId(id) throws on a malformed id, which the catch turns into the Edit view.
                Plan3 plan3 = new Plan3
                {
                    Id = new ObjectId(id),
                    Plan2Id = idSeleccionadoObjectId,
                    Name = collection["Name"],
                    Description = collection["Description"]
                };
                db.UpdatePlan3(plan3);
                // Redirects with the remembered parent id, so the user returns to the same
                // filtered list they came from.
                return RedirectToAction("Index", "Plan3", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: Plan3Controller/Delete/5
        public ActionResult Delete(string id)
        {
            Plan3 plan3 = db.GetPlan3ById(id);
            return View(plan3);
        }

        // POST: Plan3Controller/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // Read inside the try, so a missing or malformed parent id ends in the catch
                // before DeletePlan3 runs; the deletion itself uses only the route id.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                ObjectId idSeleccionadoObjectId = ObjectId.Parse(idSeleccionado);
                db.DeletePlan3(id);
                return RedirectToAction("Index", "Plan3", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }
    }
}
