// Stands in for SqlSugar's IStorageable<T>: each entity updates the row with its primary key, or is
// inserted when there is none.
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class StorageableProvider<T> where T : class, new()
    {
        private readonly SqlSugarProvider db;
        private readonly List<T> items;

        internal StorageableProvider(SqlSugarProvider db, List<T> items)
        {
            this.db = db;
            this.items = items;
        }

        /// <summary>The number of rows inserted or updated.</summary>
        public int ExecuteCommand()
        {
            var info = EntityInfo.Get(typeof(T));
            return db.Batch((c, t) => items.Sum(item =>
            {
                var row = info.Columns.Where(col => !col.IsIdentity).ToDictionary(col => col.Name, col => col.Property.GetValue(item));
                var key = info.Keys.ToDictionary(k => k.Name, k => k.Property.GetValue(item));
                if (SqlWrites.Count(db, c, t, info.TableName, key) == 0)
                    return SqlWrites.Insert(db, c, t, info.TableName, row);
                return SqlWrites.Update(db, c, t, info.TableName, row.Where(v => !key.ContainsKey(v.Key)).ToDictionary(v => v.Key, v => v.Value), key);
            }));
        }
    }
}
