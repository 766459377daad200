/*
 * Runs a two-state machine that picks a song from a four-character binary string. The initial
 * state checks the input, turns it into an index into a fixed song list and, if valid, returns a
 * playing state; otherwise it returns itself. The playing state plays the matching WAV file from
 * the current directory, and any next input sends it back to a new initial state. Each transition
 * shows a message box. The caller feeds input to ProcesarEntrada and calls EjecutarAccion on the
 * state it returns.
 */
using System;

namespace proyecto
{
    public abstract class Estado
    {
        public abstract Estado ProcesarEntrada(string entrada);
        public abstract void EjecutarAccion();
    }

    public class EstadoInicial : Estado
    {
        public override Estado ProcesarEntrada(string entrada)
        {
            // Only exactly four characters, all '0' or '1', are accepted, so values range from 0
            // to 15.
            if (entrada.Length == 4 && EsBinario(entrada))
            {
                int index = Convert.ToInt32(entrada, 2);
                // With eight songs, only 0 to 7 pass: "0101" gives 5 and selects the sixth entry,
                // while "1000" gives 8 and leaves the machine in the initial state.
                if (index >= 0 && index < canciones.Length)
                {
                    System.Windows.Forms.MessageBox.Show("Transición: Estado Q1 -> Estado Qf");
                    return new EstadoReproduciendo(index); // Transición al estado Qf
                }
            }
            System.Windows.Forms.MessageBox.Show("Transición: Estado Q1 -> Estado Q1 (numero binario inválido o error en los caracteres ingresados)");
            return this; // Permanece en el estado inicial (Q1)
        }

        public override void EjecutarAccion()
        {
            // No se ejecuta nada en este estado
        }

        private bool EsBinario(string cadena)
        {
            foreach (var c in cadena)
            {
                if (c != '0' && c != '1')
                    return false;
            }
            return true;
        }

        private static string[] canciones = {
            "sonidos/Queen - We Are The Champions (Official Video).wav",
            "sonidos/ytmp3free.cc_dragon-ball-z-melodia-de-tapion-full-no-rap-youtubemp3free.org.wav",
            "sonidos/ytmp3free.cc_la-cancion-originanal-de-la-pantera-rosa-youtubemp3free.org.wav",
            "sonidos/ytmp3free.cc_cajita-musical-youtubemp3free.org.wav",
            "sonidos/mp3free.cc_caja-musical-melodia-youtubemp3free.org.wav",
            "sonidos/ytmp3free.cc_cajita-de-musica-naruto-youtubemp3free.org.wav",
            "sonidos/ytmp3free.cc_cajita-musical-de-el-viaje-de-chihiro-youtubemp3free.org.wav",
            "sonidos/ytmp3free.cc_elfen-lied-lilium-music-box-hd-youtubemp3free.org.wav",
        };

        public static string[] ObtenerCanciones()
        {
            // Returns the same array instance, not a copy, so the playing state reads the same
            // list used for validation.
            return canciones;
        }
    }

    public class EstadoReproduciendo : Estado
    {
        private int cancionIndex;

        public EstadoReproduciendo(int index)
        {
            cancionIndex = index;
        }

        public override Estado ProcesarEntrada(string entrada)
        {
            System.Windows.Forms.MessageBox.Show("Transición: Estado Qf -> Estado Q1");
            // The input is ignored; any string returns to the initial state.
            return new EstadoInicial(); // Transición de vuelta al estado inicial (Q1)
        }

        public override void EjecutarAccion()
        {
            string[] canciones = EstadoInicial.ObtenerCanciones();
            try
            {
                // Checked again because the public constructor accepts any integer.
                if (cancionIndex >= 0 && cancionIndex < canciones.Length)
                {
                    string currentDirectory = System.IO.Directory.GetCurrentDirectory();
                    string cancionPath = System.IO.Path.Combine(currentDirectory, canciones[cancionIndex]);

                    using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(cancionPath))
                    {
                        // Play returns at once and the sound keeps going while the modal message
                        // box is open; closing the box reaches Stop, which cuts the song short.
                        player.Play();
                        System.Windows.Forms.MessageBox.Show("Esta es la canción de esta cadena.");
                        player.Stop();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Por favor, ingrese un número válido.");
                }
            }
            catch (Exception ex)
            {
                // Errors from building the path or playing the file, such as a missing file, are
                // shown here instead of propagating.
                System.Windows.Forms.MessageBox.Show("Error al reproducir la música: " + ex.Message);
            }
        }
    }
}
