// Stands in for SqlSugar's DbMaintenance and CodeFirst: the SQLite file is created, and tables are
// created from the entities' attributes or given the columns they lack.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace SqlSugar
{
    public class DbMaintenanceProvider
    {
        private readonly SqlSugarProvider db;

        internal DbMaintenanceProvider(SqlSugarProvider db)
        {
            this.db = db;
        }

        /// <summary>Creates the database file and its folder when they do not exist.</summary>
        public bool CreateDatabase()
        {
            string path = db.FilePath;
            if (path != ":memory:")
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            return db.Run((c, t) => true);
        }
    }

    public class CodeFirstProvider
    {
        private readonly SqlSugarProvider db;
        private bool backup;

        internal CodeFirstProvider(SqlSugarProvider db)
        {
            this.db = db;
        }

        /// <summary>Copies a table to name_bakyyyyMMddHHmmss before InitTables adds columns to it.</summary>
        public CodeFirstProvider BackupTable()
        {
            backup = true;
            return this;
        }

        public void InitTables(params Type[] entityTypes)
        {
            db.Run((c, t) =>
            {
                foreach (var info in entityTypes.Distinct().Select(EntityInfo.Get))
                {
                    var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    DataTable columns = Read(c, t, $"PRAGMA table_info(\"{info.TableName}\")");
                    foreach (DataRow row in columns.Rows)
                        existing.Add(row["name"].ToString());
                    if (existing.Count == 0)
                    {
                        var definitions = info.Columns.Select(col => Definition(col, info.Keys.Count == 1 && !col.IsIdentity)).ToList();
                        if (info.Keys.Count > 1)
                            definitions.Add("PRIMARY KEY (" + string.Join(", ", info.Keys.Select(k => $"\"{k.Name}\"")) + ")");
                        db.Execute(c, t, $"CREATE TABLE \"{info.TableName}\" (" + string.Join(", ", definitions) + ")", null);
                        continue;
                    }
                    var missing = info.Columns.Where(col => !existing.Contains(col.Name)).ToList();
                    if (missing.Count > 0 && backup)
                        db.Execute(c, t, $"CREATE TABLE \"{info.TableName}_bak{DateTime.Now:yyyyMMddHHmmss}\" AS SELECT * FROM \"{info.TableName}\"", null);
                    foreach (var col in missing)
                        db.Execute(c, t, $"ALTER TABLE \"{info.TableName}\" ADD COLUMN " + Definition(col, false) + (col.IsNullable ? "" : " DEFAULT " + DefaultValue(col)), null);
                }
                return 0;
            });
            backup = false;
        }

        private DataTable Read(Mono.Data.Sqlite.SqliteConnection c, Mono.Data.Sqlite.SqliteTransaction t, string sql)
        {
            using (var command = db.Command(c, t, sql, null))
            using (var reader = command.ExecuteReader())
                return AdoProvider.ReadTable(reader);
        }

        private static string Definition(ColumnInfo col, bool inlineKey)
        {
            if (col.IsIdentity)
                return $"\"{col.Name}\" INTEGER PRIMARY KEY AUTOINCREMENT";
            return $"\"{col.Name}\" {col.DataType}" + (col.IsPrimaryKey && inlineKey ? " PRIMARY KEY" : "") + (col.IsNullable ? "" : " NOT NULL");
        }

        private static string DefaultValue(ColumnInfo col)
        {
            Type type = Nullable.GetUnderlyingType(col.Property.PropertyType) ?? col.Property.PropertyType;
            if (type == typeof(string) || type == typeof(Guid))
                return "''";
            return type == typeof(DateTime) ? "'0001-01-01 00:00:00'" : "0";
        }
    }
}
