// Stands in for SqlSugar's IInsertable<T>: entities, or column dictionaries with AS(table), inserted
// into SQLite, all rows or none.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class InsertableProvider<T>
    {
        private readonly SqlSugarProvider db;
        private readonly List<T> items;
        private string tableName;
        private readonly HashSet<string> ignored = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal InsertableProvider(SqlSugarProvider db, List<T> items)
        {
            this.db = db;
            this.items = items;
        }

        public InsertableProvider<T> AS(string tableName)
        {
            this.tableName = tableName;
            return this;
        }

        public InsertableProvider<T> IgnoreColumns(params string[] columns)
        {
            ignored.UnionWith(columns);
            return this;
        }

        /// <summary>The number of rows inserted.</summary>
        public int ExecuteCommand()
        {
            var info = EntityInfo.Get(typeof(T));
            return db.Batch((c, t) => items.Sum(item =>
            {
                var row = item as IDictionary<string, object>
                    ?? info.Columns.Where(col => !col.IsIdentity).ToDictionary(col => col.Name, col => col.Property.GetValue(item));
                var values = row.Where(v => !ignored.Contains(v.Key)).ToDictionary(v => v.Key, v => v.Value);
                return SqlWrites.Insert(db, c, t, tableName ?? info.TableName, values);
            }));
        }
    }
}
