// Stands in for SqlSugar's query builder: the tables' rows are read from SQLite, joined, and the
// caller's compiled expressions filter, order, project and page them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace SqlSugar
{
    internal sealed class QueryCore
    {
        private sealed class Join
        {
            public JoinType Kind;
            public Func<object[], bool> On;
            public string Text;
            // From an a.X == b.Y part of the condition: the new table's side and the earlier
            // tables' side, so that rows are matched through a hash lookup, not every pair.
            public Func<object[], object> NewKey, OldKey;
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        /// <summary>A row as SQLite gave it: its rowid and its columns' values.</summary>
        internal sealed class RawRow
        {
            public long RowId;
            public object[] Values;
        }

        private readonly SqlSugarProvider db;
        private readonly List<Type> types = new List<Type>();
        private readonly List<string> aliases = new List<string>();
        private readonly List<Join> joins = new List<Join>();
        private readonly Func<IEnumerable<object[]>> source;
        private readonly List<Func<object[], bool>> wheres = new List<Func<object[], bool>>();
        private readonly List<string> whereTexts = new List<string>();
        private readonly List<Tuple<Func<object[], object>, bool>> orders = new List<Tuple<Func<object[], object>, bool>>();
        private bool distinct;
        private int? skip, take;
        private string selectText;
        private string sql;
        private readonly Dictionary<object, RawRow> raw = new Dictionary<object, RawRow>(new ReferenceComparer());
        private readonly Dictionary<int, string[]> rawNames = new Dictionary<int, string[]>();
        private readonly Dictionary<int, Type[]> rawTypes = new Dictionary<int, Type[]>();

        private QueryCore(SqlSugarProvider db, Type type, Func<IEnumerable<object[]>> source)
        {
            this.db = db;
            this.source = source;
            types.Add(type);
        }

        public static QueryCore FromTable(SqlSugarProvider db, Type type) => new QueryCore(db, type, null);

        public static QueryCore FromSql(SqlSugarProvider db, Type type, string sql) => new QueryCore(db, type, null) { sql = sql };

        /// <summary>Queryable&lt;T, T2...&gt;((a, b...) => new JoinQueryInfos(JoinType, a.X == b.Y, ...)).</summary>
        public static QueryCore FromJoins(SqlSugarProvider db, LambdaExpression lambda)
        {
            var core = new QueryCore(db, lambda.Parameters[0].Type, null);
            core.aliases.Add(lambda.Parameters[0].Name);
            var args = ((NewExpression)lambda.Body).Arguments;
            for (int i = 0; i < args.Count; i += 2)
            {
                var kind = (JoinType)Expression.Lambda(args[i]).Compile().DynamicInvoke();
                core.AddJoin(lambda.Parameters[i / 2 + 1].Type, kind, Expression.Lambda(args[i + 1], lambda.Parameters));
            }
            return core;
        }

        public bool Joined => types.Count > 1;

        public void AddJoin(Type type, JoinType kind, LambdaExpression on)
        {
            if (aliases.Count == 0)
                aliases.Add(on.Parameters[0].Name);
            types.Add(type);
            aliases.Add(on.Parameters[types.Count - 1].Name);
            var join = new Join { Kind = kind, On = RowLambda.Compile<bool>(on, true), Text = on.Body.ToString() };
            var added = on.Parameters[types.Count - 1];
            foreach (var part in Conjuncts(on.Body).OfType<BinaryExpression>().Where(b => b.NodeType == ExpressionType.Equal))
            {
                var left = RowLambda.Parameters(part.Left);
                var right = RowLambda.Parameters(part.Right);
                bool newOnLeft = left.SetEquals(new[] { added });
                var other = newOnLeft ? right : left;
                if (newOnLeft == right.SetEquals(new[] { added }) || other.Count == 0 || other.Contains(added))
                    continue;
                Expression newSide = newOnLeft ? part.Left : part.Right, oldSide = newOnLeft ? part.Right : part.Left;
                join.NewKey = RowLambda.Compile<object>(Expression.Lambda(newSide, on.Parameters), true);
                join.OldKey = RowLambda.Compile<object>(Expression.Lambda(oldSide, on.Parameters), true);
                break;
            }
            joins.Add(join);
        }

        private static IEnumerable<Expression> Conjuncts(Expression e)
        {
            return e.NodeType == ExpressionType.AndAlso
                ? Conjuncts(((BinaryExpression)e).Left).Concat(Conjuncts(((BinaryExpression)e).Right))
                : new[] { e };
        }

        public void AddWhere(LambdaExpression predicate)
        {
            wheres.Add(RowLambda.Compile<bool>(predicate, Joined));
            whereTexts.Add(predicate.Body.ToString());
        }

        public void AddOrder(LambdaExpression key, bool descending)
        {
            orders.Add(Tuple.Create(RowLambda.Compile<object>(key, Joined), descending));
        }

        public void Distinct() => distinct = true;

        public void Skip(int count) => skip = count;

        public void Take(int count) => take = count;

        public void Select(string columns) => selectText = columns;

        /// <summary>A query over this one's rows, each turned into the selector's result.</summary>
        public QueryCore Project<TResult>(LambdaExpression selector)
        {
            var select = RowLambda.Compile<TResult>(selector, Joined);
            return new QueryCore(db, typeof(TResult), () => Rows().Select(r => new object[] { select(r) }));
        }

        /// <summary>The rows (one object per table, or the projected value) after the where,
        /// order, distinct, skip and take.</summary>
        public List<object[]> Rows()
        {
            IEnumerable<object[]> rows = source != null ? source() : Read();
            foreach (var where in wheres)
                rows = rows.Where(where);
            if (orders.Count > 0)
            {
                var comparer = Comparer<object>.Create(CompareValues);
                var sorted = orders[0].Item2 ? rows.OrderByDescending(orders[0].Item1, comparer) : rows.OrderBy(orders[0].Item1, comparer);
                foreach (var order in orders.Skip(1))
                    sorted = order.Item2 ? sorted.ThenByDescending(order.Item1, comparer) : sorted.ThenBy(order.Item1, comparer);
                rows = sorted;
            }
            if (distinct)
                rows = rows.Distinct(new ValueComparer());
            if (skip.HasValue)
                rows = rows.Skip(skip.Value);
            if (take.HasValue)
                rows = rows.Take(take.Value);
            return rows.ToList();
        }

        private List<object[]> Read()
        {
            raw.Clear();
            var tables = db.Run((c, t) => types.Select((type, i) => Load(c, t, type, i)).ToList());
            var rows = tables[0].Select(e => { var r = new object[types.Count]; r[0] = e; return r; }).ToList();
            for (int j = 1; j < types.Count; j++)
            {
                var join = joins[j - 1];
                ILookup<object, object> byKey = null;
                if (join.NewKey != null)
                {
                    var probe = new object[types.Count];
                    byKey = tables[j].Select(e => { probe[j] = e; return new { key = join.NewKey(probe), e }; })
                        .Where(x => x.key != null).ToLookup(x => x.key, x => x.e);
                }
                var joined = new List<object[]>();
                foreach (var row in rows)
                {
                    bool found = false;
                    object key = byKey == null ? null : join.OldKey(row);
                    foreach (var entity in byKey == null ? tables[j] : key == null ? Enumerable.Empty<object>() : byKey[key])
                    {
                        row[j] = entity;
                        if (join.On(row))
                        {
                            joined.Add((object[])row.Clone());
                            found = true;
                        }
                    }
                    row[j] = null;
                    if (!found && join.Kind == JoinType.Left)
                        joined.Add((object[])row.Clone());
                }
                rows = joined;
            }
            return rows;
        }

        private List<object> Load(Mono.Data.Sqlite.SqliteConnection c, Mono.Data.Sqlite.SqliteTransaction t, Type type, int slot)
        {
            var info = EntityInfo.Get(type);
            string text = sql ?? $"SELECT rowid AS \"__rowid\", * FROM \"{info.TableName}\"";
            var list = new List<object>();
            using (var command = db.Command(c, t, text, null))
            using (var reader = command.ExecuteReader())
            {
                int first = sql == null ? 1 : 0;
                var names = Enumerable.Range(first, reader.FieldCount - first).Select(reader.GetName).ToArray();
                rawNames[slot] = names;
                rawTypes[slot] = Enumerable.Range(first, reader.FieldCount - first).Select(i => SugarConvert.FieldType(reader, i)).ToArray();
                while (reader.Read())
                {
                    var values = names.Select((n, i) => SugarConvert.Read(reader, i + first)).ToArray();
                    var entity = info.Create(names, values);
                    raw[entity] = new RawRow { RowId = first == 1 ? reader.GetInt64(0) : 0, Values = values };
                    list.Add(entity);
                }
            }
            return list;
        }

        internal RawRow RawOf(object entity) => raw[entity];

        public IEnumerable<TResult> Values<TResult>(LambdaExpression selector)
        {
            var select = RowLambda.Compile<TResult>(selector, Joined);
            return Rows().Select(select);
        }

        /// <summary>The rows as a table of SQLite's columns: Select("*"), ("b.*"), ("a.col"),
        /// ("b.col as name"), each alias being the join lambdas' parameter name.</summary>
        public DataTable ToDataTable()
        {
            var rows = Rows();
            var table = new DataTable();
            var picks = new List<Tuple<int, int>>();
            foreach (string item in (selectText ?? "*").Split(',').Select(s => s.Trim()))
            {
                string[] parts = item.Split(new[] { " as ", " AS ", " " }, StringSplitOptions.RemoveEmptyEntries);
                string column = parts[0], alias = null;
                int dot = column.IndexOf('.');
                if (dot > 0)
                {
                    alias = column.Substring(0, dot);
                    column = column.Substring(dot + 1);
                }
                for (int slot = 0; slot < types.Count; slot++)
                {
                    if (alias != null && (aliases.Count > slot ? aliases[slot] : null) != alias)
                        continue;
                    for (int i = 0; i < rawNames[slot].Length; i++)
                    {
                        string name = parts.Length > 1 ? parts[parts.Length - 1] : rawNames[slot][i];
                        if ((column == "*" || string.Equals(column, rawNames[slot][i], StringComparison.OrdinalIgnoreCase)) && !table.Columns.Contains(name))
                        {
                            table.Columns.Add(name, rawTypes[slot][i]);
                            picks.Add(Tuple.Create(slot, i));
                        }
                    }
                }
            }
            foreach (var row in rows)
                table.Rows.Add(picks.Select(p => row[p.Item1] == null ? DBNull.Value : raw[row[p.Item1]].Values[p.Item2]).ToArray());
            return table;
        }

        public string ToSqlString()
        {
            var text = $"SELECT {selectText ?? "*"} FROM \"{EntityInfo.Get(types[0]).TableName}\" {aliases.FirstOrDefault()}";
            for (int j = 1; j < types.Count; j++)
                text += $" {joins[j - 1].Kind.ToString().ToUpper()} JOIN \"{EntityInfo.Get(types[j]).TableName}\" {aliases[j]} ON {joins[j - 1].Text}";
            return whereTexts.Count == 0 ? text : text + " WHERE " + string.Join(" AND ", whereTexts.Select(w => "(" + w + ")"));
        }

        /// <summary>SQLite's order: NULL first, text by its bytes.</summary>
        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;
            if (x is string a && y is string b)
                return string.CompareOrdinal(a, b);
            return Comparer<object>.Default.Compare(x, y);
        }

        /// <summary>DISTINCT: rows are the same when their selected values are, property by property.</summary>
        private sealed class ValueComparer : IEqualityComparer<object[]>
        {
            public bool Equals(object[] x, object[] y) => Values(x[0]).SequenceEqual(Values(y[0]));

            public int GetHashCode(object[] row) => Values(row[0]).Aggregate(17, (h, v) => h * 31 + (v?.GetHashCode() ?? 0));

            private static IEnumerable<object> Values(object value)
            {
                if (value == null || value is string || value.GetType().IsValueType)
                    return new[] { value };
                return value.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => p.GetValue(value));
            }
        }
    }
}
