using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace proyecto
{
    public class F_base : Form
    {
        public System.Windows.Forms.Button BT_ayuda;

        private System.ComponentModel.IContainer components = null;

    

        public F_base()
        {
            InitializeComponent();
        }

        public void RenombrarBase()
        {
            BT_ayuda.Text = Res.BT_ayuda;
        }

        private void BT_ayuda_Click(object sender, EventArgs e)
        {
            DialogResult result= MessageBox.Show(Res.msjBase, Res.msjAdvertencia, MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                F_ayuda AYUDA = new F_ayuda();
                AYUDA.Show();
            }
        }

        private void F_base_Load(object sender, EventArgs e)
        {
            RenombrarBase();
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
            this.BT_ayuda = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BT_ayuda
            // 
            this.BT_ayuda.Location = new System.Drawing.Point(337, 262);
            this.BT_ayuda.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_ayuda.Name = "BT_ayuda";
            this.BT_ayuda.Size = new System.Drawing.Size(143, 27);
            this.BT_ayuda.TabIndex = 0;
            this.BT_ayuda.Text = "AYUDA";
            this.BT_ayuda.UseVisualStyleBackColor = true;
            this.BT_ayuda.Click += new System.EventHandler(this.BT_ayuda_Click);
            // 
            // F_base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(520, 323);
            this.Controls.Add(this.BT_ayuda);
            this.Font = new System.Drawing.Font("Letters for Learners", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "F_base";
            this.Text = "F_base";
            this.Load += new System.EventHandler(this.F_base_Load);
            this.ResumeLayout(false);

        }
    }
}
