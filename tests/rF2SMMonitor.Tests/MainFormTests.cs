using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FuelPlanning;
using rF2HUD;
using Xunit;

namespace rF2SMMonitor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The settings file that Avvio.Programma first writes and that ScriviFile and the dialogs
        /// rewrite.
        /// </summary>
        static string FileImpostazioni = Path.Combine(Avvio.Cartella, "data", "impostazioni.txt");

        [Fact]
        public void LeImpostazioniSalvateSiRileggono()
        {
            Avvio.Programma();
            FinestraMessaggiDG finestra = new FinestraMessaggiDG();
            // The 25 set here reaches the file under the key Resources2.e() and comes back as
            // MainForm.ng after reloading.
            Avvio.Campo<NumericUpDown>(finestra, "durationNumericUpDown").Value = 25;
            MainForm.modificaContenutiFileImpostazioni("nomeserie", "Coppa di Prova");
            MainForm.modificaContenutiFileImpostazioni("ScaleFactor", "1.5");
            MainForm.modificaContenutiFileImpostazioni("piano", "4");
            MainForm.modificaContenutiFileImpostazioni("GT3", "-65536");
            MainForm.ScriviFile();
            Assert.Contains(Resources2.e() + "=25", File.ReadAllLines(FileImpostazioni));

            MainForm.ng = 10;
            MainForm.nomeserie = "";
            UserSettings.ScaleFactor = 0;
            MainForm.caricaImpostazioni();
            Assert.Equal(25, MainForm.ng);
            Assert.Equal("Coppa di Prova", MainForm.nomeserie);
            Assert.Equal(1.5, UserSettings.ScaleFactor);
            Assert.Equal(0, MainForm.piano);
            // Keys written as plain settings end up in escludere, while a class colour key such as
            // GT3 does not.
            Assert.Contains("nomeserie", MainForm.escludere);
            Assert.Contains(Resources2.e(), MainForm.escludere);
            Assert.DoesNotContain("GT3", MainForm.escludere);
            // The other tests also expect ng to be 10 when they run, so it is restored here.
            MainForm.ng = 10;
        }

        [Fact]
        public void IlGiocoAggiornaAutoSceltaCarburanteEClassi()
        {
            Avvio.Programma();
            // Auto Due is slot id 3 and the second car in Avvio's session file, hence IDFuel 3 and
            // IDselezionato 1 below.
            Program.assegnaAutoSelezionata("Auto Due");
            Avvio.Gioco(80);
            Assert.True(MainForm.connected);
            Assert.Equal(3, MainForm.IDFuel);
            Assert.Equal(1, MainForm.IDselezionato);

            // At t = 160 the car with 80 s laps has done 2 laps at 2.5 litres each, which gives
            // the consumption, the lap count and the 80 s average checked below.
            Avvio.Gioco(160);
            Assert.Equal(2.5, MainForm.consumoGiro, 9);
            Assert.Equal(2.5, MainForm.consumiMedi.Last(), 9);
            Assert.Equal(2, MainForm.consumiMediGiri.Last());
            Assert.Equal(80, MainForm.consumiMediTempo.Last());
            Assert.Equal(80, RaceSession.AverageLapTime);
            Assert.Equal(80, MainForm.tempiAVG[3]);
            // Classes are listed once each in the order they first appear, and cars in
            // session-file order; the class combo starts with the Resources2.cE() entry.
            Assert.Equal("GT3,LMP2", Program.classipresenti);
            Assert.Equal("Auto Uno,Auto Due,Auto Tre", Program.autoPresenti);
            Assert.Equal(new List<string> { Resources2.cE(), "GT3", "LMP2" }, MainForm.comboelementi);
        }

        [Fact]
        public void FinestraClassiHaUnaRigaPerClassePresente()
        {
            Avvio.Gioco(10);
            // A class colour is kept as the ARGB integer text, and the button shows the same value
            // through BackColor.ToArgb().
            MainForm.contenutoFile["GT3"] = "-65536";
            using (FinestraClassi finestra = new FinestraClassi())
            {
                finestra.Show();
                Assert.Equal("GT3", Avvio.Campo<Label>(finestra, "labelClasse1").Text);
                Assert.Equal("LMP2", Avvio.Campo<Label>(finestra, "labelClasse2").Text);
                Assert.True(Avvio.Campo<Label>(finestra, "labelClasse2").Visible);
                // Only two classes are present, so the third row is hidden.
                Assert.False(Avvio.Campo<Label>(finestra, "labelClasse3").Visible);
                Assert.Equal(-65536, Avvio.Campo<Button>(finestra, "buttonColore1").BackColor.ToArgb());
            }
        }

        [Fact]
        public void LaConfermaDeiPilotiSalvaLEquipaggioENasconde()
        {
            Avvio.Programma();
            FinestraEnduranceDrivers finestra = new FinestraEnduranceDrivers();
            finestra.Show();
            string atteso = "";
            foreach (int n in new[] { 1, 2, 4, 3, 5, 6 })
            {
                // The country boxes and name boxes are not numbered alike: paeseP3 pairs with
                // nomePilota6, paeseP4 with nomePilota3 and paeseP6 with nomePilota4, and the loop
                // visits them in the order the crew string is built.
                int pilota = n == 3 ? 6 : n == 4 ? 3 : n == 6 ? 4 : n;
                ComboBox paese = Avvio.Campo<ComboBox>(finestra, "paeseP" + n);
                paese.SelectedIndex = n;
                Avvio.Campo<TextBox>(finestra, "nomePilota" + pilota).Text = "Pilota " + pilota;
                // Each crew member is country text, Resources2.B() and name, with members joined
                // by Resources2.V().
                atteso += (atteso == "" ? "" : Resources2.V()) + paese.Text + Resources2.B() + "Pilota " + pilota;
            }
            Avvio.Clic(finestra, "BottoneConferma_Click");
            Assert.Equal(atteso, MainForm.equipaggioPiloti);
            // Confirming both sets MainForm.equipaggioPiloti and writes it to the file under the
            // key Resources2.Cm().
            Assert.Contains(Resources2.Cm() + "=" + atteso, File.ReadAllLines(FileImpostazioni));
            Assert.False(finestra.Visible);
            finestra.Dispose();
        }

        [Fact]
        public void IlMessaggioDellaDirezioneGaraSparisceDopoIlSuoTempo()
        {
            Avvio.Programma();
            FinestraMessaggiDG finestra = new FinestraMessaggiDG();
            Avvio.Campo<TextBox>(finestra, "titleTextBox").Text = "Bandiera gialla";
            Avvio.Campo<TextBox>(finestra, "messageTextBox").Text = "Settore 2";
            // The title's presets extend the title.
            Avvio.Clic(finestra, "TitlePresetButton1_Click");
            Avvio.Clic(finestra, "TitlePresetButton2_Click");
            // ng comes from the duration control, as the first test shows; setting it to 1 before
            // sending lets the message clear well within the 10 s wait below, and it is put back
            // to 10 straight after.
            MainForm.ng = 1;
            Avvio.Clic(finestra, "SendButton_Click");
            MainForm.ng = 10;
            Assert.Equal("Bandiera gialla" + Resources2.c() + Resources2.E() + Resources2.C() + "Settore 2", MainForm.dg_message);
            Stopwatch attesa = Stopwatch.StartNew();
            // The message clears on its own after the send returns, so the test polls every 50 ms
            // for up to 10 s.
            while (MainForm.dg_message != "" && attesa.Elapsed.TotalSeconds < 10)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal("", MainForm.dg_message);
        }

        [Fact]
        public void IlTemaSalvatoDallaFinestraDesignDiventaLoStile()
        {
            Avvio.Programma();
            FinestraDesign finestra = new FinestraDesign();
            // Saving with no theme chosen does nothing.
            Avvio.Campo<ComboBox>(finestra, "comboBox1").SelectedIndex = -1;
            Avvio.Clic(finestra, "Button5Click");
            finestra.textBoxCampionato.Text = "Tema Prova";
            Avvio.Clic(finestra, "Button3Click");
            Avvio.Clic(finestra, "Button5Click");
            // The theme file is named Resources2.r(), then the theme name, then Resources2.S(),
            // inside the program folder.
            string tema = File.ReadAllText(Path.Combine(Avvio.Cartella, Resources2.r() + "Tema Prova" + Resources2.S()));
            Assert.NotEqual("", tema);
            Assert.Equal(tema, MainForm.stilepersonalizzato);
            Assert.Equal("Tema Prova", MainForm.nometema);
            Assert.Equal("Tema Prova", MainForm.contenutoFile["nometema"]);
            finestra.Dispose();
        }

        [Fact]
        public void IlControlloDelPluginLoScriveNellaCartellaDelGioco()
        {
            Avvio.Programma();
            // A new temporary folder ending in a slash, because the game path is joined to
            // "Bin64/Plugins/…" by plain concatenation, as the assertion does.
            string gioco = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
            MainForm.percorsorf2 = gioco;
            MainForm.sitoweb = "http://localhost:5400";
            MainForm.controllaAggiornamentoPlugin(0);
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rF2SharedMemoryMapPlugin64.dll")), File.ReadAllBytes(gioco + "Bin64/Plugins/rF2SharedMemoryMapPlugin64.dll"));
            // Both are cleared so that no later test reaches the temporary folder or the loopback
            // site.
            MainForm.percorsorf2 = MainForm.sitoweb = "";
        }
    }
}
