/*
 * Keeps two parallel lists of names and values and paints them as a bar chart. anadirValores
 * appends a pair, UpdateChart replaces the pair at an index, and BT_etiqueta toggles printing each
 * value above its bar. Each of them calls Invalidate, so OnPaint redraws everything from the lists
 * on the next paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DLL_grafica
{
    /// <summary>
    /// Bar chart of the clients: one named bar a client, drawn by the control itself.
    /// </summary>
    public class UC_grafica : UserControl
    {
        public Button BT_etiqueta;

        /// <summary>
        /// Index i of nombres and valores is one bar, and every method writes both lists together
        /// to keep them in step.
        /// </summary>
        List<string> nombres = new List<string>();
        List<double> valores = new List<double>();
        bool mostrarValores = false;

        public UC_grafica()
        {
            this.BT_etiqueta = new Button();
            this.BT_etiqueta.Location = new Point(5, 5);
            this.BT_etiqueta.Name = "BT_etiqueta";
            this.BT_etiqueta.Size = new Size(143, 27);
            this.BT_etiqueta.Text = "Etiquetas";
            this.BT_etiqueta.UseVisualStyleBackColor = true;
            this.BT_etiqueta.Click += new EventHandler(this.BT_etiqueta_Click);
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Dock = DockStyle.Fill;
            this.Name = "UC_grafica";
            this.Size = new Size(560, 505);
            this.Controls.Add(this.BT_etiqueta);
        }

        public void anadirValores(string nombre, double valor)
        {
            nombres.Add(nombre);
            valores.Add(valor);
            Invalidate();
        }

        public void UpdateChart(int indice, string nombre, double valor)
        {
            // An index outside the lists throws here, before either list has changed.
            nombres[indice] = nombre;
            valores[indice] = valor;
            Invalidate();
        }

        private void BT_etiqueta_Click(object sender, EventArgs e)
        {
            mostrarValores = !mostrarValores;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (valores.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            // Bars rise from a baseline 30 pixels above the bottom to at most 25 pixels under the
            // button, and the names are drawn below the baseline.
            int arriba = BT_etiqueta.Bottom + 25, abajo = Height - 30, izquierda = 10;
            // Each bar gets an equal slot: a control 560 pixels wide with 4 values gives (560 -
            // 20) / 4 = 135 pixels each.
            int ancho = (Width - 2 * izquierda) / valores.Count;
            double maximo = 0;
            foreach (double v in valores)
            {
                maximo = Math.Max(maximo, v);
            }
            g.DrawLine(Pens.Black, izquierda, abajo, Width - izquierda, abajo);
            for (int i = 0; i < valores.Count; i++)
            {
                // Negative values draw as empty bars. If no value is positive, every bar is flat,
                // which also avoids dividing by zero.
                int alto = maximo > 0 ? (int)((abajo - arriba) * Math.Max(valores[i], 0) / maximo) : 0;
                // A 135-pixel slot gives a bar 101 pixels wide, inset 16 pixels from the slot's
                // left edge.
                Rectangle barra = new Rectangle(izquierda + i * ancho + ancho / 8, abajo - alto, ancho * 3 / 4, alto);
                g.FillRectangle(Brushes.SteelBlue, barra);
                g.DrawString(nombres[i], Font, Brushes.Black, barra.X, abajo + 5);
                if (mostrarValores)
                {
                    g.DrawString(valores[i].ToString(), Font, Brushes.Black, barra.X, barra.Y - Font.Height - 2);
                }
            }
        }
    }
}
