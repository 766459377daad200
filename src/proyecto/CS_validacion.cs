/*
 * Static helpers shared across forms: a numeric-text check, and the background colour that
 * F_ingresar sets and F_ayuda reads.
 */
using System;
using System.Windows.Forms;

namespace proyecto
{
    class CS_validacion
    {
        static public System.Drawing.Color color;

        /// <summary>
        /// Parses with the current culture; on failure it shows an error box and returns false.
        /// </summary>
        static public bool soloNumeros(string ingreso)
        {
            try
            {
                Double.Parse(ingreso);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Res.msjSoloNum, Res.msjError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
    }
}
