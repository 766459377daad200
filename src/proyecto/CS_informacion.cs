/*
 * Holds one loan entry as a plain record: name, a long identity number, value, months, interest
 * rate, a flag and the monthly payment. No field is checked.
 */
using System.Windows.Forms;

namespace proyecto
{
    class CS_informacion
    {
        private string nom;
        private long ced;
        private double val;
        private double mes;
        private double inte;
        private bool che;
        private double cuMen;

        /// <summary>
        /// Stores each value as given, and the caller computes the monthly payment. For example,
        /// value 1000 at rate 0.1 over 6 months gives (1000 + 100) / 6 ≈ 183.33.
        /// </summary>
        public CS_informacion(string nombre,long cedula,double valor, double meses, double interes, bool check,double cMensual) {
            Nom = nombre;
            Ced = cedula;
            Val = valor;
            Mes = meses;
            Inte = interes;
            Che = check;
            CuMen = cMensual;
        }

        public string Nom { get => nom; set => nom = value; }
        public long Ced { get => ced; set => ced = value; }
        public double Val { get => val; set => val = value; }
        public double Mes { get => mes; set => mes = value; }
        public double Inte { get => inte; set => inte = value; }
        public bool Che { get => che; set => che = value; }
        public double CuMen { get => cuMen; set => cuMen = value; }
    }
}
