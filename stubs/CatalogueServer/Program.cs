// Stand-in for the app's catalogue and messages servers (which can't be had here): one host on 127.0.0.1 that the app reaches as its proxy and that tells the backends apart by Request.Host.
// It is the app's https proxy too: a CONNECT on the same port is tunnelled to its own https listener, whose
// self-signed certificate (written to CERT_FILE, default stand-in-ca.pem beside the dll) names every host.
using System.IO.Compression;
using System.Net;
using System.Text;
using CatalogueServer;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Newtonsoft.Json;

var builder = WebApplication.CreateBuilder(args);
// The port of --urls (or ASPNETCORE_URLS) wins; otherwise PORT, default 5099.
var urls = builder.Configuration["urls"];
var port = string.IsNullOrEmpty(urls) ? int.Parse(Environment.GetEnvironmentVariable("PORT") ?? "5099") : BindingAddress.Parse(urls.Split(';')[0]).Port;
// The listeners are the ones below: ";" names no address, where "" would let Kestrel fall back to --urls and warn.
builder.WebHost.UseSetting("urls", ";");
var certificate = HttpsProxy.Certificate(Environment.GetEnvironmentVariable("CERT_FILE") ?? Path.Combine(AppContext.BaseDirectory, "stand-in-ca.pem"), Hosts.All);
builder.WebHost.ConfigureKestrel(o =>
{
    ListenOptions https = null;
    o.Listen(IPAddress.Loopback, 0, lo => { lo.UseHttps(certificate); https = lo; });
    o.Listen(IPAddress.Loopback, port, lo => lo.Use(next => c => HttpsProxy.Handle(c, next, () => https.IPEndPoint.Port)));
});
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
Store.Load(Path.Combine(AppContext.BaseDirectory, "data"));
VkApi.Load(Path.Combine(AppContext.BaseDirectory, "data"));

app.Use(async (c, next) =>
{
    await next();
    Console.WriteLine($"{c.Request.Method} {c.Request.Host}{c.Request.Path}{c.Request.QueryString} -> {c.Response.StatusCode}");
});

app.MapGet("{**path}", (HttpContext c) =>
{
    var host = c.Request.Host.Host.ToLowerInvariant();
    var path = c.Request.Path.Value ?? "";
    // The hazard-map service (ProductInfoViewWeatherMap): the regions' phenomena and the districts' data.
    if (host == Hosts.Phen && (path == "/ru/getPhenInfo/" || path == "/ru/map/getPhenData/"))
        return Results.Text(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", path.Contains("map") ? "phen-data.json" : "phen-info.json")), "application/json");
    if (host == Hosts.Images || Hosts.Known(host) && Wire.IsImage(path))
        lock (Store.Gate) return Results.Bytes(Store.Upload(path) ?? Wire.Png, "image/png");
    return Results.NotFound();
});

app.MapPost("/server/{method}.php", async (HttpContext c, string method) =>
{
    var host = c.Request.Host.Host.ToLowerInvariant();
    using var ms = new MemoryStream();
    await c.Request.Body.CopyToAsync(ms);
    var body = ms.ToArray();
    try
    {
        lock (Store.Gate)
        {
            if (Hosts.Messages.Contains(host)) return MessagesApi.Handle(method, c.Request, body);
            if (Hosts.Catalogue.Contains(host)) return CatalogueApi.Handle(method, c.Request, body);
        }
        return Results.NotFound("unknown host " + host);
    }
    catch (JsonException e)
    {
        return Wire.Error("bad request: " + e.Message);
    }
});

// VK's API, for the profile of a user who signed in with VK.
app.MapPost("/method/users.get", async (HttpContext c) =>
{
    if (c.Request.Host.Host.ToLowerInvariant() != Hosts.Vk) return Results.NotFound();
    return VkApi.UsersGet(await c.Request.ReadFormAsync());
});

app.Run();

namespace CatalogueServer
{
    /// <summary>The hosts hard-coded in the app (SplashActivity, UserManager, TestRatingModel,
    /// UserMailLoginActivity, NotificationGenerator, SettingsBuilder, VkService).</summary>
    static class Hosts
    {
        public const string Phen = "phen-map.example";
        public static readonly string[] Catalogue = { "m.catalogue.example", "catalogue.example", "m.service.example", "m.rescue-service.example" };
        public static readonly string[] Messages = { "app.catalogue.example", "app.emergency-service.example", "app.rescue-service.example" };
        public const string Images = "m.catalogue-server.example";
        public const string Vk = "api.vk.com";
        public static bool Known(string host) => Catalogue.Contains(host) || Messages.Contains(host);
        public static IEnumerable<string> All => Catalogue.Concat(Messages).Append(Phen).Append(Images).Append(Vk);
    }

    static class Wire
    {
        // The messages DTOs read their dates through ElrarioIsoDateTimeConverter, which only takes a
        // date that Newtonsoft did not already parse: so they travel as "yyyy-MM-dd HH:mm:ss".
        public const string MessagesDates = "yyyy-MM-dd HH:mm:ss";
        static readonly JsonSerializerSettings In = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static T Read<T>(byte[] body) =>
            JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(body), In) ?? throw new JsonSerializationException("empty body");

        public static IResult Json(object o, string dates = null) =>
            Results.Content(JsonConvert.SerializeObject(o, dates == null ? new JsonSerializerSettings() : new JsonSerializerSettings { DateFormatString = dates }),
                "application/json; charset=utf-8");

        /// <summary>What the client's DeserializeWithTrim turns into an exception.</summary>
        public static IResult Error(string message) => Results.Content("error:{" + message + "}", "text/plain; charset=utf-8");

        public static bool IsImage(string path) =>
            new[] { ".png", ".jpg", ".jpeg", ".gif" }.Contains(Path.GetExtension(path).ToLowerInvariant());

        /// <summary>A 1x1 grey PNG, built here.</summary>
        public static readonly byte[] Png = MakePng();

        static byte[] MakePng()
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            void Chunk(string type, byte[] data)
            {
                var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
                png.Write(BigEndian((uint)data.Length));
                png.Write(td);
                uint crc = 0xFFFFFFFF;
                foreach (var b in td)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
                png.Write(BigEndian(~crc));
            }
            var zipped = new MemoryStream();
            using (var z = new ZLibStream(zipped, CompressionLevel.Optimal, true)) z.Write(new byte[] { 0, 0xC0 });
            Chunk("IHDR", BigEndian(1).Concat(BigEndian(1)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
            Chunk("IDAT", zipped.ToArray());
            Chunk("IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }
}
