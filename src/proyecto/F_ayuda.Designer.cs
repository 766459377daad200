using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace proyecto
{
    public class F_ayuda : Form
    {
        private System.Windows.Forms.Button BT_enviar;
        private System.Windows.Forms.Label LB_texto;
        private System.Windows.Forms.TextBox TB_comentario;

        private System.ComponentModel.IContainer components = null;

    

        public F_ayuda()
        {
            InitializeComponent();
        }

        public void RenombrarAyuda()
        {
            BT_enviar.Text = Res.BT_enviar;
            LB_texto.Text = Res.LB_text;
        }

        private void BT_enviar_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Res.msjAyuda,Res.msjEnviado);
            this.Close();
        }

        private void F_ayuda_Load(object sender, EventArgs e)
        {
            RenombrarAyuda();
            this.BackColor = CS_validacion.color;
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
            this.BT_enviar = new System.Windows.Forms.Button();
            this.LB_texto = new System.Windows.Forms.Label();
            this.TB_comentario = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BT_enviar
            // 
            this.BT_enviar.Location = new System.Drawing.Point(216, 333);
            this.BT_enviar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_enviar.Name = "BT_enviar";
            this.BT_enviar.Size = new System.Drawing.Size(151, 30);
            this.BT_enviar.TabIndex = 0;
            this.BT_enviar.Text = "ENVIAR";
            this.BT_enviar.UseVisualStyleBackColor = true;
            this.BT_enviar.Click += new System.EventHandler(this.BT_enviar_Click);
            // 
            // LB_texto
            // 
            this.LB_texto.AutoSize = true;
            this.LB_texto.Location = new System.Drawing.Point(16, 23);
            this.LB_texto.Name = "LB_texto";
            this.LB_texto.Size = new System.Drawing.Size(579, 21);
            this.LB_texto.TabIndex = 1;
            this.LB_texto.Text = "Si tienes inconvenientes escribe tu problema y da clic en el boton ayuda";
            // 
            // TB_comentario
            // 
            this.TB_comentario.Location = new System.Drawing.Point(37, 83);
            this.TB_comentario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_comentario.Multiline = true;
            this.TB_comentario.Name = "TB_comentario";
            this.TB_comentario.Size = new System.Drawing.Size(526, 228);
            this.TB_comentario.TabIndex = 2;
            // 
            // F_ayuda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(622, 401);
            this.Controls.Add(this.TB_comentario);
            this.Controls.Add(this.LB_texto);
            this.Controls.Add(this.BT_enviar);
            this.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "F_ayuda";
            this.Text = "AYUDA";
            this.Load += new System.EventHandler(this.F_ayuda_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
