/*
 * Wraps a SqlSugarClient bound to a SQLite database: the constructor stores the connection string
 * and builds the client immediately, the SqlSugar property hands it out, and Dispose releases it.
 */
using SqlSugar;
using System;

namespace CephProUpgradeConsole.SqlSugarDrive
{
    public class SqlSugarDbDrive : IDisposable
    {
        private SqlSugarClient sqlSugar = null;
        public void Dispose()
        {
            sqlSugar.Dispose();
        }

        public SqlSugarClient SqlSugar { get { return sqlSugar; } }

        string conn = string.Empty;
        public SqlSugarDbDrive(string conn)
        {
            this.conn = conn;
            InitSqlSugar();
        }

        private void InitSqlSugar()
        {

            //创建数据库对象
            ConnectionConfig connectionConfig = new ConnectionConfig
            {
                ConnectionString = conn,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true
            };

            // With IsAutoCloseConnection set, the client closes its connection after each
            // operation.
            sqlSugar = new SqlSugarClient(connectionConfig);

            //打印sql语句
            sqlSugar.Aop.OnLogExecuting = (sql, pars) =>
            {
                Console.WriteLine("----------------------------------------");
                // Only the SQL text is printed; the parameter values in pars are not logged.
                Console.WriteLine(sql);
            };

        }


    }
}
