namespace Proyecto.Tests
{
    // Builds the plan chain through the app's own screens and gives back the new ids.
    // The controllers keep the current id in TempData["idSeleccionado"], set by each list: every
    // helper opens the parent list right before posting to its form.
    public static partial class Datos
    {
        public static string Unico(string prefijo) => prefijo + " " + Guid.NewGuid().ToString("N");

        // A parent id nobody else uses: the child screens only need it as the parent id.
        public static string IdNuevo() => Guid.NewGuid().ToString("N")[..24];

        // The table row showing texto.
        public static string Fila(string pagina, string texto) => pagina.Split("<tr").First(f => f.Contains(texto));

        // The id that the table row showing texto links under ruta, e.g. "/Plan2/Index/".
        public static string IdEnFila(string pagina, string texto, string ruta) => Web.Ids(Fila(pagina, texto), ruta).First();

        // A plan with a unique IdAutoevaluacion; institucional ticks the PM-I-... id format.
        public static async Task<string> Plan(HttpClient c, string autoevaluacion, string sigla = "SIS",
            string periodoI = "2024-1", string periodoF = "2025-2", bool institucional = false)
        {
            var campos = new List<(string, string)> { ("Responsables", "Responsable"), ("SiglasP", sigla),
                ("IdAutoevaluacion", autoevaluacion), ("PeriodoI", periodoI), ("PeriodoF", periodoF) };
            if (institucional)
                campos.Add(("OpcionSeleccionada", "1"));
            await Web.Post(c, "/Plan/Create", campos.ToArray());
            return IdEnFila(await Web.Get(c, "/Plan"), autoevaluacion, "/Plan2/Index/");
        }

        // An objective under the plan, through the three steps of the wizard, with a new lineamiento,
        // factor, characteristic, grado de cumplimiento and prioridad (all texts unique).
        public static async Task<(string Id, string Lineamiento, string Factor, string Caracteristica, string FactorId)> Objetivo(
            HttpClient c, string planId, string objetivo)
        {
            var (l, f, car, g, p) = (Unico("Lineamiento"), Unico("Factor"), Unico("Caracteristica"), Unico("Grado"), Unico("Prioridad"));
            await Web.Post(c, "/LineamientoF/Create", ("Name", l), ("Description", l));
            var lineamientoId = IdEnFila(await Web.Get(c, "/LineamientoF"), l, "/FactorF/Index/");
            var factorId = await Hijo(c, "FactorF", lineamientoId, f, f, "/CaracteristicaF/Index/");
            await Hijo(c, "CaracteristicaF", factorId, car, car, "/CaracteristicaF/Edit/");
            await Web.Post(c, "/GradoC/Create", ("IdGradoC", "G"), ("Name", g));
            await Web.Post(c, "/Prioridad/Create", ("IdPrioridad", "P"), ("Name", p));

            await Web.Get(c, "/Plan2/Index/" + planId);
            await Web.Post(c, "/Plan2/Create/" + planId, ("Lineamiento", lineamientoId), ("LineamientoTexto", l));
            await Web.Post(c, "/Plan2/Create2/" + lineamientoId, ("Factor", factorId), ("FactorTexto", f));
            await Web.Post(c, "/Plan2/Create3/" + factorId, ("Caracteristica", car), ("GradoC", g), ("Prioridad", p), ("Objetivo", objetivo));
            var lista = await Web.Get(c, "/Plan2/Index/" + planId);
            return (IdEnFila(lista, objetivo, "/Plan3/Index/"), l, f, car, factorId);
        }

        // A meta (Plan3) under the objective.
        public static Task<string> Meta(HttpClient c, string objetivoId, string nombre) =>
            Hijo(c, "Plan3", objetivoId, nombre, "Descripcion de " + nombre, "/Plan4/Index/");

        // A Name/Description entry under padre, through controlador's Create/{padre} right after its
        // Index/{padre}; returns the id its row links under rutaHijo.
        public static async Task<string> Hijo(HttpClient c, string controlador, string padre, string nombre, string descripcion, string rutaHijo)
        {
            await Web.Get(c, $"/{controlador}/Index/{padre}");
            await Web.Post(c, $"/{controlador}/Create/{padre}", ("Name", nombre), ("Description", descripcion));
            return IdEnFila(await Web.Get(c, $"/{controlador}/Index/{padre}"), nombre, rutaHijo);
        }

        // An indicator (Plan4) under the meta, with a new tipo de indicador named tipo and a new periodicidad.
        public static async Task<string> Indicador(HttpClient c, string metaId, string indicador, string tipo = "Numero")
        {
            var periodicidad = Unico("Periodicidad");
            await Web.Post(c, "/TIndicador/Create", ("IdTIndicador", "T"), ("Name", tipo));
            await Web.Post(c, "/Periodicidad/Create", ("IdPeriodicidad", "P"), ("Name", periodicidad));

            await Web.Get(c, "/Plan4/Index/" + metaId);
            await Web.Post(c, "/Plan4/Create/" + metaId, ("TipoIndicador", tipo), ("Indicador", indicador), ("Accion", "Accion"),
                ("TipoRecurso", "Humano"), ("Presupuesto", "1000"), ("Periodicidad", periodicidad), ("Ejecutor", "Ejecutor"), ("Lider", "Lider"));
            return IdEnFila(await Web.Get(c, "/Plan4/Index/" + metaId), indicador, "/Plan4/Details/");
        }
    }
}
