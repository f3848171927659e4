// Stand-in for the program's back-end servers, which can't be had here: the HTTP gateway at
// GatewayAddress with its sign-in, configuration, membership and file server, the cloud
// consultation server at CloudServerAddress (Cloud.cs), the AI services (Ai.cs) and the SignalR
// hubs. It stores what it is sent (Store.cs) and answers from that. Sign-in issues tokens for the
// accounts in appsettings.json; membership, renewal and payment answer unpaid, activation codes are
// refused. Routes under test/ exist only when started with --TestRoutes=true.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = null);
builder.Services.Configure<FormOptions>(f => f.MultipartBodyLengthLimit = long.MaxValue);
// The program pings its hubs every ten minutes (OnlineHelper's KeepAliveInterval): a client is dropped after twice that.
builder.Services.AddSignalR(o => o.ClientTimeoutInterval = TimeSpan.FromMinutes(20));
var app = builder.Build();

Api.Settings = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json")));
var dataFolder = app.Configuration["DataFolder"];
Db.Load(string.IsNullOrEmpty(dataFolder) ? Path.Combine(AppContext.BaseDirectory, "data") : dataFolder);
Api.Socket = app.Services.GetRequiredService<IHubContext<SocketHub>>();
Api.Ceph = app.Services.GetRequiredService<IHubContext<CephHub>>();
Api.Log = app.Services.GetRequiredService<ILoggerFactory>().CreateLogger("Server");

app.MapHub<SocketHub>("/socket");
app.MapHub<CephHub>("/cloud/signalr-cephHub");
var signedIn = app.MapGroup("").AddEndpointFilter(async (ctx, next) =>
    Api.User(ctx.HttpContext) == null ? Results.StatusCode(401) : await next(ctx));
Api.Map(app, signedIn);
Gateway.Map(signedIn);
Cloud.Map(app);
Ai.Map(app);
if (app.Configuration.GetValue<bool>("TestRoutes")) Api.MapTestRoutes(app);
app.Run();

static class Api
{
    public static JsonNode Settings;
    public static IHubContext<SocketHub> Socket;
    public static IHubContext<CephHub> Ceph;
    public static ILogger Log;
    static readonly Dictionary<string, string> refreshTokens = new();
    static readonly Random random = new();

    public static string Str(JsonNode n) => Db.Str(n);

    public static IResult Ok(object data) =>
        Results.Json(new { success = true, sysSuccess = true, resultInfo = data, error = (object)null });

    public static IResult Fail(string message) =>
        Results.Json(new { success = false, sysSuccess = true, resultInfo = (object)null, error = new { message, details = "" } });

    /// <summary>A refusal whose error is the message itself, the shape the password reset and the
    /// user name check read.</summary>
    public static IResult FailText(string message) =>
        Results.Json(new { success = false, sysSuccess = true, resultInfo = (object)null, error = message });

