// Stands in for SqlSugar's SimpleClient<T>: one table's list, first row, insert, update by primary
// key and delete, on the client it wraps.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class SimpleClient<T> where T : class, new()
    {
        private readonly SqlSugarProvider context;

        public SimpleClient(SqlSugarProvider context)
        {
            this.context = context;
        }

        public List<T> GetList() => context.Queryable<T>().ToList();

        public List<T> GetList(Expression<Func<T, bool>> whereExpression) => context.Queryable<T>().Where(whereExpression).ToList();

        public T GetFirst(Expression<Func<T, bool>> whereExpression) => context.Queryable<T>().Where(whereExpression).First();

        public bool Insert(T insertObj) => context.Insertable(insertObj).ExecuteCommand() > 0;

        public bool Update(T updateObj) => context.Updateable(updateObj).ExecuteCommand() > 0;

        public bool Delete(T deleteObj) => context.Deleteable(deleteObj).ExecuteCommand() > 0;
    }
}
