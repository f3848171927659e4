// Stands in for SqlSugar's SqlSugarProvider: one connection configuration, its SQLite connection and
// transaction, and the entry points to queries, inserts, updates, deletes and raw SQL.
// Every DbType opens the same SQLite store (see ConnectionConfig.cs).
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class SqlSugarProvider : IDisposable
    {
        private SqliteConnection connection;
        private SqliteTransaction transaction;

        public SqlSugarProvider(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            Ado = new AdoProvider(this);
            Utilities = new ContextMethods();
            Aop = new AopProvider();
            DbMaintenance = new DbMaintenanceProvider(this);
            CodeFirst = new CodeFirstProvider(this);
        }

        public ConnectionConfig CurrentConnectionConfig { get; }
        public AdoProvider Ado { get; }
        public ContextMethods Utilities { get; }
        public AopProvider Aop { get; }
        public DbMaintenanceProvider DbMaintenance { get; }
        public CodeFirstProvider CodeFirst { get; }

        /// <summary>The SQLite file the connection string names; a relative path is taken from the
        /// program's folder, where the program keeps its databases, and |DataDirectory| is expanded.</summary>
        internal string FilePath
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = CurrentConnectionConfig.ConnectionString };
                object source = null;
                foreach (string key in new[] { "Data Source", "DataSource", "Filename" })
                    if (builder.TryGetValue(key, out source)) break;
                string path = (Convert.ToString(source) ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
                string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = path.Replace("|DataDirectory|", dataDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                return path == ":memory:" ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }

        private SqliteConnection Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = CurrentConnectionConfig.ConnectionString };
            foreach (string key in new[] { "Data Source", "DataSource", "Filename" })
                builder.Remove(key);
            builder["Data Source"] = FilePath;
            var opened = new SqliteConnection(builder.ConnectionString);
            opened.Open();
            return opened;
        }

        /// <summary>Runs work on the transaction's connection, or on one opened for it alone.</summary>
        internal T Run<T>(Func<SqliteConnection, SqliteTransaction, T> work)
        {
            if (transaction != null)
                return work(connection, transaction);
            if (connection != null && !CurrentConnectionConfig.IsAutoCloseConnection)
                return work(connection, null);
            var own = Open();
            if (!CurrentConnectionConfig.IsAutoCloseConnection)
                connection = own;
            try
            {
                return work(own, null);
            }
            finally
            {
                if (CurrentConnectionConfig.IsAutoCloseConnection)
                    own.Dispose();
            }
        }

        /// <summary>Runs writes of several rows as one statement would: all or none.</summary>
        internal int Batch(Func<SqliteConnection, SqliteTransaction, int> work)
        {
            if (transaction != null)
                return work(connection, transaction);
            return Run((c, none) =>
            {
                using (var local = c.BeginTransaction())
                {
                    int count = work(c, local);
                    local.Commit();
                    return count;
                }
            });
        }

        internal SqliteCommand Command(SqliteConnection c, SqliteTransaction t, string sql, IEnumerable<SugarParameter> parameters)
        {
            var pars = (parameters ?? Enumerable.Empty<SugarParameter>()).ToArray();
            Aop.OnLogExecuting?.Invoke(sql, pars);
            var command = c.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;
            foreach (var p in pars)
            {
                string name = p.ParameterName.StartsWith("@") || p.ParameterName.StartsWith(":") || p.ParameterName.StartsWith("$") ? p.ParameterName : "@" + p.ParameterName;
                command.Parameters.Add(new SqliteParameter(name, SugarConvert.ToDb(p.Value)));
            }
            return command;
        }

        internal int Execute(SqliteConnection c, SqliteTransaction t, string sql, IEnumerable<SugarParameter> parameters)
        {
            using (var command = Command(c, t, sql, parameters))
                return command.ExecuteNonQuery();
        }

        public virtual void BeginTran()
        {
            if (transaction != null)
                return;
            connection = connection ?? Open();
            transaction = connection.BeginTransaction();
        }

        public virtual void CommitTran()
        {
            if (transaction == null)
                return;
            transaction.Commit();
            EndTran();
        }

        public virtual void RollbackTran()
        {
            if (transaction == null)
                return;
            transaction.Rollback();
            EndTran();
        }

        private void EndTran()
        {
            transaction.Dispose();
            transaction = null;
            if (CurrentConnectionConfig.IsAutoCloseConnection)
            {
                connection.Dispose();
                connection = null;
            }
        }

        public virtual void Dispose()
        {
            transaction?.Dispose();
            transaction = null;
            connection?.Dispose();
            connection = null;
        }

        /// <summary>The database's clock (SQLite's local time).</summary>
        public DateTime GetDate()
        {
            return DateTime.Parse(Ado.GetDataTable("SELECT strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')").Rows[0][0].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }

        public SugarQueryable<T> Queryable<T>()
        {
            return new SugarQueryable<T>(QueryCore.FromTable(this, typeof(T)));
        }

        public SugarQueryable<T, T2> Queryable<T, T2>(Expression<Func<T, T2, JoinQueryInfos>> joins)
        {
            return new SugarQueryable<T, T2>(QueryCore.FromJoins(this, joins));
        }

        public SugarQueryable<T, T2, T3, T4> Queryable<T, T2, T3, T4>(Expression<Func<T, T2, T3, T4, JoinQueryInfos>> joins)
        {
            return new SugarQueryable<T, T2, T3, T4>(QueryCore.FromJoins(this, joins));
        }

        public SugarQueryable<T> SqlQueryable<T>(string sql) where T : class, new()
        {
            return new SugarQueryable<T>(QueryCore.FromSql(this, typeof(T), sql));
        }

        public InsertableProvider<T> Insertable<T>(T insertObj) where T : class, new()
        {
            return new InsertableProvider<T>(this, new List<T> { insertObj });
        }

        public InsertableProvider<T> Insertable<T>(List<T> insertObjs) where T : class, new()
        {
            return new InsertableProvider<T>(this, insertObjs);
        }

        public UpdateableProvider<T> Updateable<T>() where T : class, new()
        {
            return new UpdateableProvider<T>(this, null);
        }

        public UpdateableProvider<T> Updateable<T>(T updateObj) where T : class, new()
        {
            return new UpdateableProvider<T>(this, new List<T> { updateObj });
        }

        public UpdateableProvider<T> Updateable<T>(List<T> updateObjs) where T : class, new()
        {
            return new UpdateableProvider<T>(this, updateObjs);
        }

        public DeleteableProvider<T> Deleteable<T>() where T : class, new()
        {
            return new DeleteableProvider<T>(this);
        }

        public DeleteableProvider<T> Deleteable<T>(T deleteObj) where T : class, new()
        {
            return new DeleteableProvider<T>(this).Entities(new List<T> { deleteObj });
        }

        /// <summary>Deletes the row whose primary key is the given value.</summary>
        public DeleteableProvider<T> Deleteable<T>(object primaryKeyValue) where T : class, new()
        {
            return new DeleteableProvider<T>(this).Key(primaryKeyValue);
        }

        public StorageableProvider<T> Storageable<T>(T data) where T : class, new()
        {
            return new StorageableProvider<T>(this, new List<T> { data });
        }

        public StorageableProvider<T> Storageable<T>(List<T> dataList) where T : class, new()
        {
            return new StorageableProvider<T>(this, dataList);
        }
    }
}
