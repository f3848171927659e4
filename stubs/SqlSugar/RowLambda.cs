// Stands in for SqlSugar's expression-to-SQL translation: the caller's lambda is compiled to run on
// rows read from SQLite, keeping SQL's answers where C# would differ (a NULL column or a table row
// that a left join did not find compares as unknown; LIKE ignores ASCII case).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    internal static class RowLambda
    {
        /// <summary>(a, b, ...) => body becomes row => body, with a = row[0], b = row[1], ...
        /// When joined is set, the tables after the first may be missing (null) in a row.</summary>
        public static Func<object[], TResult> Compile<TResult>(LambdaExpression lambda, bool joined)
        {
            var row = Expression.Parameter(typeof(object[]), "row");
            var slots = lambda.Parameters
                .Select((p, i) => new { p, slot = (Expression)Expression.Convert(Expression.ArrayIndex(row, Expression.Constant(i)), p.Type) })
                .ToDictionary(x => x.p, x => x.slot);
            var optional = new HashSet<ParameterExpression>(joined ? lambda.Parameters.Skip(1) : Enumerable.Empty<ParameterExpression>());
            Expression body = new SqlSemantics(slots, optional).Visit(lambda.Body);
            if (body.Type != typeof(TResult))
                body = Expression.Convert(body, typeof(TResult));
            return Expression.Lambda<Func<object[], TResult>>(body, row).Compile();
        }

        /// <summary>The lambda parameters an expression reads.</summary>
        public static HashSet<ParameterExpression> Parameters(Expression e)
        {
            var found = new HashSet<ParameterExpression>();
            new Collector(found).Visit(e);
            return found;
        }

        private sealed class SqlSemantics : ExpressionVisitor
        {
            private static readonly Expression NullString = Expression.Constant(null, typeof(string));
            private readonly Dictionary<ParameterExpression, Expression> slots;
            private readonly HashSet<ParameterExpression> optional;

            public SqlSemantics(Dictionary<ParameterExpression, Expression> slots, HashSet<ParameterExpression> optional)
            {
                this.slots = slots;
                this.optional = optional;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return slots.TryGetValue(node, out var slot) ? slot : node;
            }

            /// <summary>A column of a missing table reads as NULL (the type's default).</summary>
            protected override Expression VisitMember(MemberExpression node)
            {
                if (node.Expression is ParameterExpression p && optional.Contains(p))
                {
                    Expression slot = slots[p];
                    return Expression.Condition(Expression.Equal(slot, Expression.Constant(null, p.Type)), Expression.Default(node.Type), node.Update(slot));
                }
                return base.VisitMember(node);
            }

            /// <summary>A comparison with a column of a missing table is unknown (false), except
            /// IS NULL, which holds.</summary>
            protected override Expression VisitBinary(BinaryExpression node)
            {
                Expression visited = base.VisitBinary(node);
                bool comparison = node.NodeType == ExpressionType.Equal || node.NodeType == ExpressionType.NotEqual
                    || node.NodeType == ExpressionType.LessThan || node.NodeType == ExpressionType.LessThanOrEqual
                    || node.NodeType == ExpressionType.GreaterThan || node.NodeType == ExpressionType.GreaterThanOrEqual;
                var used = Parameters(node).Where(optional.Contains).ToList();
                if (!comparison || used.Count == 0)
                    return visited;
                var present = used.Select(p => (Expression)Expression.NotEqual(slots[p], Expression.Constant(null, p.Type))).Aggregate(Expression.AndAlso);
                if (node.NodeType == ExpressionType.Equal && (IsNull(node.Left) || IsNull(node.Right)))
                    return Expression.OrElse(Expression.Not(present), visited);
                return Expression.AndAlso(present, visited);
            }

            /// <summary>A string method on a NULL column gives NULL (false for a test); Contains,
            /// StartsWith and EndsWith are LIKE, which ignores ASCII case.</summary>
            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                if (node.Object == null || node.Object.Type != typeof(string))
                    return base.VisitMethodCall(node);
                Expression target = Visit(node.Object);
                var args = Visit(node.Arguments);
                Expression call;
                string name = node.Method.Name;
                if ((name == "Contains" || name == "StartsWith" || name == "EndsWith") && args.Count == 1 && args[0].Type == typeof(string))
                {
                    var ignoreCase = Expression.Constant(StringComparison.OrdinalIgnoreCase);
                    call = name == "Contains"
                        ? (Expression)Expression.GreaterThanOrEqual(Expression.Call(target, typeof(string).GetMethod("IndexOf", new[] { typeof(string), typeof(StringComparison) }), args[0], ignoreCase), Expression.Constant(0))
                        : Expression.Call(target, typeof(string).GetMethod(name, new[] { typeof(string), typeof(StringComparison) }), args[0], ignoreCase);
                    call = Expression.AndAlso(Expression.NotEqual(args[0], NullString), call);
                }
                else
                {
                    call = node.Update(target, args);
                }
                var isNull = Expression.Equal(target, NullString);
                return call.Type == typeof(bool)
                    ? Expression.AndAlso(Expression.Not(isNull), call)
                    : (Expression)Expression.Condition(isNull, Expression.Default(call.Type), call);
            }

            private static bool IsNull(Expression e)
            {
                while (e.NodeType == ExpressionType.Convert)
                    e = ((UnaryExpression)e).Operand;
                return e is ConstantExpression c && c.Value == null;
            }

        }

        private sealed class Collector : ExpressionVisitor
        {
            private readonly HashSet<ParameterExpression> found;

            public Collector(HashSet<ParameterExpression> found)
            {
                this.found = found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                found.Add(node);
                return node;
            }
        }
    }
}
