/*
 * Shows one record as a numbered card with its name and monthly payment. Its edit button opens
 * F_actualizar and passes the card, the record, the card's checkbox and the chart, so that form
 * can write changes back.
 */
using System;
using System.Windows.Forms;

namespace proyecto
{
    public partial class UC_informacion : UserControl
    {
        CS_informacion csInfGlo;
        int cont = 1;
        DLL_grafica.UC_grafica grafica;
        public UC_informacion()
        {
            InitializeComponent();
        }
        public void Renombrar()
        { 
            LB_nombre.Text = Res.LB_nombre;
            LB_cuotamen.Text = Res.LB_cuotaMen;
            CB_activar.Text = Res.CK_activar;
            BT_editar.Text = Res.BT_editar;
        }
        internal UC_informacion(CS_informacion csInf,int cont,DLL_grafica.UC_grafica gra)
        { 
            InitializeComponent();
            // F_actualizar subtracts one from this number to pick the record's bar in the chart.
            LB_numero.Text = cont.ToString();
            LB_rtanombre.Text = csInf.Nom;
            LB_rtacuotamen.Text = csInf.CuMen.ToString();
            csInfGlo = csInf;
            grafica = gra;
            Renombrar();
        }

        private void BT_editar_Click(object sender, EventArgs e)
        {
            F_actualizar f = new F_actualizar(this, csInfGlo, CB_activar,grafica);
            f.Show();
            cont++;

        }
        private void UC_informacion_Load(object sender, EventArgs e)
        {
            Renombrar();
        }
    }
}
