// Part of the server stand-in: the https proxying (CONNECT tunnelled to its own https listener) and the self-signed certificate for the app's hosts.
using System.Buffers;
using System.IO.Pipelines;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Connections;

namespace CatalogueServer
{
    /// <summary>
    /// The https side of the proxy. A phone reaches an https host through its proxy by sending
    /// CONNECT host:443 and then speaking TLS with the host through that tunnel; here the tunnel
    /// leads to the stand-in's own https listener, whose certificate names every host of Hosts.
    /// </summary>
    static class HttpsProxy
    {
        static readonly byte[] Connect = "CONNECT "u8.ToArray();
        static readonly byte[] EndOfHead = "\r\n\r\n"u8.ToArray();

        /// <summary>Connection middleware for the proxy port: a CONNECT request is answered and its
        /// connection piped to the https listener on tlsPort; anything else goes on, untouched, to
        /// the plain http pipeline.</summary>
        public static async Task Handle(ConnectionContext c, ConnectionDelegate next, Func<int> tlsPort)
        {
            var input = c.Transport.Input;
            while (true)
            {
                var read = await input.ReadAsync();
                var buffer = read.Buffer;
                var start = buffer.Slice(0, Math.Min(buffer.Length, Connect.Length)).ToArray();
                if (!Connect.AsSpan().StartsWith(start) || read.IsCompleted)
                {
                    // Nothing consumed nor examined: the http pipeline reads these bytes afresh.
                    input.AdvanceTo(buffer.Start);
                    await next(c);
                    return;
                }
                var head = new SequenceReader<byte>(buffer);
                if (start.Length == Connect.Length && head.TryReadTo(out ReadOnlySequence<byte> _, EndOfHead))
                {
                    input.AdvanceTo(head.Position);
                    break;
                }
                input.AdvanceTo(buffer.Start, buffer.End);
            }

            using var upstream = new TcpClient();
            await upstream.ConnectAsync(IPAddress.Loopback, tlsPort());
            var stream = upstream.GetStream();
            await c.Transport.Output.WriteAsync("HTTP/1.1 200 Connection Established\r\n\r\n"u8.ToArray());
            var up = input.CopyToAsync(stream);
            var down = stream.CopyToAsync(c.Transport.Output);
            await Task.WhenAny(up, down);
            // One side has closed: close the other, and let both copies end.
            input.CancelPendingRead();
            upstream.Close();
            try { await Task.WhenAll(up, down); } catch (Exception) { }
        }

        /// <summary>A self-signed certificate, also a root to trust, for every host; written as PEM
        /// to pemFile (its key beside it, pemFile.key). A certificate already there for the same
        /// hosts is taken again, so a restarted stand-in stays trusted by whoever trusts the file.</summary>
        public static X509Certificate2 Certificate(string pemFile, IEnumerable<string> hosts)
        {
            var keyFile = pemFile + ".key";
            if (File.Exists(pemFile) && File.Exists(keyFile))
            {
                using var old = X509Certificate2.CreateFromPemFile(pemFile, keyFile);
                if (old.NotAfter > DateTime.Now.AddDays(1) && hosts.All(h => old.MatchesHostname(h)))
                    return X509CertificateLoader.LoadPkcs12(old.Export(X509ContentType.Pfx), null);
            }
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=Catalogue server stand-in", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
            var names = new SubjectAlternativeNameBuilder();
            foreach (var host in hosts)
                names.AddDnsName(host);
            request.CertificateExtensions.Add(names.Build());
            using var made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            // Written aside and moved in, so that whoever waits for the file finds it whole.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pemFile)));
            File.WriteAllText(keyFile, rsa.ExportPkcs8PrivateKeyPem());
            File.WriteAllText(pemFile + ".part", made.ExportCertificatePem() + "\n");
            File.Move(pemFile + ".part", pemFile, true);
            // Through PFX, so that Kestrel gets a certificate with a usable private key.
            return X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
        }
    }
}
