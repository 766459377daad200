/*
 * Serves the landing page and the error page, and declares three plain data holders that pair a
 * factor or key with characteristic averages.
 */
using Microsoft.AspNetCore.Mvc;
using Proyecto.Models;
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDB.Bson;
using Proyecto.Repositories;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authentication;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication.Cookies;

namespace Proyecto.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }

        public IActionResult Error()
        {
            // The request's trace identifier goes to the error view so a failure can be matched to
            // its request.
            return View(new ErrorViewModel { RequestId = HttpContext.TraceIdentifier });
        }
    }

    public class PromedioObjetivo
    {
        public string Factor { get; set; }
        public string Llave { get; set; }
        public double Valor { get; set; }
    }

    public class CaracteristicasFactor
    {
        public string Llave { get; set; }
        /// <summary>
        /// Groups the averages under one key, and each entry also carries its own Factor.
        /// </summary>
        public List<PromedioObjetivo> ListaCaracteristicas { get; set; }
    }

    public class FactorCaracteristica
    {
        public string Factor { get; set; }
        public string Caracteristica { get; set; }
        public double Promedio { get; set; }
        /// <summary>
        /// Holds the previous average next to Promedio so the two can be shown together.
        /// </summary>
        public double PromedioAnterior { get; set; }
    }

}
