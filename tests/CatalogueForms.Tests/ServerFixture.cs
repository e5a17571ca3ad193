using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace CatalogueForms.Tests
{
    /// <summary>
    /// The server stand-in in a child process on a free port, and the proxy settings that point
    /// the app's hard-coded hosts at it, https ones included, with its certificate trusted. One
    /// port and one certificate file for the whole run: .NET reads the proxy and the trusted
    /// certificates once, and the restarted server takes the certificate it finds in the file.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private static readonly int Port = FreePort();
        private static readonly string CertFile = Path.Combine(Directory.CreateTempSubdirectory("catalogue-server-").FullName, "stand-in-ca.pem");
        private Process server;

        /// <summary>The requests the server answered, as it logs them ("POST host/path -> 200").</summary>
        public static readonly System.Collections.Generic.List<string> Requests = new System.Collections.Generic.List<string>();

        public ServerFixture()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
            Environment.SetEnvironmentVariable("https_proxy", "http://127.0.0.1:" + Port);
            // The trusted certificates are read by native code (OpenSSL's variable), which doesn't
            // see what Environment.SetEnvironmentVariable sets: hence setenv too.
            Environment.SetEnvironmentVariable("SSL_CERT_FILE", CertFile);
            setenv("SSL_CERT_FILE", CertFile, 1);
            Start();
        }

        public void Start()
        {
            var dll = Path.Combine(RepoRoot, "stubs", "CatalogueServer", "bin", Configuration, "net10.0", "CatalogueServer.dll");
            var start = new ProcessStartInfo("dotnet", "exec \"" + dll + "\" --urls http://127.0.0.1:" + Port)
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.Environment["CERT_FILE"] = CertFile;
            server = Process.Start(start);
            server.OutputDataReceived += (sender, e) => { lock (Requests) Requests.Add(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            for (int i = 0; i < 100 && !(File.Exists(CertFile) && Answers()); i++)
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
            Directory.Delete(Path.GetDirectoryName(CertFile), true);
        }

        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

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
