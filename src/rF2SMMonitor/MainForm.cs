/*
 * Main window and hub of the monitor: on each timer tick it reads rFactor 2's shared-memory maps,
 * picks the car to follow, tracks that car's per-lap fuel use and every car's average lap time,
 * and hands the results to Program, RaceSession, TelemetrySnapshot and FuelPlanner. Settings come
 * from a key=value text file, loaded into contenutoFile and, by reflection, into public static
 * fields of several classes before anything else starts. A loop thread sends state to HUD clients
 * while the game is read, and a local HTTP listener answers API requests through
 * Program.SendResponse. The combo boxes pass the user's class and car choice back to Program.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FuelPlanning;
using rF2HUD;
using rF2SMMonitor.rFactor2Data;

namespace rF2SMMonitor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Public static fields here of primitive or string type are loaded from the settings file
        /// under their own name by caricaImpostazioni; piano is skipped there by name.
        /// </summary>
        public static int piano = 0;
        public static string licenza = "";
        public static string utente = "";
        public static int Debug = 0;
        public static string percorsorf2 = "";
        public static string sitoweb = "";
        /// <summary>
        /// Default ports; a settings line such as portaAPI=6000 replaces the value before avviaAPI
        /// binds, because the constructor loads settings first.
        /// </summary>
        public static int portaSocket = 5410;
        public static int portaSocket2 = 5411;
        public static int portaAPI = 5412;
        public static int portaWEBUI = 0;
        /// <summary>
        /// Holds every key=value pair read from the settings file, including keys no field uses, so
        /// ScriviFile writes them all back.
        /// </summary>
        public static Dictionary<string, string> contenutoFile = new Dictionary<string, string>();
        /// <summary>
        /// Filled by caricaImpostazioni with the keys it reads itself and with every field name it
        /// loads by reflection.
        /// </summary>
        public static List<string> escludere = new List<string>();

        public static bool connected = false;
        public static rF2ForceFeedback forceFeedback;
        /// <summary>
        /// IDFuel is the mID of the followed car; IDselezionato is that car's index in the
        /// telemetry vehicle array.
        /// </summary>
        public static int IDFuel = 0;
        public static int IDselezionato = 0;
        /// <summary>
        /// Set to 1 to make the next aggiornaDati take Program.autoselezionata as the car to
        /// follow; aggiornaDati clears it.
        /// </summary>
        public static int pilotacambiato = 0;
        public static double carburanteprecedente = 0;
        public static double consumoGiro = 0;
        /// <summary>
        /// Three parallel lists, one entry per lap change with positive fuel use: the amount, the
        /// lap number reached and the car's last lap time; cleared when the followed car changes.
        /// </summary>
        public static List<double> consumiMedi = new List<double>();
        public static List<int> consumiMediGiri = new List<int>();
        public static List<double> consumiMediTempo = new List<double>();
        /// <summary>
        /// Running average lap time per car, indexed by mID, with tempiAVGGiro counting the laps in
        /// each average; mIDs of 200 or more are not tracked.
        /// </summary>
        public static double[] tempiAVG = new double[200];
        public static int[] tempiAVGGiro = new int[200];
        public static List<string> comboelementi = new List<string>();
        public static List<string> listaGomme = new List<string>();
        public static string[] listaPiste = new string[0];
        public static List<string> equipaggi = new List<string>();
        public static string layoutPistaSVG = "";

        public static int ng = 10;
        public static string dg_message = "";
        public static string equipaggioPiloti = "";
        public static string nometema = "";
        public static string stilepersonalizzato = "";
        public static int finestraDesignAperto = 0;
        /// <summary>
        /// Created without IsBackground, so it is a foreground thread; MainForm_FormClosed ends the
        /// process with Environment.Exit.
        /// </summary>
        public static Thread threadGeneralComm = new Thread(eventoMain);

        public static int mostraEnduranceDriverinHUD = 0;
        public static int schermata = 0;
        public static string nomeserie = "";
        public static string nomesubserie = "";
        public static string titolosecondario = "";
        public static string testosecondario = "";
        public static string sitowebInfo = "";
        public static int mostragomme = 0;
        public static int mostraleggenda = 0;
        public static int stileGrafica = 0;
        public static int tickervisibile = 0;
        public static int sessione_timer = 0;
        public static int quali_mode = 0;
        public static int dati_da_mostrare_Standing = 0;
        public static int mostratempo_timer = 0;
        public static int mostragiri_timer = 0;
        public static int mostrastanding = 0;
        public static string logoevento = "";
        public static string immaginepista = "";
        public static int mostra_speed_avg = 0;
        public static string url_font = "";
        public static string img_directory = "";
        public static int mostrameteo = 0;
        public static string calendario = "";
        public static string classificaPiloti = "";
        public static string classificaTeam = "";
        public static int mostraenduranceteam = 0;
        public static int targhettaPilotaVisibile = 0;
        public static int setupcover = 0;
        public static int larghezza_cover = 0;
        public static string cover_background = "";
        public static int scrollclassi = 0;
        public static int mostraiconerf2 = 0;
        public static int hudcover = 0;
        public static int mostraImmagineAutorf2 = 0;
        public static int mostraiconerf2hud = 0;
        public static int mostraImmagineAutorf2hud = 0;
        public static int mostraRelative = 0;
        public static int selezionamiaclasse = 0;
        public static int monoclasse = 0;
        public static int tacoattivo = 0;
        public static int limitaVisionePiloti = 0;

        /// <summary>
        /// Folder of the executable; settings, layouts and the crew list are looked up under its
        /// data subfolder.
        /// </summary>
        private static string cartella = Path.GetDirectoryName(Application.ExecutablePath);
        private static string fileImpostazioni = Path.Combine(cartella, "data", "impostazioni.txt");
        private static string autoScelta = "";
        private static int idPrecedente = -1;
        /// <summary>
        /// Null at start, so the first successful update always runs the new-session reset;
        /// pistaPrecedente being null does the same for the track files.
        /// </summary>
        private static double? sessionePrecedente = null;
        private static string pistaPrecedente = null;
        private static int giroPrecedente = 0;
        /// <summary>
        /// Last seen total lap count and sum of counted lap times per car mID, from which tempiAVG
        /// is built.
        /// </summary>
        private static int[] giriAuto = new int[200];
        private static double[] sommaTempiAuto = new double[200];
        /// <summary>
        /// Kept so the crew window is created once and shown again on later clicks.
        /// </summary>
        private FinestraEnduranceDrivers finestraPiloti;

        public MainForm()
        {
            InitializeComponent();
            // Settings are loaded before anything that reads them: the theme name, ports, rF2 path
            // and web site used below all come from fields this call may set.
            caricaImpostazioni();
            Directory.CreateDirectory(Path.Combine(cartella, Resources2.r()));
            if (nometema != "")
            {
                caricaTema(nometema);
            }
            Program.AvviaServer();
            threadGeneralComm.Start();
            avviaAPI();
            if (percorsorf2 != "")
            {
                // Runs on the UI thread and waits for the download, so the window appears only
                // after the check; 0 keeps the result on the console.
                controllaAggiornamentoPlugin(0);
            }
            // Started last, so the first tick comes after server, loop thread and listener are up.
            timerGioco.Start();
        }

        public static void caricaImpostazioni()
        {
            // A missing file is created empty, so a first run keeps the field defaults.
            if (!File.Exists(fileImpostazioni))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileImpostazioni));
                File.WriteAllText(fileImpostazioni, "");
            }
            contenutoFile.Clear();
            foreach (string riga in File.ReadAllLines(fileImpostazioni))
            {
                // Split at the first '=': "a=b=c" gives key "a" and value "b=c"; lines without '='
                // or starting with it are ignored, and a repeated key keeps its last value.
                int uguale = riga.IndexOf('=');
                if (uguale > 0)
                {
                    contenutoFile[riga.Substring(0, uguale)] = riga.Substring(uguale + 1);
                }
            }
            escludere = new List<string> { Resources2.e(), Resources2.Cm(), Resources2.iL() };
            if (contenutoFile.ContainsKey(Resources2.e()))
            {
                // int.Parse throws on a non-numeric value, and no catch here stops it.
                ng = int.Parse(contenutoFile[Resources2.e()]);
            }
            if (contenutoFile.ContainsKey(Resources2.Cm()))
            {
                equipaggioPiloti = contenutoFile[Resources2.Cm()];
            }
            if (contenutoFile.ContainsKey(Resources2.iL()))
            {
                percorsorf2 = contenutoFile[Resources2.iL()];
            }
            Type[] classi = { typeof(MainForm), typeof(UserSettings), typeof(WheelTuning), typeof(RaceSession), typeof(StringConverter) };
            // Only public static fields of these five types are considered, including the
            // RaceSession fields that aggiornaDati also sets.
            foreach (FieldInfo campo in classi.SelectMany(c => c.GetFields(BindingFlags.Public | BindingFlags.Static)))
            {
                // Readonly fields, piano, and fields that are neither primitive nor string, such
                // as the lists and arrays, are not loaded or added to escludere.
                if (campo.Name == nameof(piano) || campo.IsInitOnly || !(campo.FieldType.IsPrimitive || campo.FieldType == typeof(string)))
                {
                    continue;
                }
                escludere.Add(campo.Name);
                if (contenutoFile.ContainsKey(campo.Name))
                {
                    // Conversion uses the invariant culture, so decimals are written with a point,
                    // e.g. AverageLapTime=92.5; a value that can't be converted throws.
                    campo.SetValue(null, Convert.ChangeType(contenutoFile[campo.Name], campo.FieldType, CultureInfo.InvariantCulture));
                }
            }
        }

        public static void ScriviFile()
        {
            // The whole file is rewritten from contenutoFile in the dictionary's order, one
            // key=value per line.
            File.WriteAllLines(fileImpostazioni, contenutoFile.Select(voce => voce.Key + "=" + voce.Value));
        }

        public static void modificaContenutiFileImpostazioni(string chiave, string valore)
        {
            // Only changes memory; ScriviFile must follow for the value to reach the file.
            contenutoFile[chiave] = valore;
        }

        // The race director's message has had its time.
        public static void cancellaMessaggioDG()
        {
            dg_message = "";
        }

        public static void caricaTema(string nome)
        {
            string percorsoTema = Path.Combine(cartella, Resources2.r() + nome + Resources2.S());
            // A missing theme file gives an empty custom style, but the name is still recorded and
            // saved.
            stilepersonalizzato = File.Exists(percorsoTema) ? File.ReadAllText(percorsoTema) : "";
            nometema = nome;
            modificaContenutiFileImpostazioni(nameof(nometema), nome);
            // Written at once, so the theme choice survives a restart.
            ScriviFile();
        }

        public static void controllaAggiornamentoPlugin(int mostra)
        {
            string esito;
            try
            {
                byte[] plugin;
                using (WebClient client = new WebClient())
                {
                    // The download is compared byte for byte with the installed copy and written
                    // only when they differ or the file is missing.
                    plugin = client.DownloadData(sitoweb + "/metadata/plugin/rF2SharedMemoryMapPlugin64.dll");
                }
                // Built by plain concatenation, so percorsorf2 has to end with a path separator
                // for the plugin to land inside the game folder.
                string percorsoPlugin = percorsorf2 + "Bin64/Plugins/rF2SharedMemoryMapPlugin64.dll";
                if (File.Exists(percorsoPlugin) && File.ReadAllBytes(percorsoPlugin).SequenceEqual(plugin))
                {
                    esito = "Il plugin è già aggiornato.";
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(percorsoPlugin));
                    File.WriteAllBytes(percorsoPlugin, plugin);
                    esito = "Plugin aggiornato: " + percorsoPlugin;
                }
            }
            catch (Exception ex)
            {
                // Any network or file error ends here as a message, so the caller never receives
                // an exception.
                esito = "Aggiornamento del plugin non riuscito: " + ex.Message;
            }
            Console.WriteLine(esito);
            // 1 also shows the result in a dialog; any other value only writes it to the console.
            if (mostra == 1)
            {
                MessageBox.Show(esito);
            }
        }

        // Sends the state to every HUD client while any is connected; AvviaServer starts it again.
        public static void eventoMain()
        {
            // The loop ends as soon as no connection is left; between passes it waits 100 ms.
            while (Program.connection.Count > 0)
            {
                // GeneraApi runs only while the last aggiornaDati read all the game's maps.
                if (connected)
                {
                    try
                    {
                        Program.GeneraApi();
                    }
                    catch (Exception ex)
                    {
                        // An error is only logged, so one failed pass does not end the loop.
                        Console.WriteLine(ex.Message);
                    }
                }
                Thread.Sleep(100);
            }
        }

        private static void avviaAPI()
        {
            HttpListener ascoltatore = new HttpListener();
            ascoltatore.Prefixes.Add("http://127.0.0.1:" + portaAPI + "/");
            ascoltatore.Prefixes.Add("http://localhost:" + portaAPI + "/");
            // Both the address and the host name are registered so either form reaches the
            // listener; Start runs on the caller's thread, so a failure to bind throws from the
            // constructor.
            ascoltatore.Start();
            Thread threadAPI = new Thread(() =>
            {
                while (ascoltatore.IsListening)
                {
                    // Blocks until a request arrives; requests are answered one at a time on this
                    // thread.
                    HttpListenerContext contesto = ascoltatore.GetContext();
                    string risposta;
                    try
                    {
                        risposta = Program.SendResponse(contesto.Request);
                    }
                    catch (Exception ex)
                    {
                        // An exception from SendResponse becomes a 500 whose body is the exception
                        // message.
                        contesto.Response.StatusCode = 500;
                        risposta = ex.Message;
                    }
                    byte[] corpo = Encoding.UTF8.GetBytes(risposta);
                    // The length is in UTF-8 bytes, not characters, e.g. "è" counts as 2.
                    contesto.Response.ContentLength64 = corpo.Length;
                    contesto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                    contesto.Response.Close();
                }
            });
            // Background thread, so the blocking GetContext does not keep the process alive.
            threadAPI.IsBackground = true;
            threadAPI.Start();
        }

        private static T leggiMappa<T>(string nome)
        {
            // Reads exactly the struct's marshalled size from the start of the map.
            byte[] dati = new byte[Marshal.SizeOf(typeof(T))];
            // OpenExisting throws when no map of that name exists; aggiornaDati treats that as not
            // connected.
            using (MemoryMappedFile mappa = MemoryMappedFile.OpenExisting(nome))
            using (MemoryMappedViewStream vista = mappa.CreateViewStream())
            {
                vista.Read(dati, 0, dati.Length);
            }
            // The array is pinned so its address stays fixed while PtrToStructure copies it into a
            // new T; finally releases the pin even if marshalling throws.
            GCHandle blocco = GCHandle.Alloc(dati, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(blocco.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                blocco.Free();
            }
        }

        // Reads the game's maps and works out what the HUD needs; false while the game is not there.
        public static bool aggiornaDati()
        {
            rF2Scoring scoring;
            rF2Telemetry telemetry;
            rF2Graphics graphics;
            try
            {
                // A failure on any map marks the game disconnected and skips the rest; Extended is
                // handed to Program as soon as it is read, before the ForceFeedback map.
                scoring = leggiMappa<rF2Scoring>("$rFactor2SMMP_Scoring$");
                telemetry = leggiMappa<rF2Telemetry>("$rFactor2SMMP_Telemetry$");
                graphics = leggiMappa<rF2Graphics>("$rFactor2SMMP_Graphics$");
                Program.assegnaExtended(leggiMappa<rF2Extended>("$rFactor2SMMP_Extended$"));
                forceFeedback = leggiMappa<rF2ForceFeedback>("$rFactor2SMMP_ForceFeedback$");
            }
            catch (Exception)
            {
                connected = false;
                return false;
            }
            connected = true;
            Program.assegnaScoring(scoring);
            Program.assegnaTelemetry(telemetry);
            Program.assegnaGraphic(graphics);

            int numeroAuto = scoring.mScoringInfo.mNumVehicles;
            // The user's car choice is taken once here and kept in autoScelta for later updates.
            if (pilotacambiato == 1)
            {
                autoScelta = Program.autoselezionata;
                pilotacambiato = 0;
            }
            // The default is the car in the graphics map; a car whose name equals autoScelta
            // overrides it, the last such car if names repeat.
            int scelto = graphics.mGraphicsInfo.mID;
            double ultimoGiro = 0;
            for (int i = 0; i < numeroAuto; i++)
            {
                if (StringConverter.rf2StringUndamaged(scoring.mVehicles[i].mVehicleName) == autoScelta)
                {
                    scelto = scoring.mVehicles[i].mID;
                }
            }
            for (int i = 0; i < numeroAuto; i++)
            {
                if (scoring.mVehicles[i].mID == scelto)
                {
                    ultimoGiro = scoring.mVehicles[i].mLastLapTime;
                }
            }
            IDFuel = scelto;
            // Reset to 0 so that, when no telemetry entry has IDFuel, the first entry's fuel and
            // lap are used.
            IDselezionato = 0;
            for (int j = 0; j < telemetry.mNumVehicles; j++)
            {
                if (telemetry.mVehicles[j].mID == IDFuel)
                {
                    IDselezionato = j;
                }
            }
            double carburante = telemetry.mVehicles[IDselezionato].mFuel;
            int giro = telemetry.mVehicles[IDselezionato].mLapNumber;

            // A new session number clears the session lap marks and all per-car lap averages.
            if (sessionePrecedente != scoring.mScoringInfo.mSession)
            {
                sessionePrecedente = scoring.mScoringInfo.mSession;
                Program.assegnafcy(Program.SessionCounter + 1);
                RaceSession.StartLapMark = 0;
                RaceSession.LapOffset = 0;
                Array.Clear(giriAuto, 0, giriAuto.Length);
                Array.Clear(sommaTempiAuto, 0, sommaTempiAuto.Length);
                Array.Clear(tempiAVG, 0, tempiAVG.Length);
                Array.Clear(tempiAVGGiro, 0, tempiAVGGiro.Length);
                // -1 makes the next comparison with IDFuel differ, so the fuel history restarts
                // too.
                idPrecedente = -1;
            }
            // A different car restarts the fuel history, with the current fuel and lap as baseline
            // so the first difference is measured from here.
            if (idPrecedente != IDFuel)
            {
                idPrecedente = IDFuel;
                consumiMedi.Clear();
                consumiMediGiri.Clear();
                consumiMediTempo.Clear();
                consumoGiro = 0;
                carburanteprecedente = carburante;
                giroPrecedente = giro;
            }
            // Fuel used is the drop since the last lap change, e.g. 60.0 at lap 3 and 57.4 at lap
            // 4 gives 2.6; a rise from refuelling is not recorded, but the baseline still moves to
            // the new amount.
            if (giro != giroPrecedente)
            {
                double consumo = carburanteprecedente - carburante;
                if (consumo > 0)
                {
                    consumoGiro = consumo;
                    consumiMedi.Add(consumo);
                    consumiMediGiri.Add(giro);
                    // ultimoGiro is the followed car's last lap time from scoring, so each entry
                    // pairs a lap's fuel with a lap time.
                    consumiMediTempo.Add(ultimoGiro);
                }
                carburanteprecedente = carburante;
                giroPrecedente = giro;
            }

            List<string> classi = new List<string>();
            List<string> auto = new List<string>();
            for (int i = 0; i < numeroAuto; i++)
            {
                rF2VehicleScoring veicolo = scoring.mVehicles[i];
                string classe = StringConverter.rf2StringUndamaged(veicolo.mVehicleClass);
                // Classes are listed once each, in order of first appearance; car names keep every
                // car, duplicates included.
                if (!classi.Contains(classe))
                {
                    classi.Add(classe);
                }
                auto.Add(StringConverter.rf2StringUndamaged(veicolo.mVehicleName));
                // mIDs beyond the 200 slots are left out of the averages.
                if (veicolo.mID >= giriAuto.Length)
                {
                    continue;
                }
                // When total laps rise, the last lap time is added once, e.g. laps of 92.0 and
                // 94.0 give sum 186.0, count 2, average 93.0; a jump of several laps still adds
                // one time, and a non-positive time only moves the lap count.
                if (veicolo.mTotalLaps > giriAuto[veicolo.mID])
                {
                    giriAuto[veicolo.mID] = (int)veicolo.mTotalLaps;
                    if (veicolo.mLastLapTime > 0)
                    {
                        sommaTempiAuto[veicolo.mID] += veicolo.mLastLapTime;
                        tempiAVGGiro[veicolo.mID]++;
                        tempiAVG[veicolo.mID] = sommaTempiAuto[veicolo.mID] / tempiAVGGiro[veicolo.mID];
                    }
                }
            }
            Program.assegnaclassipresenti(String.Join(",", classi));
            Program.assegnaAutopresenti(String.Join(",", auto));
            // Inserted after the class string went to Program, so only the combo list holds this
            // first entry.
            classi.Insert(0, Resources2.cE());
            comboelementi = classi;

            string pista = StringConverter.rf2StringUndamaged(scoring.mScoringInfo.mTrackName);
            // Track files are reloaded only when the track name changes; the layout file is
            // data/layouts/<name>.txt with the name made valid as a file name.
            if (pista != pistaPrecedente)
            {
                pistaPrecedente = pista;
                string cartellaLayout = Path.Combine(cartella, "data", "layouts");
                string fileLayout = Path.Combine(cartellaLayout, Program.MakeValidFileName(pista) + ".txt");
                layoutPistaSVG = File.Exists(fileLayout) ? File.ReadAllText(fileLayout) : "";
                // Lists every layout's file name without extension; an absent folder gives an
                // empty array.
                listaPiste = Directory.Exists(cartellaLayout) ? Directory.GetFiles(cartellaLayout).Select(Path.GetFileNameWithoutExtension).ToArray() : new string[0];
                string fileEquipaggi = Path.Combine(cartella, "data", "equipaggi.txt");
                equipaggi = File.Exists(fileEquipaggi) ? File.ReadAllLines(fileEquipaggi).ToList() : new List<string>();
            }

            // Order matters: RaceSession takes laps from the refreshed snapshot, and
            // FuelPlanner.Plan runs only after RaceSession is set.
            TelemetrySnapshot.Refresh(scoring, telemetry, graphics);
            RaceSession.LapsRemaining = TelemetrySnapshot.LapsRemaining;
            // A MaxLaps of 2000 or more is treated as a timed race.
            RaceSession.IsTimedRace = TelemetrySnapshot.MaxLaps >= 2000;
            // Mean of the lap times stored with each fuel entry, 0 while none is recorded.
            RaceSession.AverageLapTime = consumiMediTempo.Count > 0 ? consumiMediTempo.Average() : 0;
            FuelPlanner.Plan();
            Program.prendicars();
            return true;
        }

        private void TimerGioco_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread at the designer's 100 ms interval; a failed read only updates
            // the status label.
            bool collegato = aggiornaDati();
            labelStato.Text = collegato ? "rFactor 2 connesso" : "rFactor 2 non connesso";
            if (!collegato)
            {
                return;
            }
            // The combos are rebuilt only when their list changes, so the selection and open
            // dropdown are not reset every tick.
            aggiornaCombo(comboClassi, comboelementi);
            if (comboClassi.SelectedIndex < 0)
            {
                // Index 0 is the entry inserted at the front of comboelementi.
                comboClassi.SelectedIndex = 0;
            }
            aggiornaCombo(comboAuto, Program.autoPresenti.Split(',').ToList());
            for (int i = 0; i < Program.scoring.mScoringInfo.mNumVehicles; i++)
            {
                if (Program.scoring.mVehicles[i].mID == IDFuel)
                {
                    // Selecting from code does not raise SelectionChangeCommitted, so following
                    // the car here is not sent back to Program as a user choice.
                    comboAuto.SelectedItem = StringConverter.rf2StringUndamaged(Program.scoring.mVehicles[i].mVehicleName);
                }
            }
        }

        private static void aggiornaCombo(ComboBox combo, List<string> elementi)
        {
            // Items are compared as strings, in order; on a change the previous selection is put
            // back by value.
            if (!combo.Items.Cast<string>().SequenceEqual(elementi))
            {
                object scelta = combo.SelectedItem;
                combo.Items.Clear();
                combo.Items.AddRange(elementi.ToArray());
                combo.SelectedItem = scelta;
            }
        }

        private void ComboClassi_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a choice made by the user.
            Program.assegnaClasseSelezionata(comboClassi.SelectedItem.ToString());
        }

        private void ComboAuto_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Program.assegnaAutoSelezionata(comboAuto.SelectedItem.ToString());
        }

        private void CheckMostraNome_CheckedChanged(object sender, EventArgs e)
        {
            Program.assegnaMostraNome(checkMostraNome.Checked ? 1 : 0);
        }

        private void BottoneImpostazioni_Click(object sender, EventArgs e)
        {
            new FinestraSettings().Show();
        }

        private void BottoneColori_Click(object sender, EventArgs e)
        {
            new FinestraClassi().Show();
        }

        private void BottonePiloti_Click(object sender, EventArgs e)
        {
            if (finestraPiloti == null)
            {
                finestraPiloti = new FinestraEnduranceDrivers();
            }
            finestraPiloti.Show();
        }

        private void BottoneMessaggi_Click(object sender, EventArgs e)
        {
            new FinestraMessaggiDG().Show();
        }

        private void BottoneDesign_Click(object sender, EventArgs e)
        {
            // The flag keeps a second design window from opening while it is 1.
            if (finestraDesignAperto == 0)
            {
                finestraDesignAperto = 1;
                new FinestraDesign().Show();
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Null when no splash was created.
            if (Program.LoadingScreen != null)
            {
                Program.LoadingScreen.Close();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole process, including threadGeneralComm, which as a foreground thread
            // would otherwise keep it running.
            Environment.Exit(0);
        }
    }
}
