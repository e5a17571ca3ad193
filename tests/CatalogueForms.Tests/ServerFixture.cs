using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CatalogueForms.Tests
{
    /// <summary>
    /// The server stand-in in a child process on a free port, and the proxy setting that points
    /// the app's hard-coded hosts at it. One port for the whole run: .NET reads the proxy once.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private static readonly int Port = FreePort();
        private Process server;

        public ServerFixture()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
            Start();
        }

        public void Start()
        {
            var dll = Path.Combine(RepoRoot, "stubs", "CatalogueServer", "bin", Configuration, "net10.0", "CatalogueServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "exec \"" + dll + "\" --urls http://127.0.0.1:" + Port)
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            for (int i = 0; i < 100 && !Answers(); i++)
                Thread.Sleep(100);
        }

        public void Stop()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill(true);
                server.WaitForExit();
            }
            server = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private static bool Answers()
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string RepoRoot
        {
            get
            {
                var dir = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "CatalogueForms.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        private static string Configuration
        {
            get { return new DirectoryInfo(AppContext.BaseDirectory).Parent.Name; }
        }
    }
}
