using DLL_grafica;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace proyecto
{
    public class F_ingresar : F_base
    {
        double cuotaMensual = 0;
        private System.Windows.Forms.Button BT_ingresar;
        private System.Windows.Forms.ComboBox CB_meses;
        private System.Windows.Forms.TextBox TB_interes;
        private System.Windows.Forms.TextBox TB_valor;
        private System.Windows.Forms.TextBox TB_cedula;
        private System.Windows.Forms.TextBox TB_nombre;
        private System.Windows.Forms.Label LB_titulo;
        private System.Windows.Forms.Label LB_nombre;
        private System.Windows.Forms.Label LB_cedula;
        private System.Windows.Forms.Label LB_valor;
        private System.Windows.Forms.Label LB_meses;
        private System.Windows.Forms.Label LB_interes;
        private System.Windows.Forms.Label LB_idioma;
        private System.Windows.Forms.ComboBox CB_idioma;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BT_color;

        private System.ComponentModel.IContainer components = null;


        List<UC_informacion> miuc = new List<UC_informacion>();
        UC_grafica grafica = new UC_grafica();
        int cont = 0, posicionY = 0;

        public F_ingresar()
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
            LB_idioma.Text = Res.LB_idioma;
            BT_ingresar.Text = Res.BT_ingresar;
            BT_color.Text = Res.BT_color;
            grafica.BT_etiqueta.Text = Res.BT_etiquetas;
            RenombrarBase();
            foreach (UC_informacion item in miuc)
            {
                item.Renombrar();
            }

        }

        private bool valoresAgregados()
        {
            if (TB_nombre.TextLength > 0 && TB_cedula.TextLength > 0  && TB_valor.TextLength > 0 && CB_meses.Text.Length > 0 && TB_interes.TextLength > 0)
            {
                return true;
            }
            else
            {
                
                return false;
            }
        }

        public void valorMensual()
        {
            double valorT = Double.Parse(TB_valor.Text);
            double meses = Double.Parse(CB_meses.Text);
            double interes = Double.Parse(TB_interes.Text, System.Globalization.CultureInfo.InvariantCulture);

            double interesVal = valorT * interes;
            cuotaMensual = (valorT + interesVal) / meses;
        }

        private void incluirUsuario()
        {
            if (valoresAgregados() && CS_validacion.soloNumeros(TB_cedula.Text) && CS_validacion.soloNumeros(TB_valor.Text) && CS_validacion.soloNumeros(CB_meses.Text))
            {
                valorMensual();
                CS_informacion misDatos = new CS_informacion(TB_nombre.Text, Int64.Parse(TB_cedula.Text), Double.Parse(TB_valor.Text),
                Double.Parse(CB_meses.Text), Double.Parse(TB_interes.Text, System.Globalization.CultureInfo.InvariantCulture), false,cuotaMensual);
                UC_informacion uc = new UC_informacion(misDatos,cont+1, grafica);
                this.panel1.Controls.Add(uc);
                miuc.Add(uc);
                uc.Location = new System.Drawing.Point(1, posicionY);
                posicionY = uc.Size.Height + posicionY;
                grafica.anadirValores(TB_nombre.Text, Double.Parse(TB_valor.Text));
                grafica.UpdateChart(cont,TB_nombre.Text,Double.Parse(TB_valor.Text));
                this.panel2.Controls.Add(grafica);
                cont++;
                LimpiarDatos();
            }
            else if (!valoresAgregados())
            {
                MessageBox.Show(Res.msjllenarCasilla, Res.msjError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void LimpiarDatos()
        {
                TB_nombre.Clear();
                TB_cedula.Clear();
                TB_valor.Clear();
                CB_meses.SelectedIndex = -1;
                CB_meses.Text = "";
                TB_interes.Clear();
        }

        private void BT_ingresar_Click(object sender, EventArgs e)
        {
            incluirUsuario();
            
        }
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

        public void CB_idioma_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_idioma.SelectedIndex == 1)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                Renombrar();
            }
            else if (CB_idioma.SelectedIndex == 2)
            {

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                Renombrar();
            }
            else if (CB_idioma.SelectedIndex == 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("");
                Renombrar();
            }
        
    }

        private void F_ingresar_Load(object sender, EventArgs e)
        {
           

        }

        private void BT_color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.BackColor = colorDialog.Color;
                CS_validacion.color = colorDialog.Color;

            }
        }

        private bool solo10Cara()
        {
            if (TB_cedula.TextLength > 10)
            {
                MessageBox.Show(Res.msjSolo10Carac, Res.msjError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TB_cedula.Clear();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void TB_cedula_TextChanged(object sender, EventArgs e)
        {
            solo10Cara();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BT_ingresar = new System.Windows.Forms.Button();
            this.CB_meses = new System.Windows.Forms.ComboBox();
            this.TB_interes = new System.Windows.Forms.TextBox();
            this.TB_valor = new System.Windows.Forms.TextBox();
            this.TB_cedula = new System.Windows.Forms.TextBox();
            this.TB_nombre = new System.Windows.Forms.TextBox();
            this.LB_titulo = new System.Windows.Forms.Label();
            this.LB_nombre = new System.Windows.Forms.Label();
            this.LB_cedula = new System.Windows.Forms.Label();
            this.LB_valor = new System.Windows.Forms.Label();
            this.LB_meses = new System.Windows.Forms.Label();
            this.LB_interes = new System.Windows.Forms.Label();
            this.LB_idioma = new System.Windows.Forms.Label();
            this.CB_idioma = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_color = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BT_ayuda
            // 
            this.BT_ayuda.Location = new System.Drawing.Point(1271, 582);
            // 
            // BT_ingresar
            // 
            this.BT_ingresar.BackColor = System.Drawing.Color.Gainsboro;
            this.BT_ingresar.Font = new System.Drawing.Font("Letters for Learners", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_ingresar.Location = new System.Drawing.Point(109, 447);
            this.BT_ingresar.Name = "BT_ingresar";
            this.BT_ingresar.Size = new System.Drawing.Size(118, 30);
            this.BT_ingresar.TabIndex = 31;
            this.BT_ingresar.Text = "INGRESAR";
            this.BT_ingresar.UseVisualStyleBackColor = false;
            this.BT_ingresar.Click += new System.EventHandler(this.BT_ingresar_Click);
            // 
            // CB_meses
            // 
            this.CB_meses.FormattingEnabled = true;
            this.CB_meses.Items.AddRange(new object[] {
            "6",
            "12",
            "18",
            "24",
            "30",
            "36",
            "42",
            "48"});
            this.CB_meses.Location = new System.Drawing.Point(47, 307);
            this.CB_meses.Name = "CB_meses";
            this.CB_meses.Size = new System.Drawing.Size(268, 29);
            this.CB_meses.TabIndex = 30;
            this.CB_meses.SelectedIndexChanged += new System.EventHandler(this.CB_meses_SelectedIndexChanged);
            // 
            // TB_interes
            // 
            this.TB_interes.Enabled = false;
            this.TB_interes.Location = new System.Drawing.Point(47, 377);
            this.TB_interes.Name = "TB_interes";
            this.TB_interes.Size = new System.Drawing.Size(268, 28);
            this.TB_interes.TabIndex = 29;
            // 
            // TB_valor
            // 
            this.TB_valor.Location = new System.Drawing.Point(47, 241);
            this.TB_valor.Name = "TB_valor";
            this.TB_valor.Size = new System.Drawing.Size(268, 28);
            this.TB_valor.TabIndex = 28;
            // 
            // TB_cedula
            // 
            this.TB_cedula.Location = new System.Drawing.Point(46, 180);
            this.TB_cedula.Name = "TB_cedula";
            this.TB_cedula.Size = new System.Drawing.Size(269, 28);
            this.TB_cedula.TabIndex = 27;
            this.TB_cedula.TextChanged += new System.EventHandler(this.TB_cedula_TextChanged);
            // 
            // TB_nombre
            // 
            this.TB_nombre.Location = new System.Drawing.Point(47, 120);
            this.TB_nombre.Name = "TB_nombre";
            this.TB_nombre.Size = new System.Drawing.Size(268, 28);
            this.TB_nombre.TabIndex = 26;
            // 
            // LB_titulo
            // 
            this.LB_titulo.AutoSize = true;
            this.LB_titulo.Font = new System.Drawing.Font("Letters for Learners", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_titulo.Location = new System.Drawing.Point(82, 43);
            this.LB_titulo.Name = "LB_titulo";
            this.LB_titulo.Size = new System.Drawing.Size(198, 30);
            this.LB_titulo.TabIndex = 32;
            this.LB_titulo.Text = "INGRESAR DATOS";
            // 
            // LB_nombre
            // 
            this.LB_nombre.AutoSize = true;
            this.LB_nombre.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_nombre.Location = new System.Drawing.Point(47, 94);
            this.LB_nombre.Name = "LB_nombre";
            this.LB_nombre.Size = new System.Drawing.Size(72, 21);
            this.LB_nombre.TabIndex = 33;
            this.LB_nombre.Text = "Nombre:";
            // 
            // LB_cedula
            // 
            this.LB_cedula.AutoSize = true;
            this.LB_cedula.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_cedula.Location = new System.Drawing.Point(46, 156);
            this.LB_cedula.Name = "LB_cedula";
            this.LB_cedula.Size = new System.Drawing.Size(63, 21);
            this.LB_cedula.TabIndex = 34;
            this.LB_cedula.Text = "Cedula:";
            // 
            // LB_valor
            // 
            this.LB_valor.AutoSize = true;
            this.LB_valor.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_valor.Location = new System.Drawing.Point(47, 217);
            this.LB_valor.Name = "LB_valor";
            this.LB_valor.Size = new System.Drawing.Size(51, 21);
            this.LB_valor.TabIndex = 35;
            this.LB_valor.Text = "Valor:";
            // 
            // LB_meses
            // 
            this.LB_meses.AutoSize = true;
            this.LB_meses.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_meses.Location = new System.Drawing.Point(47, 283);
            this.LB_meses.Name = "LB_meses";
            this.LB_meses.Size = new System.Drawing.Size(61, 21);
            this.LB_meses.TabIndex = 36;
            this.LB_meses.Text = "Meses:";
            // 
            // LB_interes
            // 
            this.LB_interes.AutoSize = true;
            this.LB_interes.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_interes.Location = new System.Drawing.Point(47, 353);
            this.LB_interes.Name = "LB_interes";
            this.LB_interes.Size = new System.Drawing.Size(69, 21);
            this.LB_interes.TabIndex = 37;
            this.LB_interes.Text = "Interes:";
            // 
            // LB_idioma
            // 
            this.LB_idioma.AutoSize = true;
            this.LB_idioma.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_idioma.Location = new System.Drawing.Point(893, 555);
            this.LB_idioma.Name = "LB_idioma";
            this.LB_idioma.Size = new System.Drawing.Size(133, 21);
            this.LB_idioma.TabIndex = 40;
            this.LB_idioma.Text = "Elige un idioma:";
            // 
            // CB_idioma
            // 
            this.CB_idioma.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_idioma.FormattingEnabled = true;
            this.CB_idioma.Items.AddRange(new object[] {
            "Español",
            "Ingles",
            "Frances"});
            this.CB_idioma.Location = new System.Drawing.Point(897, 580);
            this.CB_idioma.Name = "CB_idioma";
            this.CB_idioma.Size = new System.Drawing.Size(179, 29);
            this.CB_idioma.TabIndex = 41;
            this.CB_idioma.SelectedIndexChanged += new System.EventHandler(this.CB_idioma_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(897, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(563, 511);
            this.panel2.TabIndex = 43;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(382, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 511);
            this.panel1.TabIndex = 44;
            // 
            // BT_color
            // 
            this.BT_color.Location = new System.Drawing.Point(1098, 580);
            this.BT_color.Name = "BT_color";
            this.BT_color.Size = new System.Drawing.Size(150, 27);
            this.BT_color.TabIndex = 45;
            this.BT_color.Text = "COLOR";
            this.BT_color.UseVisualStyleBackColor = true;
            this.BT_color.Click += new System.EventHandler(this.BT_color_Click);
            // 
            // F_ingresar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(1472, 632);
            this.Controls.Add(this.BT_color);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.CB_idioma);
            this.Controls.Add(this.LB_idioma);
            this.Controls.Add(this.LB_interes);
            this.Controls.Add(this.LB_meses);
            this.Controls.Add(this.LB_valor);
            this.Controls.Add(this.LB_cedula);
            this.Controls.Add(this.LB_nombre);
            this.Controls.Add(this.LB_titulo);
            this.Controls.Add(this.BT_ingresar);
            this.Controls.Add(this.CB_meses);
            this.Controls.Add(this.TB_interes);
            this.Controls.Add(this.TB_valor);
            this.Controls.Add(this.TB_cedula);
            this.Controls.Add(this.TB_nombre);
            this.Name = "F_ingresar";
            this.Load += new System.EventHandler(this.F_ingresar_Load);
            this.Controls.SetChildIndex(this.TB_nombre, 0);
            this.Controls.SetChildIndex(this.TB_cedula, 0);
            this.Controls.SetChildIndex(this.TB_valor, 0);
            this.Controls.SetChildIndex(this.TB_interes, 0);
            this.Controls.SetChildIndex(this.CB_meses, 0);
            this.Controls.SetChildIndex(this.BT_ingresar, 0);
            this.Controls.SetChildIndex(this.LB_titulo, 0);
            this.Controls.SetChildIndex(this.LB_nombre, 0);
            this.Controls.SetChildIndex(this.LB_cedula, 0);
            this.Controls.SetChildIndex(this.LB_valor, 0);
            this.Controls.SetChildIndex(this.LB_meses, 0);
            this.Controls.SetChildIndex(this.LB_interes, 0);
            this.Controls.SetChildIndex(this.LB_idioma, 0);
            this.Controls.SetChildIndex(this.CB_idioma, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.BT_ayuda, 0);
            this.Controls.SetChildIndex(this.BT_color, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
