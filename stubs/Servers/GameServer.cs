// Stand-in for the game's socket server (not available here): on 127.0.0.1 it accepts connections and sends every byte back as it came, so each message returns unchanged.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
    public class GameServer : IDisposable
    {
        public int Port { get; private set; }

        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<TcpClient> clients = new List<TcpClient>();

        public GameServer()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                lock (clients) clients.Add(client);
                new Thread(() => Echo(client)) { IsBackground = true }.Start();
            }
        }

        static void Echo(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] data = new byte[4096];
                int count;
                while ((count = stream.Read(data, 0, data.Length)) > 0)
                    stream.Write(data, 0, count);
            }
            catch (Exception) { }   // closed
            client.Close();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients) client.Close();
                clients.Clear();
            }
        }
    }
}
