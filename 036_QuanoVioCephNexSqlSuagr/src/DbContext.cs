/*
 * Sets up SqlSugar clients for a local database and a main database, and wraps basic CRUD calls
 * and transaction calls around them. The generic DbContext<T> reaches the database through a
 * SimpleClient built on the DB field, which only the subclass constructors assign. The non-generic
 * DbContext exposes DB publicly. The CodeFirst subclasses map a configured type string to a
 * SqlSugar DbType, falling back to Sqlite. The first time one of them is constructed, it creates
 * the database and its tables, guarded by a flag in GlobalVariable. DataBaseContext<T> also prints
 * each SQL statement to the console and can seed data from InitData.txt.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephPro.Entity;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace QuanoVio.CephNex.SqlSuagr
{
    /// <summary>
    /// Base for typed repositories. DB stays null here, so a subclass constructor must assign it
    /// before any query or write is made.
    /// </summary>
    public class DbContext<T> where T : class, new()
    {
        #region 构造函数
        #region 简单构造新函数

        protected SqlSugarClient DB;

        public DbContext()
        {

        }
        #endregion

        #endregion

        // 简单对象
        protected SimpleClient<T> CurrentDb => new SimpleClient<T>(DB);

        /// <summary>
        /// 查询T类型数据库所有数据
        /// </summary>
        /// <returns></returns>
        protected List<T> QueryAllData()
        {
            // CurrentDb builds a new SimpleClient on every access, but each one wraps the same DB,
            // so all calls share one client.
            return CurrentDb.GetList();
        }

        /// <summary>
        /// 指定条件查询T类型数据库符合条件的所有数据
        /// </summary>
        /// <param name="whereExpression"></param>
        /// <returns></returns>
        protected List<T> QueryAllData(System.Linq.Expressions.Expression<Func<T, bool>> whereExpression)
        {
            return CurrentDb.GetList(whereExpression);
        }

        /// <summary>
        /// 指定条件查询T类型数据库符合条件的首个数据
        /// </summary>
        /// <param name="whereExpression"></param>
        /// <returns></returns>
        protected T QueryFirstData(System.Linq.Expressions.Expression<Func<T, bool>> whereExpression)
        {
            return CurrentDb.GetFirst(whereExpression);
        }


        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        /// <returns></returns>
        public virtual DateTime ServerDate()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected virtual bool Delete(dynamic obj)
        {
            // Because obj is dynamic, the SimpleClient overload is chosen at run time from the
            // object's actual type.
            return CurrentDb.Delete(obj);
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected virtual bool Update(dynamic obj)
        {

            return CurrentDb.Update(obj);
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected virtual bool Insert(dynamic obj)
        {

            return CurrentDb.Insert(obj);
        }


        /// <summary>
        /// There is no BeginTran on this class, so any transaction here has to be started through
        /// DB by a subclass. Both commit and rollback do nothing while DB is null.
        /// </summary>
        public void CommitData()
        {
            DB?.CommitTran();
        }
        public void RollbackData()
        {
            DB?.RollbackTran();
        }
    }

    /// <summary>
    /// Untyped context. Callers use the public DB directly for queries and bracket the work with
    /// BeginTran and CommitData or RollbackData.
    /// </summary>
    public class DbContext
    {
        public SqlSugarClient DB;

        public DbContext()
        {

        }

        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        /// <returns></returns>
        public virtual DateTime ServerDate()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Must be called before CommitData or RollbackData for those to cover the work done in
        /// between. It does nothing while DB is null.
        /// </summary>
        public void BeginTran()
        {
            DB?.BeginTran();
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitData()
        {
            DB?.CommitTran();
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollbackData()
        {
            DB?.RollbackTran();
        }
    }
    #region CodeFirst
    /// <summary>
    /// Typed context for the local store. Its constructor both connects and, the first time it
    /// runs, builds the schema.
    /// </summary>
    public class LocalDataBaseContext<T> : DbContext<T> where T : class, new()
    {
        #region 构造函数

        /// <summary>
        /// Field initializers run before the constructor body, so both config values are already
        /// set when the DbType is chosen.
        /// </summary>
        private string connectionString = AppConfigHelper.LocalDataBaseConnect;
        private string dataBase = AppConfigHelper.LocalDataBaseType;

        public LocalDataBaseContext()
        {
            ConnectionConfig connectionConfig = new ConnectionConfig()
            {
                ConnectionString = connectionString,
                IsAutoCloseConnection = true
            };
            // Matches against enum names with case-sensitive equality. For example, "MySql"
            // selects MySql, while "mysql" or an empty value falls through to Sqlite.
            if (dataBase == DataBaseType.MySql.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.MySql;
            }
            else if (dataBase == DataBaseType.Sqlserver.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.SqlServer;
            }
            else if (dataBase == DataBaseType.Oracle.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.Oracle;
            }
            else
            {
                connectionConfig.DbType = SqlSugar.DbType.Sqlite;
            }
            DB = new SqlSugarClient(connectionConfig);
            // Runs after DB is assigned, because CreateTable works through DB.
            CreateTable();
        }
        #endregion

        private void CreateTable()
        {
            // After the first successful initialisation, later constructions skip all schema work.
            if (GlobalVariable.InitLocalDataBase) { return; }
            DB.DbMaintenance.CreateDatabase();
            // Creates or updates one table for each listed entity type on the local connection.
            DB.CodeFirst.BackupTable().InitTables(
                typeof(ThumbnailCache),
                typeof(ControlInputRecord),
                typeof(FileSyncRecord),
                typeof(ImportRecord),
                typeof(Nexuser),
                typeof(Roles),
                typeof(SyncExtensionInfo),
                typeof(SystemConfig),
                typeof(TableSyncRecord),
                typeof(Users)
                );
            // Set only after both calls return. If either throws, the flag stays false and the
            // next construction tries again.
            GlobalVariable.InitLocalDataBase = true;
        }
    }

    #endregion

    #region 临时使用
    /// <summary>
    /// Untyped local context. It always uses Sqlite and does no table creation.
    /// </summary>
    public class LocalDataBaseContext : DbContext
    {

        #region 构造函数

        /// <summary>
        /// The indexer returns null for an absent "SqliteLocalConnect" entry, so reading
        /// ConnectionString then throws while the object is being constructed.
        /// </summary>
        private string connectionString = ConfigurationManager.ConnectionStrings["SqliteLocalConnect"].ConnectionString;


        public LocalDataBaseContext()
        {
            DB = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = connectionString,
                DbType = SqlSugar.DbType.Sqlite,
                IsAutoCloseConnection = true
            });
        }
        #endregion
    }
    /// <summary>
    /// Typed context for the main store. It connects, logs SQL, builds the schema the first time
    /// and may seed data.
    /// </summary>
    public class DataBaseContext<T> : DbContext<T> where T : class, new()
    {
        #region 构造函数
        /// <summary>
        /// Read once for the type. Convert.ToBoolean yields false for a missing setting, which
        /// turns seeding off, and throws on text that is not a boolean.
        /// </summary>
        private static readonly bool IsDBBuiltInData = Convert.ToBoolean(ConfigurationManager.AppSettings["IsDBBuiltInData"]);
        private string connectionString = AppConfigHelper.DataBaseConnect;
        private string dataBase = AppConfigHelper.DataBaseType;
        public DataBaseContext()
        {
            ConnectionConfig connectionConfig = new ConnectionConfig()
            {
                ConnectionString = connectionString,
                IsAutoCloseConnection = true
            };
            if (dataBase == DataBaseType.MySql.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.MySql;
            }
            else if (dataBase == DataBaseType.Sqlserver.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.SqlServer;
            }
            else if (dataBase == DataBaseType.Oracle.ToString())
            {
                connectionConfig.DbType = SqlSugar.DbType.Oracle;
            }
            else
            {
                connectionConfig.DbType = SqlSugar.DbType.Sqlite;
            }
            DB = new SqlSugarClient(connectionConfig);
            // Prints a separator line and then the SQL text before each execution. The parameter
            // values in pars are not printed.
            DB.Aop.OnLogExecuting = (sql, pars) =>
            {

                Console.WriteLine("----------------------------------------");
                Console.WriteLine(sql);

            };
            CreateTable();
        }
        #endregion

        private void CreateTable()
        {
            if (GlobalVariable.InitDataBase) { return; }
            DB.DbMaintenance.CreateDatabase();
            // Creates or updates the main store's tables for the listed entity types.
            DB.CodeFirst.BackupTable().InitTables(
                typeof(DictTypeClass),
                typeof(DictTypeClassRelation),
                typeof(Item),
                typeof(ItemToPoint),
                typeof(Method),
                typeof(MethodToItem),
                typeof(PointToPoint),
                typeof(FixedPoint),
                typeof(LvIpsConfig),
                typeof(DictType),
                typeof(DictTypeGroup),
                typeof(DoctorPatient),
                typeof(FileDetailInfo),
                typeof(FileInfo),
                typeof(FileIpsExpansion),
                typeof(FileLibrary),
                typeof(LvIpsConfig),
                typeof(Patient),
                typeof(PatientFiles),
                typeof(PatientTags),
                typeof(Stage),
                typeof(StageFiles),
                typeof(SystemConfigCeph),
                typeof(TableExpandFile),
                typeof(Tag),
                typeof(TagType),
                typeof(IpsCephAnalysis),
                typeof(TordaVan.Entity.DictCommon)
                );
            // The flag is set before seeding, so if InitData fails the tables are not initialised
            // again on the next construction, and seeding runs only as part of that first
            // initialisation.
            GlobalVariable.InitDataBase = true;
            InitData();
        }

        /// <summary>
        /// Seeds at most once per database. It returns unless the IsDBBuiltInData setting is true
        /// and the DictType table is empty, so any existing DictType row, for example a count of 1,
        /// skips the whole file.
        /// </summary>
        public void InitData()
        {
            if (IsDBBuiltInData == false) { return; }
            if (DB.Queryable<DictType>().Count() > 0) { return; }
            // The file is expected in the application base directory. ReadAllLines throws if it is
            // missing.
            var token = System.IO.Path.Combine(AppContext.BaseDirectory, "InitData.txt");
            var strSqlArray = System.IO.File.ReadAllLines(token);
            foreach (var strSql in strSqlArray)
            {
                // Each line is run as its own statement, in file order. If one line throws, the
                // loop stops, and earlier lines stay applied unless a transaction is open on DB.
                DB.Ado.ExecuteCommand(strSql);
            }
        }
    }

    /// <summary>
    /// Untyped main context. It picks its DbType through GetDbType and does no logging, table
    /// creation or seeding.
    /// </summary>
    public class DataBaseContext : DbContext
    {

        #region 构造函数
        private string connectionString = AppConfigHelper.DataBaseConnect;
        private string dataBase = AppConfigHelper.DataBaseType;
        public DataBaseContext()
        {
            DB = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = connectionString,
                DbType = GetDbType(dataBase),
                IsAutoCloseConnection = true
            });
        }

        /// <summary>
        /// The SqlSugar type of a configured database type: any unrecognised or missing value is
        /// Sqlite.
        /// </summary>
        public static SqlSugar.DbType GetDbType(string dataBase)
        {
            // Uses the same case-sensitive name matching as the typed constructors. For example,
            // "Oracle" maps to Oracle and "Sqlserver" maps to SqlServer.
            return dataBase == DataBaseType.MySql.ToString() ? SqlSugar.DbType.MySql
                : dataBase == DataBaseType.Sqlserver.ToString() ? SqlSugar.DbType.SqlServer
                : dataBase == DataBaseType.Oracle.ToString() ? SqlSugar.DbType.Oracle
                : SqlSugar.DbType.Sqlite;
        }
        #endregion
    }
    #endregion
}
