using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using rF2SMMonitor;
using rF2StandIn;
using Xunit;

// The program's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rF2SMMonitor.Tests
{
    // Starts the program's main window once, as Program.Main does, with the game stand-in's maps
    // and REST server in this same process.
    static class Avvio
    {
        public static readonly string Cartella = Path.GetDirectoryName(Application.ExecutablePath);
        public const int PortaSocket = 5420, PortaSocket2 = 5421, PortaAPI = 5422;
        static MainForm finestra;

        public static void Programma()
        {
            if (finestra != null)
            {
                return;
            }
            Directory.CreateDirectory(Path.Combine(Cartella, "data"));
            File.WriteAllText(Path.Combine(Cartella, "data", "impostazioni.txt"), "portaSocket=" + PortaSocket + "\nportaSocket2=" + PortaSocket2 + "\nportaAPI=" + PortaAPI + "\n");
            string sessione = Path.GetTempFileName();
            File.WriteAllText(sessione, "pista=Pista di Prova;4000\nsessione=5\ngiri=20\nmeteo=18;25;0\n" +
                "auto=7;Pilota Uno;Auto Uno;GT3;100;3;90;Soft\n" +
                "auto=3;Pilota Due;Auto Due;GT3;80;2.5;80;Medium\n" +
                "auto=12;Pilota Tre;Auto Tre;LMP2;90;4;100;Hard\n");
            StandIn.leggiSessione(sessione);
            StandIn.avviaServer();
            finestra = new MainForm();
        }

        // The game at time t, read by the main window as its timer does.
        public static void Gioco(double t)
        {
            Programma();
            StandIn.scriviSessione(t);
            Assert.True(MainForm.aggiornaDati());
        }

        public static T Campo<T>(object oggetto, string nome)
        {
            return (T)oggetto.GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oggetto);
        }

        public static void Clic(object oggetto, string gestore)
        {
            oggetto.GetType().GetMethod(gestore, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oggetto, new object[] { null, EventArgs.Empty });
        }
    }
}
