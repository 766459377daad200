/*
 * Runs a three-step wizard that builds Plan2 records under a parent plan, plus list, detail, edit
 * and delete pages for them. Record reads and writes go through the IPlan2Collection field. The
 * pick lists for lineamientos, factores, características, grados and prioridades are read straight
 * from the MongoDB database "Tesis" in each action. TempData carries state between requests: an
 * Index action stores the parent plan id, the first two wizard POSTs store the chosen texts, and
 * the final POST, Edit and Delete read them back with Peek. An Index action must therefore run
 * before the wizard or edit pages, and Create, Create2 and Create3 must run in that order.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using MongoDB.Bson;
using MongoDB.Driver;
using Proyecto.Models;
using Proyecto.Repositories;

namespace Proyecto.Controllers
{
    public class Plan2Controller : Controller
    {
        /// <summary>
        /// ASP.NET Core makes a new controller per request, so each request gets its own
        /// Plan2Collection.
        /// </summary>
        IPlan2Collection db = new Plan2Collection();

        // GET: Plan2Controller
        public ActionResult Index(string id)
        {
            // The part of the request path after the last slash goes to the view. For example,
            // "/Plan2/Index/abc" gives "abc", and a path ending in "/" gives an empty string.
            string path = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = path.Substring(path.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            // Every later action reads this parent plan id back with Peek to fill PlanId and to
            // redirect to this list.
            TempData["idSeleccionado"] = id;
            List<Plan2> plan2s = db.GetPlanes2PorId(id);
            return View(plan2s);
        }

        /// <summary>
        /// Works the same way as Index, but renders the Index2 view.
        /// </summary>
        public ActionResult Index2(string id)
        {
            TempData["idSeleccionado"] = id;
            string path = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = path.Substring(path.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            List<Plan2> plan2s = db.GetPlanes2PorId(id);
            return View(plan2s);
        }

        /// <summary>
        /// Works the same way as Index, but renders the Index3 view.
        /// </summary>
        public ActionResult Index3(string id)
        {
            TempData["idSeleccionado"] = id;
            string path = HttpContext.Request.Path.ToString();
            string valorDespuesDeUltimoSlash = path.Substring(path.LastIndexOf("/") + 1);
            ViewBag.ValorDespuesDeUltimoSlash = valorDespuesDeUltimoSlash;
            List<Plan2> plan2s = db.GetPlanes2PorId(id);
            return View(plan2s);
        }
        
        // GET: Plan2Controller/Details/5
        public ActionResult Details(string id)
        {
            // Uses the same single-record lookup as the Delete GET action and the end of the Edit
            // GET action.
            Plan2 planes = db.GetPlan2ById(id);
            return View(planes);
        }

        // GET: Plan2Controller/Create
        public ActionResult Create()
        {
            //MongoDB
            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            // This is the first wizard step. Every LineamientosF document becomes an option whose
            // value is its _id and whose text is its Description, so the POST receives the id.
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("LineamientosF");
            var filter = Builders<BsonDocument>.Filter.Empty;
            var documents = collection.Find(filter).ToList();
            var selectListItems = new List<SelectListItem>();
            foreach (var document in documents)
            {
                // Indexing a BsonDocument throws if a document has no _id or no Description field.
                selectListItems.Add(new SelectListItem
                {
                    Value = document["_id"].ToString(),
                    Text = document["Description"].ToString()
                });
            }
            var comboBoxItems = new SelectList(selectListItems, "Value", "Text");
            ViewBag.Lineamientos = comboBoxItems;
            return View();
        }

        // GET: Plan2Controller/Create2/id
        public ActionResult Create2(string id)
        {
            //MongoDB
            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("FactoresF");
            // The id is the lineamiento _id passed on by the Create POST. ObjectId.Parse throws
            // unless the id is a valid 24-character hex string.
            var filter = Builders<BsonDocument>.Filter.Eq("LineamientoId", ObjectId.Parse(id));
            var documents = collection.Find(filter).ToList();
            var selectListItems = new List<SelectListItem>();
            foreach (var document in documents)
            {
                selectListItems.Add(new SelectListItem
                {
                    Value = document["_id"].ToString(),
                    Text = document["Description"].ToString()
                });
            }
            var comboBoxItems = new SelectList(selectListItems, "Value", "Text");
            ViewBag.Factores = comboBoxItems;
            return View();
        }

        // GET: Plan2Controller/Create3/id
        public ActionResult Create3(string id)
        {
            //MongoDB
            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("CaracteristicasF");
            var filter = Builders<BsonDocument>.Filter.Eq("FactorId", ObjectId.Parse(id));
            var documents = collection.Find(filter).ToList();
            // These are plain strings, so each option's value and text are both the Description.
            // The POST therefore receives the description text, not an id.
            var selectListItems = new List<string>();
            foreach (var document in documents)
            {
                selectListItems.Add(document["Description"].ToString());
            }
            var comboBoxItems = new SelectList(selectListItems);
            ViewBag.Caracteristicas = comboBoxItems;

            // The GradoC and Prioridad lists are built by name in the same way here and in the
            // Edit GET action.
            var collection2 = database.GetCollection<BsonDocument>("GradoC");
            var documents2 = collection2.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var selectListItems2 = new List<string>();
            foreach (var document2 in documents2)
            {
                selectListItems2.Add(document2["Name"].ToString());
            }
            var comboBoxItems2 = new SelectList(selectListItems2);
            ViewBag.GradosC = comboBoxItems2;

            var collection3 = database.GetCollection<BsonDocument>("Prioridad");
            var documents3 = collection3.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var selectListItems3 = new List<string>();
            foreach (var document3 in documents3)
            {
                selectListItems3.Add(document3["Name"].ToString());
            }
            var comboBoxItems3 = new SelectList(selectListItems3);
            ViewBag.Prioridades = comboBoxItems3;
            return View();
        }

        // POST: Plan2Controller/Create
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(IFormCollection collection, string MiSelectListText)
        {
            try
            {
                // The chosen text is kept in TempData because only the id travels in the redirect.
                // The Create3 POST reads it back as a string array.
                TempData["LineamientoTexto"] = collection["LineamientoTexto"];
                string lineamientoId = collection["Lineamiento"];            
                // Continues the wizard by passing the lineamiento id along so that Create2 filters
                // the factores by it.
                return RedirectToAction("Create2", "Plan2", new { id = lineamientoId });
            }
            catch
            {
                return View();
            }
        }
        // POST: Plan2Controller/Create2/id
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create2(IFormCollection collection)
        {
            try
            {
                // Works the same way as the step before: the factor text goes to TempData and the
                // factor id goes in the route to Create3.
                TempData["FactorTexto"] = collection["FactorTexto"];
                string factorId = collection["Factor"];
                return RedirectToAction("Create3", "Plan2", new { id = factorId });
            }
            catch
            {
                return View();
            }
        }
        // POST: Plan2Controller/Create3/id
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create3( IFormCollection collection)
        {
            // Peek reads the value without marking it for removal, so the parent id is still there
            // for later edits, deletes and further inserts.
            string idSeleccionado = (string)TempData.Peek("idSeleccionado");
            ObjectId planid = ObjectId.Parse(idSeleccionado);
            // Only the first element of each stored array is used as the text saved on the record.
            string[] textosLineamiento = (string[])TempData.Peek("LineamientoTexto");
            string lineamiento = textosLineamiento[0];
            string[] textosFactor = (string[])TempData.Peek("FactorTexto");
            string factor = textosFactor[0];


            try
            {
                // Lineamiento and Factor come from the earlier steps' TempData texts.
                // Caracteristica, GradoC and Prioridad are the selected option texts, and Objetivo
                // is typed into the form.
                Plan2 plan2 = new Plan2()
                {
                    PlanId = planid,
                    Lineamiento = lineamiento,
                    Factor = factor,
                    Caracteristica = collection["Caracteristica"],
                    GradoC = collection["GradoC"],
                    Prioridad = collection["Prioridad"],
                    Objetivo = collection["Objetivo"]
                };

                db.InsertPlan2(plan2);
                // Goes back to the list of Plan2 records that belong to the same parent plan.
                return RedirectToAction("Index", "Plan2", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: Plan2Controller/Edit/5
        public ActionResult Edit(string id)
        {
            var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
            var database = client.GetDatabase("Tesis");

            var collection2 = database.GetCollection<BsonDocument>("GradoC");
            var documents2 = collection2.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var selectListItems2 = new List<string>();
            foreach (var document2 in documents2)
            {
                selectListItems2.Add(document2["Name"].ToString());
            }
            var comboBoxItems2 = new SelectList(selectListItems2);
            ViewBag.GradosC = comboBoxItems2;

            var collection3 = database.GetCollection<BsonDocument>("Prioridad");
            var documents3 = collection3.Find(Builders<BsonDocument>.Filter.Empty).ToList();
            var selectListItems3 = new List<string>();
            foreach (var document3 in documents3)
            {
                selectListItems3.Add(document3["Name"].ToString());
            }
            var comboBoxItems3 = new SelectList(selectListItems3);
            ViewBag.Prioridades = comboBoxItems3;
            // The dropdowns are filled before the record is loaded, so the view can preselect its
            // current GradoC and Prioridad.
            Plan2 planes = db.GetPlan2ById(id);
            return View(planes);
        }

        // POST: Plan2Controller/Edit/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(string id, IFormCollection collection)
        {
            try
            {
                // The parent id comes from TempData, not from the form, because the new Plan2
                // built below needs its PlanId.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                var client = new MongoClient(MongoDBRepository.Config.ConnectionString);
                var database = client.GetDatabase("Tesis");
                var collectionPlan2 = database.GetCollection<BsonDocument>("Plan2");
                var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(id));
                // Only these three fields are read back from the stored record, and the edit keeps
                // their saved values. Only GradoC, Prioridad and Objetivo can change through the
                // form.
                var projection = Builders<BsonDocument>.Projection
                    .Include("Lineamiento")
                    .Include("Factor")
                    .Include("Caracteristica");
                var result = collectionPlan2.Find(filter).Project(projection).FirstOrDefault();
                // When no record matches the id, nothing is updated, but the action still
                // redirects to the list.
                if (result != null)
                {
                    string lineamiento = result.GetValue("Lineamiento").ToString();
                    string factor = result.GetValue("Factor").ToString();
                    string caracteristica = result.GetValue("Caracteristica").ToString();
                    // The object is built from scratch, so every field it carries replaces the
                    // stored one when UpdatePlan2 runs. Id and PlanId are taken from the route and
                    // from TempData.
                    Plan2 plan2 = new Plan2()
                    {
                        Id = new ObjectId(id),
                        PlanId = new ObjectId(idSeleccionado),
                        Lineamiento = lineamiento,
                        Factor = factor,
                        Caracteristica = caracteristica,
                        GradoC = collection["GradoC"],
                        Prioridad = collection["Prioridad"],
                        Objetivo = collection["Objetivo"]
                    };
                    db.UpdatePlan2(plan2);
                }
                // The redirect uses the Peeked parent id, so the user goes back to the same plan's
                // list.
                return RedirectToAction("Index", "Plan2", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }

        // GET: Plan2Controller/Delete/5
        public ActionResult Delete(string id)
        {
            Plan2 planes = db.GetPlan2ById(id);
            return View(planes);
        }

        // POST: Plan2Controller/Delete/5
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(string id, IFormCollection collection)
        {
            try
            {
                // The parent id is used only for the redirect back to that plan's list after
                // DeletePlan2 removes the record with the route id.
                string idSeleccionado = (string)TempData.Peek("idSeleccionado");
                ObjectId planid = ObjectId.Parse(idSeleccionado);
                db.DeletePlan2(id);
                return RedirectToAction("Index", "Plan2", new { id = idSeleccionado });
            }
            catch
            {
                return View();
            }
        }
    }
}
