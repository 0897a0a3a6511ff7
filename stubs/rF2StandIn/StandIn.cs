// Stand-in for the game that the program reads: it is not rebuilt here. It plays the session of a
// session file against the clock, writes it into the five shared-memory maps under the plugin's
// names, answers the game's REST paths that Program calls and the website paths of the maker's
// site (tyres and the plugin file) on loopback, then runs rF2SMMonitor.exe in this same process,
// since Mono keeps named maps inside one process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using rF2SMMonitor.rFactor2Data;

namespace rF2StandIn
{
    class Auto
    {
        public int id;
        public string pilota, veicolo, classe, gomma;
        public double tempoGiro, consumoGiro, serbatoio;
        // Worked out from the clock.
        public int giri, posizione;
        public double distanza, giroDist, carburante;

        // The last lap's time, 0 before the first lap is done.
        public double giroFatto { get { return giri > 0 ? tempoGiro : 0; } }
    }

    public class StandIn
    {
        const int portaSito = 5400;
        static readonly string cartella = AppDomain.CurrentDomain.BaseDirectory;
        static string pista = "";
        static double lunghezza, sessione, fineET, tempoAmbiente, tempoPista, pioggia;
        static int giriMax;
        static List<Auto> auto = new List<Auto>();
        static readonly Stopwatch orologio = Stopwatch.StartNew();
        static readonly Dictionary<string, MemoryMappedFile> mappe = new Dictionary<string, MemoryMappedFile>();

        [STAThread]
        static int Main(string[] args)
        {
            leggiSessione(args.Length > 0 ? args[0] : Path.Combine(cartella, "sessione.txt"));
            scriviSessione(tempo());
            Timer timer = new Timer(stato => scriviSessione(tempo()), null, 100, 100);
            avviaServer();
            int risultato = AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(cartella, "rF2SMMonitor.exe"));
            GC.KeepAlive(timer);
            return risultato;
        }

        static double numero(string testo)
        {
            return double.Parse(testo, CultureInfo.InvariantCulture);
        }

        public static void leggiSessione(string file)
        {
            foreach (string riga in File.ReadAllLines(file))
            {
                int uguale = riga.IndexOf('=');
                if (uguale < 0)
                {
                    continue;
                }
                string[] v = riga.Substring(uguale + 1).Split(';');
                switch (riga.Substring(0, uguale))
                {
                    case "pista": pista = v[0]; lunghezza = numero(v[1]); break;
                    case "sessione": sessione = numero(v[0]); break;
                    case "giri": giriMax = int.Parse(v[0]); fineET = v.Length > 1 ? numero(v[1]) : 0; break;
                    case "meteo": tempoAmbiente = numero(v[0]); tempoPista = numero(v[1]); pioggia = numero(v[2]); break;
                    case "auto":
                        auto.Add(new Auto { id = int.Parse(v[0]), pilota = v[1], veicolo = v[2], classe = v[3], tempoGiro = numero(v[4]), consumoGiro = numero(v[5]), serbatoio = numero(v[6]), gomma = v[7] });
                        break;
                }
            }
        }

        static byte[] nome(string testo)
        {
            byte[] campo = new byte[rFactor2Constants.MAX_NAME];
            byte[] b = Encoding.UTF8.GetBytes(testo);
            Array.Copy(b, campo, Math.Min(b.Length, campo.Length - 1));
            return campo;
        }

        static double tempo()
        {
            return orologio.Elapsed.TotalSeconds;
        }

