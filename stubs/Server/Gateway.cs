// Stand-in for the gateway's data services: the cloud copy of the program's tables that sync
// (syncApi), the patient, stage and file queries of the patient screen (api/CephNEXService,
// api/StageService, api/FileInfoService) and the file server (fileApi/FileService). All answer
// from the rows and objects clients have sent.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using static Api;

static class Gateway
{
    static IEnumerable<(string Table, DateTime Since)> Pairs(JsonNode n) =>
        (n as JsonObject ?? new JsonObject()).Select(p => (p.Key, Db.Time(p.Value)));

    static bool After(JsonObject r, DateTime since) => Db.Time(r["updatetime"]) > since;

    static List<string> List(JsonNode n) => (n as JsonArray ?? new JsonArray()).Select(Str).ToList();

    /// <summary>The patients a doctor is linked to in the cloud.</summary>
    static HashSet<string> DoctorPatients(string userId) =>
        Db.Rows("doctor_patient").Where(r => Str(r["user_id"]) == userId && Db.Alive(r)).Select(r => Str(r["patient_id"])).ToHashSet();

    static IEnumerable<JsonObject> PatientFiles(string patientId) =>
        Db.Rows("patient_files").Where(r => Str(r["patient_id"]) == patientId && Db.Alive(r))
            .Select(r => Db.Row("file_info", Str(r["file_id"]))).Where(f => f != null && Db.Alive(f));

    static IEnumerable<JsonObject> LinksOf(string table, string column, string id) =>
        Db.Rows(table).Where(r => Str(r[column]) == id && Db.Alive(r));

