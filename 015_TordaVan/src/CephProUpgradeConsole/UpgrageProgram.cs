/*
 * Runs the one-off data migration and reports success as a bool. It first pins the working
 * directory and starts a timer. It then asks InitializeVersion whether an old installation exists;
 * with none, it returns true without migrating. Otherwise it runs Execute and stores
 * "UpdateStatus" as "true" or "false" through UpGradeCommonHelper. Any exception is logged and
 * returns false.
 */
using CephProUpgradeConsole.DbUpdateLogic;
using CephProUpgradeConsole.UpGradeCommon;
using QuanoVio.CephPro.Entity;
using NLog;
using System;
using System.IO;

namespace CephProUpgradeConsole
{
    public static class UpgrageProgram
    {
        /// <summary>
        /// This is the class-wide logger, which is also handed to InitializeVersion so migration
        /// steps log to the same target.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();


        public static bool MainStart(string userId, string token)
        {
            try
            {
                // Relative paths, such as the config file the helper expects in the run directory,
                // resolve against the executable's folder whatever directory the caller launched
                // from.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                long nSpan = 0;
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                logger.Info($"{Environment.NewLine}***************************************************************");
                logger.Info($"{Environment.NewLine}**************************数据迁移*****************************");
                logger.Info($"{Environment.NewLine}***************************************************************");
                InitializeVersion initializeVersion = new InitializeVersion(logger, userId, token);
                //新增数据迁移步骤前。先验证是否有旧版本
                if (!initializeVersion.CheckOldVersion)
                {
                    // A client without the old version counts as success, and UpdateStatus is left
                    // unwritten.
                    logger.Info("该客户端未安装旧版本的CephNex，未进行数据迁移操作。");
                    return true;
                }
                if (initializeVersion.Execute())
                {
                    // The status is persisted before the timer stops, so a later failure in
                    // logging cannot lose the result.
                    UpGradeCommonHelper.UpdateCephProIniValue("UpdateStatus", "true");
                    logger.Info("数据库迁移完成");
                    stopwatch.Stop();//获取当前实例测量得出的总时间
                    nSpan = stopwatch.ElapsedMilliseconds;
                    // Integer division truncates the time; for example, 2500 ms is shown as 2
                    // seconds.
                    Console.WriteLine("旧版本迁移完成，用时{0}秒。", nSpan / 1000);
                    logger.Info("旧版本迁移完成，用时{0}秒。", nSpan / 1000);
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    logger.Info($"{Environment.NewLine}*****************************迁移结束***************************");
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    logger.Info($"{Environment.NewLine}***************************************************************");
                    return true;
                }
                else
                {
                    // An explicit "false" records that a migration was attempted and failed.
                    UpGradeCommonHelper.UpdateCephProIniValue("UpdateStatus", "false");
                    logger.Error("数据迁移失败");
                    Console.WriteLine("数据迁移失败。");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception path returns false without writing UpdateStatus.
                logger.Error(ex, "数据迁移失败");
                Console.WriteLine("数据迁移失败。{0}", ex.Message);
                return false;
            }
        }
    }
}
