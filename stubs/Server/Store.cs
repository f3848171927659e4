// Stand-in for the back-end servers: the store of what they are sent. The gateway's tables are
// kept as the client sends them (rows of snake_case columns, as in its own SQLite tables), beside
// accounts, members, questions and AI results, in one JSON document saved to DataFolder/store.json;
// uploaded objects are files under DataFolder/files/<bucket>/.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

static class Db
{
    public static readonly object Sync = new();
    public static string Folder;
    static JsonObject root;

    public static void Load(string folder)
    {
        Folder = Path.GetFullPath(folder);
        Directory.CreateDirectory(Folder);
        var file = Path.Combine(Folder, "store.json");
        root = File.Exists(file) ? (JsonObject)JsonNode.Parse(File.ReadAllText(file)) : new JsonObject();
    }

    public static void Save() => File.WriteAllText(Path.Combine(Folder, "store.json"), root.ToJsonString());

    public static JsonObject Part(string name) => (JsonObject)(root[name] ??= new JsonObject());

    public static JsonObject Table(string name) => (JsonObject)(Part("tables")[name] ??= new JsonObject());

    public static List<JsonObject> Rows(string table) => Table(table).Select(p => (JsonObject)p.Value).ToList();

    public static JsonObject Row(string table, string id) => id == null ? null : Table(table)[id] as JsonObject;

    /// <summary>Puts a whole row in place of the one with its id.</summary>
    public static void Replace(string table, JsonObject row)
    {
        var id = Str(row["id"]);
        Table(table).Remove(id);
        Table(table)[id] = row;
    }

    public static string Str(JsonNode n) =>
        n is JsonValue v ? (v.TryGetValue<string>(out var s) ? s : v.ToJsonString()) : n?.ToJsonString();

    public static DateTime Time(JsonNode n) =>
        DateTime.TryParse(Str(n), CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t : DateTime.MinValue;

    /// <summary>The client's own time format for table rows.</summary>
    public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture);

    public static bool Alive(JsonObject r) => Str(r["is_delete"]) is null or "0" or "false";

    public static void Touch(JsonObject r, bool delete = false)
    {
        if (delete) r["is_delete"] = 1;
        r["updatetime"] = Now();
    }

    static string Canon(string key) => key.Replace("_", "").ToLowerInvariant();

    /// <summary>A row as the client's VO and entity classes read it (Newtonsoft matches names
    /// case-insensitively, so the columns only lose their underscores).</summary>
    public static JsonObject Vo(JsonObject row)
    {
        var vo = new JsonObject();
        foreach (var p in row) vo[Canon(p.Key)] = p.Value?.DeepClone();
        return vo;
    }

    public static JsonArray Vos(IEnumerable<JsonObject> rows) => new(rows.Select(r => (JsonNode)Vo(r)).ToArray());

    /// <summary>Stores an entity sent with its property names (PascalCase) as a row of the
    /// table's columns, updating the row with the same id.</summary>
    public static void Upsert(string table, JsonObject entity)
    {
        if (entity == null) return;
        var columns = Rows(table).FirstOrDefault()?.Select(p => p.Key).ToList() ?? new List<string>();
        var id = Str(entity["id"]);
        var row = Row(table, id);
        if (row == null) Table(table)[id] = row = new JsonObject();
        foreach (var p in entity)
        {
            var key = columns.FirstOrDefault(c => Canon(c) == Canon(p.Key)) ?? Snake(p.Key);
            var text = Str(p.Value);
            row[key] = p.Value is JsonValue && text != null && Regex.IsMatch(text, @"^\d{4}-\d\d-\d\dT")
                ? Time(p.Value).ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture) : p.Value?.DeepClone();
        }
    }

    static string Snake(string name) => name switch
    {
        "Is3d" => "is_3d", "IshaveX" => "ishave_X", "ForeColor" => "forecolor",
        _ => Regex.Replace(name, "(?<!^)([A-Z])", "_$1").ToLowerInvariant()
    };

    /// <summary>The patient a business row belongs to, by the same links the client's sync
    /// queries follow.</summary>
    public static string PatientOf(string table, JsonObject r) => table switch
    {
        "patient" => Str(r["id"]),
        "stage_files" => Str(Row("stage", Str(r["stage_id"]))?["patient_id"]),
        "file_info" => FilePatient(Str(r["id"])),
        "file_detail_info" => FilePatient(Str(r["parent_id"])),
        "file_ips_expansion" => FilePatient(Str(r["file_id"])),
        _ => Str(r["patient_id"])
    };

    public static string FilePatient(string fileId) =>
        Rows("patient_files").Where(p => Str(p["file_id"]) == fileId).Select(p => Str(p["patient_id"])).FirstOrDefault();

    /// <summary>Where an uploaded object lives: files/bucket/name, name with forward slashes.</summary>
    public static string FilePath(string bucket, string name)
    {
        var parts = Key(name).Split('/');
        if (parts.Contains("..")) throw new ArgumentException("bad file name");
        return Path.Combine(new[] { Folder, "files", bucket ?? "" }.Concat(parts).ToArray());
    }

    public static string Key(string name) => (name ?? "").Replace('\\', '/').Trim('/');

    /// <summary>An object by bucket and name, or by name in any bucket when none is given (the
    /// client uses the cloud path as the file service id).</summary>
    public static string FindFile(string bucket, string name)
    {
        if (!string.IsNullOrEmpty(bucket)) return File.Exists(FilePath(bucket, name)) ? FilePath(bucket, name) : null;
        var files = Path.Combine(Folder, "files");
        if (!Directory.Exists(files)) return null;
        return Directory.GetDirectories(files).Select(d => FilePath(Path.GetFileName(d), name)).FirstOrDefault(File.Exists);
    }

    public static string Md5(string file)
    {
        using var s = File.OpenRead(file);
        return Convert.ToHexString(MD5.HashData(s)).ToLowerInvariant();
    }
}
