using KNmIncadBD;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace KNMIncadBD.Tests
{
    /// <summary>Runs the stand-in application server (stubs/KNmIncadServer) with Mono on a free port.</summary>
    public sealed class StandIn : IDisposable
    {
        public string Port { get; }
        Process server;

        public StandIn()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            Start();
        }

        void Start()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "KactusNomina.slnx"))) dir = Path.GetDirectoryName(dir);
            string exe = Path.Combine(dir, "stubs/KNmIncadServer/bin/Debug/net48/KNmIncadServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", exe + " " + Port) { RedirectStandardOutput = true });
            // ReadLine blocks until the server writes its first line. The server writes that line
            // only after host.Open, so tests cannot connect before the endpoint is open.
            Assert.Contains("listening", server.StandardOutput.ReadLine());
        }

        public void Restart()
        {
            Dispose();
            Start();
        }

        public KNmIncad Login(string user = "ana")
        {
            var incad = new KNmIncad();
            incad.Set_Appserver("localhost", Port);
            incad.ProgramLogin(new object[] { user }, out _, out _);
            return incad;
        }

        public void Dispose()
        {
            server.Kill();
            // Waiting for the process to exit means it has ended before Restart starts a new
            // process on the same port.
            server.WaitForExit();
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn> { }
}
