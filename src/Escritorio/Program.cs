/*
 * Starts the desktop app on an STA thread, with F_ingresar as its main window.
 */
using System;
using System.Windows.Forms;

namespace proyecto
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new F_ingresar());
        }
    }
}
