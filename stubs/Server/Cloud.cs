// Stand-in for the cloud consultation server (CloudServerAddress, ABP-style answers
// {success, result, error}): online accounts from appsettings.json or registered here with an SMS
// code, questions and replies between doctors and experts, uploaded images served back, and the
// hub signalr-cephHub that pushes a new question or reply to its receiver.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;
using static Api;

static class Cloud
{
    static IResult Abp(object result) => Results.Json(new { result, success = true, error = (object)null, unAuthorizedRequest = false, __abp = true });

    static IResult AbpFail(int code, string message) =>
        Results.Json(new { result = (object)null, success = false, error = new { code, message, details = (string)null }, unAuthorizedRequest = false, __abp = true });

    /// <summary>Online users: the settings' and the registered ones (the latter win).</summary>
    static List<JsonObject> Users()
    {
        lock (Db.Sync)
        {
            var registered = Db.Part("onlineUsers").Select(p => (JsonObject)p.Value).ToList();
            return registered.Concat(Settings["CloudUsers"].AsArray().Select(u => (JsonObject)u)
                .Where(u => registered.All(r => Str(r["OnLineUserId"]) != Str(u["OnLineUserId"])))).ToList();
        }
    }

    static JsonObject OnlineUser(string key) => Users().FirstOrDefault(u => !string.IsNullOrEmpty(key) &&
        (Str(u["OnLineUserId"]) == key || Str(u["UserName"]) == key || Str(u["PhoneNumber"]) == key));

    /// <summary>A user as CephUserData, without the password.</summary>
    static JsonObject Profile(JsonObject u)
    {
        var p = (JsonObject)u.DeepClone();
        p.Remove("Password");
        return p;
    }

    static string UploadFolder => Path.Combine(Db.Folder, "cloud");

    static JsonObject WithReplies(JsonObject q)
    {
        var copy = (JsonObject)q.DeepClone();
        copy["Replies"] = new JsonArray(Db.Part("replies").Select(p => p.Value).Where(r => Str(r["QuestionID"]) == Str(q["ID"])).Select(r => r.DeepClone()).ToArray());
        return copy;
    }

    /// <summary>Stores a question or reply, marks it unread for its receiver and pushes it there.</summary>
    static async Task<IResult> Post(HttpContext c, string part, string receiverKey, int messageType, string channel)
    {
        var item = (JsonObject)await Body(c);
        var sender = OnlineUser(User(c));
        if (item == null || sender == null) return AbpFail(401, "未登录");
        string id, receiver;
        lock (Db.Sync)
        {
            id = string.IsNullOrEmpty(Str(item["ID"])) ? Guid.NewGuid().ToString("N") : Str(item["ID"]);
            item["ID"] = id;
            item["CreateTime"] ??= DateTime.Now;
            if (part == "questions")
            {
                item["RefOnlineUserID"] = (long)sender["OnLineUserId"];
                item["RefOnlineUser"] ??= Profile(sender);
            }
            else item["SenderID"] = (long)sender["OnLineUserId"];
            receiver = Str(item[receiverKey]);
            Db.Part(part).Remove(id);
            Db.Part(part)[id] = item;
            var unread = (JsonArray)(Db.Part("unread")[receiver] ??= new JsonArray());
            unread.Add(new JsonObject { ["qaId"] = id, ["messageType"] = messageType });
            Db.Save();
            item = (JsonObject)item.DeepClone();
        }
        await Ceph.Clients.Group(receiver).SendAsync(channel, item);
        return Abp(id);
    }

