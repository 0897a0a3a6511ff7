/*
 * Bridges rFactor 2 shared-memory snapshots to browser overlays and local tools. Callers store the
 * latest scoring, telemetry, graphics and extended snapshots, and a few display choices, in static
 * fields through the assegna* setters. The GeneraApi* builders read those fields together with
 * MainForm settings and flatten them into '*'-separated records, which are sent over Fleck
 * WebSockets or returned through the HTTP handler SendResponse. AvviaServer opens two socket
 * servers: a public one that keeps a broadcast list of overlay clients, and a loopback one that
 * also reads and writes per-track tyre and settings files under the data folder. Main fixes the
 * culture, applies command-line CPU affinity flags, shows the loading screen and runs MainForm;
 * the snapshot fields must be assigned before any request is served.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using rF2SMMonitor.rFactor2Data;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using rF2HUD;
using System.Collections;
using System.Threading.Tasks;
using System.Net.Http;
using System.Drawing;
using System.Security.Cryptography;
using Fleck;
using FuelPlanning;

namespace rF2SMMonitor
{
	/// <summary>
	/// Holds all shared state as static fields. Socket callbacks, HTTP handling and the setters
	/// touch these fields without a common lock; only the connection list is locked.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Latest snapshots, replaced as whole references by assegnaScoring, assegnaTelemetry,
		/// assegnaGraphic and assegnaExtended. Every builder dereferences scoring, and most also
		/// dereference telemetry and graphics, so these must be non-null before the first request
		/// arrives.
		/// </summary>
		public static rF2Scoring scoring;
		public static rF2Telemetry telemetry;
		public static rF2Graphics graphics;
		public static rF2Extended extended;
		/// <summary>
		/// Set by assegnafcy and echoed verbatim as a header field of the GeneraApi record.
		/// </summary>
		public static int SessionCounter = 0;
		public static int mostraTeamComeNome = 0;
		public static string classipresenti = "";
		/// <summary>
		/// "Tutte le classi" is the sentinel for "no class filter": GeneraApi compares against this
		/// exact text and resets the field to it after writing it to the header.
		/// </summary>
		public static string classeselezionata = "Tutte le classi";
		public static string autoselezionata = "";
		public static string autoPresenti = "";
		public static string MAC = "";
		public static int pistainviata = 0;
		/// <summary>
		/// Inputs to EncryptString only. The passphrase and salt go to PasswordDeriveBytes with
		/// SHA1 and 7 iterations; keySize 256 gives a 256/8 = 32-byte key; initVector is
		/// ASCII-encoded and has to come to 16 bytes, the Rijndael default block size, or
		/// CreateEncryptor rejects it.
		/// </summary>
		public static string passPhrase = "PASSPHRASE_PLACEHOLDER";
        public static string saltValue = "SALT_PLACEHOLDER";
        public static string hashAlgorithm = "SHA1";
        public static int passwordIterations = 7;
        public static string initVector = "IV_PLACEHOLDER16"; // must be 16 bytes
        public static int keySize = 256;
		/// <summary>
		/// Per-slot strings read from the web UI standings by prendicars, indexed by vehicle mID,
		/// 200 entries once filled. Null until the first successful fetch; GeneraApi writes an
		/// empty field while it is null or when an mID is not below its length.
		/// </summary>
		public static string[] listaiconerf2 = null;
		public static string percorsoStandard = "XX";
		/// <summary>
		/// Maps command-line flag names to processor-affinity masks, one bit per logical CPU (0x1
		/// is CPU 0, 0x80 is CPU 7). Main applies every flag present in this insertion order, so
		/// each later one overwrites the earlier one: passing -RRE and -rFactor2 leaves the mask at
		/// 0x8.
		/// </summary>
		static private Dictionary<string, IntPtr> processors = new Dictionary<string, IntPtr>()
        {
            { "rCBaseline", new IntPtr(0x1) },
            { "RRE", new IntPtr(0x2) },
            { "rF2SharedMemoryMapPlugin", new IntPtr(0x4) },
            { "rFactor2", new IntPtr(0x8) },
            { "rFactorPatronum", new IntPtr(0x10) },
            { "rF2HUD", new IntPtr(0x20) },
            { "TrackIRService64", new IntPtr(0x40) },
            { "TrackIRService", new IntPtr(0x80) }
        };
		/// <summary>
		/// Parsed command-line options, filled by ParseCommandLine. A flag given without a value
		/// maps to the empty string, so KeyGet returns "" (not null) for it.
		/// </summary>
		public static Dictionary<string, string> _dict;
		public static Loading LoadingScreen;
		/// <summary>
		/// Raw arguments from Environment.GetCommandLineArgs. The first element is the executable
		/// path; it has no leading '-' and comes before any key, so ParseCommandLine ignores it.
		/// </summary>
		public static string[] _args;
		public static bool CaseSensitive = false;
		/// <summary>
		/// Overlay sockets that receive broadcasts from GeneraApi(null). Added on open and removed
		/// on close or "STOPrf2"; every access locks the list itself, so a broadcast never iterates
		/// while a callback changes it.
		/// </summary>
		public static System.Collections.Generic.List<Fleck.IWebSocketConnection> connection = new List<Fleck.IWebSocketConnection>();
		/// <summary>
		/// One-shot guard: once prendicars has parsed the port from the plugin config file it stays
		/// 1 and the file is not read again. It stays 0 if the parse throws, so the read is retried
		/// on the next call.
		/// </summary>
		private static int configurazionepotenzainvata = 0;
		/// <summary>
		/// 1 means listaiconerf2 has to be fetched again. prendicars resets it to 0 after every
		/// fetch attempt, whether it succeeded or failed.
		/// </summary>
		public static int serveModifica = 1;
		/// <summary>
		/// Registers the assembly resolver once, when the Program type is first initialized, which
		/// happens ahead of Main.
		/// </summary>
		static Program()
		{
			AssemblyResolver.RegisterResolver();
		}
		/// <summary>
		/// Routes an HTTP call by what is left of RawUrl after "/api/0/" is removed: "/api/0/meteo"
		/// becomes "meteo" and relays the weatherInfo endpoint on port 5398. Exceptions from the
		/// relayed web requests propagate to the caller, and an unknown path returns the current
		/// date and time as text.
		/// </summary>
		public static String SendResponse(HttpListenerRequest request)
		{
			Console.WriteLine("API CHIAMATA! "+request.RawUrl);
			string rawurl = request.RawUrl.Replace("/api/0/","");
            // The result is discarded. The call still dereferences scoring, so every route,
            // including the pure relays, needs the scoring snapshot to be assigned.
            StringConverter.rf2StringUndamaged(scoring.mScoringInfo.mTrackName);
            if (rawurl == "rf2STATO")
            {
               // GeneraApi without a connection broadcasts the full record to every registered
               // socket and returns "", so the HTTP reply body for this route is empty.
               return GeneraApi();
            }
			if (rawurl == "gomme")
            {
                // Each fixed route relays the body of the matching sessions endpoint on port 5398
                // as UTF-8 text, without changing it.
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/gomme").GetResponse().GetResponseStream(), Encoding.UTF8)
                .LeggiEChiudi();
            }
           if (rawurl == "meteo")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/weatherInfo").GetResponse().GetResponseStream(), Encoding.UTF8)
                .LeggiEChiudi();
            }
            if (rawurl == "incidents")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/incidents").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
             if (rawurl == "timings")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/timings").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
            if (rawurl == "teams")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/teams").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
            if (rawurl == "telemetry")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/telemetry").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
            if (rawurl == "scoring")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/scoring").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
            if (rawurl == "map")
            {
                return new StreamReader(WebRequest.Create("http://localhost:5398/rest/sessions/map").GetResponse().GetResponseStream(), Encoding.UTF8)
                 .LeggiEChiudi();
            }
			// Treats the remaining path as a folder under the executable directory:
			// "accessoriesEvent/x" reads <exe>/accessoriesEvent/x/htmlEvent.txt and returns it
			// raw. If that file is missing, htmlEvent2.txt is returned Base64-encoded from UTF-8
			// instead, and "" is returned when neither file exists. Callers therefore have to tell
			// the two encodings apart.
			if (rawurl.Contains("accessoriesEvent"))
            {
				string resultsFileContent = "";
				string urlFile = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), rawurl+"/htmlEvent.txt");
				if (File.Exists(urlFile))
				{
					resultsFileContent = File.ReadAllText(urlFile);
				}
				else{
					urlFile = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), rawurl+"/htmlEvent2.txt");
					if (File.Exists(urlFile))
                	{
						resultsFileContent = File.ReadAllText(urlFile);
						return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(resultsFileContent));
					}
				}

                return resultsFileContent;
            }
			// An empty remainder, meaning a request for exactly "/api/0/", relays the port 415
			// Info endpoint. When MainForm.piano is 2 or 4 it relays the watch stream with basic
			// accessibility and no lap-distance compression instead.
			if (rawurl == "")
            {
                string indirizzoBase = "http://localhost:415/rest/";
                string urlConsiderato = indirizzoBase + "Info";
                if (MainForm.piano == 2 || MainForm.piano == 4)
                {
                    urlConsiderato = indirizzoBase + "watch/stream/?Accessibility=Basic&LapDistanceCompression=0";
                }
                return new StreamReader(WebRequest.Create(urlConsiderato).GetResponse().GetResponseStream(), Encoding.UTF8)
                      .LeggiEChiudi();
            }
            return String.Format("{0}", DateTime.Now);
        }
		/// <summary>
		/// Sends "frontRideHeight*rearRideHeight" for the vehicle whose mID equals MainForm.IDFuel,
		/// for example "0.052*0.071". The telemetry slot is found by a full scan in which the last
		/// match wins, and it stays 0 if nothing matches. If no scoring entry matches IDFuel, an
		/// empty string is sent. The same text is also returned.
		/// </summary>
		public static String GeneraApiRake(IWebSocketConnection conn)
		{
            String prova = "";
			for (int i = 0; i < scoring.mScoringInfo.mNumVehicles; i++){
				if (scoring.mVehicles[i].mID == MainForm.IDFuel){
					int id = scoring.mVehicles[i].mID;
                    int indicetele = 0;
                    for (int j = 0; j < telemetry.mNumVehicles; j++)
                    {
						// Runs for every telemetry slot, not only the matched one, so each unknown
						// tyre compound on track is registered in MainForm.listaGomme. The async
						// method contains no await, so it runs to completion here, web request
						// included.
						TrovaGommaONonTrovataGomma(StringConverter.rf2StringUndamaged(telemetry.mVehicles[j].mFrontTireCompoundName));
                        if (telemetry.mVehicles[j].mID == id )
                        {
                            indicetele = j;
                        }
                    }
					prova = prova+ telemetry.mVehicles[indicetele].mFrontRideHeight.ToString() + "*";
                    prova = prova + telemetry.mVehicles[indicetele].mRearRideHeight.ToString();
                }
            }
			conn.Send(prova);
			return prova;
		}
		/// <summary>
		/// Builds the driver-input record for the loopback socket. The match on MainForm.IDFuel
		/// only gates the output: the fields themselves come from the vehicle whose mID equals
		/// graphics.mGraphicsInfo.mID, looked up separately in telemetry and in scoring. For both
		/// lookups the last match wins, with slot 0 as the default. If no vehicle matches IDFuel,
		/// an empty string is sent.
		/// </summary>
		public static String GeneraApiInputTelemetry(IWebSocketConnection conn)
		{            
            string prova = "";
            for (int i = 0; i < scoring.mScoringInfo.mNumVehicles; i++){
				if (scoring.mVehicles[i].mID == MainForm.IDFuel){
					int id = graphics.mGraphicsInfo.mID;
                    int indicetele = 0;
                    int indicescore = 0;

                    for (int j = 0; j < telemetry.mNumVehicles; j++)
                    {
                        if (telemetry.mVehicles[j].mID == id )
                        {
                            indicetele = j;
                        }
                    }

                    for (int j = 0; j < scoring.mVehicles.Length; j++)
                    {
                        if (scoring.mVehicles[j].mID == id)
                        {
                            indicescore = j;
						}
                    }
					
					// The field order is fixed and clients read fields by position: lap distance,
					// unfiltered pedals and steering, wheel range, gear, limiter, rear-flap state
					// and legality, speed, RPMs, force feedback, time left, names, track SVG, web
					// UI port, the two session times, sector flags and game phase.
					prova = prova + Convert.ToSingle(scoring.mVehicles[indicescore].mLapDist).ToString()+ "*";
					
                    prova = prova + telemetry.mVehicles[indicetele].mUnfilteredThrottle.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mUnfilteredBrake.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mUnfilteredClutch.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mUnfilteredSteering.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mPhysicalSteeringWheelRange.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mGear.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mSpeedLimiter.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mRearFlapActivated.ToString()+ "*";
					prova = prova + telemetry.mVehicles[indicetele].mRearFlapLegalStatus.ToString()+ "*";
					// Speed is the magnitude of the local velocity vector in m/s, and multiplying
					// by 3.6 gives km/h. For (30, 0, 40) m/s the magnitude is 50 m/s, which gives
					// 180 km/h.
					double localVelocity = Math.Sqrt( telemetry.mVehicles[indicetele].mLocalVel.x * telemetry.mVehicles[indicetele].mLocalVel.x + telemetry.mVehicles[indicetele].mLocalVel.y * telemetry.mVehicles[indicetele].mLocalVel.y + telemetry.mVehicles[indicetele].mLocalVel.z * telemetry.mVehicles[indicetele].mLocalVel.z );
					double Velocity = localVelocity * 3.6;								
					prova = prova + Velocity.ToString()+ "*";
					prova = prova +telemetry.mVehicles[indicetele].mEngineMaxRPM.ToString()+ "*";
					prova = prova +telemetry.mVehicles[indicetele].mEngineRPM.ToString()+ "*";
					// Force feedback is written as a magnitude percentage: a force value of -0.42
					// becomes 42.
					prova = prova + ( Math.Abs(MainForm.forceFeedback.mForceValue) *100).ToString()+ "*";
                    // Remaining session time is clamped at zero and written as H:MM:SS; 3725 s
                    // becomes "1:02:05". TimeSpan.Hours leaves out whole days, so 25 hours comes
                    // out as "1:00:00".
                    double timeLeft = scoring.mScoringInfo.mEndET - scoring.mScoringInfo.mCurrentET;
                    if (timeLeft < 0.0)
                        timeLeft = 0.0;
                    TimeSpan t = TimeSpan.FromSeconds(timeLeft);
                    string timeLeftStg = String.Format("{0:D1}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
					prova = prova + timeLeftStg+ "*";
					prova = prova + StringConverter.rf2StringUndamaged(scoring.mVehicles[indicescore].mDriverName)+ "*";												
					prova = prova + StringConverter.rf2StringUndamaged(scoring.mVehicles[indicescore].mVehicleName)+ "*";
					// The track SVG has its '*' characters replaced with "xx" so that it stays a
					// single field for clients that split on '*'.
					prova = prova + MainForm.layoutPistaSVG.Replace("*", "xx")+ "*";
					prova = prova + MainForm.portaWEBUI.ToString()+ "*";
					prova = prova + scoring.mScoringInfo.mCurrentET.ToString()+ "*";
					prova = prova + scoring.mScoringInfo.mEndET.ToString()+ "*";
					// The three sector flags share one field, separated by "xx". When the array is
					// null, an empty field is written so the later positions stay where they are.
					if (scoring.mScoringInfo.mSectorFlag != null){
					    prova = prova + scoring.mScoringInfo.mSectorFlag[0].ToString()+ "xx";
                        prova = prova + scoring.mScoringInfo.mSectorFlag[1].ToString()+ "xx";
                        prova = prova + scoring.mScoringInfo.mSectorFlag[2].ToString()+ "*";
					}
					else
					{
						prova = prova + "*";
					}
					prova = prova + scoring.mScoringInfo.mGamePhase.ToString()+ "*";
				 }
            }
                // Sent even when no vehicle matched, in which case the message is empty.
                conn.Send(prova);
			return prova;
		}
		/// <summary>
		/// Builds the full overlay record in this order: session header, display settings, an extra
		/// block used only by MainForm.piano modes 2 and 4, fuel and wheel-tuning figures, player
		/// class and team, then one record per vehicle in race order. It goes to conn when one is
		/// given; otherwise it is broadcast to every registered socket. The method always returns
		/// "".
		/// </summary>
		public static String GeneraApi(IWebSocketConnection conn = null)
		{
			// Fills in a default font stylesheet address when none is configured. The value is
			// written only inside the piano 2/4 block.
			if (MainForm.url_font == "")
			{
				MainForm.url_font = "https://fonts.googleapis.com/css2?family=Roboto:wght@100;300;400;700;900&display=swap";
			}
			String prova = "";
			// Field 0 is the game phase. The same value is written again a few fields later, and
			// both positions are part of the layout clients index into.
			prova = prova + scoring.mScoringInfo.mGamePhase.ToString()+ "*";
			double timeLeft = scoring.mScoringInfo.mEndET - scoring.mScoringInfo.mCurrentET;
            if (timeLeft < 0.0)
                timeLeft = 0.0;
            TimeSpan t = TimeSpan.FromSeconds(timeLeft);
            string timeLeftStg = String.Format("{0:D1}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
			prova = prova + timeLeftStg+ "*";			
			// Track names from shared memory go through StringConverter.rf2StringUndamaged before
			// being written here and everywhere else in this record.
			prova = prova	+StringConverter.rf2StringUndamaged(scoring.mScoringInfo.mTrackName)+ "*";
            prova = prova + scoring.mScoringInfo.mAmbientTemp.ToString()+ "*";
			prova = prova + scoring.mScoringInfo.mTrackTemp.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mGamePhase.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mLapDist.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mMaxLaps.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mNumRedLights.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mStartLight.ToString()+ "*";
            prova = prova + scoring.mScoringInfo.mRaining.ToString()+ "*";
			if (scoring.mScoringInfo.mSectorFlag != null){
					    prova = prova + scoring.mScoringInfo.mSectorFlag[0].ToString()+ "xx";
                        prova = prova + scoring.mScoringInfo.mSectorFlag[1].ToString()+ "xx";
                        prova = prova + scoring.mScoringInfo.mSectorFlag[2].ToString()+ "*";
			}
			else
			{
				prova = prova + "*";
			}
            prova = prova + scoring.mScoringInfo.mSession.ToString()+ "*";
        	prova = prova + scoring.mScoringInfo.mWind.ToString()+ "*";
			prova = prova + scoring.mScoringInfo.mYellowFlagState.ToString()+ "*";
			prova = prova + graphics.mGraphicsInfo.mID.ToString()+ "*";  
			prova = prova + SessionCounter.ToString() + "*";
			prova = prova + scoring.mScoringInfo.mCurrentET.ToString() + "*";
			prova = prova + mostraTeamComeNome.ToString() + "*";
			prova = prova + classipresenti + "*";
			prova = prova + classeselezionata + "*";
			prova = prova + autoselezionata + "*";
			String listacolori = "";
			// Turns each colour entry of MainForm.contenutoFile that is not listed in
			// MainForm.escludere into "--name : R*G*B*A;". The stored value is parsed as a signed
			// ARGB integer, so "-16777216" (0xFF000000) becomes "0*0*0*255". A value that is not
			// an integer makes int.Parse throw, and then nothing is sent. The colour text contains
			// '*' of its own, so this section takes up a varying number of split fields.
			foreach(string colore in MainForm.contenutoFile.Keys)
			{
				int verificatrova = 1;
				if (MainForm.escludere.Contains(colore))
                {
					verificatrova = 0;
			 	}
				if (verificatrova  == 1){
					int colori = int.Parse(MainForm.contenutoFile[colore]);
					String coloreconvertito = System.Drawing.Color.FromArgb(colori).R.ToString() + "*" + System.Drawing.Color.FromArgb(colori).G.ToString() + "*" + System.Drawing.Color.FromArgb(colori).B.ToString() + "*" + System.Drawing.Color.FromArgb(colori).A.ToString();
					String lineaColore = "--" + colore + " : " + MainForm.contenutoFile[colore].Replace(colori.ToString(), coloreconvertito) + ";";
					listacolori =  listacolori + lineaColore;
				}
			}
			
			prova = prova + listacolori + "*";
			prova = prova + MainForm.equipaggioPiloti + "*";
			prova = prova + MainForm.mostraEnduranceDriverinHUD.ToString() + "*";
			// Only piano modes 2 and 4 get these 34 extra fields, three of which are deliberately
			// empty. Records for other modes lack the whole block, so every later field sits 34
			// positions earlier.
			if (MainForm.piano == 2 || MainForm.piano == 4){
                prova = prova + MainForm.schermata.ToString() + "*";
                prova = prova + MainForm.nomeserie + "*";
                prova = prova + scoring.mScoringInfo.mDarkCloud.ToString() + "*";
                prova = prova + MainForm.nomesubserie + "*";
                prova = prova + MainForm.titolosecondario + "*";
                prova = prova + MainForm.testosecondario + "*";
                prova = prova + MainForm.sitowebInfo + "*";
                prova = prova + MainForm.mostragomme.ToString() + "*";
                prova = prova + MainForm.mostraleggenda.ToString() + "*";
                prova = prova + MainForm.stileGrafica.ToString() + "*";
                prova = prova + MainForm.tickervisibile.ToString() + "*";
                prova = prova + "" + "*";
                prova = prova + MainForm.sessione_timer.ToString() + "*";
                prova = prova + MainForm.quali_mode.ToString()+ "*";
                prova = prova + MainForm.dati_da_mostrare_Standing.ToString()+ "*";
                prova = prova + MainForm.mostratempo_timer.ToString()+ "*";
                prova = prova + MainForm.mostragiri_timer.ToString()+ "*";
                prova = prova + MainForm.mostrastanding.ToString()+ "*";
				prova = prova + MainForm.logoevento+ "*";
				prova = prova + MainForm.immaginepista+ "*";
				prova = prova + MainForm.mostra_speed_avg.ToString()+ "*";
				prova = prova + MainForm.url_font+ "*";
				prova = prova + MainForm.stilepersonalizzato+ "*";
				prova = prova + MainForm.img_directory+ "*";
				prova = prova + MainForm.mostrameteo.ToString()+ "*";
				prova = prova + MainForm.calendario+ "*";
				// '*' inside the message is replaced with "xx" so that it stays a single field.
				prova = prova + MainForm.dg_message.Replace("*", "xx")+ "*";
				prova = prova + ""+ "*";
				prova = prova + MainForm.classificaPiloti+ "*";
				prova = prova + MainForm.classificaTeam+ "*";
				prova = prova + MainForm.mostraenduranceteam.ToString()+ "*";
				prova = prova + MainForm.nometema+ "*";
				prova = prova + MainForm.targhettaPilotaVisibile.ToString()+ "*";
                prova = prova + ""+ "*";
            }
			prova = prova + scoring.mScoringInfo.mInRealtime.ToString()+ "*";
			prova = prova + MainForm.setupcover.ToString()+ "*";
			prova = prova + MainForm.larghezza_cover.ToString()+ "*";
			prova = prova + scoring.mScoringInfo.mEndET.ToString()+ "*";
			prova = prova + MainForm.cover_background+ "*";
			prova = prova + MainForm.IDselezionato.ToString()+ "*";
			// MainForm.IDselezionato is used directly as the telemetry array index here, while the
			// per-vehicle section below looks up slots by mID.
			prova = prova + telemetry.mVehicles[MainForm.IDselezionato].mFuel.ToString()+ "*";
			prova = prova + telemetry.mVehicles[MainForm.IDselezionato].mFuelCapacity.ToString()+ "*";
			prova = prova + MainForm.consumoGiro.ToString()+ "*";
			prova = prova + FuelPlanner.LapsOfFuel.ToString()+ "*";
			prova = prova + FuelPlanner.FuelTime.ToString()+ "*";
			prova = prova + FuelPlanner.FuelMargin.ToString()+ "*";
			prova = prova + FuelPlanner.FuelToFill.ToString()+ "*";
			prova = prova + WheelTuning.debugff.ToString()+ "*";
			prova = prova + WheelTuning.effettoff.ToString()+ "*";
			prova = prova + WheelTuning.mostraffeffetto.ToString()+ "*";
			// Each average list becomes one field with its values separated by commas.
			prova = prova + String.Join(",", MainForm.consumiMedi.ToArray())+ "*";
			prova = prova + String.Join(",", MainForm.consumiMediGiri.ToArray())+ "*";
			prova = prova + String.Join(",", MainForm.consumiMediTempo.ToArray())+ "*";
			prova = prova + WheelTuning.cuoredelwheel3.ToString()+ "*";
			prova = prova + WheelTuning.multiplicatorewheel3.ToString()+ "*";
			prova = prova + WheelTuning.livellorilevatag.ToString()+ "*";
			prova = prova + WheelTuning.mediaACaricolivellorilevatag.ToString()+ "*";
			prova = prova + FuelPlanner.FuelPerLap.ToString()+ "*";
			prova = prova + MainForm.scrollclassi.ToString()+ "*";
			prova = prova + MainForm.mostraiconerf2.ToString()+ "*";
			prova = prova + MainForm.portaWEBUI.ToString()+ "*";
			prova = prova + MainForm.hudcover.ToString()+ "*";
			prova = prova + MainForm.mostraImmagineAutorf2.ToString()+ "*";
			prova = prova + MainForm.mostraiconerf2hud.ToString()+ "*";
			prova = prova + MainForm.mostraImmagineAutorf2hud.ToString()+ "*";
			// Each track name in MainForm.listaPiste becomes its own field, so the number of
			// fields after this point depends on the list length.
			prova = prova + String.Join("*", MainForm.listaPiste)+ "*";
			prova = prova + MainForm.mostraRelative.ToString()+ "*";
			prova = prova + StringConverter.distanzamassimareplay+ "*";
			// Resets the class selection to the all-classes sentinel after the header has already
			// carried it. The per-vehicle loop below reads this same field after the reset, unless
			// another thread assigns it in between.
			classeselezionata = "Tutte le classi";
			String classeTemporanea = "";
			// When MainForm.selezionamiaclasse is 1, finds the class of the player's vehicle,
			// meaning the one whose mID equals graphics.mGraphicsInfo.mID. "+" is encoded as "!@!"
			// and "aaaaa" is removed, the same normalization used for class filtering and for the
			// per-vehicle class field, so all three compare equal. Setting i past the bound ends
			// the scan at the first match.
			if (MainForm.selezionamiaclasse == 1){
				for (int i = 0; i < scoring.mScoringInfo.mNumVehicles+1; i++)
				{
					if (scoring.mVehicles[i].mID == graphics.mGraphicsInfo.mID)
					{
						classeTemporanea = StringConverter.rf2StringUndamaged(scoring.mVehicles[i].mVehicleClass).Replace("+","!@!").Replace("aaaaa","");
						i = scoring.mScoringInfo.mNumVehicles+1;
					}
				}
			}
			prova = prova + classeTemporanea+"*";		
			prova = prova + MainForm.layoutPistaSVG+ "*";
			prova = prova + MainForm.tacoattivo.ToString()+ "*";
			String qualeteam = "";
			// For the player's vehicle, if any entry of MainForm.equipaggi contains the vehicle
			// name, the last such entry that is not empty, with "name;" removed, becomes the team
			// field. For example, "Car 7;X,Y" gives "X,Y". The break stops the outer loop after
			// the first vehicle that matched.
			if (MainForm.mostraenduranceteam == 1){
				for (int x = 0; x < scoring.mScoringInfo.mNumVehicles+1; x++)
				{
					if (scoring.mVehicles[x].mID == graphics.mGraphicsInfo.mID)
					{
						if (MainForm.equipaggi.Any(str => str.Contains(StringConverter.rf2StringUndamaged(scoring.mVehicles[x].mVehicleName))))
						{
							foreach (string equipaggio in MainForm.equipaggi)
							{
								if (equipaggio.Contains(StringConverter.rf2StringUndamaged(scoring.mVehicles[x].mVehicleName)) && equipaggio != "")
								{
									qualeteam = equipaggio.Replace(StringConverter.rf2StringUndamaged(scoring.mVehicles[x].mVehicleName) + ";", "");
								}
							}
							break;
						}
					}
				}
			}
			prova = prova + qualeteam +"*";
			prova = prova + MainForm.limitaVisionePiloti.ToString() +"*";
            prova = prova + scoring.mScoringInfo.mNumVehicles.ToString() + "*";
            // The literal "null" holds a fixed slot between the vehicle count and the first
            // vehicle record.
            prova = prova + "null*";
            // Running position inside the selected class. It is used instead of mPlace whenever a
            // specific class is selected.
            int posizioneclasse = 1;
            // Emits vehicles in race order: for each place from 1 to N, it scans every slot for a
            // matching mPlace. With three cars whose mPlace values are 2, 1 and 3, the output
            // order is slot 1, slot 0, slot 2. A vehicle whose mPlace falls outside 1..N is never
            // written.
            for (int u = 1; u < scoring.mScoringInfo.mNumVehicles+1; u++)
	            {
					for (int i = 0; i < scoring.mScoringInfo.mNumVehicles; i++)
	              {
					  if (scoring.mVehicles[i].mPlace == u)
	                  {
						// An empty selection is treated the same as the all-classes sentinel.
						if (classeselezionata == "")
						{
							classeselezionata = "Tutte le classi";
						}
	                    // With a class filter, only vehicles whose normalized class matches are
	                    // written, and they are numbered by the running counter. Class cars at
	                    // overall places 2 and 5 are written as 1 and 2.
	                    if (classeselezionata == "Tutte le classi" || StringConverter.rf2StringUndamaged(scoring.mVehicles[i].mVehicleClass).Replace("+", "!@!").Replace("aaaaa", "") == classeselezionata)
	                    {
                        	if (classeselezionata == "Tutte le classi")
                        	{
                        	    prova = prova + scoring.mVehicles[i].mPlace.ToString() + "*";
                        	}
                        	else
                        	{
                        	    prova = prova + posizioneclasse.ToString() + "*";
                        	    posizioneclasse = posizioneclasse + 1;
                        	}
						
						int id = scoring.mVehicles[i].mID;
						int indicetele = 0;
						int indicescore = 0;
						// Finds this vehicle's telemetry slot by mID, with the last match winning.
						// If the vehicle has no telemetry entry, the index stays 0 and slot 0's
						// data is written for it.
						for (int j = 0; j < telemetry.mNumVehicles; j++)
						{
							TrovaGommaONonTrovataGomma(StringConverter.rf2StringUndamaged(telemetry.mVehicles[j].mFrontTireCompoundName));
						   if (telemetry.mVehicles[j].mID == id)
		                   {
		                       indicetele = j;
		                   }
	                    }
	                    // Finds the scoring slot by mID. Setting j to the array length ends the
	                    // loop at the first match.
	                    for (int j = 0; j < scoring.mVehicles.Length; j++)
	                    {
	                        if (scoring.mVehicles[j].mID == id)
	                        {
	                            indicescore = j;
	                            j = scoring.mVehicles.Length;
	                        }
	                    }
						prova = prova + StringConverter.rf2StringUndamaged(scoring.mVehicles[indicescore].mDriverName) + "*";
						prova = prova + scoring.mVehicles[indicescore].mID.ToString()+ "*";
						prova = prova + StringConverter.rf2StringUndamaged(scoring.mVehicles[indicescore].mVehicleName)+ "*";
						// When MainForm.monoclasse is 1, the class field is always the literal
						// "GT3", whatever the real class is.
						if (MainForm.monoclasse == 1)
						{
							prova =prova + "GT3*";
						}
						else
						{
							prova = prova + StringConverter.rf2StringUndamaged(scoring.mVehicles[indicescore].mVehicleClass).Replace("+","!@!").Replace("aaaaa","")+ "*";
						}							
						prova = prova + scoring.mVehicles[indicescore].mCurSector1.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mCurSector2.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mLastLapTime.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mBestLapSector1.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mBestLapSector2.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mBestLapTime.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mFinishStatus.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mLapsBehindLeader.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mLapsBehindNext.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mTimeBehindNext.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mTotalLaps.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mInPits.ToString()+ "*";
						prova = prova + Convert.ToSingle(scoring.mVehicles[indicescore].mLapDist).ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mEngineMaxRPM.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mEngineRPM.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFilteredThrottle.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFilteredBrake.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFilteredClutch.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFilteredSteering.ToString()+ "*";
						// Compound names are mapped to the display codes in MainForm.listaGomme
						// through verificagomma. An unknown compound gives "" until
						// TrovaGommaONonTrovataGomma registers it, and "NULL" after that.
						prova = prova + verificagomma(StringConverter.rf2StringUndamaged(telemetry.mVehicles[indicetele].mFrontTireCompoundName))+ "*";
						prova = prova + verificagomma(StringConverter.rf2StringUndamaged(telemetry.mVehicles[indicetele].mRearTireCompoundName))+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mGear.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mLapNumber.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mLapStartET.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mMaxGears.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRearFlapActivated.ToString()+ "*";
						double localVelocity = Math.Sqrt( telemetry.mVehicles[indicetele].mLocalVel.x * telemetry.mVehicles[indicetele].mLocalVel.x + telemetry.mVehicles[indicetele].mLocalVel.y * telemetry.mVehicles[indicetele].mLocalVel.y + telemetry.mVehicles[indicetele].mLocalVel.z * telemetry.mVehicles[indicetele].mLocalVel.z );
						double Velocity = localVelocity * 3.6;													
						prova = prova + Velocity.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mTimeIntoLap.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mSector.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFrontTireCompoundIndex.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRearTireCompoundIndex.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mTimeBehindLeader.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mNumPitstops.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFuel.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFuelCapacity.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mFlag.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mSpeedLimiter.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRearBrakeBias.ToString()+ "*";
						prova = prova + scoring.mVehicles[indicescore].mPitState.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRear3rdDeflection.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFrontDownforce.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRearDownforce.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFrontRideHeight.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mRearRideHeight.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mFrontWingHeight.ToString()+ "*";
						prova = prova + telemetry.mVehicles[indicetele].mHeadlights.ToString() + "*";
						prova = prova + telemetry.mVehicles[indicetele].mPhysicalSteeringWheelRange.ToString() + "*";
						// The icon field is empty while listaiconerf2 is not loaded or when the
						// mID is beyond the array, which keeps the field count fixed.
						if (listaiconerf2 != null){
							if  (telemetry.mVehicles[indicetele].mID < listaiconerf2.Length){
								prova = prova + listaiconerf2[telemetry.mVehicles[indicetele].mID] + "*";
							}
							else
							{
								prova = prova + "*";
							}
						}
						else
						{
							prova = prova + "*";
						}
						// The world position is packed into one field as "x:y:z".
						prova = prova + scoring.mVehicles[indicescore].mPos.x.ToString() + ":" + scoring.mVehicles[indicescore].mPos.y.ToString() + ":" + scoring.mVehicles[indicescore].mPos.z.ToString() + "*";
						prova = prova + scoring.mVehicles[indicescore].mNumPenalties.ToString() + "*";
						// Both average tables are indexed by vehicle mID, not by slot.
						prova = prova + MainForm.tempiAVG[scoring.mVehicles[indicescore].mID] + "*";
						prova = prova + MainForm.tempiAVGGiro[scoring.mVehicles[indicescore].mID].ToString() + "*";
						// Only the vehicle the graphics view is on gets the detailed block, which
						// is one '*' field of comma-separated values. It holds 24 values for each
						// wheel, wheels 0 to 3, followed by the four ride heights, the front
						// third-spring deflection, the rear-flap legality and the force-feedback
						// percentage, 103 values in all. Every other vehicle gets an empty field
						// here.
						if (scoring.mVehicles[indicescore].mID == graphics.mGraphicsInfo.mID){
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mBrakePressure.ToString()+"," ;
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mBrakeTemp.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mCamber.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mGripFract.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLateralForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLateralGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLateralPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLongitudinalForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLongitudinalGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mLongitudinalPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mPressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mRotation.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mSuspensionDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mSuspForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTemperature+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTireCarcassTemperature.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTireInnerLayerTemperature[0].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTireInnerLayerTemperature[1].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTireInnerLayerTemperature[2].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mTireLoad.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mToe.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mVerticalTireDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mWear.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mWheelYLocation.ToString()+",";

							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mBrakePressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mBrakeTemp.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mCamber.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mGripFract.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLateralForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLateralGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLateralPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLongitudinalForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLongitudinalGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mLongitudinalPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mPressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mRotation.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mSuspensionDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mSuspForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTemperature+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTireCarcassTemperature.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTireInnerLayerTemperature[0].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTireInnerLayerTemperature[1].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTireInnerLayerTemperature[2].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mTireLoad.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mToe.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mVerticalTireDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mWear.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mWheelYLocation.ToString()+",";

							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mBrakePressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mBrakeTemp.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mCamber.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mGripFract.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLateralForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLateralGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLateralPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLongitudinalForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLongitudinalGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mLongitudinalPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mPressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mRotation.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mSuspensionDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mSuspForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTemperature+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTireCarcassTemperature.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTireInnerLayerTemperature[0].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTireInnerLayerTemperature[1].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTireInnerLayerTemperature[2].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mTireLoad.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mToe.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mVerticalTireDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mWear.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mWheelYLocation.ToString()+",";

							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mBrakePressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mBrakeTemp.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mCamber.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mGripFract.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLateralForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLateralGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLateralPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLongitudinalForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLongitudinalGroundVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mLongitudinalPatchVel.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mPressure.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mRotation.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mSuspensionDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mSuspForce.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTemperature+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTireCarcassTemperature.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTireInnerLayerTemperature[0].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTireInnerLayerTemperature[1].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTireInnerLayerTemperature[2].ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mTireLoad.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mToe.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mVerticalTireDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mWear.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mWheelYLocation.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[0].mRideHeight.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[1].mRideHeight.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[2].mRideHeight.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mWheels[3].mRideHeight.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mFront3rdDeflection.ToString()+",";
							prova = prova + telemetry.mVehicles[indicetele].mRearFlapLegalStatus.ToString()+",";

							prova = prova + (Math.Abs(MainForm.forceFeedback.mForceValue) *100).ToString();
						}
						prova = prova +"*";
	                }
                }
			}
            }
            if (MainForm.Debug == 1)
            {
            	System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"//data");
	            System.IO.File.WriteAllText(System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"//data//socketdebug.txt",EncryptString(prova));
            }
			// A broadcast holds the list lock for the whole send loop, so sockets opening or
			// closing in the meantime wait until it has finished.
			if (conn == null)
            {
                lock (connection)
                for (int c = 0; c < connection.Count; c++)
                {
                    connection[c].Send(prova);
				}
            }
            else
            {
                conn.Send(prova);
            }
			return "";
		}
		/// <summary>
		/// Finds the display code for a compound. The name is lowercased and its spaces removed,
		/// the first listaGomme entry containing it as a substring is used, and the text after its
		/// first comma is returned. With the entry "medium,M", the name "Medium" gives "M". An
		/// empty name is contained in every entry and so matches the first one; an entry with no
		/// comma makes Split(...)[1] throw.
		/// </summary>
		static private String verificagomma(String gomma)
		{
			string mescol = gomma.ToLower().Replace(" ","");
			string ltrovata = MainForm.listaGomme.FirstOrDefault(str => str.Contains(mescol));
			if (ltrovata != null)
            {
				return ltrovata.Split(',')[1];
			}
			return "";
		}
		/// <summary>
		/// Registers a compound that no listaGomme entry contains. It calls the website search
		/// endpoint with the normalized name, discards the reply, then adds "name,NULL" so that the
		/// name matches from then on. Because the method is async and its result is never awaited,
		/// an exception from the request ends up in the returned Task instead of reaching the
		/// caller, and the Add is skipped, so the lookup happens again on the next call.
		/// </summary>
		private async static Task<string> TrovaGommaONonTrovataGomma(string gomma)
		{
			string mescol = gomma.ToLower().Replace(" ","");
			string ltrovata = MainForm.listaGomme.FirstOrDefault(str => str.Contains(mescol));
			if (ltrovata == null)
            {
				String urlreq = MainForm.sitoweb + "/metadata/gomme/searchwebsite.php?gomme=" + HttpUtility.UrlEncode(mescol);
				Console.WriteLine(urlreq);
	            new StreamReader(WebRequest.Create(urlreq).GetResponse().GetResponseStream(), Encoding.UTF8)
	            .LeggiEChiudi();
	            MainForm.listaGomme.Add(mescol+",NULL");
			}

            return "";
        }
		/// <summary>
		/// Derives a 32-byte key from passPhrase and saltValue with PasswordDeriveBytes, then
		/// encrypts the UTF-8 text with Rijndael in CBC mode, using the fixed IV and the default
		/// padding, and returns Base64. Padding rounds the ciphertext up to a multiple of 16 bytes:
		/// a 20-byte input gives 32 bytes, which is 44 Base64 characters.
		/// </summary>
		private static string EncryptString(string testo)
		{
			byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
			byte[] testoBytes = Encoding.UTF8.GetBytes(testo);
			PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			byte[] keyBytes = password.GetBytes(keySize / 8);
			RijndaelManaged symmetricKey = new RijndaelManaged();
			symmetricKey.Mode = CipherMode.CBC;
			ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
			cryptoStream.Write(testoBytes, 0, testoBytes.Length);
			cryptoStream.FlushFinalBlock();
			byte[] cifrato = memoryStream.ToArray();
			memoryStream.Close();
			cryptoStream.Close();
			return Convert.ToBase64String(cifrato);
		}
        /// <summary>
        /// Makes sure the four per-track files exist: data/gomme/&lt;name&gt;.json,
        /// data/settings/&lt;name&gt;.txt, data/settings/&lt;name&gt;.json and
        /// data/layouts/&lt;name&gt;.txt. Missing ones are created empty and existing ones are left
        /// untouched. An empty name does nothing, and any other name is first passed through
        /// MakeValidFileName.
        /// </summary>
        static private void CreaPercorsoPluginBase(String percorso)
        {
            if (percorso == "")
            {
                return;
            }
            percorso = MakeValidFileName(percorso);
            string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/gomme/" + percorso+ ".json");
            if (!File.Exists(percorsoFile))
            {
	                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
	                File.Create(percorsoFile).Close();
            }
            percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/settings/" + percorso + ".txt");
            if (!File.Exists(percorsoFile))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
                File.Create(percorsoFile).Close();
            }
            percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/settings/" + percorso + ".json");
            if (!File.Exists(percorsoFile))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
                File.Create(percorsoFile).Close();
			}
			percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/layouts/" + percorso + ".txt");
            if (!File.Exists(percorsoFile))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
                File.Create(percorsoFile).Close();
            }
        }
		/// <summary>
		/// Expects "track;row;row...". The first part names data/gomme/&lt;track&gt;.json, and each
		/// following row has its commas turned into ';' and is written under a "[" line. For
		/// example, "Monza;soft,S;medium,M" writes "[\nsoft;S\nmedium;M", which PrendiGommeSuDrive
		/// reads back as "soft,S\nmedium,M\n". The file is overwritten each time, and an
		/// IOException while writing is ignored.
		/// </summary>
		static private void SalvaGommeSuPercorso(String valor)
        {
			String[] parti = valor.Split(';');
			parti[0] = MakeValidFileName(parti[0]);
			string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/gomme/" + parti[0]+ ".json");
			if (!File.Exists(percorsoFile))
            {
	                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
	                File.Create(percorsoFile).Close();
            }
			String[] strFileContent = File.ReadAllLines(percorsoFile);
			String conv = "[\n";
            for (int i = 1; i < parti.Length; i++)
            {
				if (i > 1)
				{
		      conv = conv + "\n";
		  		}
				parti[i] = parti[i].Replace(",", ";");
		  		conv = conv + parti[i];
            }
            try
            {
				File.WriteAllText(percorsoFile, conv);
			}
			catch (IOException)
			{

			}
		}
		/// <summary>
		/// Same format as the tyre save, but without a header line, into
		/// data/settings/&lt;track&gt;.json. PrendiSettingsSuDrive only returns rows after a
		/// "[SETTINGS]" line, so the message has to carry that line as its first row:
		/// "Monza;[SETTINGS];a,b,c" is read back as "a,b,c\n".
		/// </summary>
		static private void SalvaSettingsSuPercorso(String valor)
        {
			String[] parti = valor.Split(';');
			parti[0] = MakeValidFileName(parti[0]);
			string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/settings/" + parti[0]+ ".json");
			if (!File.Exists(percorsoFile))
            {
	                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
	                File.Create(percorsoFile).Close();
            }
			String[] strFileContent = File.ReadAllLines(percorsoFile);
			String conv = "";
            for (int i = 1; i < parti.Length; i++)
            {
				if (i > 1)
				{
		      		conv = conv + "\n";
		  		}
				parti[i] = parti[i].Replace(",", ";");
		  		conv = conv + parti[i];
            }
            try
            {
				File.WriteAllText(percorsoFile, conv);
			}
			catch (IOException)
			{

			}
		}
		/// <summary>
		/// Returns the rows after the first "[" line, each reduced to its first two ';' fields
		/// joined by ','. A missing file is created empty and gives "". If a row has fewer than two
		/// fields, the exception is caught and whatever was built up to that point is returned.
		/// </summary>
		static private String PrendiGommeSuDrive(String percorso) 
        {
            percorso = MakeValidFileName(percorso);
            string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/gomme/" + percorso+ ".json");
            if (!File.Exists(percorsoFile))
            {
	                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
	                File.Create(percorsoFile).Close();
            }
			String  body = "";
			try
			{
			IEnumerable<String> contents = File.ReadLines(percorsoFile);
			
			int riga = 0;
			foreach (String linea in contents){
				if (riga == 1){
					String[] parametri = linea.Split(';');
					body = body + parametri[0]+","+parametri[1]+"\n";
				}
				if (linea == "[")
				{
					riga = 1;
				}
			}
			}
			catch
			{
			}
			return body;
        }
		/// <summary>
		/// Like the tyre reader, but it starts after a "[SETTINGS]" line and keeps three fields per
		/// row. A row with fewer than three fields likewise stops the reading at that point.
		/// </summary>
		static private String PrendiSettingsSuDrive(String percorso)
        {
            percorso = MakeValidFileName(percorso);
            string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/settings/" + percorso+ ".json");
            if (!File.Exists(percorsoFile))
            {
	                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
	                File.Create(percorsoFile).Close();
            }
			String  body = "";
			try
			{ 
			IEnumerable<String> contents = File.ReadLines(percorsoFile);
			
			int riga = 0;
			foreach (String linea in contents){
				if (riga == 1){
					String[] parametri = linea.Split(';');
					body = body + parametri[0]+","+parametri[1]+","+parametri[2]+"\n";
				}
				if (linea == "[SETTINGS]")
				{
					riga = 1;
				}
			}
			}
			catch
			{
			}
			return body;
        }
		/// <summary>
		/// Lists the track names saved in data/gomme by stripping the folder prefix and ".json"
		/// from each path. File.Exists is false for a directory, so CreateDirectory runs on every
		/// call, and it does nothing when the folder already exists.
		/// </summary>
		static private String[] PrendilistaSuDrive() 
        {
			 string percorsoFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "data/gomme/");
			 
			if (!File.Exists(percorsoFile))
			{
			  Directory.CreateDirectory(System.IO.Path.GetDirectoryName(percorsoFile));
			}
			String[] filePaths = System.IO.Directory.GetFiles(percorsoFile); 
			for (int i=0;i < filePaths.Length;i++)
			{
				filePaths[i] = filePaths[i].Replace(percorsoFile,"");
				filePaths[i] = filePaths[i].Replace(".json","");	
			}     
			return filePaths;
		}
		/// <summary>
		/// These setters only swap references or values. The builders read whatever is current when
		/// they run, and nothing synchronizes a swap with a build in progress.
		/// </summary>
		public static void assegnaScoring(rF2Scoring scoring)
		{
			Program.scoring = scoring;
		}
		public static void assegnaTelemetry(rF2Telemetry telemetry)
		{
			Program.telemetry = telemetry;
		}

		public static void assegnaGraphic(rF2Graphics graphics)
		{
			Program.graphics = graphics;
		}
		public static void assegnaExtended(rF2Extended extended)
		{
			Program.extended = extended;
		}
		public static void assegnafcy(int i)
		{
			Program.SessionCounter = i;
		}
		public static void assegnaMostraNome(int i)
		{
			Program.mostraTeamComeNome = i;
		}
		public static void assegnaclassipresenti(string a)
		{
			Program.classipresenti = a;
		}
		public static void assegnaAutopresenti(string a)
		{
			Program.autoPresenti = a;
		}
		public static void assegnaClasseSelezionata(string a)
		{
			Program.classeselezionata = a;
		}
		public static void assegnaAutoSelezionata(string a)
		{
			// Selecting a vehicle also raises MainForm.pilotacambiato so that the form can react
			// to the change.
			Program.autoselezionata = a;
			MainForm.pilotacambiato = 1;
		}
		public static void assegnaMAC(string a)
		{
			Program.MAC = a;
		}
		/// <summary>
		/// Runs in two stages inside one catch-all. First, once only, it reads the web UI port from
		/// the line of the rF2 plugin config that contains "CARS". Then, when the icon table is
		/// missing or has no entry for slot 0 and MainForm.connected is true, it rebuilds
		/// listaiconerf2 from the standings. Any failure sets serveModifica to 0, so a failed fetch
		/// is not repeated until the next trigger.
		/// </summary>
		public static void prendicars()
		{
			try
			{
				if (configurazionepotenzainvata == 0)
				{
					// The config path is MainForm.percorsorf2 with "drive_c" removed, followed by
					// Bin32/Config. On the matching line, "CARS" and every comma are removed and
					// the rest is trimmed. The remaining text has to be a plain integer, or
					// int.Parse throws and the port read is tried again on the next call.
					string[] righe = System.IO.File.ReadAllLines(MainForm.percorsorf2.Replace("drive_c", "") + "Bin32/Config/CustomPluginVariables.JSON");
					for (int i = 0; i < righe.Length; i++)
					{
						if (righe[i].Contains("CARS"))
						{
							righe[i] = righe[i].Replace("CARS", "");
							righe[i] = righe[i].Replace(",", "").Trim();
							MainForm.portaWEBUI = int.Parse(righe[i]);
						}
					}
					configurazionepotenzainvata = 1;
				}
				// A table that is allocated but has no entry for slot 0 counts as not loaded. This
				// also covers a standings reply that held no vehicle at slot 0.
				if (listaiconerf2 == null)
				{
					serveModifica = 1;
				}
				else if (listaiconerf2[0] == null)
				{
					serveModifica = 1;
				}
				// Reads the standings from the web UI, removes every double quote, splits the text
				// into vehicle objects at "},{" and each object at commas. Field 0, with "[{"
				// removed, is parsed as the slot index, and field 59, with its closing braces
				// removed, is stored at that index. A reply that contains only one object is not
				// parsed, so slot 0 stays empty and the fetch is repeated on the next call.
				if (serveModifica == 1 && MainForm.connected)
				{
					String valore = new StreamReader(WebRequest.Create("http://localhost:" + MainForm.portaWEBUI.ToString() + "/rest/watch/standings").GetResponse().GetResponseStream(), Encoding.UTF8)
						.LeggiEChiudi();
					valore = valore.Replace("\"", "");
					string[] separatore = new string[] { "},{" };
					string[] veicoli = valore.Split(separatore, StringSplitOptions.RemoveEmptyEntries);
					listaiconerf2 = new string[200];
					if (veicoli.Length > 1)
					{
						for (int j = 0; j < veicoli.Length; j++)
						{
							string[] campi = veicoli[j].Split(',');
							campi[0] = campi[0].Replace("[{", "");
							campi[59] = campi[59].Replace("}]", "");
							campi[59] = campi[59].Replace("}", "");
							listaiconerf2[int.Parse(campi[0])] = campi[59];
						}
					}
					serveModifica = 0;
				}
			}
			catch
			{
				serveModifica = 0;
			}
		}
		[STAThread]
		static void Main()
		{  
			// The invariant culture makes every number written with ToString use '.' as the
			// decimal separator, and makes int.Parse of config values independent of the system
			// locale. Setting the default thread cultures extends this to threads created later,
			// such as socket callbacks and background workers.
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
	        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture; 
	        Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
		    CommandLineParametersReader();
            // Each affinity flag present on the command line, as in -rFactor2, sets the process
            // mask. If the mask cannot be applied, for example because the CPU does not exist, the
            // failure is only logged.
            foreach (var item in processors)
            {
                if (KeyGet(item.Key) != null)
                {
                    try
                    {
                        Process.GetCurrentProcess().ProcessorAffinity = item.Value;
                        Console.WriteLine("Monoprocessore " + item.Key);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Non sufficienti processori");
                    }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Promotes the splash image downloaded on the previous run before the loading screen
            // is shown, so that the screen can use it.
            MoveSplashImage();
			LoadingScreen = new Loading();
            LoadingScreen.StartPosition = FormStartPosition.CenterScreen;
            LoadingScreen.FormBorderStyle = FormBorderStyle.None;
            LoadingScreen.Show();
			Application.Run(new MainForm());
		}
		/// <summary>
		/// Has to run before KeyGet is called, because it creates _dict.
		/// </summary>
		public static void CommandLineParametersReader()
        {
            _args = System.Environment.GetCommandLineArgs();
            _dict = new Dictionary<string, string>();
            ParseCommandLine();
        }
        /// <summary>
        /// Reads "-key value" pairs. A key is lowercased unless CaseSensitive is set, a key with no
        /// value gets "", a value with no key before it is ignored, and a repeated key keeps its
        /// last value. For example, [exe, "-rFactor2", "-x", "5"] gives {"rfactor2": "", "x": "5"}.
        /// </summary>
        private static void ParseCommandLine()
        {
            string currentkeyname = null;
            foreach (string rawarg in _args)
            {
                string arg = rawarg.Trim();
                if (arg.StartsWith("-"))
                {
                    currentkeyname = arg.Substring(1);
                    if (!CaseSensitive) currentkeyname = currentkeyname.ToLower();
                    _dict[currentkeyname] = "";
                }
                else if (currentkeyname != null)
                {
                    _dict[currentkeyname] = arg;
                    currentkeyname = null;
                }
            }
        }
		/// <summary>
		/// The key is lowercased before the lookup, and defaultvalue (null unless given) is
		/// returned when the key is absent. Main only checks for non-null, so a flag with no value
		/// still counts as set.
		/// </summary>
		public static string KeyGet(string key, string defaultvalue = null)
        {
            key = key.ToLower();
            return _dict.ContainsKey(key) ? _dict[key] : defaultvalue;
        }
        /// <summary>
        /// If a temporary image exists, it replaces the current splash image. If that fails, the
        /// temporary file is deleted, and errors are ignored. A background thread then downloads a
        /// fresh temporary image for the next launch; being a background thread, it does not keep
        /// the process alive, and download errors are swallowed.
        /// </summary>
        private static void MoveSplashImage()
        {
            try
            {
                if (!Directory.Exists(Loading.splashImageFolderPath))
                {
                    Directory.CreateDirectory(Loading.splashImageFolderPath);
                }
                if (File.Exists(Loading.tempSplashImagePath))
                {
                    if (File.Exists(Loading.splashImagePath))
                    {
                        File.Delete(Loading.splashImagePath);
                    }

                    File.Move(Loading.tempSplashImagePath, Loading.splashImagePath);
                }
            }
            catch (Exception)
            {
                try
                {
                    File.Delete(Loading.tempSplashImagePath);
                }
                catch (Exception) { }
            }

            Thread backgroundSplashUpdater = new Thread(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        client.DownloadFile("https://splash.example/img/LoadingScreen.png", Loading.tempSplashImagePath);
                    }
                    catch (Exception) { }
                }
            });
            backgroundSplashUpdater.Start();
        }
		/// <summary>
		/// Starts both WebSocket servers. The first listens on every IPv4 interface at
		/// MainForm.portaSocket and serves the overlay protocol with its broadcast list. The second
		/// listens only on loopback at MainForm.portaSocket2 and serves the telemetry, rake and
		/// per-track file commands. Each message handler runs on a Fleck callback thread.
		/// </summary>
		public static void AvviaServer()
		{
			String SocketWeb = "ws://0.0.0.0:" + MainForm.portaSocket;
			var Socket = new Fleck.WebSocketServer(SocketWeb, true);
			Socket.Start(conn =>
			{
				// A new client joins the broadcast list. If the general communication thread has
				// stopped, a new Thread running MainForm.eventoMain is started, because a stopped
				// Thread object cannot be started again.
				conn.OnOpen = () =>
				{
					lock (connection) connection.Add(conn);
					if (MainForm.threadGeneralComm.ThreadState == System.Threading.ThreadState.Stopped)
								{
									MainForm.threadGeneralComm = new Thread(new ThreadStart(MainForm.eventoMain));
									MainForm.threadGeneralComm.Start();
								}
				};
				// The checks are independent ifs, with no else between them. "rf2STATO" from any
				// client broadcasts the full record to every registered socket, "rf2OnlyOnce"
				// sends it only to the asking socket, and "STOPrf2" removes the socket from the
				// broadcast list while leaving it open.
				conn.OnMessage = message =>
				{
					if (message == "rf2STATO")
					{
						GeneraApi();
					}
					if (message == "rf2OnlyOnce")
					{
						GeneraApi(conn);
					}
					if (message == "rf2STATOTelemetry")
					{
						GeneraApiInputTelemetry(conn);
					}
					if (message == "STOPrf2")
					{
						lock (connection) connection.Remove(conn);
					}
				};
				// Closing a socket also restarts the communication thread if it has stopped, the
				// same as on open.
				conn.OnClose = () =>
				{
					lock (connection) connection.Remove(conn);
					Console.WriteLine("Connection Closed");
					if (MainForm.threadGeneralComm.ThreadState == System.Threading.ThreadState.Stopped)
								{
									MainForm.threadGeneralComm = new Thread(new ThreadStart(MainForm.eventoMain));
									MainForm.threadGeneralComm.Start();
								}
				};
			});
			String SocketWeb2 = "ws://127.0.0.1:" + MainForm.portaSocket2;
		
			var Socket2 = new Fleck.WebSocketServer(SocketWeb2, true);
			Socket2.Start(conn =>
			{
				conn.OnOpen = () =>
				{
				};
				// On this server "rf2STATO" returns the telemetry record, not the full state. The
				// file commands are recognized with Contains, and their prefix is removed with
				// Replace, which removes every occurrence of the prefix in the message.
				conn.OnMessage = message =>
				{
					if (message == "rf2STATOTelemetry")
					{
						GeneraApiInputTelemetry(conn);
					}
					if (message == "rF2correttore")
                    {
                        GeneraApiRake(conn);
                    }
					if (message == "rf2STATO")
					{
						GeneraApiInputTelemetry(conn);
					}
					if (message == "rf2CaricaGomme")
                    {
                        string[] nomifile = PrendilistaSuDrive();
						conn.Send("GommeSetting" + String.Join(",", nomifile));
                    }
					if (message.Contains("rf2PrendiGomma;"))
                    {
                        message = message.Replace("rf2PrendiGomma;", "");
						String gommetrovate = PrendiGommeSuDrive(message);
						conn.Send("PrendiSettingrf2gomme" + gommetrovate);
                    }
					// Creates the per-track files for the given name, then replies with the
					// updated track list in the same "GommeSetting" form as rf2CaricaGomme.
					if (message.Contains("rf2SalvaPercorso;"))
                    {
                        message = message.Replace("rf2SalvaPercorso;", "");
                        CreaPercorsoPluginBase(message);
						string[] nomifile = PrendilistaSuDrive();
						conn.Send("GommeSetting" + String.Join(",", nomifile));
                    }
					if (message.Contains("rf2SalvaGomme;"))
                    {
                        message = message.Replace("rf2SalvaGomme;", "");
                        SalvaGommeSuPercorso(message);
                    }
					if (message.Contains("rf2SalvaImpostazioni;"))
                    {
                        message = message.Replace("rf2SalvaImpostazioni;", "");
                        SalvaSettingsSuPercorso(message);
                    }
					// Replies with each saved track name written twice as "name;name", the pairs
					// joined by commas: a.json and b.json give "GommeSettinga;a,b;b". The names
					// come from the data/gomme folder, not from data/settings.
					if (message == "rf2CaricaSettings")
                    {
                        string[] nomifile = PrendilistaSuDrive();
						String risp = "";
                        for (int i = 0; i < nomifile.Length; i++)
                        {
							if (i > 0)
							{
                            	risp = risp + ",";
							}
                            risp = risp + nomifile[i]+";";
                            risp = risp + nomifile[i];
                        }
						conn.Send("GommeSetting" + risp);  
                    }
					if (message.Contains("rf2PrendiSettings;"))
                    {
                        message = message.Replace("rf2PrendiSettings;", "");
						String imposta = PrendiSettingsSuDrive(message);
						// The settings reply reuses the "PrendiSettingrf2gomme" prefix of the tyre
						// reply, so a client can tell the two apart only by which request it sent.
						conn.Send("PrendiSettingrf2gomme" + imposta);
                    }

				};
				conn.OnClose = () =>
				{
					Console.WriteLine("Connection Closed");
				};
			});
		}
		

		/// <summary>
		/// Replaces characters that are invalid in file names. The first alternative turns a
		/// trailing run of dots, together with any invalid characters just before it, into a single
		/// "_". The second turns each run of invalid characters into a single "_". So "Monza: GP."
		/// becomes "Monza_ GP_", and "a/b" becomes "a_b".
		/// </summary>
		public static string MakeValidFileName(string name)
        {
            string invalidChars = System.Text.RegularExpressions.Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return System.Text.RegularExpressions.Regex.Replace(name, invalidRegStr, "_");
        }
	}
}
