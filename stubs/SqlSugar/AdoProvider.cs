// Stands in for SqlSugar's Ado: raw SQL sent to SQLite as written, with its parameters.
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SqlSugar
{
    public class AdoProvider
    {
        private readonly SqlSugarProvider db;

        internal AdoProvider(SqlSugarProvider db)
        {
            this.db = db;
        }

        public int ExecuteCommand(string sql, params SugarParameter[] parameters)
        {
            return db.Run((c, t) => db.Execute(c, t, sql, parameters));
        }

        public int ExecuteCommand(string sql, List<SugarParameter> parameters)
        {
            return ExecuteCommand(sql, parameters?.ToArray());
        }

        public DataTable GetDataTable(string sql, params SugarParameter[] parameters)
        {
            return db.Run((c, t) =>
            {
                using (var command = db.Command(c, t, sql, parameters))
                using (var reader = command.ExecuteReader())
                    return ReadTable(reader);
            });
        }

        public DataTable GetDataTable(string sql, List<SugarParameter> parameters)
        {
            return GetDataTable(sql, parameters?.ToArray());
        }

        /// <summary>The rows as T: a simple type from the first column, a class by column names.</summary>
        public List<T> SqlQuery<T>(string sql, List<SugarParameter> parameters)
        {
            DataTable table = GetDataTable(sql, parameters);
            var names = table.Columns.Cast<DataColumn>().Select(col => col.ColumnName).ToArray();
            bool simple = typeof(T) == typeof(string) || typeof(T).IsValueType;
            return table.Rows.Cast<DataRow>()
                .Select(r => (T)(simple ? SugarConvert.FromDb(r[0], typeof(T)) : EntityInfo.Get(typeof(T)).Create(names, r.ItemArray)))
                .ToList();
        }

        public void BeginTran() => db.BeginTran();

        public void CommitTran() => db.CommitTran();

        public void RollbackTran() => db.RollbackTran();

        internal static DataTable ReadTable(IDataReader reader)
        {
            var table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                while (table.Columns.Contains(name))
                    name += i;
                table.Columns.Add(name, SugarConvert.FieldType(reader, i));
            }
            var values = new object[reader.FieldCount];
            while (reader.Read())
            {
                for (int i = 0; i < values.Length; i++)
                    values[i] = SugarConvert.Read(reader, i);
                table.Rows.Add(values);
            }
            return table;
        }
    }

    public class AopProvider
    {
        /// <summary>Called with each statement's SQL and parameters before it runs.</summary>
        public System.Action<string, SugarParameter[]> OnLogExecuting { get; set; }
    }

    public class ContextMethods
    {
        public List<Dictionary<string, object>> DataTableToDictionaryList(DataTable table)
        {
            return table.Rows.Cast<DataRow>()
                .Select(r => table.Columns.Cast<DataColumn>().ToDictionary(col => col.ColumnName, col => r[col] is System.DBNull ? null : r[col]))
                .ToList();
        }
    }
}
