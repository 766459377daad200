/*
 * Builds two downloadable reports and two selection pages from MongoDB data in the "Tesis"
 * database. Reporte and Reporte2 put dropdown entries in ViewBag, each with a document _id as its
 * value. That id comes back as IdPlanHidden to Index, which builds an Excel workbook, or to
 * Index2, which starts from a Seguimientos document and builds a PDF. Both reports walk a chain of
 * collections linked by id fields: Plan2 by PlanId, Plan3 by Plan2Id, then Plan4 (Excel) or
 * Seguimientos2 (PDF) by Plan3Id. Each action opens its own MongoClient from
 * MongoDBRepository.Config.ConnectionString and shares no state with the others.
 */
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using OfficeOpenXml;
using static System.Net.Mime.MediaTypeNames;
using MongoDB.Bson;
using MongoDB.Driver;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using Proyecto.Repositories;
using Font = iTextSharp.text.Font;

namespace Proyecto.Controllers
{
    /// <summary>
    /// Every action queries synchronously with Find(...).ToList(), so a request blocks until all of
    /// its nested queries have returned.
    /// </summary>
    public class ReportesController : Controller
    {
        /// <summary>
        /// Writes one worksheet. It holds a header row and one row per matching Plan, which is
        /// normally one because _id is unique. Then, for each Plan2 row, it writes a labelled block
        /// followed by its Plan3 goals and each goal's Plan4 indicators. The single int row is the
        /// write cursor shared by every nesting level, and each label/value pair moves it down one
        /// row. If IdPlanHidden is not a valid ObjectId string, ObjectId.Parse throws before any
        /// workbook is built.
        /// </summary>
        public ActionResult Index(string IdPlanHidden)
        {
            var settings = MongoClientSettings.FromConnectionString(MongoDBRepository.Config.ConnectionString);
            var client = new MongoClient(settings);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("Plan");
            var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(IdPlanHidden));
            List<BsonDocument> Plan = collection.Find(filter).ToList();
            var collection2 = database.GetCollection<BsonDocument>("Plan2");
            // Plan2 rows are matched by their PlanId holding the same ObjectId as the plan's _id,
            // not by the plan's IdPlan text.
            var filter2 = Builders<BsonDocument>.Filter.Eq("PlanId", ObjectId.Parse(IdPlanHidden));
            List<BsonDocument> Plan2 = collection2.Find(filter2).ToList();
            // The bytes are copied out with GetAsByteArray before the using block disposes the
            // package on return.
            using (ExcelPackage excelPackage = new ExcelPackage())
            {
                // These styles are applied later through StyleName, which refers to them by their
                // exact string names.
                var boldStyle = excelPackage.Workbook.Styles.CreateNamedStyle("BoldStyle");
                boldStyle.Style.Font.Bold = true;
                var worksheet = excelPackage.Workbook.Worksheets.Add("Reporte");
                var largeFontStyle = excelPackage.Workbook.Styles.CreateNamedStyle("LargeFontStyle");
                largeFontStyle.Style.Font.Size = 14;
                var boldLargeFontStyle = excelPackage.Workbook.Styles.CreateNamedStyle("BoldLargeFontStyle");
                boldLargeFontStyle.Style.Font.Size = 18;
                boldLargeFontStyle.Style.Font.Bold = true;
                //encabezados tabla
                worksheet.Cells[1, 1].Value = "ID Plan";
                worksheet.Cells[1, 2].Value = "ID Autoevaluación";
                worksheet.Cells[1, 3].Value = "Periodo Inicio";
                worksheet.Cells[1, 4].Value = "Periodo Fin";
                worksheet.Cells[1, 5].Value = "Responsable";
                // Bolds the range A1:E1, the five header cells, directly rather than through a
                // named style.
                worksheet.Cells[1, 1, 1, 5].Style.Font.Bold = true;
                //accediendo pagina 1
                int row = 2;
                foreach (var plan in Plan)
                {
                    // Each field goes through ToString, so dates and numbers land in Excel as
                    // text. A document missing one of these fields makes the BsonDocument indexer
                    // throw KeyNotFoundException.
                    worksheet.Cells[row, 1].Value = plan["IdPlan"].ToString();
                    worksheet.Cells[row, 2].Value = plan["IdAutoevaluacion"].ToString();
                    worksheet.Cells[row, 3].Value = plan["PeriodoI"].ToString();
                    worksheet.Cells[row, 4].Value = plan["PeriodoF"].ToString();
                    worksheet.Cells[row, 5].Value = plan["Responsables"].ToString();
                    row++;
                }
                //accediendo pagina 2
                row = row + 2;
                foreach (var plan2 in Plan2)
                {
                    // Each Plan2 block takes six rows, and only its first three labels get the
                    // large bold style. There is no spacer row after the block itself, so a blank
                    // line appears only where a Plan4 indicator ended the previous block.
                    worksheet.Cells[row, 1].Value = "Lineamiento";
                    worksheet.Cells[row, 1].StyleName = "BoldLargeFontStyle";
                    worksheet.Cells[row, 2].Value = plan2["Lineamiento"].ToString();
                    row++;
                    worksheet.Cells[row, 1].Value = "Factor";
                    worksheet.Cells[row, 1].StyleName = "BoldLargeFontStyle";
                    worksheet.Cells[row, 2].Value = plan2["Factor"].ToString();
                    row++;
                    worksheet.Cells[row, 1].Value = "Caracteristica";
                    worksheet.Cells[row, 1].StyleName = "BoldLargeFontStyle";
                    worksheet.Cells[row, 2].Value = plan2["Caracteristica"].ToString();
                    row++;
                    worksheet.Cells[row, 1].Value = "Grado de cumplimiento";
                    worksheet.Cells[row, 2].Value = plan2["GradoC"].ToString();
                    row++;
                    worksheet.Cells[row, 1].Value = "Prioridad";
                    worksheet.Cells[row, 2].Value = plan2["Prioridad"].ToString();
                    row++;
                    worksheet.Cells[row, 1].Value = "Objetivo";
                    worksheet.Cells[row, 2].Value = plan2["Objetivo"].ToString();
                    row++;
                    //accediendo pagina 3
                    var collection3 = database.GetCollection<BsonDocument>("Plan3");
                    // The Plan2 _id is turned into a string and parsed back to an ObjectId so the
                    // filter matches the ObjectId stored in Plan2Id.
                    var filter3 = Builders<BsonDocument>.Filter.Eq("Plan2Id", ObjectId.Parse(plan2["_id"].ToString()));
                    List<BsonDocument> Plan3 = collection3.Find(filter3).ToList();
                    foreach (var plan3 in Plan3)
                    {
                        worksheet.Cells[row, 1].Value = "Meta";
                        worksheet.Cells[row, 1].StyleName = "BoldLargeFontStyle";
                        worksheet.Cells[row, 2].Value = plan3["Description"].ToString();
                        row++;
                        //accediendo pagina 4
                        var collection4 = database.GetCollection<BsonDocument>("Plan4");
                        var filter4 = Builders<BsonDocument>.Filter.Eq("Plan3Id", ObjectId.Parse(plan3["_id"].ToString()));
                        List<BsonDocument> Plan4 = collection4.Find(filter4).ToList();
                        // Each indicator takes seven rows plus the extra increment at the end,
                        // which leaves one blank row after it. For example, an indicator starting
                        // at row 12 fills rows 12 to 18, and the next one starts at row 20.
                        foreach(var plan4 in  Plan4)
                        {
                            worksheet.Cells[row, 1].Value = "Tipo de indicador";
                            worksheet.Cells[row, 2].Value = plan4["TipoIndicador"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Indicador";
                            worksheet.Cells[row, 2].Value = plan4["Indicador"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Tipo de recurso";
                            worksheet.Cells[row, 2].Value = plan4["TipoRecurso"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Presupuesto";
                            worksheet.Cells[row, 2].Value = plan4["Presupuesto"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Periodicidad";
                            worksheet.Cells[row, 2].Value = plan4["Periodicidad"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Ejecutor";
                            worksheet.Cells[row, 2].Value = plan4["Ejecutor"].ToString();
                            row++;
                            worksheet.Cells[row, 1].Value = "Lider";
                            worksheet.Cells[row, 2].Value = plan4["Lider"].ToString();
                            row++;
                            row++;
                        }
                    }
                }
                // Runs after all values are written, so each column's width fits the longest text
                // placed in it.
                worksheet.Cells.AutoFitColumns();
                var stream = new MemoryStream(excelPackage.GetAsByteArray());
                // The MIME type is the standard one for .xlsx workbooks, and the third argument
                // becomes the download file name.
                return File(stream.ToArray(), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "Reporte plan de mejoramiento.xlsx");
            }
        }
        /// <summary>
        /// Builds the plan dropdown from every Plan document, since the empty filter matches all of
        /// them. The Mongo _id is the submitted value and IdPlan is the visible text, and the view
        /// reads the list from ViewBag.Planes. With no plans the list is simply empty. A plan
        /// without IdPlan makes the indexer throw.
        /// </summary>
        public ActionResult Reporte()
        {
            var settings = MongoClientSettings.FromConnectionString(MongoDBRepository.Config.ConnectionString);
            var client = new MongoClient(settings);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("Plan");
            var filter = new BsonDocument();
            List<BsonDocument> Plan = collection.Find(filter).ToList();
            //combobox
            List<SelectListItem> comboData = new List<SelectListItem>();
            foreach (var d in Plan)
            {
                comboData.Add(
                    new SelectListItem
                    {
                        Value = d["_id"].ToString(),
                        Text = d["IdPlan"].ToString()
                    }
                );
            }
            ViewBag.Planes = comboData;
            return View();
        }
        /// <summary>
        /// Works like Reporte but for the Seguimientos collection, showing NamePlan and exposing
        /// the list as ViewBag.Seguimientos. The selected _id is the value Index2 expects as
        /// IdPlanHidden.
        /// </summary>
        public ActionResult Reporte2()
        {
            var settings = MongoClientSettings.FromConnectionString(MongoDBRepository.Config.ConnectionString);
            var client = new MongoClient(settings);
            var database = client.GetDatabase("Tesis");
            var collection = database.GetCollection<BsonDocument>("Seguimientos");
            var filter = new BsonDocument();
            List<BsonDocument> seguimientos = collection.Find(filter).ToList();
            //combobox
            List<SelectListItem> comboData = new List<SelectListItem>();
            foreach (var d in seguimientos)
            {
                comboData.Add(
                    new SelectListItem
                    {
                        Value = d["_id"].ToString(),
                        Text = d["NamePlan"].ToString()
                    }
                );
            }
            ViewBag.Seguimientos = comboData;
            return View();
        }
        /// <summary>
        /// Builds the follow-up report as one HTML string, then renders it to PDF with iTextSharp's
        /// HtmlWorker. For the chosen follow-up it lists every Plan2 objective of its plan, with
        /// each objective's goals and their Seguimientos2 entries. It then rolls goal percentages
        /// up in steps: goals to objective, objectives to characteristic within a factor,
        /// characteristics to factor, and factors to one overall figure.
        /// </summary>
        public ActionResult Index2(string IdPlanHidden)
        {
            var stringConexion = MongoDBRepository.Config.ConnectionString;
            var clienteMongo = new MongoClient(stringConexion);
            var mi_db = clienteMongo.GetDatabase("Tesis");
            var miColeccion = mi_db.GetCollection<BsonDocument>("Seguimientos");
            var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(IdPlanHidden));
            List<BsonDocument> seguimientos = miColeccion.Find(filter).ToList();
            // The report body is built up here by string concatenation and inserted later into the
            // HTML template. If no follow-up matches, it stays empty and the PDF shows only the
            // header.
            string miCadena = "";
            foreach (var item in seguimientos)
            {
                miCadena += "<h3><strong>Id del plan</strong></h3> " + item["NamePlan"].ToString() + "<br></br>";
                miCadena += "<h3><strong>Fecha de seguimiento</strong></h3> " + item["FechaS"].ToString() + "<br></br>";
                //adentro del for
                var collection2 = mi_db.GetCollection<BsonDocument>("Plan2");
                // The follow-up's own PlanId links it to the Plan2 rows. It is stringified and
                // parsed back to an ObjectId, which throws if the stored value is not in ObjectId
                // form.
                var filter2 = Builders<BsonDocument>.Filter.Eq("PlanId", ObjectId.Parse(item["PlanId"].ToString()));
                List<BsonDocument> Plan2 = collection2.Find(filter2).ToList();
                //cuanos seguimientos hay dentro de ese plan
                var cuantos = collection2.CountDocuments(filter2);
                // Receives one entry per Plan2 row holding that objective's factor, characteristic
                // and average goal percentage. It is rebuilt for each follow-up.
                List<PromedioObjetivo> promediosObjetivos = new List<PromedioObjetivo>();
                List<PromedioObjetivo> listaTemporal = new List<PromedioObjetivo>();
                List<CaracteristicasFactor> listaTemporal2 = new List<CaracteristicasFactor>();
                foreach (var plan2 in Plan2)
                {
                    miCadena += "<h1 style=\"color: #FF1500;\">______________________________________</h1><br></br>";
                    miCadena += "<h3><strong>Lineamiento</strong></h3> " + plan2["Lineamiento"].ToString() + "<br></br><br></br>";
                    miCadena += "<h3><strong>Factor</strong></h3> " + plan2["Factor"].ToString() + "<br></br><br></br>";
                    miCadena += "<h3><strong>Caracteristica</strong></h3> " + plan2["Caracteristica"].ToString() + "<br></br><br></br>";
                    miCadena += "<strong>Grado de cumplimiento:</strong> " + plan2["GradoC"].ToString() + "<br></br>";
                    miCadena += "<strong>Prioridad:</strong> " + plan2["Prioridad"].ToString() + "<br></br>";
                    miCadena += "<strong>Objetivo:</strong> " + plan2["Objetivo"].ToString() + "<br></br> <br></br>";
                    //PLAN 3
                    var collection3 = mi_db.GetCollection<BsonDocument>("Plan3");
                    var filter3 = Builders<BsonDocument>.Filter.Eq("Plan2Id", ObjectId.Parse(plan2["_id"].ToString()));
                    List<BsonDocument> Plan3 = collection3.Find(filter3).ToList();
                    // y counts the goals and promedioTotalMetas sums their Porcentaje values; both
                    // reset for each objective.
                    double y = 0;
                    double promedioTotalMetas = 0;
                    foreach (var plan3 in Plan3)
                    {
                        y++;
                        // double.Parse uses the current culture, so stored percentages must use
                        // the server culture's decimal separator. For example, goals at 60 and 80
                        // leave a sum of 140 with y at 2, which averages to 70.
                        promedioTotalMetas = promedioTotalMetas + double.Parse(plan3["Porcentaje"].ToString());
                        miCadena += "<h1 style=\"color: #007bff;\">-----------------------------------------------------------------</h1>";
                        miCadena += "<h3><strong>Meta </strong></h3> " + plan3["Description"].ToString() + "<br></br> <br></br>";
                        miCadena += "<strong>Porcentaje por meta:</strong> " + plan3["Porcentaje"].ToString() + "% <br></br> <br></br>";
                        //SEGUIMIENTOS 2
                        var collection4 = mi_db.GetCollection<BsonDocument>("Seguimientos2");
                        var filter4 = Builders<BsonDocument>.Filter.Eq("Plan3Id", ObjectId.Parse(plan3["_id"].ToString()));
                        List<BsonDocument> seguimientos2 = collection4.Find(filter4).ToList();
                        //ESTOS OBJETOS IMPRIMEN CADA PARTE INTERIOR
                        foreach (var seguimiento2 in seguimientos2)
                        {
                            // Seguimientos2 entries are only printed; their Porcentaje takes no
                            // part in any of the averages below.
                            miCadena += "<h1 style=\"color: #00F410;\">**********</h1>";
                            miCadena += "<strong>Indicador:</strong> " + seguimiento2["NameIndicador"].ToString() + "<br></br>";
                            miCadena += "<strong>Estado de ejecucion:</strong> " + seguimiento2["EstadoEjecucion"].ToString() + "<br></br>";
                            miCadena += "<strong>Porcentaje de ejecución:</strong> " + seguimiento2["Porcentaje"].ToString() + "% <br></br>";
                            miCadena += "<strong>Avance de la meta:</strong> " + seguimiento2["AvanceMeta"].ToString() + "<br></br>";
                            miCadena += "<strong>Evidencia:</strong> " + seguimiento2["Evidencia"].ToString() + "<br></br>";
                            miCadena += "<strong>Observaciones:</strong> " + seguimiento2["Observaciones"].ToString() + "<br></br> <br></br>";
                        }
                    }
                    var collection5 = mi_db.GetCollection<BsonDocument>("Plan2");
                    var filter5 = Builders<BsonDocument>.Filter.Eq("Caracteristica", plan2["Caracteristica"].ToString());
                    List<BsonDocument> Plan5 = collection5.Find(filter5).ToList();
                    double cuantos5 = 0;
                    foreach (var plan5 in Plan5) 
                    {
                        cuantos5++;
                    }
                    var collection6 = mi_db.GetCollection<BsonDocument>("Plan2");
                    var filter6 = Builders<BsonDocument>.Filter.Eq("Factor", plan2["Factor"].ToString());
                    List<BsonDocument> Plan6 = collection6.Find(filter6).ToList();
                    double cuantos6 = 0;
                    foreach (var plan6 in Plan6)
                    {
                        cuantos6++;
                    }
                    // An objective with no Plan3 goals yet averages 0.
                    var promedioPorObjetivo = y > 0 ? promedioTotalMetas / y : 0;
                    // Records this objective under its factor and characteristic so it can be
                    // grouped after all Plan2 rows are processed.
                    promediosObjetivos.Add(new PromedioObjetivo
                    {
                        Factor = plan2["Factor"].ToString(),
                        Llave = plan2["Caracteristica"].ToString(),
                        Valor = promedioPorObjetivo,
                    }
                    );
                    listaTemporal2.Add(new CaracteristicasFactor { Llave = plan2["Factor"].ToString(), ListaCaracteristicas = listaTemporal });

                    // The objective's average is printed immediately, before the factor and
                    // characteristic roll-up that follows.
                    miCadena += "<h3><strong>Promedio por objetivo</strong> </h3>" + promedioPorObjetivo + "% <br></br> <br></br>";
                }
                // Merges objectives that share both factor and characteristic into one entry. The
                // first occurrence stores its own value, and each later occurrence recomputes the
                // mean over every matching objective, so the final Promedio does not depend on
                // order. For example, objectives at 70 and 90 under the same pair end at 80.
                List<FactorCaracteristica> listaTemporal3 = new List<FactorCaracteristica>();
                foreach (var item2 in promediosObjetivos)
                {
                    // FirstOrDefault yields null while no entry exists yet for this factor and
                    // characteristic pair.
                    var elementoExistente = listaTemporal3.FirstOrDefault(fc => fc.Factor == item2.Factor && fc.Caracteristica == item2.Llave);
                    if (elementoExistente == null)
                    {
                        // Si no existe, se crea un nuevo objeto y se almacena el valor
                        var nuevoElemento = new FactorCaracteristica { Factor = item2.Factor, Caracteristica = item2.Llave, Promedio = item2.Valor };
                        listaTemporal3.Add(nuevoElemento);
                    }
                    else
                    {
                        // Si existe, se promedian todos los valores de esa característica
                        elementoExistente.Promedio = promediosObjetivos.Where(o => o.Factor == item2.Factor && o.Llave == item2.Llave).Average(o => o.Valor);
                    }
                }
                // Calcular el promedio utilizando LINQ
                var resultados = listaTemporal3.GroupBy(fc => fc.Factor);
                double promedioTotalFactores = 0;
                double facto = 0;
                miCadena += "<h1 style=\"color: #FF1500;\">_______________________________________</h1><br></br><br></br>";
                miCadena += "<h1><strong>Porcentajes por factor y característica</strong></h1> <br></br>";
                foreach (var resultado in resultados)
                {
                    // Each characteristic counts once in its factor's average, however many
                    // objectives stand behind it. For example, characteristics at 80 and 60 give a
                    // factor average of 70.
                    var promedioPorFactor = resultado.Average(fc => fc.Promedio);
                    miCadena += "<h1 style=\"color: #007bff;\">-----------------------------------------------------------------</h1>";
                    miCadena += "<h3><strong>Factor</strong></h3>" + resultado.Key + "<br></br> <strong>Promedio:</strong> " + promedioPorFactor + "% <br></br> <br></br>";
                    foreach (var item3 in resultado)
                    {
                        miCadena += "<strong>Caracteristica:</strong> " + item3.Caracteristica + "<br></br> <strong>Promedio:</strong> " + item3.Promedio + "% <br></br>";
                    }
                    // promedioTotalFactores and facto collect the sum and count of the factor
                    // averages for the overall figure.
                    promedioTotalFactores = promedioTotalFactores + promedioPorFactor;
                    facto++;
                }
                // This is the mean of the factor averages, not of the objectives. Factors at 70
                // and 90 give 80 however many characteristics each has. If the follow-up's plan
                // has no Plan2 rows, facto stays 0 and the result is 0.
                var promedioTotalGeneral = facto > 0 ? promedioTotalFactores / facto : 0;
                // Printed once for each follow-up in the loop; since the filter matches a single
                // _id, that is normally once.
                miCadena += "<br></br> <br></br> <h3><strong>Promedio de todos los factores</strong></h3> " + promedioTotalGeneral + "% <br></br> <br></br>";
            }
            // The template wraps the accumulated body. The logo path is resolved with
            // Path.GetFullPath against the content root, which gives an absolute file-system path
            // rather than a URL.
            var htmlContent = $@"<!DOCTYPE html>
                <html lang=""en"">
                <head>
                    <meta charset=""UTF-8"">
                    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0"" />
                    <meta http-equiv=""X-UA-Compatible"" content=""ie=edge"">
                    <!-- Incluir los archivos CSS de Bootstrap -->
                    <link rel=""stylesheet"" href=""https://maxcdn.bootstrapcdn.com/bootstrap/4.0.0/css/bootstrap.min.css"">
                </head>
                <body>
                    <div class=""container"">
                        <img src=""{Path.GetFullPath("../proyecto/wwwroot/img/logo2.png", HttpContext.RequestServices.GetRequiredService<IWebHostEnvironment>().ContentRootPath)}"" alt=""Mi logo"" width=""350"" style=""text-align: center;"">
                        <h1 style=""color: #FF1500;"">______________________________________</h1>
                        <h2><strong>Evaluación de seguimiento plan de mejoramiento</strong></h2>

                        {miCadena}
                    </div>
                    <!-- Incluir los archivos JavaScript de Bootstrap -->
                        <script src=""https://code.jquery.com/jquery-3.2.1.slim.min.js""></script>
                        <script src=""https://cdnjs.cloudflare.com/ajax/libs/popper.js/1.12.9/umd/popper.min.js""></script>
                        <script src=""https://maxcdn.bootstrapcdn.com/bootstrap/4.0.0/js/bootstrap.min.js""></script>
                </body>
            </html>";

            // Crear el flujo de memoria para el archivo PDF
            var stream = new MemoryStream();

            // Crear el documento PDF y el escritor
            var document = new Document();
            // The writer is bound to the MemoryStream. The document must be opened before parsing,
            // and it must be closed before the bytes are read, because closing writes out the rest
            // of the PDF.
            var writer = PdfWriter.GetInstance(document, stream);

        // Abrir el documento
        document.Open();

            // Crear el analizador HTML
            using (var parser = new iTextSharp.text.html.simpleparser.HtmlWorker(document))
            {
                // Procesar el contenido HTML y escribir en el archivo PDF
                parser.Parse(new StringReader(htmlContent));
            }

            // Cerrar el documento
            document.Close();
            // MemoryStream.ToArray returns the buffered bytes even after the stream has been
            // closed, so it still works if closing the document also closed the stream.
            return File(stream.ToArray(), "application/pdf", "Reporte evaluacion seguimiento a plan de mejoramiento.pdf");
        }
    }
}