        static void scrivi<T>(string nomeMappa, T dati)
        {
            int dimensione = Marshal.SizeOf(typeof(T));
            if (!mappe.ContainsKey(nomeMappa))
            {
                mappe[nomeMappa] = MemoryMappedFile.CreateNew(nomeMappa, dimensione);
            }
            byte[] buffer = new byte[dimensione];
            GCHandle blocco = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(dati, blocco.AddrOfPinnedObject(), false);
            }
            finally
            {
                blocco.Free();
            }
            using (MemoryMappedViewStream vista = mappe[nomeMappa].CreateViewStream())
            {
                vista.Write(buffer, 0, buffer.Length);
            }
        }

        static rF2Wheel[] ruote()
        {
            // Apart from the inner-layer array, every wheel value stays zero at all times, unlike
            // a running game.
            rF2Wheel[] r = new rF2Wheel[4];
            for (int i = 0; i < 4; i++)
            {
                r[i].mTireInnerLayerTemperature = new double[3];
            }
            return r;
        }

        // The session at time t, in seconds since the start.
        public static void scriviSessione(double t)
        {
            lock (auto)
            {
                foreach (Auto a in auto)
                {
                    // Unlike the game, each car runs at a constant speed from t = 0 and burns fuel
                    // linearly. With 80 s laps, a 4000 m track, an 80 litre tank and 2.5 litres a
                    // lap, t = 160 gives 8000 m, 2 laps, 0 m into the lap and 75 litres.
                    a.distanza = t / a.tempoGiro * lunghezza;
                    a.giri = (int)(t / a.tempoGiro);
                    a.giroDist = a.distanza - a.giri * lunghezza;
                    a.carburante = Math.Max(0, a.serbatoio - a.consumoGiro * t / a.tempoGiro);
                }
                List<Auto> ordine = auto.OrderByDescending(a => a.distanza).ToList();
                for (int i = 0; i < ordine.Count; i++)
                {
                    ordine[i].posizione = i + 1;
                }

                rF2Scoring scoring = new rF2Scoring { mVehicles = new rF2VehicleScoring[rFactor2Constants.MAX_MAPPED_VEHICLES] };
                rF2Telemetry telemetry = new rF2Telemetry { mNumVehicles = auto.Count, mVehicles = new rF2VehicleTelemetry[rFactor2Constants.MAX_MAPPED_VEHICLES] };
                // mInRealtime is always 1, while the game phase, yellow flag and start lights stay
                // zero whatever the clock says.
                scoring.mScoringInfo = new rF2ScoringInfo
                {
                    mTrackName = nome(pista), mSession = sessione, mCurrentET = t, mEndET = fineET, mMaxLaps = giriMax, mLapDist = lunghezza,
                    mNumVehicles = auto.Count, mSectorFlag = new sbyte[3], mAmbientTemp = tempoAmbiente, mTrackTemp = tempoPista, mRaining = pioggia, mInRealtime = 1
                };
                for (int i = 0; i < rFactor2Constants.MAX_MAPPED_VEHICLES; i++)
                {
                    scoring.mVehicles[i] = new rF2VehicleScoring { mDriverName = nome(""), mVehicleName = nome(""), mVehicleClass = nome("") };
                    telemetry.mVehicles[i] = new rF2VehicleTelemetry { mFrontTireCompoundName = nome(""), mRearTireCompoundName = nome(""), mWheels = ruote() };
                }
                for (int i = 0; i < auto.Count; i++)
                {
                    Auto a = auto[i];
                    double velocita = lunghezza / a.tempoGiro;
                    // Last and best lap are both the fixed lap time, so a best lap never beats the
                    // last one as it can in the game.
                    scoring.mVehicles[i] = new rF2VehicleScoring
                    {
                        mID = a.id, mDriverName = nome(a.pilota), mVehicleName = nome(a.veicolo), mVehicleClass = nome(a.classe),
                        mTotalLaps = a.giri, mLapDist = a.giroDist, mPlace = a.posizione, mLastLapTime = a.giroFatto, mBestLapTime = a.giroFatto,
                        mTimeIntoLap = t - a.giri * a.tempoGiro, mTimeBehindLeader = (ordine[0].distanza - a.distanza) / velocita
                    };
                    telemetry.mVehicles[i] = new rF2VehicleTelemetry
                    {
                        mID = a.id, mLapNumber = a.giri, mLapStartET = a.giri * a.tempoGiro, mFuel = a.carburante, mFuelCapacity = a.serbatoio,
                        mLocalVel = new rF2Vec3 { z = velocita }, mFrontTireCompoundName = nome(a.gomma), mRearTireCompoundName = nome(a.gomma), mWheels = ruote()
                    };
                }
                scrivi("$rFactor2SMMP_Scoring$", scoring);
                scrivi("$rFactor2SMMP_Telemetry$", telemetry);
                // The camera is always on the first car in the session file, and the extended and
                // force-feedback maps are always zero.
                scrivi("$rFactor2SMMP_Graphics$", new rF2Graphics { mGraphicsInfo = new rF2GraphicsInfo { mID = auto[0].id } });
                scrivi("$rFactor2SMMP_Extended$", new rF2Extended());
                scrivi("$rFactor2SMMP_ForceFeedback$", new rF2ForceFeedback());
            }
        }

        static int portaClassifica()
        {
            foreach (string riga in File.ReadAllLines(Path.Combine(cartella, "rFactor2/Bin32/Config/CustomPluginVariables.JSON")))
            {
                if (riga.Contains("CARS"))
                {
                    return int.Parse(riga.Replace("CARS", "").Replace(",", "").Trim());
                }
            }
            return 0;
        }

        public static void avviaServer()
        {
            HttpListener ascoltatore = new HttpListener();
            ascoltatore.Prefixes.Add("http://localhost:5398/rest/sessions/");
            ascoltatore.Prefixes.Add("http://localhost:415/rest/");
            ascoltatore.Prefixes.Add("http://localhost:" + portaClassifica() + "/rest/watch/standings/");
            ascoltatore.Prefixes.Add("http://localhost:" + portaSito + "/metadata/");
            ascoltatore.Start();
            Thread server = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext contesto = ascoltatore.GetContext();
                    byte[] corpo;
                    lock (auto)
                    {
                        corpo = rispondi(contesto.Request);
                    }
                    if (corpo == null)
                    {
                        contesto.Response.StatusCode = 404;
                        corpo = new byte[0];
                    }
                    contesto.Response.ContentLength64 = corpo.Length;
                    contesto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                    contesto.Response.Close();
                }
            });
            server.IsBackground = true;
            server.Start();
        }

        static byte[] json(object valore)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(valore));
        }

        static object vetture()
        {
            return auto.Select(a => new { slotID = a.id, driverName = a.pilota, vehicleName = a.veicolo, carClass = a.classe, position = a.posizione, lapsCompleted = a.giri, lapDistance = a.giroDist, fuel = a.carburante, lastLapTime = a.giroFatto, tyre = a.gomma });
        }

        static byte[] rispondi(HttpListenerRequest richiesta)
        {
            string percorso = richiesta.Url.AbsolutePath.TrimEnd('/');
            double t = tempo();
            switch (percorso)
            {
                case "/rest/sessions/gomme": return json(auto.Select(a => a.gomma).Distinct());
                case "/rest/sessions/weatherInfo": return json(new { ambientTemp = tempoAmbiente, trackTemp = tempoPista, raining = pioggia });
                // Always an empty list here, whatever happens on track.
                case "/rest/sessions/incidents": return json(new object[0]);
                case "/rest/sessions/timings": return json(auto.Select(a => new { slotID = a.id, lastLapTime = a.giroFatto, bestLapTime = a.giroFatto }));
                case "/rest/sessions/teams": return json(auto.Select(a => new { slotID = a.id, driverName = a.pilota, vehicleName = a.veicolo }));
                case "/rest/sessions/telemetry":
                case "/rest/sessions/scoring": return json(new { trackName = pista, currentEventTime = t, endEventTime = fineET, vehicles = vetture() });
                case "/rest/sessions/map": return json(new { trackName = pista, lapDistance = lunghezza });
                case "/rest/Info":
                case "/rest/watch/stream": return json(new { trackName = pista, session = sessione, currentEventTime = t });
                case "/rest/watch/standings":
                    // The shape Program.prendicars splits: cars between "},{", fields at ',',
                    // field 0 the slot id and field 59 the car's icon.
                    return Encoding.UTF8.GetBytes("[{" + String.Join("},{", auto.Select(a =>
                    {
                        string[] campi = new string[60];
                        campi[0] = a.id.ToString();
                        campi[1] = a.pilota;
                        campi[2] = a.veicolo;
                        campi[3] = a.classe;
                        campi[4] = a.posizione.ToString();
                        campi[59] = (a.classe + "_" + a.veicolo).Replace(" ", "_").Replace("#", "") + ".png";
                        return String.Join(",", campi);
                    })) + "}]");
                case "/metadata/gomme/searchwebsite.php":
                    string gomma = richiesta.QueryString["gomme"] ?? "";
                    Auto trovata = auto.FirstOrDefault(a => a.gomma.ToLower().Replace(" ", "") == gomma);
                    return Encoding.UTF8.GetBytes(gomma + "," + (trovata != null ? trovata.gomma : "NULL"));
                case "/metadata/plugin/rF2SharedMemoryMapPlugin64.dll":
                    return File.ReadAllBytes(Path.Combine(cartella, "rF2SharedMemoryMapPlugin64.dll"));
            }
            return null;
        }
    }
}