    public static async Task<JsonNode> Body(HttpContext c)
    {
        var text = await new StreamReader(c.Request.Body).ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, new JsonNodeOptions { PropertyNameCaseInsensitive = true });
    }

    static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    static byte[] Sign(string text) => HMACSHA256.HashData(Encoding.UTF8.GetBytes(Str(Settings["TokenKey"])), Encoding.ASCII.GetBytes(text));

    public static int TokenSeconds => (int)Settings["TokenSeconds"];

    /// <summary>A signed JWT whose sub is the user id (the client reads it with
    /// System.IdentityModel.Tokens.Jwt).</summary>
    public static string Jwt(string sub, string name)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var head = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
        var body = B64(JsonSerializer.SerializeToUtf8Bytes(new Dictionary<string, object>
        {
            ["sub"] = sub, ["name"] = name ?? sub, ["iss"] = "stand-in", ["iat"] = now, ["nbf"] = now, ["exp"] = now + TokenSeconds
        }));
        return head + "." + body + "." + B64(Sign(head + "." + body));
    }

    /// <summary>The sub of a token this server signed and that has not expired, else null.</summary>
    public static string Subject(string token)
    {
        var parts = (token ?? "").Split('.');
        if (parts.Length != 3 || B64(Sign(parts[0] + "." + parts[1])) != parts[2]) return null;
        var body = parts[1].Replace('-', '+').Replace('_', '/');
        var claims = JsonNode.Parse(Convert.FromBase64String(body.PadRight(body.Length + (4 - body.Length % 4) % 4, '=')));
        return (long)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? Str(claims["sub"]) : null;
    }

    /// <summary>The signed-in user of a request; the file client sends its token with or without
    /// "Bearer ".</summary>
    public static string User(HttpContext c)
    {
        var h = c.Request.Headers.Authorization.ToString().Trim();
        return Subject(h.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? h[7..].Trim() : h);
    }

    public static bool PasswordOk(JsonNode account, string sent)
    {
        var stored = Str(account["Password"]);
        var md5 = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(stored ?? "")));
        return !string.IsNullOrEmpty(sent) && (sent == stored || sent.Equals(md5, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>An account of the settings or one registered here, by id, user name or phone.</summary>
    public static JsonObject Account(string key)
    {
        lock (Db.Sync)
            return Db.Part("accounts").Select(p => (JsonObject)p.Value).Concat(Settings["Accounts"].AsArray().Select(a => (JsonObject)a)).FirstOrDefault(a => !string.IsNullOrEmpty(key) &&
            (Str(a["UserId"]) == key || Str(a["UserName"]) == key || Str(a["PhoneNumber"]) == key));
    }

    /// <summary>An SMS code for a phone number: no SMS can be sent here, so it goes to the log.</summary>
    public static string NewCode(string phone, int digits)
    {
        var code = random.Next((int)Math.Pow(10, digits - 1), (int)Math.Pow(10, digits)).ToString();
        lock (Db.Sync) { Db.Part("codes")[phone] = code; Db.Save(); }
        Log.LogInformation("SMS code for {Phone}: {Code}", phone, code);
        return code;
    }

    public static bool CodeOk(string phone, string code)
    {
        lock (Db.Sync) return !string.IsNullOrEmpty(code) && Str(Db.Part("codes")[phone ?? ""]) == code;
    }

    static string BaseUrl(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}";

    public static void Map(WebApplication app, RouteGroupBuilder signedIn)
    {
        app.MapPost("connect/token", async (HttpContext c) =>
        {
            var f = await c.Request.ReadFormAsync();
            string sub = null, name = null;
            switch (f["grant_type"].ToString())
            {
                case "password":
                    var a = Account(f["username"]);
                    if (a != null && PasswordOk(a, f["password"])) (sub, name) = (Str(a["UserId"]), Str(a["UserName"]));
                    break;
                case "refresh_token":
                    lock (refreshTokens) if (refreshTokens.Remove(f["refresh_token"].ToString(), out var u)) (sub, name) = (u, Str(Account(u)?["UserName"]));
                    break;
                case "client_credentials":
                    var client = f["client_id"].ToString();
                    if (Settings["Clients"].AsArray().Any(n => Str(n) == client)) (sub, name) = (client, client);
                    break;
            }
            if (sub == null) return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
            var refresh = Guid.NewGuid().ToString("N");
            lock (refreshTokens) refreshTokens[refresh] = sub;
            return Results.Json(new Dictionary<string, object>
            {
                ["access_token"] = Jwt(sub, name), ["expires_in"] = TokenSeconds, ["token_type"] = "Bearer",
                ["refresh_token"] = refresh, ["scope"] = f["scope"].ToString()
            });
        });

        app.MapGet("publicConfigApi/PublicConfig/GetValueData", (string key) =>
            Settings["PublicConfig"][key ?? ""] is JsonNode v ? Results.Text(Str(v)) : Results.NotFound());

        // The update service (AutoUpdateServiceAddress): the newest version published, from the settings.
        app.MapGet("update/version", () => Results.Text(Str(Settings["LatestVersion"])));

        // The file library settings: a LibraryRoot left empty is this server's own address.
        signedIn.MapGet("configApi/ConfigService/GetValue", (HttpContext c, string key) =>
        {
            if (Settings["Config"][key ?? ""] is not JsonObject v) return Results.NotFound();
            v = (JsonObject)v.DeepClone();
            if (string.IsNullOrEmpty(Str(v["LibraryRoot"]))) v["LibraryRoot"] = BaseUrl(c);
            return Results.Text(v.ToJsonString(), "application/json");
        });

        app.MapGet("idsApi/AccountService/CheckUsername", (string userName) =>
            Account(userName) == null ? Ok("用户名可用") : FailText("用户名已存在"));

        app.MapPost("idsApi/AccountService/SendCode", async (HttpContext c) =>
        {
            var phone = Str((await Body(c))?["phoneNumber"]);
            if (string.IsNullOrEmpty(phone)) return Fail("手机号不能为空");
            NewCode(phone, 4);
            return Ok("");
        });

        app.MapPost("idsApi/AccountService/Register", async (HttpContext c) =>
        {
            var b = await Body(c);
            var phone = Str(b?["phoneNumber"]);
            if (!CodeOk(phone, Str(b?["code"]))) return Fail("验证码错误");
            if (Account(phone) != null) return Fail("用户名已存在");
            lock (Db.Sync)
            {
                var id = Guid.NewGuid().ToString("N");
                Db.Part("accounts")[id] = new JsonObject
                {
                    ["UserId"] = id, ["UserName"] = phone, ["PhoneNumber"] = phone, ["Password"] = Str(b["password"]), ["NickName"] = phone
                };
                Db.Save();
            }
            return Ok("");
        });

        app.MapPost("idsApi/AccountService/ChangePasswordWithCode", async (HttpContext c) =>
        {
            var b = await Body(c);
            var phone = Str(b?["phoneNumber"]);
            if (!CodeOk(phone, Str(b?["code"]))) return FailText("验证码错误");
            var account = Account(phone);
            if (account == null) return FailText("用户不存在");
            lock (Db.Sync)
            {
                var copy = (JsonObject)account.DeepClone();
                copy["Password"] = Str(b["newPassword"]);
                Db.Part("accounts").Remove(Str(copy["UserId"]));
                Db.Part("accounts")[Str(copy["UserId"])] = copy;
                Db.Save();
            }
            return Ok("");
        });

        signedIn.MapPost("LoginLogs/InsertLoginLog", async (HttpContext c) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
            {
                Db.Part("loginLogs")[Guid.NewGuid().ToString("N")] = new JsonObject
                {
                    ["UserId"] = User(c), ["Mac"] = Str(b?["MAC"]), ["Version"] = Str(b?["VERSION"]), ["Time"] = Db.Now()
                };
                Db.Save();
            }
            return Ok("");
        });

        // WeChat sign-in can't be had here: the QR code address is a page of this server that says so.
        app.MapGet("idsApi/WeChatService/GetWeChatCode", (HttpContext c, string redirectUrl) =>
            Ok($"{BaseUrl(c)}/idsApi/WeChatService/QrConnect?redirectUrl={Uri.EscapeDataString(redirectUrl ?? "")}"));
        app.MapGet("idsApi/WeChatService/QrConnect", () =>
            Results.Content("<html><body><p>WeChat sign-in is not available on the server stand-in.</p></body></html>", "text/html"));

        // The roles of the signed-in account (with their permissions), as the account settings list them.
        signedIn.MapGet("api/UsersService/QueryRolesByUserId", (HttpContext c) => Ok(Account(User(c))?["Roles"]?.DeepClone() ?? new JsonArray()));

        signedIn.MapGet("api/CephNEXService/GetDataBaseTime", () => Ok(DateTime.Now));

        signedIn.MapGet("api/CephNEXService/QueryCephNEXUserInfo", (HttpContext c) =>
        {
            var a = Account(User(c));
            if (a == null) return Fail("用户不存在");
            JsonNode member;
            lock (Db.Sync) member = Db.Part("members")[Str(a["UserId"])]?.DeepClone();
            return Ok(new Dictionary<string, object>
            {
                ["id"] = Math.Abs(Str(a["UserId"]).GetHashCode() % 100000), ["userId"] = Str(a["UserId"]), ["username"] = Str(a["UserName"]),
                ["nickName"] = Str(a["NickName"]), ["phoneNumber"] = Str(a["PhoneNumber"]), ["name"] = Str(a["Name"]),
                ["hospital"] = Str(a["Hospital"]), ["hospitalAddress"] = Str(a["HospitalAddress"]), ["certificate"] = Str(a["Certificate"]),
                ["sex"] = a["Sex"]?.DeepClone() ?? 0, ["memberId"] = Str(member?["Id"]), ["memberName"] = Str(member?["MemberName"]),
                ["expirationTime"] = member?["ExpirationTime"]
            });
        });

        signedIn.MapPost("api/CephNEXService/UpdateCephNEXUserInfo", async (HttpContext c) =>
        {
            var b = await Body(c);
            var account = Account(User(c));
            if (account == null || b == null) return Fail("用户不存在");
            lock (Db.Sync)
            {
                var copy = (JsonObject)account.DeepClone();
                foreach (var key in new[] { "Name", "Hospital", "HospitalAddress", "Certificate", "Sex" }) copy[key] = b[key]?.DeepClone();
                Db.Part("accounts").Remove(Str(copy["UserId"]));
                Db.Part("accounts")[Str(copy["UserId"])] = copy;
                Db.Save();
            }
            return Ok("");
        });

        // Membership: none unless a test sets one (test/member); plans and permissions are the
        // settings' catalogue; orders are never paid; activation codes are always refused.
        signedIn.MapGet("memberApi/MemberService/GetMemberInfo", (HttpContext c) =>
        {
            lock (Db.Sync) return Ok(Db.Part("members")[User(c)]?.DeepClone());
        });
        signedIn.MapGet("memberApi/MemberService/GetAllPermission", () => Ok(Settings["Permissions"]));
        signedIn.MapGet("memberApi/MemberService/GetCanBePurchasedMemberList", () => Ok(Settings["MemberPlans"]));
        signedIn.MapGet("memberApi/MemberService/GetPermissionListByMemberId", (string memberId) =>
            Settings["MemberPlans"].AsArray().FirstOrDefault(p => Str(p["Id"]) == memberId) is JsonNode plan
                ? Ok(plan["PermissionInfoVOs"]) : Fail("会员不存在"));
        signedIn.MapGet("memberApi/MemberService/GetMemberUpgradeTime", (HttpContext c) =>
        {
            lock (Db.Sync) return Db.Part("members")[User(c)] is JsonNode m ? Ok(m["ExpirationTime"]) : Fail("未开通会员");
        });
        signedIn.MapPut("memberApi/MemberService/UpdateExpansionRemainder", async (HttpContext c) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
            {
                var expansion = (Db.Part("members")[User(c)]?["PermissionInfoVOs"] as JsonArray)?
                    .SelectMany(p => p["ExpansionInfoVOs"] as JsonArray ?? new JsonArray())
                    .FirstOrDefault(e => Str(e["Id"]) == Str(b?["id"]));
                if (expansion == null) return Fail("未开通会员");
                expansion["Usage"] = (double?)expansion["Usage"] + (double?)b["usage"] ?? 0;
                Db.Save();
                return Ok("");
            }
        });
        signedIn.MapPost("memberApi/ActivationCodeService/ExchangeActivationCode", () => Fail("激活码无效"));
        signedIn.MapPost("memberApi/MemberService/ReceiveExperienceMember", () => Fail("暂无可领取的体验会员"));
        signedIn.MapPost("memberApi/MemberService/CreateOrder", async (HttpContext c) =>
        {
            var order = (JsonObject)await Body(c) ?? new JsonObject();
            if (Settings["MemberPlans"].AsArray().All(p => Str(p["Id"]) != Str(order["memberId"]))) return Fail("会员不存在");
            var no = DateTime.Now.ToString("yyyyMMddHHmmssfff") + random.Next(1000, 9999);
            order["outTradeNo"] = no;
            order["codeUrl"] = $"{BaseUrl(c)}/memberApi/MemberService/QueryByOutTradeNo?outTradeNo={no}";
            order["userId"] = User(c);
            lock (Db.Sync) { Db.Part("orders")[no] = order.DeepClone(); Db.Save(); }
            return Ok(order);
        });
        signedIn.MapGet("memberApi/MemberService/QueryByOutTradeNo", (string outTradeNo) =>
        {
            lock (Db.Sync) return Db.Part("orders")[outTradeNo ?? ""] == null ? Fail("订单不存在") : Ok(new { success = false, tradeState = "NOTPAY" });
        });
    }

    /// <summary>Routes for tests only: set a member, push a hub message to a user.</summary>
    public static void MapTestRoutes(WebApplication app)
    {
        app.MapPost("test/member/{userId}", async (HttpContext c, string userId) =>
        {
            var member = await Body(c);
            lock (Db.Sync)
            {
                Db.Part("members").Remove(userId);
                if (member != null) Db.Part("members")[userId] = member;
                Db.Save();
            }
            return Ok("");
        });
        app.MapPost("test/push/{hub}/{userId}/{method}", async (HttpContext c, string hub, string userId, string method) =>
        {
            object message = await Body(c);
            if (message is JsonValue v && v.TryGetValue<string>(out var s)) message = s;
            await (hub == "ceph" ? Ceph.Clients.Group(userId) : Socket.Clients.Group(userId)).SendAsync(method, message);
            return Ok("");
        });
    }
}