    public static void Map(WebApplication app)
    {
        const string qa = "cloud/api/services/app/CephProQaHelper/";

        app.MapPost("cloud/api/TokenAuth/Authenticate", async (HttpContext c) =>
        {
            var b = await Body(c);
            var u = OnlineUser(Str(b?["userNameOrPhone"]));
            if (u == null || !PasswordOk(u, Str(b["password"]))) return AbpFail(0, "用户名或密码错误");
            var token = Jwt(Str(u["OnLineUserId"]), Str(u["UserName"]));
            return Abp(new { accessToken = token, encryptedAccessToken = token, expireInSeconds = TokenSeconds, userId = (long)u["OnLineUserId"] });
        });

        app.MapGet("cloud/api/services/app/CephProUserAppServices/GetCephUserByOnlineUserId", (long onlineUserId) =>
        {
            lock (Db.Sync)
            {
                var u = OnlineUser(onlineUserId.ToString());
                if (u == null) return AbpFail(404, "用户不存在");
                return Abp(new JsonObject
                {
                    ["certificateState"] = u["UserState"]?.DeepClone(), ["realName"] = Str(u["RealName"]), ["phoneNumber"] = Str(u["PhoneNumber"]),
                    ["hospitalName"] = Str(u["HospitalName"]), ["cephProRole"] = u["UserType"]?.DeepClone(), ["sexual"] = u["Gender"]?.DeepClone(),
                    ["updateTime"] = Str(u["UpdateTime"]) ?? ""
                });
            }
        });

        app.MapPost("cloud/api/Sms/GetCode", async (HttpContext c) =>
        {
            var phone = Str((await Body(c))?["phone"]);
            if (string.IsNullOrEmpty(phone)) return AbpFail(0, "手机号不能为空");
            NewCode(phone, 6);
            return Abp(new { status = "success" });
        });

        // The certificate photo of a registration, allowed by the phone's SMS code.
        app.MapPost("cloud/api/services/app/FileUploader/AnonymousFileUploader", async (HttpContext c, string phoneNumber, string code) =>
        {
            if (!CodeOk(phoneNumber, code)) return AbpFail(0, "验证码错误");
            var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file == null) return AbpFail(0, "没有文件");
            var name = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
            Directory.CreateDirectory(UploadFolder);
            using (var s = File.Create(Path.Combine(UploadFolder, name))) await file.CopyToAsync(s);
            return Abp(new { filePath = "files/" + name });
        });

        app.MapPost("cloud/api/services/app/Account/CephRegister", async (HttpContext c) =>
        {
            var b = await Body(c);
            var phone = Str(b?["phoneNumber"]);
            if (!CodeOk(phone, Str(b?["verificationCode"]))) return AbpFail(0, "验证码错误");
            lock (Db.Sync)
            {
                if (OnlineUser(phone) != null) return AbpFail(0, "手机号已注册");
                var id = Users().Select(u => (long)u["OnLineUserId"]).DefaultIfEmpty(1000).Max() + 1;
                Db.Part("onlineUsers")[id.ToString()] = new JsonObject
                {
                    ["OnLineUserId"] = id, ["UserName"] = phone, ["PhoneNumber"] = phone, ["Password"] = Str(b["password"]),
                    ["RealName"] = Str(b["realName"]), ["Gender"] = b["gender"]?.DeepClone(), ["HospitalName"] = Str(b["hospitalName"]),
                    ["UserType"] = b["userType"]?.DeepClone(), ["UserImage"] = Str(b["certificationImagePath"]), ["UserState"] = 0,
                    ["IsEnable"] = true, ["CreationTime"] = Db.Now(), ["UpdateTime"] = Db.Now()
                };
                Db.Save();
                return Abp(new { onlineUserId = id });
            }
        });

        app.MapGet("cloud/api/services/app/CephProExpert/GetExpertList", () =>
        {
            lock (Db.Sync)
                return Abp(new JsonArray(Users().Where(u => (int?)u["UserType"] == 2 && (int?)u["UserState"] == 2).Select(u => (JsonNode)Profile(u)).ToArray()));
        });

        // A question goes to its expert, a reply to its receiver.
        app.MapPost(qa + "InsertQuestion", (Func<HttpContext, Task<IResult>>)(c => Post(c, "questions", "RefOnlineExpertID", 1, "questionChannel")));
        app.MapPost(qa + "InsertReply", (Func<HttpContext, Task<IResult>>)(c => Post(c, "replies", "ReceiverID", 2, "replyChannel")));

        app.MapGet(qa + "GetUnDownloadedMsg", (string userId) =>
        {
            lock (Db.Sync)
            {
                var unread = (Db.Part("unread")[userId ?? ""] as JsonArray ?? new JsonArray()).ToList();
                JsonArray Of(string part, int type) => new(unread.Where(u => (int)u["messageType"] == type)
                    .Select(u => Db.Part(part)[Str(u["qaId"])]?.DeepClone()).Where(n => n != null).ToArray());
                return Abp(new JsonObject { ["questionList"] = Of("questions", 1), ["replyList"] = Of("replies", 2) });
            }
        });

