/*
 * UI tests for the client desktop form. Each test shows a new F_ingresar, drives its controls by
 * name and reads results from labels, open forms and, through reflection, the chart's private
 * lists. A timer in Boxes answers message boxes so that clicks which raise them can return, and it
 * records each box's caption and text. Dispose closes every open form and resets the thread's
 * cultures. Parallel runs are off for the assembly because all tests share Application.OpenForms
 * and the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_grafica;
using proyecto;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Escritorio.Tests
{
    public class EscritorioTests : IDisposable
    {
        readonly F_ingresar main = new F_ingresar();

        public EscritorioTests()
        {
            main.Show();
            Pump();
        }

        public void Dispose()
        {
            // ToList copies the forms first, because disposing a form removes it from OpenForms
            // during the loop. This also closes any dialogs a test left open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // ACommaCultureReadsTheRateWithItsPoint switches to es-ES, and expected strings are
            // built with ToString, so both cultures go back to invariant after every test.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        }

        static void Pump()
        {
            // Runs the message loop five times with 20 ms pauses, about 100 ms in all, so posted
            // events and repaints finish before asserting.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or repeated.
            return (T)root.Controls.Find(name, true).Single();
        }

        static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        // Runs act while a timer answers every message box; returns "caption|text" of each box.
        static List<string> Boxes(Action act, DialogResult answer = DialogResult.OK)
        {
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it still fires inside a message
            // box's modal loop while act is blocked showing that box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognised by the name of their form type. A box that
                    // already has a result is skipped, so each box is recorded only once.
                    if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) continue;
                    // The message text is read from a private field of that form type, so this
                    // depends on the Windows Forms implementation the tests run on.
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    seen.Add(f.Text + "|" + text);
                    // Giving the box a result closes it and makes that value the return of
                    // MessageBox.Show.
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            // Pumping after act also catches boxes raised by posted events. The finally block
            // stops the timer even when act throws, so it cannot answer boxes in a later test.
            try { act(); Pump(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        void Fill(string nombre, string cedula, string valor, string meses)
        {
            Find<TextBox>(main, "TB_nombre").Text = nombre;
            Find<TextBox>(main, "TB_cedula").Text = cedula;
            Find<TextBox>(main, "TB_valor").Text = valor;
            Find<ComboBox>(main, "CB_meses").SelectedItem = meses;
        }

        List<string> Add(string nombre, string cedula, string valor, string meses)
        {
            return Boxes(() => { Fill(nombre, cedula, valor, meses); Find<Button>(main, "BT_ingresar").PerformClick(); });
        }

        UC_grafica Chart { get { return Find<Control>(main, "panel2").Controls.OfType<UC_grafica>().Single(); } }

        List<T> Bars<T>(string field)
        {
            // Reads one of the chart's private lists by field name. The object returned is the
            // chart's own list, not a copy.
            return (List<T>)typeof(UC_grafica).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Chart);
        }

        List<UC_informacion> Cards { get { return Find<Control>(main, "panel1").Controls.OfType<UC_informacion>().ToList(); } }

        [Fact]
        public void AddingAClientPutsACardAndABarAndClearsTheFields()
        {
            Assert.Empty(Add("Ana", "123", "1000", "12"));

            UC_informacion card = Cards.Single();
            Assert.Equal("1", Find<Label>(card, "LB_numero").Text);
            Assert.Equal("Ana", Find<Label>(card, "LB_rtanombre").Text);
            // Twelve months uses a rate of 0.09: (1000 + 90) / 12 = 90.83..., compared as the
            // double's ToString in the current culture.
            Assert.Equal(((1000 + 1000 * 0.09) / 12).ToString(), Find<Label>(card, "LB_rtacuotamen").Text);
            Assert.Equal(new[] { "Ana" }, Bars<string>("nombres"));
            Assert.Equal(new[] { 1000.0 }, Bars<double>("valores"));
            // After a successful add every input is emptied, including TB_interes, which choosing
            // the months fills.
            foreach (string name in new[] { "TB_nombre", "TB_cedula", "TB_valor", "CB_meses", "TB_interes" })
                Assert.Equal("", Find<Control>(main, name).Text);
        }

        [Fact]
        public void ChoosingMonthsFillsTheInterest()
        {
            Find<ComboBox>(main, "CB_meses").SelectedItem = "48";
            Assert.Equal("0.03", Find<TextBox>(main, "TB_interes").Text);
        }

        [Theory]
        [InlineData("", "123", "1000", "6", "Por favor llenar la casilla")]
        [InlineData("Ana", "12a", "1000", "6", "SOLO SE ADMITEN NUMEROS")]
        [InlineData("Ana", "123", "1000", "seis", "SOLO SE ADMITEN NUMEROS")]
        [InlineData("Ana", "12345678901", "1000", "6", "SOLO ACEPTA 10 CARACTERES|Por favor llenar la casilla")]
        public void EachInputErrorShowsItsOwnMessage(string nombre, string cedula, string valor, string meses, string messages)
        {
            List<string> boxes = Boxes(() =>
            {
                Fill(nombre, cedula, valor, "6");
                // Fill first picks a valid "6"; setting Text afterwards allows month strings such
                // as "seis" that are not items of the list.
                Find<ComboBox>(main, "CB_meses").Text = meses;
                Find<Button>(main, "BT_ingresar").PerformClick();
            });

            // Every box has the caption "Por favor verifique la informacion". The 11-digit cedula
            // row expects two boxes in this order: the length message, then the empty-field
            // message.
            Assert.Equal(messages.Split('|').Select(m => "Por favor verifique la informacion|" + m), boxes);
            Assert.Empty(Cards);
            if (cedula.Length > 10)
                Assert.Equal("", Find<TextBox>(main, "TB_cedula").Text);
        }

        [Fact]
        public void EditingACardUpdatesItsLabelsBoxAndBar()
        {
            Add("Ana", "123", "1000", "6");
            Assert.Empty(Add("Luis", "2400000001", "500", "6"));
            // Cards[1] is Luis, the second client, so the edit must leave Ana's card and bar
            // alone.
            UC_informacion card = Cards[1];
            Find<Button>(card, "BT_editar").PerformClick();
            Pump();
            F_actualizar edit = Open<F_actualizar>();
            Assert.Equal("Luis", Find<TextBox>(edit, "TB_nombre").Text);
            Assert.Equal("2400000001", Find<TextBox>(edit, "TB_cedula").Text);

            // A wrong field shows its message and leaves the card and the form as they were.
            foreach (var wrong in new[] { "|Por favor llenar la casilla", "dos mil|SOLO SE ADMITEN NUMEROS" })
            {
                Find<TextBox>(edit, "TB_valor").Text = wrong.Split('|')[0];
                // A blank value and a non-numeric value each give exactly one box, and the same
                // edit form stays open.
                Assert.Equal(new[] { "Por favor verifique la informacion|" + wrong.Split('|')[1] },
                    Boxes(() => Find<Button>(edit, "BT_actualizar").PerformClick()));
                Assert.Same(edit, Open<F_actualizar>());
            }

            Find<TextBox>(edit, "TB_nombre").Text = "Luisa";
            Find<TextBox>(edit, "TB_valor").Text = "2000";
            Find<ComboBox>(edit, "CB_meses").SelectedItem = "12";
            Find<CheckBox>(edit, "CB_activar").Checked = true;
            Find<Button>(edit, "BT_actualizar").PerformClick();
            Pump();

            // With the 12-month rate of 0.09: (2000 + 180) / 12 = 181.66...
            string cuota = ((2000 + 2000 * 0.09) / 12).ToString();
            Assert.Null(Open<F_actualizar>());
            Assert.Equal("Luisa", Find<Label>(card, "LB_rtanombre").Text);
            Assert.Equal(cuota, Find<Label>(card, "LB_rtacuotamen").Text);
            Assert.True(Find<CheckBox>(card, "CB_activar").Checked);
            // Only index 1 changes in both chart lists, so the update replaces Luis's bar in place
            // rather than adding a new one.
            Assert.Equal(new[] { "Ana", "Luisa" }, Bars<string>("nombres"));
            Assert.Equal(new[] { 1000.0, 2000.0 }, Bars<double>("valores"));

            Find<Button>(card, "BT_editar").PerformClick();
            Pump();
            Assert.Equal(cuota, Find<TextBox>(Open<F_actualizar>(), "TB_valMen").Text);
        }

        [Fact]
        public void ACommaCultureReadsTheRateWithItsPoint()
        {
            // es-ES writes decimals with a comma, so the expected strings below are formatted with
            // a comma too.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
            Add("Ana", "123", "1000", "6");
            UC_informacion card = Cards.Single();
            // Six months uses a rate of 0.1: (1000 + 100) / 6 = 183.33...
            Assert.Equal(((1000 + 1000 * 0.1) / 6).ToString(), Find<Label>(card, "LB_rtacuotamen").Text);

            Find<Button>(card, "BT_editar").PerformClick();
            Pump();
            F_actualizar edit = Open<F_actualizar>();
            Find<ComboBox>(edit, "CB_meses").SelectedItem = "12";
            Find<Button>(edit, "BT_actualizar").PerformClick();
            // Changing the months while editing recomputes with 0.09, giving 1090 / 12.
            Assert.Equal(((1000 + 1000 * 0.09) / 12).ToString(), Find<Label>(card, "LB_rtacuotamen").Text);
        }

        [Fact]
        public void ChoosingALanguageRelabelsTheScreens()
        {
            Add("Ana", "123", "1000", "6");
            ComboBox idioma = Find<ComboBox>(main, "CB_idioma");
            // Indexes 1 and 2 of CB_idioma are expected to be English and French. Each row lists
            // the add button, the help button, the chart button, the card's name label and the
            // help form's send button.
            var expected = new[] { new[] { "ADD", "Help", "Labels", "Name:", "SEND" }, new[] { "AJOUTER", "Aide", "Étiquettes", "Nom :", "ENVOYER" } };
            for (int i = 0; i < 2; i++)
            {
                idioma.SelectedIndex = i + 1;
                F_ayuda ayuda = new F_ayuda();
                ayuda.Show();
                Pump();
                Assert.Equal(expected[i], new[] { Find<Button>(main, "BT_ingresar").Text, main.BT_ayuda.Text, Chart.BT_etiqueta.Text,
                    Find<Label>(Cards[0], "LB_nombre").Text, Find<Button>(ayuda, "BT_enviar").Text });
                ayuda.Dispose();
            }
            idioma.SelectedIndex = 0;
            Assert.Equal("INGRESAR", Find<Button>(main, "BT_ingresar").Text);
        }

        [Fact]
        public void AChosenColourReachesTheHelpForm()
        {
            var timer = new Timer { Interval = 50 };
            // Clicks OK on the first modal form other than main, the dialog BT_color opens, and
            // stops the timer first so it clicks only once.
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Modal);
                if (dialog == null) return;
                timer.Stop();
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            Find<Button>(main, "BT_color").PerformClick();
            Color chosen = main.BackColor;
            // Shows that the dialog's answer moved main's back colour away from GhostWhite.
            Assert.NotEqual(Color.GhostWhite, chosen);

            Boxes(() => main.BT_ayuda.PerformClick(), DialogResult.Yes);
            Assert.Equal(chosen, Open<F_ayuda>().BackColor);
        }

        [Fact]
        public void HelpAnsweredYesOpensTheHelpFormAndSendCloses()
        {
            List<string> asked = Boxes(() => main.BT_ayuda.PerformClick(), DialogResult.Yes);
            // Exactly one box appears before the help form opens; in each entry the caption is the
            // part before the bar.
            Assert.Equal(new[] { "NINGUN CAMPO PUEDE QUEDAR VACIO|Por favor ingrese a la base de datos" }, asked);
            F_ayuda ayuda = Open<F_ayuda>();

            List<string> sent = Boxes(() => Find<Button>(ayuda, "BT_enviar").PerformClick());
            Assert.StartsWith("Enviado|Gestor de clientes.", sent.Single());
            Assert.Null(Open<F_ayuda>());
        }

        [Fact]
        public void LabelsButtonShowsAndHidesTheValues()
        {
            Add("Ana", "123", "1000", "6");
            UC_grafica chart = Chart;
            // Refresh paints at once, and then the chart's screen area, clipped to the primary
            // screen, is copied. The window must therefore be visible on a real display.
            Func<Bitmap> shot = () =>
            {
                chart.Refresh();
                Pump();
                Rectangle area = Rectangle.Intersect(chart.RectangleToScreen(chart.ClientRectangle), Screen.PrimaryScreen.Bounds);
                var bmp = new Bitmap(area.Width, area.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                    g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                return bmp;
            };
            Func<Bitmap, Bitmap, bool> same = (a, b) =>
            {
                for (int x = 0; x < a.Width; x++)
                    for (int y = 0; y < a.Height; y++)
                        if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
                return true;
            };

            Bitmap hidden = shot();
            chart.BT_etiqueta.PerformClick();
            Bitmap shown = shot();
            chart.BT_etiqueta.PerformClick();
            // Value labels change the picture, and toggling them off gives back the first picture
            // pixel for pixel.
            Assert.False(same(hidden, shown));
            Assert.True(same(hidden, shot()));
        }
    }
}
