// Stands in for SqlSugar's SqlSugarClient: the first connection configuration's provider, plus the
// others by ConfigId; its transaction spans every configuration.
// Every DbType opens the same SQLite store (see ConnectionConfig.cs).
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class SqlSugarClient : SqlSugarProvider
    {
        private readonly List<SqlSugarProvider> others;

        public SqlSugarClient(ConnectionConfig config) : this(new List<ConnectionConfig> { config })
        {
        }

        public SqlSugarClient(List<ConnectionConfig> configs) : base(configs[0])
        {
            others = configs.Skip(1).Select(c => new SqlSugarProvider(c)).ToList();
        }

        public SqlSugarProvider GetConnection(object configId)
        {
            return Equals(configId?.ToString(), CurrentConnectionConfig.ConfigId?.ToString()) ? this
                : others.First(p => Equals(configId?.ToString(), p.CurrentConnectionConfig.ConfigId?.ToString()));
        }

        public override void BeginTran()
        {
            base.BeginTran();
            others.ForEach(p => p.BeginTran());
        }

        public override void CommitTran()
        {
            base.CommitTran();
            others.ForEach(p => p.CommitTran());
        }

        public override void RollbackTran()
        {
            base.RollbackTran();
            others.ForEach(p => p.RollbackTran());
        }

        public override void Dispose()
        {
            base.Dispose();
            others.ForEach(p => p.Dispose());
        }
    }
}
