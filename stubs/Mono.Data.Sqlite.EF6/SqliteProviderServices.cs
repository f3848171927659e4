// Stands in for System.Data.SQLite's EF6 provider services under Mono (its native engine ships for
// x86-64 only): System.Data.SQLite.EF6 writes the SQL, Mono.Data.Sqlite runs it, and the tables of
// the model are created when EF creates the database. Registered for the invariant name
// "Mono.Data.Sqlite" in the config file's <entityFramework> section.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite.EF6;
using System.Linq;

namespace Mono.Data.Sqlite.EF6
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        private static readonly DbProviderServices Generator =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand generated = Generator.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            // last_rows_affected() is a function of System.Data.SQLite's engine; SQLite's own is changes().
            var command = new SqliteCommand(generated.CommandText.Replace("last_rows_affected()", "changes()"));
            foreach (DbParameter p in generated.Parameters)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType) { Value = p.Value, Direction = p.Direction });
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) => connection.ConnectionString;

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Generator.GetProviderManifest(manifestToken);

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
            => Convert.ToInt64(Run(connection, "SELECT count(*) FROM sqlite_master WHERE type = 'table'", true)) > 0;

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
            => Run(connection, DbCreateDatabaseScript(null, storeItemCollection), false);

        /// <summary>One CREATE TABLE for each entity set of the store model; a single identity key is SQLite's row id.</summary>
        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var sets = storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>());
            return string.Concat(sets.Select(set =>
            {
                var keys = set.ElementType.KeyProperties;
                bool rowId = keys.Count == 1 && keys[0].StoreGeneratedPattern == StoreGeneratedPattern.Identity;
                var columns = set.ElementType.Properties.Select(p => "[" + p.Name + "] "
                    + (rowId && p == keys[0] ? "INTEGER PRIMARY KEY AUTOINCREMENT" : p.TypeName + (p.Nullable ? "" : " NOT NULL")));
                string key = rowId ? "" : ", PRIMARY KEY (" + string.Join(", ", keys.Select(k => "[" + k.Name + "]")) + ")";
                return "CREATE TABLE [" + (set.Table ?? set.Name) + "] (" + string.Join(", ", columns) + key + ");\n";
            }));
        }

        private static object Run(DbConnection connection, string sql, bool scalar)
        {
            bool opened = connection.State != System.Data.ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }
    }
}
