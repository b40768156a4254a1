// Stands in for the school platform's HTTP API that the app's ClientApi proxies call (route table, DeviceLogon,
// LogonUnit, User, Portrait, Password, MyTeachingClasses, AppEntrance, MyCommand/TeacherCommand, /Static files)
// and for the mini-app repository (main.json + package zips), over in-memory SchoolPlatformData on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

namespace SchoolPlatform
{
    public sealed class SchoolPlatformServer : IAsyncDisposable
    {
        public const string RouteTablePath = "/Translayer/Figure.Config/json/routetable";

        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private readonly WebApplication App;

        private readonly object Gate = new object();

        /// <summary>Access token (the TOKEN cookie) → user.</summary>
        private readonly Dictionary<string, PlatformUser> Tokens = new Dictionary<string, PlatformUser>();

        /// <summary>UserDeviceCode → user and the device it was given to.</summary>
        private readonly Dictionary<string, (PlatformUser User, string DeviceId)> Devices = new Dictionary<string, (PlatformUser, string)>();

        /// <summary>The live data: what the app changes (name, portrait, password, unit) is read back here.</summary>
        public SchoolPlatformData Data { get; }

        /// <summary>"http://127.0.0.1:port", the server address the app is given.</summary>
        public string BaseAddress { get; private set; }

