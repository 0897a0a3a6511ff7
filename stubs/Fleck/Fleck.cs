// Stand-in for the Fleck WebSocket library, which the NuGet copy served here does not hold.
// Only what Program.AvviaServer calls: a server that hands each connection to the program's
// configuration, with the connection's actions raised by websocket-sharp.
using System;
using System.Net;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Fleck
{
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<string> OnMessage { get; set; }
        /// <summary>
        /// Send returns nothing in this stub, whereas Fleck's returns a Task.
        /// </summary>
        void Send(string message);
    }

    public class WebSocketServer
    {
        private readonly WebSocketSharp.Server.WebSocketServer server;

        /// <summary>
        /// supportDualStack is ignored and TLS is always off here; Fleck uses the flag to bind one
        /// dual-stack socket and serves wss when given a certificate.
        /// </summary>
        public WebSocketServer(string location, bool supportDualStack)
        {
            Uri indirizzo = new Uri(location);
            server = new WebSocketSharp.Server.WebSocketServer(IPAddress.Parse(indirizzo.Host), indirizzo.Port, false);
        }

        public void Start(Action<IWebSocketConnection> config)
        {
            server.AddWebSocketService("/", () => new Comportamento(config));
            server.Start();
        }
    }

    internal class Connessione : IWebSocketConnection
    {
        private readonly Comportamento comportamento;

        public Connessione(Comportamento comportamento)
        {
            this.comportamento = comportamento;
        }

        public Action OnOpen { get; set; } = () => { };
        public Action OnClose { get; set; } = () => { };
        public Action<string> OnMessage { get; set; } = message => { };

        public void Send(string message)
        {
            comportamento.Invia(message);
        }
    }

    internal class Comportamento : WebSocketBehavior
    {
        private readonly Connessione connessione;

        public Comportamento(Action<IWebSocketConnection> config)
        {
            connessione = new Connessione(this);
            config(connessione);
        }

        internal void Invia(string message)
        {
            Send(message);
        }

        protected override void OnOpen()
        {
            connessione.OnOpen();
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            connessione.OnMessage(e.Data);
        }

        protected override void OnClose(CloseEventArgs e)
        {
            connessione.OnClose();
        }
    }
}
