/*
 * Generic data access for entity types derived from BaseEntity, where each call opens its own
 * SQliteDbContext and disposes it before returning. Create adds one entity and saves it, and any
 * failure reaches the caller. GetItems builds a no-tracking query from an optional filter, include
 * list and ordering, and GetItem takes the first row of that result.
 */
using QuanoVio.CephPro.Entity;
using LinqKit;
using LinqKit.Core;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace QuanoVio.CephPro.DBRecordLib.DbSession
{
    public class BaseService<T>
        where T : BaseEntity
    {
        public virtual int Create(T item)
        {
            using (var con = new SQliteDbContext())
            {
                
                con.Set<T>().Add(item);
                try
                {
                    return con.SaveChanges();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        #region HelperFun
        /// <summary>
        /// 查找第一条符合条件的记录
        /// </summary>
        /// <param name="filter">过滤条件</param>
        /// <param name="orderBy">排序方式</param>
        /// <param name="includeProperties">包含的引用表</param>
        /// <returns></returns>
        public virtual T GetItem(Expression<Func<T, bool>> filter = null,
                                       Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
                                        params Expression<Func<T, object>>[] includeProperties)
        {
            // GetItems loads the whole matching list before FirstOrDefault runs in memory, so
            // without orderBy the row picked is whichever came first from the database; the result
            // is null when nothing matches.
            return GetItems(filter, orderBy, includeProperties).FirstOrDefault();
        }

        /// <summary>
        /// 查找所有符合条件的记录
        /// </summary>
        /// <param name="filter">过滤条件</param>
        /// <param name="orderBy">排序方式</param>
        /// <param name="includeProperties">包含的引用表</param>
        /// <returns></returns>
        public virtual List<T> GetItems(Expression<Func<T, bool>> filter = null,
                                        Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
                                        params Expression<Func<T, object>>[] includeProperties)
        {
            using (var db = new SQliteDbContext())
            {
                // AsExpandable lets the filter call other LinqKit expressions; AsNoTracking leaves
                // the results untracked by this context, which is disposed before they are used.
                IQueryable<T> query = (db.Set<T>() as IQueryable<T>).AsExpandable().AsNoTracking();

                if (filter != null)
                {
                    query = query.Where(filter);
                }

                if (includeProperties != null && includeProperties.Length > 0)
                {
                    // Each expression is chained as a further Include, so x => x.Images loads that
                    // navigation in the same query.
                    query = includeProperties.Aggregate(query, (current, includeProperty) => current.Include(includeProperty));
                }

                if (orderBy != null)
                {
                    query = orderBy(query);
                }

                // ToList runs the query while the context is still open; the result is an empty
                // list, not null, when nothing matches.
                return query.ToList();
            }
        }
        #endregion
    }
}