        private SchoolPlatformServer(SchoolPlatformData data, int port)
        {
            Data = data;
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
            builder.WebHost.UseKestrelCore().ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port));
            App = builder.Build();
            App.Run(HandleAsync);
        }

        /// <summary>Starts on 127.0.0.1 (port 0 = a free one).</summary>
        public static async Task<SchoolPlatformServer> StartAsync(SchoolPlatformData data, int port = 0)
        {
            var server = new SchoolPlatformServer(data, port);
            await server.App.StartAsync();
            server.BaseAddress = server.App.Urls.First().TrimEnd('/');
            return server;
        }

        /// <summary>The platform ends every session: later calls with an old token get 401.</summary>
        public void ExpireAccessTokens()
        {
            lock (Gate) Tokens.Clear();
        }

        /// <summary>The platform forgets every device: refreshing with an old UserDeviceCode gets no token (the TOKEN cookie cleared).</summary>
        public void RevokeDevices()
        {
            lock (Gate) Devices.Clear();
        }

        /// <summary>Ends when the host is told to stop (Ctrl+C or SIGTERM); for the hand start.</summary>
        internal Task WaitForShutdownAsync() => App.WaitForShutdownAsync();

        public Task StopAsync() => App.StopAsync();

        public async ValueTask DisposeAsync()
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }

        private class Reply
        {
            public int Status = 200;
            public byte[] Body;
            public string ContentType = "application/json; charset=utf-8";
            public string Token;
        }

        private async Task HandleAsync(HttpContext ctx)
        {
            var body = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(body);
            Reply reply;
            lock (Gate)
            {
                reply = Dispatch(ctx.Request, body.ToArray());
            }
            ctx.Response.StatusCode = reply.Status;
            if (reply.Token != null)
            {
                ctx.Response.Headers.Append("Set-Cookie", reply.Token == "" ? "TOKEN=; Path=/; Max-Age=0" : $"TOKEN={reply.Token}; Path=/");
            }
            ctx.Response.ContentType = reply.ContentType;
            await ctx.Response.Body.WriteAsync(reply.Body);
        }

        private Reply Dispatch(HttpRequest request, byte[] body)
        {
            var path = request.Path.Value ?? "";
            var host = $"{request.Scheme}://{request.Host}";
            var method = request.Method;

            if (HttpMethods.IsGet(method) && path.Equals(RouteTablePath, StringComparison.OrdinalIgnoreCase))
            {
                return Ok(new[] { "user_portal", "user_account", "user_appportal", "teachingclass_student" }
                    .ToDictionary(k => k, k => $"{host}/{k}"));
            }
            if (HttpMethods.IsGet(method) && path.StartsWith("/Static/", StringComparison.OrdinalIgnoreCase))
            {
                return Data.StaticFiles.TryGetValue(path.Substring("/Static/".Length), out var file)
                    ? new Reply { Body = file, ContentType = "image/png" }
                    : Error(404, "Not found");
            }
            if (HttpMethods.IsGet(method) && path == "/main.json")
            {
                return Ok(MiniappList(host));
            }
            if (HttpMethods.IsGet(method) && path.EndsWith(".zip") && Data.MiniappFolder != null)
            {
                var file = Path.Combine(Data.MiniappFolder, Path.GetFileName(Uri.UnescapeDataString(path)));
                return File.Exists(file)
                    ? new Reply { Body = File.ReadAllBytes(file), ContentType = "application/zip" }
                    : Error(404, "Not found");
            }

            var action = path.Trim('/').ToLowerInvariant() + " " + method.ToUpperInvariant();
            switch (action)
            {
                case "user_portal/devicelogon PUT":
                    {
                        var input = Read<LogonInput>(body);
                        var user = Data.Users.FirstOrDefault(u => u.UserName == input?.UserName && u.Password == input?.Password);
                        if (user == null)
                        {
                            return Error(400, "Wrong user name or password");
                        }
                        var deviceCode = NewCode();
                        Devices[deviceCode] = (user, input.DeviceId);
                        return Logon(user, Ok(new { Code = "", UserDeviceCode = deviceCode, CorrelativeCode = NewCode() }));
                    }
                case "user_portal/devicelogon POST":
                    {
                        var input = Read<LogonInput>(body);
                        if (input?.UserDeviceCode == null || !Devices.TryGetValue(input.UserDeviceCode, out var device) || device.DeviceId != input.DeviceId)
                        {
                            // Refused by clearing the TOKEN cookie: no token, so the app's refresh reads as failed.
                            return new Reply { Body = JsonSerializer.SerializeToUtf8Bytes(new { }), Token = "" };
                        }
                        return Logon(device.User, Ok(new { }));
                    }
            }

            var token = CurrentToken(request);
            var current = token == null ? null : Tokens[token];
            if (current == null)
            {
                return Error(401, "Unauthorized");
            }
            switch (action)
            {
                case "user_portal/logonunit GET":
                    return Ok(new { InstitutionUnits = current.Institutions });
                case "user_portal/logonunit PUT":
                    {
                        var input = Read<UnitInput>(body);
                        var institution = current.Institutions.FirstOrDefault(i => i.Units.Any(u => u.UnitId == input?.UnitId));
                        if (institution == null)
                        {
                            return Error(400, "Unknown unit");
                        }
                        var unit = institution.Units.First(u => u.UnitId == input.UnitId);
                        current.UnitId = unit.UnitId;
                        return Ok(new
                        {
                            LocalStorageInfo = new
                            {
                                Token = token,
                                current.DisplayName,
                                Photo = current.Portrait,
                                LocalUnit = new { institution.InstitutionId, institution.InstitutionName, unit.UnitId, unit.DisplayName }
                            }
                        });
                    }
                case "user_account/user GET":
                    return Ok(new { current.DisplayName, current.Birthday, current.Gender, current.Portrait });
                case "user_account/user POST":
                    {
                        var input = Read<UserInput>(body);
                        if (input?.Portrait != null)
                        {
                            current.Portrait = input.Portrait;
                        }
                        else if (input != null)
                        {
                            current.DisplayName = input.DisplayName;
                            current.Birthday = input.Birthday?.DateTime ?? current.Birthday;
                            current.Gender = input.Gender;
                        }
                        return Ok(new { });
                    }
                case "user_account/portrait PUT":
                    {
                        byte[] image;
                        try
                        {
                            image = Convert.FromBase64String(Read<string>(body) ?? "");
                        }
                        catch (FormatException)
                        {
                            return Error(400, "Not an image");
                        }
                        var id = NewCode();
                        Data.Portraits[id] = image;
                        return Ok(new { PortraitId = id, IsSuccess = true });
                    }
                case "user_account/portrait POST":
                    {
                        var input = Read<UserInput>(body);
                        if (input?.PortraitId == null || !Data.Portraits.TryGetValue(input.PortraitId, out var image))
                        {
                            return Error(404, "Unknown portrait");
                        }
                        var zip = new MemoryStream();
                        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                        using (var entry = archive.CreateEntry("portrait.png").Open())
                        {
                            entry.Write(image);
                        }
                        return new Reply { Body = zip.ToArray(), ContentType = "application/zip" };
                    }
                case "user_account/password POST":
                    {
                        var input = Read<PasswordInput>(body);
                        if (input?.OldPassword != current.Password || string.IsNullOrEmpty(input.NewPassword))
                        {
                            return Error(400, "Wrong password");
                        }
                        current.Password = input.NewPassword;
                        return Ok(new { });
                    }
                case "teachingclass_student/myteachingclasses POST":
                    return Ok(current.TeachingClasses);
                case "user_appportal/appentrance GET":
                    return Ok(Data.AppEntrance);
                case "user_appportal/mycommand GET":
                case "user_appportal/teachercommand GET":
                    return Ok(current.Messages);
            }
            return Error(404, "Not found");
        }

        /// <summary>The first valid TOKEN cookie of the request (in any Cookie header), or null.</summary>
        private string CurrentToken(HttpRequest request)
        {
            foreach (var header in request.Headers.Cookie)
            {
                foreach (Match match in Regex.Matches(header ?? "", "TOKEN=(\\w+)"))
                {
                    if (Tokens.ContainsKey(match.Groups[1].Value))
                    {
                        return match.Groups[1].Value;
                    }
                }
            }
            return null;
        }

        private Reply Logon(PlatformUser user, Reply reply)
        {
            reply.Token = NewCode();
            Tokens[reply.Token] = user;
            return reply;
        }

        /// <summary>main.json: Name and Version from each package's app.json, Url on the host the request came to.</summary>
        private List<object> MiniappList(string host)
        {
            var list = new List<object>();
            if (Data.MiniappFolder == null || !Directory.Exists(Data.MiniappFolder))
            {
                return list;
            }
            foreach (var file in Directory.GetFiles(Data.MiniappFolder, "*.zip").OrderBy(f => f, StringComparer.Ordinal))
            {
                using (var archive = ZipFile.OpenRead(file))
                using (var manifest = archive.GetEntry("app.json")?.Open())
                {
                    if (manifest == null)
                    {
                        continue;
                    }
                    var info = JsonSerializer.Deserialize<MiniappInfo>(manifest, Json);
                    list.Add(new { info.Name, Url = $"{host}/{Uri.EscapeDataString(Path.GetFileName(file))}", info.Version });
                }
            }
            return list;
        }

        private static string NewCode() => Guid.NewGuid().ToString("N");

        private static T Read<T>(byte[] body)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(body, Json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        private static Reply Ok(object body) => new Reply { Body = JsonSerializer.SerializeToUtf8Bytes(body, body.GetType(), Json) };

        /// <summary>The platform's error envelope (AjaxResponse): {"Error":{"Message":...}}.</summary>
        private static Reply Error(int status, string message)
        {
            var reply = Ok(new { Error = new { Message = message } });
            reply.Status = status;
            return reply;
        }

        private class LogonInput
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public string DeviceId { get; set; }
            public string UserDeviceCode { get; set; }
        }

        private class UnitInput
        {
            public string UnitId { get; set; }
        }

        private class UserInput
        {
            public string DisplayName { get; set; }
            public DateTimeOffset? Birthday { get; set; }
            public string Gender { get; set; }
            public string Portrait { get; set; }
            public string PortraitId { get; set; }
        }

        private class PasswordInput
        {
            public string OldPassword { get; set; }
            public string NewPassword { get; set; }
        }

        private class MiniappInfo
        {
            public string Name { get; set; }
            public string Version { get; set; }
        }
    }
}