    static DateTime? Date(string s) =>
        DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) || DateTime.TryParse(s, out t) ? t : null;

    /// <summary>The doctor's patients matching the patient list's search parameters, newest first.</summary>
    static List<JsonObject> SearchPatients(HttpContext c)
    {
        var q = c.Request.Query;
        var mine = DoctorPatients(User(c));
        var tags = q["tagId"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries);
        var (begin, end) = (Date(q["beginTime"]), Date(q["endTime"]));
        int.TryParse(q["youngAge"], out var young);
        int.TryParse(q["oldAge"], out var old);
        bool Has(JsonObject p, string column, string text) => string.IsNullOrEmpty(text) || (Str(p[column]) ?? "").Contains(text, StringComparison.OrdinalIgnoreCase);
        return Db.Rows("patient").Where(p => mine.Contains(Str(p["id"])) && Db.Alive(p)
                && (string.IsNullOrEmpty(q["searchText"]) || new[] { "patient_name", "code", "keyword", "s_name", "tel" }.Any(col => Has(p, col, q["searchText"])))
                && Has(p, "code", q["code"]) && Has(p, "patient_name", q["name"]) && Has(p, "org_id", q["orgId"])
                && (begin == null || Db.Time(p["createtime"]) >= begin) && (end == null || Db.Time(p["createtime"]) <= end)
                && (young + old == 0 || int.TryParse(Str(p["age"]), out var age) && age >= young && age <= old)
                && (tags.Length == 0 || Db.Rows("patient_tags").Any(t => Str(t["patient_id"]) == Str(p["id"]) && Db.Alive(t) && tags.Contains(Str(t["tag_id"])))))
            .OrderByDescending(p => Db.Time(p["createtime"])).ThenByDescending(p => Str(p["id"])).ToList();
    }

    public static void Map(RouteGroupBuilder g)
    {
        // ---- sync: the cloud copy of the client's tables ----
        // Rows changed after each table's last sync time (the patient's every row when it must
        // sync now), of the doctor's patients for the business tables; no upper bound, since the
        // client's currSyncTime comes without its fraction of a second.
        g.MapPost("syncApi/CephNEXClientSyncService/GetNeedCludSyncData", async (HttpContext c) =>
        {
            var b = await Body(c);
            var userId = Str(b["userid"]);
            var result = new Dictionary<string, string>();
            lock (Db.Sync)
            {
                foreach (var (table, since) in Pairs(b["syncNoBusinessTableData"]))
                    result[table] = new JsonArray(Db.Rows(table)
                        .Where(r => Str(r["create_user_id"]) is var u && (u == userId || u == "admin") && After(r, since))
                        .Select(r => r.DeepClone()).ToArray()).ToJsonString();
                var wanted = DoctorPatients(userId);
                wanted.UnionWith(List(b["patientIds"]));
                var must = (b["mustSyncPatientBusinessInfo"] as JsonArray ?? new JsonArray()).Select(m => Str(m["patientId"])).ToHashSet();
                var relations = new Dictionary<string, string>();
                var folders = new Dictionary<string, string>();
                var patients = new HashSet<string>();
                foreach (var (table, since) in Pairs(b["syncBusinessTableData"]))
                {
                    var rows = new JsonArray();
                    var relation = new Dictionary<string, string>();
                    foreach (var r in Db.Rows(table))
                    {
                        var patient = Db.PatientOf(table, r);
                        if (patient == null || !wanted.Contains(patient) || (table == "doctor_patient" && Str(r["user_id"]) != userId)) continue;
                        if (!must.Contains(patient) && !After(r, since)) continue;
                        rows.Add(r.DeepClone());
                        relation[Str(r["id"])] = patient;
                        patients.Add(patient);
                        if (table == "file_detail_info") folders[Str(r["id"])] = Str(Db.Row("file_info", Str(r["parent_id"]))?["path"]);
                    }
                    result[table] = rows.ToJsonString();
                    relations[table] = JsonSerializer.Serialize(relation);
                }
                result["syncPatientIds"] = JsonSerializer.Serialize(patients);
                result["businessRelaiton"] = JsonSerializer.Serialize(relations);
                result["folderPathAndDetailIdRelation"] = JsonSerializer.Serialize(folders);
            }
            return Ok(JsonSerializer.Serialize(result));
        });

        g.MapPost("syncApi/CephNEXClientSyncService/SyncClientToClud", async (HttpContext c) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
            {
                foreach (var part in new[] { b["cloudAddDatas"], b["cloudEditDatas"] })
                    foreach (var (table, json) in (part as JsonObject ?? new JsonObject()).Select(p => (p.Key, Str(p.Value))))
                        foreach (var row in JsonNode.Parse(json).AsArray())
                            Db.Replace(table, (JsonObject)row.DeepClone());
                Db.Save();
            }
            return Ok("");
        });

        g.MapPost("syncApi/CephNEXClientSyncService/CheckNeedAddSyncData", async (HttpContext c) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
                return Ok(new JsonArray(List(b["dataIds"]).Select(id => Db.Row(Str(b["tableName"]), id)?.DeepClone()).Where(r => r != null).ToArray()).ToJsonString());
        });

        // After a file is uploaded the client writes its cloud path back to the row.
        static void WriteBack(JsonNode w)
        {
            var row = Db.Row(Str(w["tableName"]), Str(w["dataId"])) ?? throw new KeyNotFoundException("数据不存在：" + Str(w["dataId"]));
            var pathColumn = new[] { "path", "history_path", "report_logo_path" }.FirstOrDefault(row.ContainsKey) ?? "path";
            row[pathColumn] = Str(w["filePath"]);
            if (row.ContainsKey("fileservice_id") || pathColumn == "path") row["fileservice_id"] = Str(w["fileServiceId"]);
            if (!string.IsNullOrEmpty(Str(w["thumbnail"]))) row["thumbnail"] = Str(w["thumbnail"]);
            if (row.ContainsKey("file_size")) row["file_size"] = w["fileSize"]?.DeepClone();
            if (row.ContainsKey("file_library_id")) row["file_library_id"] = Str(w["libraryId"]);
            Db.Touch(row);
            if (!string.IsNullOrEmpty(Str(w["folderRoot"])) && Db.Row("file_info", Str(w["parentId"])) is JsonObject folder)
            {
                folder["path"] = Str(w["folderRoot"]);
                Db.Touch(folder);
            }
        }
        foreach (var route in new[] { "UpdateFileInfo", "UpdateFileInfoMultiple" })
            g.MapPut("syncApi/CephNEXClientSyncService/" + route, async (HttpContext c) =>
            {
                var b = await Body(c);
                lock (Db.Sync)
                {
                    try { foreach (var w in b is JsonArray a ? a.ToList() : new List<JsonNode> { b }) WriteBack(w); }
                    catch (KeyNotFoundException e) { return Fail(e.Message); }
                    Db.Save();
                }
                return Ok("");
            });

        // {tableName, dataId}: deletes the row's uploaded file; {tableName, dataIds, fileIds}:
        // deletes the rows of a failed upload.
        g.MapDelete("syncApi/CephNEXClientSyncService/DeleteFileInfo", async (HttpContext c) =>
        {
            var b = await Body(c);
            var table = Str(b["tableName"]);
            lock (Db.Sync)
            {
                if (b["dataIds"] is JsonArray ids)
                    foreach (var id in List(ids)) Db.Table(table).Remove(id);
                else if (Db.Row(table, Str(b["dataId"])) is JsonObject row)
                {
                    var file = Db.FindFile(null, Str(row["path"] ?? row["history_path"] ?? row["report_logo_path"]));
                    if (file != null) File.Delete(file);
                    row["fileservice_id"] = "";
                    Db.Touch(row);
                }
                Db.Save();
            }
            return Ok("");
        });

        g.MapPost("syncApi/CephNEXClientSyncService/GetPatientUserRelation", async (HttpContext c) =>
        {
            var ids = List(await Body(c));
            lock (Db.Sync)
                return Ok(ids.Select(id => Db.Row("patient", id)).Where(p => p != null)
                    .ToDictionary(p => Str(p["id"]), p => Str(p["create_user_id"])));
        });

        g.MapPost("syncApi/CephNEXClientSyncService/VerifyPatientSyncState", async (HttpContext c) =>
        {
            var ids = List(await Body(c));
            lock (Db.Sync) return Ok(ids.Where(id => Db.Row("patient", id) is JsonObject p && Db.Alive(p)).ToList());
        });

        g.MapPost("syncApi/CephNEXClientSyncService/GetUpgradeRelationalData", async (HttpContext c) =>
        {
            var ids = List(await Body(c)).ToHashSet();
            JsonArray Of(string table) => Db.Vos(Db.Rows(table).Where(r => Db.Alive(r) && ids.Contains(Db.PatientOf(table, r))));
            lock (Db.Sync)
                return Ok(new JsonObject
                {
                    ["FileIpsExpansions"] = Of("file_ips_expansion"), ["PatientTags"] = Of("patient_tags"), ["StageFiles"] = Of("stage_files"),
                    ["PatientFiles"] = Of("patient_files"), ["DoctorPatients"] = Of("doctor_patient"), ["FileDetailInfos"] = Of("file_detail_info")
                });
        });

        // ---- files of the sync tasks ----
        g.MapPost("api/CephNEXService/QueryFileMD5", async (HttpContext c) =>
        {
            var b = (JsonObject)await Body(c) ?? new JsonObject();
            lock (Db.Sync)
                return Ok(b.Where(p => new[] { "file_info", "file_detail_info" }.Select(t => Db.Row(t, p.Key)).Any(r => r != null
                        && string.Equals(Str(r["md5"]), Str(p.Value), StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(Str(r["fileservice_id"]))))
                    .Select(p => p.Key).ToList());
        });

        g.MapPost("api/CephNEXService/GetCombinationName", async (HttpContext c) =>
        {
            var ids = List(await Body(c));
            lock (Db.Sync)
                return Ok(ids.Select(id => Db.Row("file_info", id)).Where(f => f != null).ToDictionary(f => Str(f["id"]), f =>
                {
                    var stage = LinksOf("stage_files", "file_id", Str(f["id"])).Select(s => Db.Row("stage", Str(s["stage_id"]))).FirstOrDefault(s => s != null);
                    return $"{Str(Db.Row("patient", Db.FilePatient(Str(f["id"])))?["patient_name"])}-{Str(stage?["name"]) ?? "未分类"}-{Str(f["type"])}";
                }));
        });

        g.MapPost("api/CephNEXService/UpdateFileData", async (HttpContext c) =>
        {
            var list = await Body(c) as JsonArray ?? new JsonArray();
            lock (Db.Sync)
            {
                foreach (var r in list)
                {
                    Db.Upsert("file_info", r["FileInfo"] as JsonObject);
                    Db.Upsert("file_detail_info", r["FileDetailInfo"] as JsonObject);
                    Db.Upsert("file_ips_expansion", r["FileIpsExpansion"] as JsonObject);
                    Db.Upsert("patient_files", r["PatientFiles"] as JsonObject);
                    Db.Upsert("stage_files", r["StageFiles"] as JsonObject);
                }
                Db.Save();
            }
            return Ok("");
        });

        g.MapPost("api/CephNEXService/GetFileRelationDatas", async (HttpContext c) =>
        {
            var b = await Body(c);
            var fileId = Str(b["fileId"]);
            lock (Db.Sync)
            {
                JsonObject First(string table, string column) => LinksOf(table, column, fileId).Select(Db.Vo).FirstOrDefault();
                return Ok(new JsonObject
                {
                    ["StageFiles"] = First("stage_files", "file_id"), ["PatientFiles"] = First("patient_files", "file_id"),
                    ["FileIpsExpansion"] = First("file_ips_expansion", "file_id"),
                    ["FileInfo"] = Db.Row("file_info", fileId) is JsonObject f ? Db.Vo(f) : null,
                    ["FileDetailInfos"] = Db.Vos(List(b["fileDetailIds"]).Select(id => Db.Row("file_detail_info", id)).Where(r => r != null))
                });
            }
        });

        g.MapGet("api/CephNEXService/QueryFileById/{id}", (string id) =>
        {
            lock (Db.Sync) return Db.Row("file_info", id) is JsonObject f ? Ok(Db.Vo(f)) : Fail("文件不存在");
        });
        g.MapGet("api/CephNEXService/QueryFileInfoById", (string fileId) =>
        {
            lock (Db.Sync) return Db.Row("file_info", fileId) is JsonObject f ? Ok(Db.Vo(f)) : Fail("文件不存在");
        });
        g.MapGet("api/CephNEXService/QueryFileDetailInfo", (string fileId) =>
        {
            lock (Db.Sync) return Ok(Db.Vos(LinksOf("file_detail_info", "parent_id", fileId)));
        });

        // ---- patients, stages and files of the patient screen ----
        g.MapGet("api/CephNEXService/QueryDoctorPatientData", (string userId, string beginTime) =>
        {
            var since = Date(beginTime) ?? DateTime.MinValue;
            lock (Db.Sync) return Ok(Db.Vos(Db.Rows("doctor_patient").Where(r => Str(r["user_id"]) == userId && Db.Time(r["updatetime"]) > since)));
        });

        g.MapPost("api/CephNEXService/QueryDoctorPatientInfo", async (HttpContext c) =>
        {
            var ids = List(await Body(c));
            lock (Db.Sync)
                return Ok(Db.Vos(Db.Rows("doctor_patient").Where(r => Str(r["user_id"]) == User(c) && Db.Alive(r) && ids.Contains(Str(r["patient_id"])))));
        });

        g.MapGet("api/CephNEXService/QueryPatientList", (HttpContext c) =>
        {
            int.TryParse(c.Request.Query["takeNum"], out var take);
            int.TryParse(c.Request.Query["skipNum"], out var skip);
            string after = c.Request.Query["pid"];
            lock (Db.Sync)
            {
                var list = SearchPatients(c);
                var start = string.IsNullOrEmpty(after) ? 0 : list.FindIndex(p => Str(p["id"]) == after) + 1;
                return Ok(Db.Vos(list.Skip(start + skip).Take(take > 0 ? take : int.MaxValue)));
            }
        });
        g.MapGet("api/CephNEXService/QueryPatientCount", (HttpContext c) =>
        {
            lock (Db.Sync) return Ok(SearchPatients(c).Count);
        });

        // The global search: the doctor's patients by name, code or keyword, and the tags of the
        // shared tag types and the doctor's own by text or mnemonic code.
        g.MapGet("api/CephNEXService/QueryPatientAndTagName", (HttpContext c) =>
        {
            string word = c.Request.Query["keyWord"];
            bool Has(JsonObject r, string column) => (Str(r[column]) ?? "").Contains(word ?? "", StringComparison.OrdinalIgnoreCase);
            lock (Db.Sync)
            {
                var mine = DoctorPatients(User(c));
                var patients = Db.Rows("patient").Where(p => mine.Contains(Str(p["id"])) && Db.Alive(p) && new[] { "patient_name", "code", "keyword" }.Any(col => Has(p, col)))
                    .Select(p => new { id = Str(p["id"]), code = Str(p["code"]), name = Str(p["patient_name"]), groupName = "患者信息" });
                var types = Db.Rows("tag_type").Where(t => Db.Alive(t) && (string.IsNullOrEmpty(Str(t["user_id"])) || Str(t["user_id"]) == User(c))).Select(t => Str(t["id"])).ToHashSet();
                var tags = Db.Rows("tag").Where(t => Db.Alive(t) && types.Contains(Str(t["tags_type_id"])) && (Has(t, "text") || Has(t, "mnemonic_code")))
                    .Select(t => new { id = Str(t["id"]), code = "", name = Str(t["text"]), groupName = "标签" });
                return Ok(new { patientList = patients.ToList(), tagList = tags.ToList() });
            }
        });

        g.MapGet("api/CephNEXService/QueryPatientInfoByCode/{code}", (HttpContext c, string code) =>
        {
            lock (Db.Sync)
            {
                var mine = DoctorPatients(User(c));
                return Ok(Db.Vos(Db.Rows("patient").Where(p => Str(p["code"]) == code && Db.Alive(p) && mine.Contains(Str(p["id"])))));
            }
        });

        // Moves every stage and file of one patient to another and deletes the first.
        g.MapGet("api/CephNEXService/MergePatientInfo/{fromId}/{toId}", (string fromId, string toId) =>
        {
            lock (Db.Sync)
            {
                if (Db.Row("patient", fromId) is not JsonObject from || Db.Row("patient", toId) == null) return Fail("患者不存在");
                foreach (var table in new[] { "stage", "patient_files", "patient_tags" })
                    foreach (var r in LinksOf(table, "patient_id", fromId)) { r["patient_id"] = toId; Db.Touch(r); }
                foreach (var r in LinksOf("doctor_patient", "patient_id", fromId)) Db.Touch(r, true);
                Db.Touch(from, true);
                Db.Save();
                return Ok(toId);
            }
        });

        g.MapPost("api/CephNEXService/DeletePatientByIds", async (HttpContext c) =>
        {
            var ids = List(await Body(c));
            lock (Db.Sync)
            {
                foreach (var id in ids)
                {
                    if (Db.Row("patient", id) is JsonObject p) Db.Touch(p, true);
                    foreach (var r in LinksOf("doctor_patient", "patient_id", id)) Db.Touch(r, true);
                }
                Db.Save();
            }
            return Ok("");
        });

        g.MapGet("api/CephNEXService/GetStageListByPid/{pid}", (string pid) =>
        {
            lock (Db.Sync) return Ok(Db.Vos(LinksOf("stage", "patient_id", pid).OrderBy(s => Db.Time(s["visit_time"]))));
        });

        // A stage's files; with ?pid= the patient's files in no stage (the client asks for
        // those as stage "20").
        g.MapGet("api/CephNEXService/QueryFilesInfo/{stageId}", (string stageId, string pid) =>
        {
            lock (Db.Sync)
            {
                var staged = Db.Rows("stage_files").Where(Db.Alive).ToList();
                var files = string.IsNullOrEmpty(pid)
                    ? staged.Where(s => Str(s["stage_id"]) == stageId).Select(s => Db.Row("file_info", Str(s["file_id"]))).Where(f => f != null && Db.Alive(f))
                    : PatientFiles(pid).Where(f => staged.All(s => Str(s["file_id"]) != Str(f["id"])));
                var vos = Db.Vos(files);
                if (string.IsNullOrEmpty(pid)) foreach (var vo in vos) vo["stageid"] = stageId;
                return Ok(vos);
            }
        });

        g.MapGet("api/FileInfoService/QueryFileByDataTypeForClient/{pid}", (string pid, string classid) =>
        {
            lock (Db.Sync) return Ok(Db.Vos(PatientFiles(pid).Where(f => string.IsNullOrEmpty(classid) || Str(f["file_group"]) == classid)));
        });

        // Moves a file to another stage; answers the new link's id.
        g.MapPost("api/FileInfoService/UpdateFileStage/{fileId}", async (HttpContext c, string fileId) =>
        {
            var b = await Body(c);
            lock (Db.Sync)
            {
                if (Db.Row("file_info", fileId) is not JsonObject file) return Fail("文件不存在");
                var old = LinksOf("stage_files", "file_id", fileId).ToList();
                foreach (var r in old) Db.Touch(r, true);
                var now = Db.Now();
                var link = new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"), ["file_id"] = fileId, ["stage_id"] = Str(b["newStageId"]), ["old_stageid"] = Str(b["oldStageId"]),
                    ["is_delete"] = 0, ["createtime"] = now, ["updatetime"] = now, ["create_user_id"] = User(c), ["update_user_id"] = User(c), ["is_synchro"] = true
                };
                Db.Replace("stage_files", link);
                Db.Touch(file);
                Db.Save();
                return Ok(Str(link["id"]));
            }
        });

        g.MapDelete("api/FileInfoService/DeleteFileInfoById/{id}", (string id) =>
        {
            lock (Db.Sync)
            {
                if (Db.Row("file_info", id) is not JsonObject file) return Fail("文件不存在");
                Db.Touch(file, true);
                foreach (var table in new[] { "patient_files", "stage_files" })
                    foreach (var r in LinksOf(table, "file_id", id)) Db.Touch(r, true);
                Db.Save();
                return Ok("");
            }
        });

        g.MapDelete("api/StageService/DeleteStageInfo/{id}", (string id, int isDeleteFile) =>
        {
            lock (Db.Sync)
            {
                if (Db.Row("stage", id) is not JsonObject stage) return Fail("阶段不存在");
                Db.Touch(stage, true);
                foreach (var link in LinksOf("stage_files", "stage_id", id))
                {
                    Db.Touch(link, true);
                    if (isDeleteFile != 1) continue;
                    if (Db.Row("file_info", Str(link["file_id"])) is JsonObject f) Db.Touch(f, true);
                    foreach (var r in LinksOf("patient_files", "file_id", Str(link["file_id"]))) Db.Touch(r, true);
                }
                Db.Save();
                return Ok("");
            }
        });

        MapFileServer(g);
    }

    /// <summary>The file server (LibraryRoot/fileApi/FileService): objects by bucket and full name.</summary>
    static void MapFileServer(RouteGroupBuilder g)
    {
        const string api = "fileApi/FileService/";
        // A whole file (PUT), or chunks of one (POST with chunkIndex 1..totalChunk, appended).
        async Task<IResult> Put(HttpContext c)
        {
            var q = c.Request.Query;
            var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file == null) return Fail("没有文件");
            var name = Db.Key(string.IsNullOrEmpty(q["fileFullName"]) ? $"simple/{Guid.NewGuid():N}{Path.GetExtension(file.FileName)}" : q["fileFullName"].ToString());
            int.TryParse(q["chunkIndex"], out var index);
            int.TryParse(q["totalChunk"], out var total);
            var target = Db.FilePath(q["bucketName"], name);
            var part = total > 1 ? target + ".part" : target;
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (var s = new FileStream(part, index > 1 ? FileMode.Append : FileMode.Create)) await file.CopyToAsync(s);
            var complete = total <= 1 || index >= total;
            if (complete && part != target) File.Move(part, target, true);
            return Ok(new
            {
                repeat = false, complete, id = name, name = Path.GetFileName(name), expand = Path.GetExtension(name),
                md5 = complete ? Db.Md5(target) : null, path = name, type = 0
            });
        }
        var put = (Func<HttpContext, Task<IResult>>)Put;
        g.MapPut(api + "PutObject", put);
        g.MapPost(api + "PutObject", put);
        g.MapPut(api + "PutObjectSimple", put);

        IResult Send(string path) => path == null ? Results.NotFound() : Results.File(path, "application/octet-stream", Path.GetFileName(path));
        g.MapPost(api + "DownLoadObject", (string bucketName, string fileFullName) => Send(Db.FindFile(bucketName, fileFullName)));
        g.MapPost(api + "DownLoadObjectById", (string bucketName, string fileId) => Send(Db.FindFile(bucketName, fileId)));
        g.MapPost(api + "DoesFileExist", (string bucketName, string fileFullName) => Ok(new { exist = Db.FindFile(bucketName, fileFullName) != null }));
        g.MapGet(api + "GetFileSize", (string bucketName, string fileFullName) =>
            Db.FindFile(bucketName, fileFullName) is string f ? Ok(new FileInfo(f).Length) : Fail("文件不存在"));
        g.MapDelete(api + "DeleteFile", (string bucketName, string fileFullName) =>
        {
            if (Db.FindFile(bucketName, fileFullName) is not string f) return Fail("文件不存在");
            File.Delete(f);
            return Ok(true);
        });
        g.MapGet(api + "GetFileListForFolder", (string bucketName, string folderFullName) =>
        {
            var bucket = Db.FilePath(bucketName, "");
            var folder = Db.FilePath(bucketName, folderFullName);
            return Ok(Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(bucket, f).Replace('\\', '/')).ToList()
                : new List<string>());
        });
    }
}
