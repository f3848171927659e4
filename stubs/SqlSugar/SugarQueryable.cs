// Stands in for SqlSugar's ISugarQueryable<T...>: the query chain the data layer calls, run by
// QueryCore on the rows read from SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class SugarQueryable<T>
    {
        internal readonly QueryCore Core;

        internal SugarQueryable(QueryCore core)
        {
            Core = core;
        }

        public SugarQueryable<T> Where(Expression<Func<T, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T> OrderBy(Expression<Func<T, object>> expression)
        {
            Core.AddOrder(expression, false);
            return this;
        }

        public SugarQueryable<T> OrderByDescending(Expression<Func<T, object>> expression)
        {
            Core.AddOrder(expression, true);
            return this;
        }

        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression)
        {
            return new SugarQueryable<TResult>(Core.Project<TResult>(expression));
        }

        /// <summary>The columns ToDataTable gives: "*", "b.*", "a.col", "b.col as name".</summary>
        public SugarQueryable<T> Select(string selectValue)
        {
            Core.Select(selectValue);
            return this;
        }

        public SugarQueryable<T> Distinct()
        {
            Core.Distinct();
            return this;
        }

        public SugarQueryable<T> Skip(int count)
        {
            Core.Skip(count);
            return this;
        }

        public SugarQueryable<T> Take(int count)
        {
            Core.Take(count);
            return this;
        }

        public SugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T2), JoinType.Left, joinExpression);
            return new SugarQueryable<T, T2>(Core);
        }

        public SugarQueryable<T, T2> InnerJoin<T2>(Expression<Func<T, T2, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T2), JoinType.Inner, joinExpression);
            return new SugarQueryable<T, T2>(Core);
        }

        /// <summary>The first table's rows (or the selected values).</summary>
        public List<T> ToList()
        {
            return Core.Rows().Select(r => (T)r[0]).ToList();
        }

        /// <summary>The first row, or null when none matches.</summary>
        public T First()
        {
            var row = Core.Rows().FirstOrDefault();
            return row == null ? default(T) : (T)row[0];
        }

        public int Count()
        {
            return Core.Rows().Count;
        }

        /// <summary>SQL's MAX: NULLs are skipped, and no value gives the type's default.</summary>
        public TResult Max<TResult>(Expression<Func<T, TResult>> expression)
        {
            var values = Core.Values<TResult>(expression).Where(v => v != null).ToList();
            return values.Count == 0 ? default(TResult) : values.Max();
        }

        public DataTable ToDataTable()
        {
            return Core.ToDataTable();
        }

        public string ToSqlString()
        {
            return Core.ToSqlString();
        }
    }

    public class SugarQueryable<T, T2> : SugarQueryable<T>
    {
        internal SugarQueryable(QueryCore core) : base(core)
        {
        }

        public SugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, T2, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression)
        {
            return new SugarQueryable<TResult>(Core.Project<TResult>(expression));
        }

        public SugarQueryable<T, T2, T3> LeftJoin<T3>(Expression<Func<T, T2, T3, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T3), JoinType.Left, joinExpression);
            return new SugarQueryable<T, T2, T3>(Core);
        }

        public SugarQueryable<T, T2, T3> InnerJoin<T3>(Expression<Func<T, T2, T3, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T3), JoinType.Inner, joinExpression);
            return new SugarQueryable<T, T2, T3>(Core);
        }
    }

    public class SugarQueryable<T, T2, T3> : SugarQueryable<T>
    {
        internal SugarQueryable(QueryCore core) : base(core)
        {
        }

        public SugarQueryable<T, T2, T3> Where(Expression<Func<T, T2, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3> Where(Expression<Func<T, T2, T3, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3> WhereIF(bool isWhere, Expression<Func<T, T2, T3, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, TResult>> expression)
        {
            return new SugarQueryable<TResult>(Core.Project<TResult>(expression));
        }

        public SugarQueryable<T, T2, T3, T4> LeftJoin<T4>(Expression<Func<T, T2, T3, T4, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T4), JoinType.Left, joinExpression);
            return new SugarQueryable<T, T2, T3, T4>(Core);
        }
    }

    public class SugarQueryable<T, T2, T3, T4> : SugarQueryable<T>
    {
        internal SugarQueryable(QueryCore core) : base(core)
        {
        }

        public SugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, T2, T3, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, T2, T3, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, T2, T3, T4, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public new SugarQueryable<T, T2, T3, T4> OrderByDescending(Expression<Func<T, object>> expression)
        {
            Core.AddOrder(expression, true);
            return this;
        }

        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, TResult>> expression)
        {
            return new SugarQueryable<TResult>(Core.Project<TResult>(expression));
        }

        public SugarQueryable<T, T2, T3, T4, T5> LeftJoin<T5>(Expression<Func<T, T2, T3, T4, T5, bool>> joinExpression)
        {
            Core.AddJoin(typeof(T5), JoinType.Left, joinExpression);
            return new SugarQueryable<T, T2, T3, T4, T5>(Core);
        }
    }

    public class SugarQueryable<T, T2, T3, T4, T5> : SugarQueryable<T>
    {
        internal SugarQueryable(QueryCore core) : base(core)
        {
        }

        public SugarQueryable<T, T2, T3, T4, T5> Where(Expression<Func<T, T2, T3, T4, T5, bool>> expression)
        {
            Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<T, T2, T3, T4, T5> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, T5, bool>> expression)
        {
            if (isWhere)
                Core.AddWhere(expression);
            return this;
        }

        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, T5, TResult>> expression)
        {
            return new SugarQueryable<TResult>(Core.Project<TResult>(expression));
        }
    }
}
