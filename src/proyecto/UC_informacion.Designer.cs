namespace proyecto
{
    partial class UC_informacion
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
            this.CB_activar = new System.Windows.Forms.CheckBox();
            this.LB_nombre = new System.Windows.Forms.Label();
            this.LB_rtanombre = new System.Windows.Forms.Label();
            this.LB_cuotamen = new System.Windows.Forms.Label();
            this.LB_rtacuotamen = new System.Windows.Forms.Label();
            this.LB_numero = new System.Windows.Forms.Label();
            this.BT_editar = new System.Windows.Forms.Button();
            this.GB_informacion = new System.Windows.Forms.GroupBox();
            this.GB_informacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_activar
            // 
            this.CB_activar.AutoSize = true;
            this.CB_activar.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_activar.Location = new System.Drawing.Point(279, 14);
            this.CB_activar.Name = "CB_activar";
            this.CB_activar.Size = new System.Drawing.Size(83, 25);
            this.CB_activar.TabIndex = 0;
            this.CB_activar.Text = "Activar";
            this.CB_activar.UseVisualStyleBackColor = true;
            // 
            // LB_nombre
            // 
            this.LB_nombre.AutoSize = true;
            this.LB_nombre.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_nombre.Location = new System.Drawing.Point(12, 63);
            this.LB_nombre.Name = "LB_nombre";
            this.LB_nombre.Size = new System.Drawing.Size(72, 21);
            this.LB_nombre.TabIndex = 1;
            this.LB_nombre.Text = "Nombre:";
            // 
            // LB_rtanombre
            // 
            this.LB_rtanombre.AutoSize = true;
            this.LB_rtanombre.Location = new System.Drawing.Point(90, 63);
            this.LB_rtanombre.Name = "LB_rtanombre";
            this.LB_rtanombre.Size = new System.Drawing.Size(272, 17);
            this.LB_rtanombre.TabIndex = 2;
            this.LB_rtanombre.Text = "_________________________________";
            // 
            // LB_cuotamen
            // 
            this.LB_cuotamen.AutoSize = true;
            this.LB_cuotamen.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_cuotamen.Location = new System.Drawing.Point(12, 107);
            this.LB_cuotamen.Name = "LB_cuotamen";
            this.LB_cuotamen.Size = new System.Drawing.Size(125, 21);
            this.LB_cuotamen.TabIndex = 3;
            this.LB_cuotamen.Text = "Cuota Mensual:";
            // 
            // LB_rtacuotamen
            // 
            this.LB_rtacuotamen.AutoSize = true;
            this.LB_rtacuotamen.Location = new System.Drawing.Point(143, 111);
            this.LB_rtacuotamen.Name = "LB_rtacuotamen";
            this.LB_rtacuotamen.Size = new System.Drawing.Size(224, 17);
            this.LB_rtacuotamen.TabIndex = 4;
            this.LB_rtacuotamen.Text = "___________________________";
            // 
            // LB_numero
            // 
            this.LB_numero.AutoSize = true;
            this.LB_numero.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_numero.Location = new System.Drawing.Point(22, 18);
            this.LB_numero.Name = "LB_numero";
            this.LB_numero.Size = new System.Drawing.Size(21, 21);
            this.LB_numero.TabIndex = 5;
            this.LB_numero.Text = "#";
            // 
            // BT_editar
            // 
            this.BT_editar.Font = new System.Drawing.Font("Letters for Learners", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_editar.Location = new System.Drawing.Point(93, 141);
            this.BT_editar.Name = "BT_editar";
            this.BT_editar.Size = new System.Drawing.Size(178, 27);
            this.BT_editar.TabIndex = 6;
            this.BT_editar.Text = "EDITAR";
            this.BT_editar.UseVisualStyleBackColor = true;
            this.BT_editar.Click += new System.EventHandler(this.BT_editar_Click);
            // 
            // GB_informacion
            // 
            this.GB_informacion.BackColor = System.Drawing.Color.Transparent;
            this.GB_informacion.Controls.Add(this.BT_editar);
            this.GB_informacion.Controls.Add(this.LB_numero);
            this.GB_informacion.Controls.Add(this.LB_rtacuotamen);
            this.GB_informacion.Controls.Add(this.CB_activar);
            this.GB_informacion.Controls.Add(this.LB_cuotamen);
            this.GB_informacion.Controls.Add(this.LB_nombre);
            this.GB_informacion.Controls.Add(this.LB_rtanombre);
            this.GB_informacion.Location = new System.Drawing.Point(3, 3);
            this.GB_informacion.Name = "GB_informacion";
            this.GB_informacion.Size = new System.Drawing.Size(379, 185);
            this.GB_informacion.TabIndex = 7;
            this.GB_informacion.TabStop = false;
            // 
            // UC_informacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.GB_informacion);
            this.Name = "UC_informacion";
            this.Size = new System.Drawing.Size(530, 264);
            this.Load += new System.EventHandler(this.UC_informacion_Load);
            this.GB_informacion.ResumeLayout(false);
            this.GB_informacion.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox CB_activar;
        private System.Windows.Forms.Label LB_nombre;
        private System.Windows.Forms.Label LB_rtanombre;
        private System.Windows.Forms.Label LB_cuotamen;
        private System.Windows.Forms.Label LB_rtacuotamen;
        private System.Windows.Forms.Label LB_numero;
        private System.Windows.Forms.Button BT_editar;
        private System.Windows.Forms.GroupBox GB_informacion;
    }
}
