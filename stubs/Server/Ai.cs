// Stand-in for the AI services (ClassifyServiceAddress, AutoClassifyServiceAddress, MosaicServiceAddress,
// FaceAnalyseAutoPointServiceAddress, AiResultUrl) and the hub "socket" they answer through. No
// model runs here: each answer is worked out from the size of the image it is sent (read from the
// PNG, JPEG, GIF or BMP header), so another image gets another answer.
using System.Buffers.Binary;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;
using static Api;

static class Ai
{
    /// <summary>Width and height from an image's header, or null for another format.</summary>
    public static (int W, int H)? Size(byte[] b)
    {
        if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            return (BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(20)));
        if (b.Length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            return (BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(6)), BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(8)));
        if (b.Length > 26 && b[0] == 'B' && b[1] == 'M')
            return (BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(18)), Math.Abs(BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(22))));
        if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            for (var i = 2; i + 9 < b.Length;)
            {
                if (b[i] != 0xFF) { i++; continue; }
                var marker = b[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    return (BinaryPrimitives.ReadUInt16BigEndian(b.AsSpan(i + 7)), BinaryPrimitives.ReadUInt16BigEndian(b.AsSpan(i + 5)));
                i += marker is 0xD8 or 0x01 || (marker >= 0xD0 && marker <= 0xD7) ? 2 : 2 + BinaryPrimitives.ReadUInt16BigEndian(b.AsSpan(i + 2));
            }
        return null;
    }

    static async Task<byte[]> Upload(HttpContext c)
    {
        var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
        if (file == null) return null;
        using var m = new MemoryStream();
        await file.CopyToAsync(m);
        return m.ToArray();
    }

    static string Md5(byte[] b) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(b)).ToLowerInvariant();

    /// <summary>The image kind the classify service names, by the image's proportions: a wide one
    /// is a panoramic, a landscape one a cephalogram, an upright one a frontal photo.</summary>
    static int ImageType((int W, int H) s) => s.W >= 1.8 * s.H ? 3 : s.W >= s.H ? 14 : 9;

    /// <summary>The auto-classify service's codes: panoramic with TMJ, cephalogram, intraoral, face.</summary>
    static int AutoType((int W, int H) s) => s.W >= 1.8 * s.H ? 13 : s.W >= 1.15 * s.H ? 12 : s.W >= 0.87 * s.H ? 2 : 4;

    /// <summary>Eye boxes [x, y, width, height] in the upper face, scaled to the image.</summary>
    static object Eyes((int W, int H) s) => new
    {
        state = 0,
        eyes = new[] { 0.33, 0.67 }.Select(x => new[] { (int)(s.W * x - s.W / 12.0), (int)(s.H * 0.38 - s.H / 24.0), s.W / 6, s.H / 12 }).ToArray()
    };

    /// <summary>Face landmarks; 6 and 32 are the alar points the client crops below.</summary>
    static object Face((int W, int H) s) => new
    {
        version = "stand-in",
        rotated_angle = 0f,
        points = new Dictionary<string, float[]> { ["6"] = new[] { s.W * 0.42f, s.H * 0.6f }, ["32"] = new[] { s.W * 0.58f, s.H * 0.6f } },
        face_mid_line = new[] { new[] { s.W / 2f, 0f }, new[] { s.W / 2f, s.H } }
    };

    public static void Map(WebApplication app)
    {
        // Answers through the hub: "message" to the user's connections, carrying the request's
        // query (recId, AiType) and the image type.
        app.MapPost("ai/classify", async (HttpContext c, string userId) =>
        {
            var image = await Upload(c);
            if (image == null || Size(image) is not { } size) return Fail("不是图像");
            var message = JsonSerializer.Serialize(new
            {
                ResultId = Guid.NewGuid().ToString("N"), Md5 = Md5(image), QueryString = c.Request.QueryString.Value?.TrimStart('?'),
                Result = JsonSerializer.Serialize(new { type = ImageType(size), FlipFlag = false })
            });
            await Socket.Clients.Group(userId ?? "").SendAsync("message", message);
            return Ok("");
        });

        // Chunked upload (sliceIndex 1..total, or one request without it); the joined file must
        // have the MD5 the client names as its hash. The answer is also kept by that hash for
        // HashResult.
        app.MapPost("ai/GetClassifyResult", async (HttpContext c, string imageUID, string hash, int sliceIndex = 0, int total = 0) =>
        {
            var chunk = await Upload(c);
            if (chunk == null || Path.GetFileName(imageUID) != imageUID) return Results.Json(new { Result = "failure", Message = "没有文件" });
            var part = Path.Combine(Directory.CreateDirectory(Path.Combine(Db.Folder, "ai")).FullName, imageUID);
            using (var s = new FileStream(part, sliceIndex > 1 ? FileMode.Append : FileMode.Create)) s.Write(chunk);
            if (sliceIndex < total) return Results.Json(new { Result = "uploading", Message = "" });
            var image = File.ReadAllBytes(part);
            File.Delete(part);
            if (hash != null && !hash.Equals(Md5(image), StringComparison.OrdinalIgnoreCase))
                return Results.Json(new { Result = "failure", Message = "哈希不符" });
            if (Size(image) is not { } size) return Results.Json(new { Result = "failure", Message = "不是图像" });
            var result = JsonSerializer.Serialize(new { type = AutoType(size), FlipFlag = false });
            lock (Db.Sync) { Db.Part("hashResults")[hash ?? Md5(image)] = result; Db.Save(); }
            return Results.Json(new { Result = "success", Message = "", CephResult = result });
        });
        app.MapGet("ai/HashResult", (string hash) =>
        {
            lock (Db.Sync)
                return Db.Part("hashResults")[hash ?? ""] is JsonNode r
                    ? Results.Json(new { Result = "success", Message = "", CephResult = Str(r) })
                    : Results.Json(new { Result = "failure", Message = "没有结果" });
        });

        // Eye boxes and face landmarks, kept by md5 and service key for CheckMd5New. The image is
        // the one posted, else the file server's object fileId; with a messageMethod the answer is
        // also pushed to the user's "socket" connections under that method.
        app.MapPost("ai/{kind}/{serverKey}", async (HttpContext c, string kind, string serverKey, string md5, string fileId, string userId, string messageMethod) =>
        {
            var image = c.Request.HasFormContentType ? await Upload(c) : null;
            if (image == null && !string.IsNullOrEmpty(fileId) && Db.FindFile(null, fileId) is string stored) image = File.ReadAllBytes(stored);
            if (image == null || Size(image) is not { } size || kind is not ("eyes" or "face")) return Fail("不是图像");
            var result = JsonSerializer.Serialize(kind == "eyes" ? Eyes(size) : Face(size));
            lock (Db.Sync)
            {
                Db.Part("aiResults")[(md5 ?? Md5(image)) + "|" + serverKey] = new JsonObject { ["MessageState"] = 1, ["Result"] = result };
                Db.Save();
            }
            if (!string.IsNullOrEmpty(messageMethod)) await Socket.Clients.Group(userId ?? "").SendAsync(messageMethod, result);
            return Ok("");
        });
        app.MapGet("ai/CheckResult/CheckMd5New", (string md5, string serverKey) =>
        {
            lock (Db.Sync) return Db.Part("aiResults")[md5 + "|" + serverKey] is JsonNode r ? Ok(r.DeepClone()) : Fail("没有结果");
        });
    }
}

/// <summary>The hub "socket?userId=": a connection joins its user's group.</summary>
class SocketHub : Hub
{
    public override async Task OnConnectedAsync()
    {
        var user = Context.GetHttpContext()?.Request.Query["userId"].ToString();
        if (!string.IsNullOrEmpty(user)) await Groups.AddToGroupAsync(Context.ConnectionId, user);
        await base.OnConnectedAsync();
    }
}
