/*
 * Edits one credit record shown on a UC_informacion card. The constructor copies the record into
 * the inputs, and picking a term fills in the interest rate. Clicking update checks the inputs,
 * recomputes the monthly payment and writes every field back into the record. It then refreshes
 * the card's labels, its checkbox and the chart bar, and closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace proyecto
{
    public partial class F_actualizar : F_base
    {
        UC_informacion ucInf = new UC_informacion();
        CheckBox cBox = new CheckBox();
        CS_informacion informacion;
        DLL_grafica.UC_grafica graficador = new DLL_grafica.UC_grafica();
        /// <summary>
        /// Index of the card's bar in the chart, taken from the card's number.
        /// </summary>
        int cont = 0;
        public F_actualizar()
        {
            InitializeComponent();
        }
        public void Renombrar()
        {
            LB_titulo.Text = Res.LB_titulo;
            LB_nombre.Text = Res.LB_nombre;
            LB_cedula.Text = Res.LB_cedula;
            LB_valor.Text = Res.LB_valor;
            LB_meses.Text = Res.LB_meses;
            LB_interes.Text = Res.LB_interes;
            BT_actualizar.Text = Res.BT_actualizar;
            CB_activar.Text = Res.CK_activar;
            LB_valorM.Text = Res.LB_cuotaMen;

    }
        internal F_actualizar(UC_informacion ucInformacion,CS_informacion csInf,CheckBox cb, DLL_grafica.UC_grafica grafica)
        {
            InitializeComponent();
            cBox = cb;
            informacion = csInf;
            ucInf = ucInformacion;
            graficador = grafica;
            // The card's label holds a 1-based number, so card 3 maps to bar 2; int.Parse throws
            // if the label still shows the default '#'.
            cont = int.Parse(ucInformacion.Controls["GB_informacion"].Controls["LB_numero"].Text) - 1;
            //Mostrar los datos en los TextBox
            CB_activar.Checked = csInf.Che;
            TB_nombre.Text = csInf.Nom;
            TB_cedula.Text = csInf.Ced.ToString();
            TB_valor.Text = csInf.Val.ToString();
            CB_meses.Text = csInf.Mes.ToString();
            // Interest uses the invariant culture so its '.' separator matches the parsing in
            // actualizacionDatos and valorMensual on any system locale; the other numbers use the
            // current culture.
            TB_interes.Text = csInf.Inte.ToString(CultureInfo.InvariantCulture);
            TB_valMen.Text = csInf.CuMen.ToString();
        }
        private void actualizacionDatos()
        {
            // Runs first so TB_valMen holds the payment for the current inputs before it is parsed
            // back into the record below.
            valorMensual();
            informacion.Nom = TB_nombre.Text;
            informacion.Ced = long.Parse(TB_cedula.Text);
            informacion.Val = double.Parse(TB_valor.Text);
            informacion.Mes = double.Parse(CB_meses.Text);
            informacion.Inte = double.Parse(TB_interes.Text, CultureInfo.InvariantCulture);
            informacion.CuMen = double.Parse(TB_valMen.Text);
            informacion.Che = CB_activar.Checked;
        }

        private void BT_actualizar_Click(object sender, EventArgs e)
        {
            if (TB_cedula.TextLength == 0 || TB_valor.TextLength == 0 || CB_meses.Text.Length == 0)
            {
                MessageBox.Show(Res.msjllenarCasilla, Res.msjError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Stops without changes when any of the three fails CS_validacion.soloNumeros; the
            // interest box is disabled and is filled only by code.
            if (!CS_validacion.soloNumeros(TB_cedula.Text) || !CS_validacion.soloNumeros(TB_valor.Text) || !CS_validacion.soloNumeros(CB_meses.Text))
            {
                return;
            }
            actualizacionDatos();
            
            // Card labels are found by control name inside its GB_informacion group, so those
            // names in UC_informacion must stay as they are.
            ucInf.Controls["GB_informacion"].Controls["LB_rtanombre"].Text = TB_nombre.Text;
            ucInf.Controls["GB_informacion"].Controls["LB_rtacuotamen"].Text = TB_valMen.Text;
            cBox.Checked = CB_activar.Checked;
            // Redraws the card's bar with the updated name and value at the index taken in the
            // constructor.
            graficador.UpdateChart(cont, informacion.Nom, informacion.Val);
            cont++;
            Close();
        }

        /// <summary>
        /// Uses flat interest over the whole term: total = (valor + valor × interes) / meses. For
        /// example, 1000 over 12 months at 0.09 gives 1090 / 12 ≈ 90.83.
        /// </summary>
        public void valorMensual()
        {
            double valor = double.Parse(TB_valor.Text);
            double meses = double.Parse(CB_meses.Text);
            double interes = double.Parse(TB_interes.Text, CultureInfo.InvariantCulture);

            double interesVal= valor * interes;

            double total = ((valor + interesVal) / meses);
            TB_valMen.Text = total.ToString();
        }

        /// <summary>
        /// The rate falls by 0.01 for each extra six months, from 0.1 at 6 to 0.03 at 48; any other
        /// text leaves the interest box unchanged.
        /// </summary>
        private void CB_meses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_meses.Text == "6")
            {
                TB_interes.Text = "0.1";
            }
            else if (CB_meses.Text == "12")
            {
                TB_interes.Text = "0.09";
            }
            else if (CB_meses.Text == "18")
            {
                TB_interes.Text = "0.08";
            }
            else if (CB_meses.Text == "24")
            {
                TB_interes.Text = "0.07";
            }
            else if (CB_meses.Text == "30")
            {
                TB_interes.Text = "0.06";
            }
            else if (CB_meses.Text == "36")
            {
                TB_interes.Text = "0.05";
            }
            else if (CB_meses.Text == "42")
            {
                TB_interes.Text = "0.04";
            }
            else if (CB_meses.Text == "48")
            {
                TB_interes.Text = "0.03";
            }
        }

        private void F_actualizar_Load(object sender, EventArgs e)
        {
            Renombrar();
            this.BackColor = CS_validacion.color;
        }
    }
   

   
}
