// Stands in for the DevExpress library (DevExpress.Data.Filtering, DevExpress.Data.Linq): filter
// criteria and their use on queries. The stand-in's grids offer no filter editor, so the criteria
// they hand on are always empty and leave a query as it is.
using System;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
    }
}

namespace DevExpress.Data.Linq
{
    public class CriteriaToExpressionConverterForObjects { }
}

namespace DevExpress.Data.Linq.Helpers
{
    public static class CriteriaToQueryableExtender
    {
        public static IQueryable AppendWhere(this IQueryable source, Linq.CriteriaToExpressionConverterForObjects converter, Filtering.CriteriaOperator criteria)
        {
            if (criteria == null) return source;
            throw new NotSupportedException("Filter criteria are not supported.");
        }
    }
}
