// Stands in for SqlSugar's IDeleteable<T>: the rows that Where matches, the given entities or the
// primary key value are deleted from SQLite; with no condition, every row.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class DeleteableProvider<T>
    {
        private readonly SqlSugarProvider db;
        private readonly EntityInfo info = EntityInfo.Get(typeof(T));
        private readonly List<LambdaExpression> wheres = new List<LambdaExpression>();
        private List<Dictionary<string, object>> keys;

        internal DeleteableProvider(SqlSugarProvider db)
        {
            this.db = db;
        }

        internal DeleteableProvider<T> Entities(List<T> entities)
        {
            keys = entities.Select(e => info.Keys.ToDictionary(k => k.Name, k => k.Property.GetValue(e))).ToList();
            return this;
        }

        internal DeleteableProvider<T> Key(object primaryKeyValue)
        {
            keys = new List<Dictionary<string, object>> { new Dictionary<string, object> { [info.Keys.Single().Name] = primaryKeyValue } };
            return this;
        }

        public DeleteableProvider<T> Where(Expression<Func<T, bool>> expression)
        {
            wheres.Add(expression);
            return this;
        }

        /// <summary>The number of rows deleted.</summary>
        public int ExecuteCommand()
        {
            if (keys != null && info.Keys.Count == 0)
                throw new InvalidOperationException($"{info.TableName} has no primary key.");
            if (keys == null && wheres.Count > 0)
            {
                var core = QueryCore.FromTable(db, typeof(T));
                wheres.ForEach(core.AddWhere);
                keys = core.Rows().Select(r => SqlWrites.KeyOf(info, core, r[0])).ToList();
            }
            if (keys == null)
                return db.Run((c, t) => SqlWrites.Delete(db, c, t, info.TableName, null));
            return db.Batch((c, t) => keys.Sum(k => SqlWrites.Delete(db, c, t, info.TableName, k)));
        }
    }
}
