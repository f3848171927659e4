/*
 * Database kinds 0 to 3; Sqlserver is a second spelling of SqlServer (2).
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataBaseType
    {
        Sqlite = 0,
        MySql = 1,
        SqlServer = 2,
        Oracle = 3,
        Sqlserver = SqlServer
    }
}
