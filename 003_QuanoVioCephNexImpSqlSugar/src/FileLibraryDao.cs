/*
 * Defines FileLibraryDao, which holds only a static NLog class logger and no other members.
 */
using QuanoVio.CephNex.SqlSuagr;
using NLog;

namespace QuanoVio.CephNex.ImpSqlSugar
{

    /// <summary>
    /// 导入文件表
    /// </summary>
    public class FileLibraryDao
    {
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();//日志

    }
}
