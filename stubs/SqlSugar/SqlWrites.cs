// Stands in for SqlSugar's INSERT, UPDATE and DELETE builders: one statement per row, values bound
// as parameters.
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    internal static class SqlWrites
    {
        public static int Insert(SqlSugarProvider db, SqliteConnection c, SqliteTransaction t, string table, IDictionary<string, object> row)
        {
            var names = row.Keys.ToList();
            string sql = $"INSERT INTO \"{table}\" (" + string.Join(", ", names.Select(n => $"\"{n}\""))
                + ") VALUES (" + string.Join(", ", names.Select((n, i) => "@v" + i)) + ")";
            return db.Execute(c, t, sql, names.Select((n, i) => new SugarParameter("@v" + i, row[n])));
        }

        public static int Update(SqlSugarProvider db, SqliteConnection c, SqliteTransaction t, string table, IDictionary<string, object> set, IDictionary<string, object> where)
        {
            var names = set.Keys.ToList();
            var pars = names.Select((n, i) => new SugarParameter("@v" + i, set[n])).ToList();
            string sql = $"UPDATE \"{table}\" SET " + string.Join(", ", names.Select((n, i) => $"\"{n}\" = @v" + i)) + Where(where, pars);
            return db.Execute(c, t, sql, pars);
        }

        public static int Delete(SqlSugarProvider db, SqliteConnection c, SqliteTransaction t, string table, IDictionary<string, object> where)
        {
            var pars = new List<SugarParameter>();
            string sql = $"DELETE FROM \"{table}\"" + Where(where, pars);
            return db.Execute(c, t, sql, pars);
        }

        public static int Count(SqlSugarProvider db, SqliteConnection c, SqliteTransaction t, string table, IDictionary<string, object> where)
        {
            var pars = new List<SugarParameter>();
            using (var command = db.Command(c, t, $"SELECT COUNT(*) FROM \"{table}\"" + Where(where, pars), pars))
                return System.Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>The columns that find a loaded entity's row: its primary key, else its rowid.</summary>
        public static Dictionary<string, object> KeyOf(EntityInfo info, QueryCore core, object entity)
        {
            return info.Keys.Count > 0
                ? info.Keys.ToDictionary(k => k.Name, k => k.Property.GetValue(entity))
                : new Dictionary<string, object> { ["rowid"] = core.RawOf(entity).RowId };
        }

        private static string Where(IDictionary<string, object> where, List<SugarParameter> pars)
        {
            if (where == null || where.Count == 0)
                return string.Empty;
            return " WHERE " + string.Join(" AND ", where.Select(w =>
            {
                if (w.Value == null)
                    return $"\"{w.Key}\" IS NULL";
                pars.Add(new SugarParameter("@w" + pars.Count, w.Value));
                return (w.Key == "rowid" ? "rowid" : $"\"{w.Key}\"") + " = @w" + (pars.Count - 1);
            }));
        }
    }
}
