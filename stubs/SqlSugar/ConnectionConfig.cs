// Stands in for SqlSugar's connection settings, parameters and join descriptions.
// Every DbType opens the same SQLite store: MySql, SqlServer and Oracle, which the settings may
// name, fall back to SQLite on the connection string's Data Source.
using System;

namespace SqlSugar
{
    public enum DbType
    {
        MySql,
        SqlServer,
        Sqlite,
        Oracle
    }

    public class ConnectionConfig
    {
        public object ConfigId { get; set; }
        public DbType DbType { get; set; }
        public string ConnectionString { get; set; }
        public bool IsAutoCloseConnection { get; set; }
    }

    public class SugarParameter
    {
        public SugarParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public enum JoinType
    {
        Inner,
        Left
    }

    /// <summary>The joins of Queryable&lt;T, T2...&gt;: a join type and its condition for each
    /// table after the first. Only its expression tree is read, never its values.</summary>
    public class JoinQueryInfos
    {
        public JoinQueryInfos(JoinType joinType, bool joinWhere) { }
        public JoinQueryInfos(JoinType joinType, bool joinWhere, JoinType joinType2, bool joinWhere2) { }
        public JoinQueryInfos(JoinType joinType, bool joinWhere, JoinType joinType2, bool joinWhere2, JoinType joinType3, bool joinWhere3) { }
    }
}
