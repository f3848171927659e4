// Stands in for SqlSugar's IUpdateable<T>: entities (or column dictionaries with AS(table)) written
// back by primary key or WhereColumns, or SetColumns applied to the rows that Where matches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class UpdateableProvider<T>
    {
        private readonly SqlSugarProvider db;
        private readonly List<T> items;
        private readonly EntityInfo info = EntityInfo.Get(typeof(T));
        private readonly List<Tuple<string, Func<object[], object>>> sets = new List<Tuple<string, Func<object[], object>>>();
        private readonly List<LambdaExpression> wheres = new List<LambdaExpression>();
        private readonly HashSet<string> ignored = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private List<string> whereColumns;
        private string tableName;

        internal UpdateableProvider(SqlSugarProvider db, List<T> items)
        {
            this.db = db;
            this.items = items;
        }

        /// <summary>p => p.Column == value: the column gets the value, which may read the row.</summary>
        public UpdateableProvider<T> SetColumns(Expression<Func<T, bool>> columns)
        {
            var equal = (BinaryExpression)columns.Body;
            Expression left = equal.Left;
            while (left.NodeType == ExpressionType.Convert)
                left = ((UnaryExpression)left).Operand;
            string column = info.FindProperty(((MemberExpression)left).Member).Name;
            sets.Add(Tuple.Create(column, RowLambda.Compile<object>(Expression.Lambda(equal.Right, columns.Parameters), false)));
            return this;
        }

        public UpdateableProvider<T> SetColumnsIF(bool isUpdateColumns, Expression<Func<T, bool>> columns)
        {
            return isUpdateColumns ? SetColumns(columns) : this;
        }

        public UpdateableProvider<T> Where(Expression<Func<T, bool>> expression)
        {
            wheres.Add(expression);
            return this;
        }

        public UpdateableProvider<T> WhereColumns(params string[] columns)
        {
            whereColumns = columns.ToList();
            return this;
        }

        public UpdateableProvider<T> WhereColumns(Expression<Func<T, object>> columns)
        {
            Expression body = columns.Body;
            while (body.NodeType == ExpressionType.Convert)
                body = ((UnaryExpression)body).Operand;
            var members = body is NewExpression n ? n.Members.ToList() : new List<System.Reflection.MemberInfo> { ((MemberExpression)body).Member };
            whereColumns = members.Select(m => info.FindProperty(m).Name).ToList();
            return this;
        }

        public UpdateableProvider<T> IgnoreColumns(params string[] columns)
        {
            ignored.UnionWith(columns);
            return this;
        }

        public UpdateableProvider<T> AS(string tableName)
        {
            this.tableName = tableName;
            return this;
        }

        /// <summary>The number of rows changed.</summary>
        public int ExecuteCommand()
        {
            string table = tableName ?? info.TableName;
            if (items == null)
            {
                var core = QueryCore.FromTable(db, typeof(T));
                wheres.ForEach(core.AddWhere);
                var matched = core.Rows();
                return db.Batch((c, t) => matched.Sum(row =>
                    SqlWrites.Update(db, c, t, table, sets.ToDictionary(s => s.Item1, s => s.Item2(row)), SqlWrites.KeyOf(info, core, row[0]))));
            }
            var keys = whereColumns ?? info.Keys.Select(k => k.Name).ToList();
            if (keys.Count == 0)
                throw new InvalidOperationException($"{table} has no primary key: call WhereColumns.");
            return db.Batch((c, t) => items.Sum(item =>
            {
                var row = item as IDictionary<string, object>
                    ?? info.Columns.Where(col => !col.IsIdentity).ToDictionary(col => col.Name, col => col.Property.GetValue(item), StringComparer.OrdinalIgnoreCase);
                var where = keys.ToDictionary(k => k, k => row[k]);
                var set = row.Where(v => !ignored.Contains(v.Key) && !keys.Contains(v.Key, StringComparer.OrdinalIgnoreCase)).ToDictionary(v => v.Key, v => v.Value);
                return SqlWrites.Update(db, c, t, table, set, where);
            }));
        }
    }
}
