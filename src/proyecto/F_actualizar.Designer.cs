namespace proyecto
{
    partial class F_actualizar
    {
        private System.ComponentModel.IContainer components = null;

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
            this.BT_actualizar = new System.Windows.Forms.Button();
            this.CB_meses = new System.Windows.Forms.ComboBox();
            this.TB_interes = new System.Windows.Forms.TextBox();
            this.TB_valor = new System.Windows.Forms.TextBox();
            this.TB_cedula = new System.Windows.Forms.TextBox();
            this.TB_nombre = new System.Windows.Forms.TextBox();
            this.LB_cedula = new System.Windows.Forms.Label();
            this.LB_interes = new System.Windows.Forms.Label();
            this.LB_meses = new System.Windows.Forms.Label();
            this.LB_valor = new System.Windows.Forms.Label();
            this.LB_nombre = new System.Windows.Forms.Label();
            this.LB_titulo = new System.Windows.Forms.Label();
            this.CB_activar = new System.Windows.Forms.CheckBox();
            this.TB_valMen = new System.Windows.Forms.TextBox();
            this.LB_valorM = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BT_ayuda
            // 
            this.BT_ayuda.Location = new System.Drawing.Point(262, 737);
            // 
            // BT_actualizar
            // 
            this.BT_actualizar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BT_actualizar.Font = new System.Drawing.Font("Letters for Learners", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_actualizar.Location = new System.Drawing.Point(137, 675);
            this.BT_actualizar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_actualizar.Name = "BT_actualizar";
            this.BT_actualizar.Size = new System.Drawing.Size(166, 35);
            this.BT_actualizar.TabIndex = 24;
            this.BT_actualizar.Text = "ACTUALIZAR";
            this.BT_actualizar.UseVisualStyleBackColor = false;
            this.BT_actualizar.Click += new System.EventHandler(this.BT_actualizar_Click);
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
            this.CB_meses.Location = new System.Drawing.Point(64, 398);
            this.CB_meses.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_meses.Name = "CB_meses";
            this.CB_meses.Size = new System.Drawing.Size(301, 29);
            this.CB_meses.TabIndex = 23;
            this.CB_meses.SelectedIndexChanged += new System.EventHandler(this.CB_meses_SelectedIndexChanged);
            // 
            // TB_interes
            // 
            this.TB_interes.Enabled = false;
            this.TB_interes.Location = new System.Drawing.Point(64, 490);
            this.TB_interes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_interes.Name = "TB_interes";
            this.TB_interes.Size = new System.Drawing.Size(301, 28);
            this.TB_interes.TabIndex = 22;
            // 
            // TB_valor
            // 
            this.TB_valor.Location = new System.Drawing.Point(64, 311);
            this.TB_valor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_valor.Name = "TB_valor";
            this.TB_valor.Size = new System.Drawing.Size(301, 28);
            this.TB_valor.TabIndex = 21;
            // 
            // TB_cedula
            // 
            this.TB_cedula.Location = new System.Drawing.Point(63, 231);
            this.TB_cedula.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_cedula.Name = "TB_cedula";
            this.TB_cedula.Size = new System.Drawing.Size(302, 28);
            this.TB_cedula.TabIndex = 20;
            // 
            // TB_nombre
            // 
            this.TB_nombre.Location = new System.Drawing.Point(64, 152);
            this.TB_nombre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_nombre.Name = "TB_nombre";
            this.TB_nombre.Size = new System.Drawing.Size(301, 28);
            this.TB_nombre.TabIndex = 19;
            // 
            // LB_cedula
            // 
            this.LB_cedula.AutoSize = true;
            this.LB_cedula.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_cedula.Location = new System.Drawing.Point(58, 198);
            this.LB_cedula.Name = "LB_cedula";
            this.LB_cedula.Size = new System.Drawing.Size(63, 21);
            this.LB_cedula.TabIndex = 18;
            this.LB_cedula.Text = "Cedula:";
            // 
            // LB_interes
            // 
            this.LB_interes.AutoSize = true;
            this.LB_interes.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_interes.Location = new System.Drawing.Point(58, 458);
            this.LB_interes.Name = "LB_interes";
            this.LB_interes.Size = new System.Drawing.Size(69, 21);
            this.LB_interes.TabIndex = 17;
            this.LB_interes.Text = "Interes:";
            // 
            // LB_meses
            // 
            this.LB_meses.AutoSize = true;
            this.LB_meses.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_meses.Location = new System.Drawing.Point(58, 366);
            this.LB_meses.Name = "LB_meses";
            this.LB_meses.Size = new System.Drawing.Size(61, 21);
            this.LB_meses.TabIndex = 16;
            this.LB_meses.Text = "Meses:";
            // 
            // LB_valor
            // 
            this.LB_valor.AutoSize = true;
            this.LB_valor.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_valor.Location = new System.Drawing.Point(60, 280);
            this.LB_valor.Name = "LB_valor";
            this.LB_valor.Size = new System.Drawing.Size(51, 21);
            this.LB_valor.TabIndex = 15;
            this.LB_valor.Text = "Valor:";
            // 
            // LB_nombre
            // 
            this.LB_nombre.AutoSize = true;
            this.LB_nombre.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_nombre.Location = new System.Drawing.Point(58, 119);
            this.LB_nombre.Name = "LB_nombre";
            this.LB_nombre.Size = new System.Drawing.Size(72, 21);
            this.LB_nombre.TabIndex = 14;
            this.LB_nombre.Text = "Nombre:";
            // 
            // LB_titulo
            // 
            this.LB_titulo.AutoSize = true;
            this.LB_titulo.Font = new System.Drawing.Font("Letters for Learners", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_titulo.Location = new System.Drawing.Point(101, 64);
            this.LB_titulo.Name = "LB_titulo";
            this.LB_titulo.Size = new System.Drawing.Size(218, 30);
            this.LB_titulo.TabIndex = 13;
            this.LB_titulo.Text = "ACTUALIZAR DATOS";
            // 
            // CB_activar
            // 
            this.CB_activar.AutoSize = true;
            this.CB_activar.Font = new System.Drawing.Font("Letters for Learners", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_activar.Location = new System.Drawing.Point(68, 622);
            this.CB_activar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CB_activar.Name = "CB_activar";
            this.CB_activar.Size = new System.Drawing.Size(80, 25);
            this.CB_activar.TabIndex = 25;
            this.CB_activar.Text = "Activar";
            this.CB_activar.UseVisualStyleBackColor = true;
            // 
            // TB_valMen
            // 
            this.TB_valMen.Enabled = false;
            this.TB_valMen.Location = new System.Drawing.Point(68, 572);
            this.TB_valMen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_valMen.Name = "TB_valMen";
            this.TB_valMen.Size = new System.Drawing.Size(301, 28);
            this.TB_valMen.TabIndex = 27;
            // 
            // LB_valorM
            // 
            this.LB_valorM.AutoSize = true;
            this.LB_valorM.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_valorM.Location = new System.Drawing.Point(62, 541);
            this.LB_valorM.Name = "LB_valorM";
            this.LB_valorM.Size = new System.Drawing.Size(120, 21);
            this.LB_valorM.TabIndex = 26;
            this.LB_valorM.Text = "Valor Mensual:";
            // 
            // F_actualizar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(440, 777);
            this.Controls.Add(this.TB_valMen);
            this.Controls.Add(this.LB_valorM);
            this.Controls.Add(this.CB_activar);
            this.Controls.Add(this.BT_actualizar);
            this.Controls.Add(this.CB_meses);
            this.Controls.Add(this.TB_interes);
            this.Controls.Add(this.TB_valor);
            this.Controls.Add(this.TB_cedula);
            this.Controls.Add(this.TB_nombre);
            this.Controls.Add(this.LB_cedula);
            this.Controls.Add(this.LB_interes);
            this.Controls.Add(this.LB_meses);
            this.Controls.Add(this.LB_valor);
            this.Controls.Add(this.LB_nombre);
            this.Controls.Add(this.LB_titulo);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "F_actualizar";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.F_actualizar_Load);
            this.Controls.SetChildIndex(this.LB_titulo, 0);
            this.Controls.SetChildIndex(this.LB_nombre, 0);
            this.Controls.SetChildIndex(this.LB_valor, 0);
            this.Controls.SetChildIndex(this.LB_meses, 0);
            this.Controls.SetChildIndex(this.LB_interes, 0);
            this.Controls.SetChildIndex(this.LB_cedula, 0);
            this.Controls.SetChildIndex(this.TB_nombre, 0);
            this.Controls.SetChildIndex(this.TB_cedula, 0);
            this.Controls.SetChildIndex(this.TB_valor, 0);
            this.Controls.SetChildIndex(this.TB_interes, 0);
            this.Controls.SetChildIndex(this.CB_meses, 0);
            this.Controls.SetChildIndex(this.BT_actualizar, 0);
            this.Controls.SetChildIndex(this.CB_activar, 0);
            this.Controls.SetChildIndex(this.LB_valorM, 0);
            this.Controls.SetChildIndex(this.TB_valMen, 0);
            this.Controls.SetChildIndex(this.BT_ayuda, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BT_actualizar;
        private System.Windows.Forms.ComboBox CB_meses;
        private System.Windows.Forms.TextBox TB_interes;
        private System.Windows.Forms.TextBox TB_valor;
        private System.Windows.Forms.TextBox TB_cedula;
        private System.Windows.Forms.TextBox TB_nombre;
        private System.Windows.Forms.Label LB_cedula;
        private System.Windows.Forms.Label LB_interes;
        private System.Windows.Forms.Label LB_meses;
        private System.Windows.Forms.Label LB_valor;
        private System.Windows.Forms.Label LB_nombre;
        private System.Windows.Forms.Label LB_titulo;
        private System.Windows.Forms.CheckBox CB_activar;
        private System.Windows.Forms.TextBox TB_valMen;
        private System.Windows.Forms.Label LB_valorM;
    }
}
