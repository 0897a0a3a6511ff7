/*
 * Exercises the monitor's network endpoints end to end: two WebSocket ports and an HTTP API port,
 * all read from Avvio. Each test first calls an Avvio setup method, then opens clients through
 * Client and sends text commands with semicolon-separated fields. Replies are queued by the
 * message handler and read back through Attendi, which fails the test if none arrives within ten
 * seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using WebSocketSharp;
using Xunit;

namespace rF2SMMonitor.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// Connects synchronously and asserts the socket is open before returning, so a failed
        /// connection fails here rather than at a later Send. Every incoming message's text is
        /// added to the given queue.
        /// </summary>
        static WebSocket Client(int porta, BlockingCollection<string> ricevuti)
        {
            WebSocket client = new WebSocket("ws://127.0.0.1:" + porta + "/");
            client.OnMessage += (mittente, e) => ricevuti.Add(e.Data);
            client.Connect();
            Assert.Equal(WebSocketState.Open, client.ReadyState);
            return client;
        }

        static string Attendi(BlockingCollection<string> ricevuti)
        {
            string messaggio;
            // TryTake blocks for up to ten seconds; a false result means no reply arrived, and the
            // assertion fails.
            Assert.True(ricevuti.TryTake(out messaggio, TimeSpan.FromSeconds(10)));
            return messaggio;
        }

        [Fact]
        public void LeGommeSalvateSulPercorsoSiRileggono()
        {
            Avvio.Programma();
            BlockingCollection<string> ricevuti = new BlockingCollection<string>();
            using (WebSocket client = Client(Avvio.PortaSocket2, ricevuti))
            {
                client.Send("rf2SalvaPercorso;Pista Prova");
                // The GommeSetting marker is removed and the reply is split on commas, so the
                // saved track name must appear as a whole item.
                Assert.Contains("Pista Prova", Attendi(ricevuti).Replace("GommeSetting", "").Split(','));
                // No reply is awaited for the save; the next request must already see both tyre
                // entries, each returned as its own newline-terminated line.
                client.Send("rf2SalvaGomme;Pista Prova;soft,1.20;medium,1.45");
                client.Send("rf2PrendiGomma;Pista Prova");
                Assert.Equal("PrendiSettingrf2gommesoft,1.20\nmedium,1.45\n", Attendi(ricevuti));
            }
        }

        [Fact]
        public void Rf2OnlyOnceRispondeSoloASeStesso()
        {
            Avvio.Gioco(100);
            MainForm.connected = false;
            BlockingCollection<string> uno = new BlockingCollection<string>(), due = new BlockingCollection<string>();
            using (WebSocket chiede = Client(Avvio.PortaSocket, uno))
            using (WebSocket altro = Client(Avvio.PortaSocket, due))
            {
                chiede.Send("rf2OnlyOnce");
                string classifica = Attendi(uno);
                Assert.Contains("*Pilota Uno*7*Auto Uno*GT3*", classifica);
                Assert.Contains("*Pilota Tre*12*Auto Tre*LMP2*", classifica);
                string altroMessaggio;
                // The second client must receive nothing within one second, which shows the
                // ranking went only to the connection that asked for it.
                Assert.False(due.TryTake(out altroMessaggio, TimeSpan.FromSeconds(1)));
            }
        }

        [Fact]
        public void LApiRispondeConSendResponse()
        {
            Avvio.Programma();
            // More than two calls: each one passes on a request to the game's REST server.
            for (int i = 0; i < 3; i++)
            {
                using (WebClient client = new WebClient())
                {
                    // The body is compared as an exact string, so field order and number
                    // formatting such as 18.0 must match.
                    Assert.Equal("{\"ambientTemp\":18.0,\"trackTemp\":25.0,\"raining\":0.0}", client.DownloadString("http://localhost:" + Avvio.PortaAPI + "/api/0/meteo"));
                }
            }
        }
    }
}