        app.MapPost(qa + "MarkQuestionOrAnswerAsDownloaded", async (HttpContext c) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
            {
                if (Db.Part("unread")[User(c) ?? ""] is JsonArray unread)
                    foreach (var u in unread.Where(u => Str(u["qaId"]) == Str(b?["qaId"]) && Str(u["messageType"]) == Str(b?["messageType"])).ToList())
                        unread.Remove(u);
                Db.Save();
            }
            return Abp(true);
        });

        // The user's questions, one entry a patient and counterpart: AnswerState 1 and 2 are the
        // ones the user asked (the counterpart is the expert), 3 and 4 the ones put to the user as
        // an expert (the counterpart is the asker), 0 both. A question is answered (2) when its
        // last reply went to the asker, and waits for the expert (3) when it has none or its last
        // reply went to the expert; 1 and 4 are the others.
        app.MapGet(qa + "GetQuestionList", (string Filter, int AnswerState, string OnlineUserID, int SkipCount, int MaxResultCount) =>
        {
            lock (Db.Sync)
            {
                bool asked = AnswerState is 0 or 1 or 2, answering = AnswerState is 0 or 3 or 4;
                string Last(JsonObject q) => Str(q["Replies"].AsArray().OrderBy(r => Db.Time(r["CreateTime"])).LastOrDefault()?["ReceiverID"]);
                bool Waits(JsonObject q) => Last(q) == null || Last(q) == Str(q["RefOnlineExpertID"]);
                var groups = Db.Part("questions").Select(p => WithReplies((JsonObject)p.Value))
                    .Where(q => asked && Str(q["RefOnlineUserID"]) == OnlineUserID || answering && Str(q["RefOnlineExpertID"]) == OnlineUserID)
                    .Where(q => string.IsNullOrEmpty(Filter) || new[] { Str(q["RefPatient"]?["Name"]), Str(q["RefPatient"]?["Code"]), Str(q["RefPatient"]?["Complaint"]), Str(q["RefOnlineUser"]?["RealName"]) }
                        .Any(t => (t ?? "").Contains(Filter)))
                    .Where(q => AnswerState == 0 || Waits(q) == (AnswerState is 1 or 3))
                    .GroupBy(q => Str(q["PatientID"]) + "|" + Str(q[Str(q["RefOnlineUserID"]) == OnlineUserID ? "RefOnlineExpertID" : "RefOnlineUserID"]))
                    .OrderByDescending(g => g.Max(q => Db.Time(q["LatestReplyTime"])))
                    .Select(g => new JsonObject
                    {
                        ["RefPatient"] = g.First()["RefPatient"]?.DeepClone(),
                        ["RefOnlineUser"] = Str(g.First()["RefOnlineUserID"]) == OnlineUserID ? (OnlineUser(Str(g.First()["RefOnlineExpertID"])) is JsonObject e ? Profile(e) : null) : g.First()["RefOnlineUser"]?.DeepClone(),
                        ["QuestionList"] = new JsonArray(g.Select(q => (JsonNode)q).ToArray())
                    }).ToList();
                return Abp(new { totalCount = groups.Count, items = new JsonArray(groups.Skip(SkipCount).Take(MaxResultCount > 0 ? MaxResultCount : int.MaxValue).ToArray()) });
            }
        });

        app.MapGet(qa + "GetQuestionByQuestionId", (string id) =>
        {
            lock (Db.Sync) return Db.Part("questions")[id ?? ""] is JsonObject q ? Abp(WithReplies(q)) : AbpFail(404, "问题不存在");
        });
        app.MapGet(qa + "GetReplyByReplyId", (string id) =>
        {
            lock (Db.Sync) return Db.Part("replies")[id ?? ""] is JsonNode r ? Abp(r.DeepClone()) : AbpFail(404, "回复不存在");
        });

        // Chunks (chunkIndex 1..totalChunk) of one file, joined by guid; result 2 with the file's
        // path once the last has come.
        app.MapPost("cloud/api/services/app/FileUploader/CephQuestionChunkUploader", async (HttpContext c, string guid, string fileExtension, int chunkIndex, int totalChunk) =>
        {
            var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file == null || Path.GetFileName(guid) != guid) return AbpFail(0, "没有文件");
            Directory.CreateDirectory(UploadFolder);
            var name = guid + Path.GetExtension("x" + fileExtension);
            var part = Path.Combine(UploadFolder, guid + ".part");
            using (var s = new FileStream(part, chunkIndex > 1 ? FileMode.Append : FileMode.Create)) await file.CopyToAsync(s);
            if (chunkIndex < totalChunk) return Abp(new { result = 1, path = "" });
            File.Move(part, Path.Combine(UploadFolder, name), true);
            return Abp(new { result = 2, path = "files/" + name });
        });

        app.MapGet("cloud/files/{name}", (string name) =>
            File.Exists(Path.Combine(UploadFolder, Path.GetFileName(name))) ? Results.File(Path.Combine(UploadFolder, Path.GetFileName(name))) : Results.NotFound());
    }
}

/// <summary>The cloud hub: a connection joins its user's group, the user taken from the token
/// sent as enc_auth_token.</summary>
class CephHub : Hub
{
    public override async Task OnConnectedAsync()
    {
        var user = Api.Subject(Context.GetHttpContext()?.Request.Query["enc_auth_token"]);
        if (user != null) await Groups.AddToGroupAsync(Context.ConnectionId, user);
        await base.OnConnectedAsync();
    }
}
