/*
 * Migrates data from an older CephNEX install into a TordaVan install on the same machine. The
 * constructor finds both installs under HKLM\SOFTWARE\QuanoVio, builds SQLite connection strings
 * from their folders and copies the old databases next to the new ones. Execute then runs
 * twenty-one numbered steps. These copy tables, move referenced files under the new folder, and
 * call a sync service to align owners, sync flags and row ids. A failing step stores its number as
 * TableIndex, and Execute reads that value so a later run starts there. Every row written is
 * stamped with the user id held in GlobalVariable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Constant;
using CephProUpgradeConsole.SqlSugarDrive;
using NLog;
using Microsoft.Win32;
using Newtonsoft.Json;
using TordaVan.Entity;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ChnChar;
using Dicom;
using CephProUpgradeConsole.UpGradeCommon;
using Newtonsoft.Json.Linq;
using CephProUpgradeConsole.OldEntity;
using QuanoVio.CephPro.EntityDTO;
using QuanoVio.CephNex.Common.Enumeration;
using FileInfo = TordaVan.Entity.FileInfo;
using FileGroup = QuanoVio.CephPro.Entity.PatientManage.FileGroup;

namespace CephProUpgradeConsole.DbUpdateLogic
{
    /// <summary>
    /// Holds paths and connection strings that the constructor sets once and every step method
    /// reads. The steps only work after the constructor has reached InitDicts. Until then the
    /// new-side connection strings and the step table are empty.
    /// </summary>
    public class InitializeVersion
    {
        /// <summary>
        /// 日志对象
        /// </summary>
        private Logger logger;

        /// <summary>
        /// Set to true as soon as a CephNEX registry entry is found whose Path lacks TordaVan. It
        /// stays true even when the later TordaVan lookup fails. In that case the new-side
        /// connection strings and the step table are left empty.
        /// </summary>
        public bool CheckOldVersion { get; set; }

        /// <summary>
        ///旧CephPro对应数据库链接地址
        /// </summary>
        private string connectionPrefix = "Data Source=";

        /// <summary>
        ///CephPro对应后缀数据库链接地址
        /// </summary>
        private string connectionSuffix = ";Pooling=True;BinaryGuid=False";

        /// <summary>
        ///旧CephPro对应数据库链接地址
        /// </summary>
        private string OldSqliteConnect = string.Empty;

        /// <summary>
        ///IPS对应数据库链接地址
        /// </summary>
        private string MeasurementMethodsSqliteConnect = string.Empty;

        /// <summary>
        ///CephProcephpro对应数据库链接地址
        /// </summary>
        private string DataBaseConnect = string.Empty;

        /// <summary>
        ///CephProLocalcephpro对应数据库链接地址
        /// </summary>
        private string LocalDataBaseConnect = string.Empty;

        /// <summary>
        /// Maps step number to a label. Execute switches on the key. It walks the entries in the
        /// dictionary's enumeration order, which for these fresh insertions is 1 to 21.
        /// </summary>
        private Dictionary<int, string> dict = new Dictionary<int, string>();

        /// <summary>
        /// Raw registry Path value of the old install. Every use takes Path.GetDirectoryName of it,
        /// so the value names a file inside the install folder rather than the folder itself.
        /// </summary>
        private string oldPath = string.Empty;

        /// <summary>
        /// Raw registry Path value of the new install. Its folder holds the target databases and
        /// the relocated files, and the full value is written into the old product's registry entry
        /// at the end.
        /// </summary>
        private string newPath = string.Empty;

        /// <summary>
        /// Token passed with every sync service request in steps 19 to 21.
        /// </summary>
        private string nowToken = string.Empty;

        /// <summary>
        /// Maps the old image DataType to the new FileInfo.FileGroup. For example, DataType 2 gives
        /// FileGroup 9. A DataType missing here leaves FileGroup null. A folder holding .dcm or
        /// .raw files later overrides whatever value was mapped.
        /// </summary>
        private static readonly Dictionary<int, int> DataTypeFileGroups = new Dictionary<int, int>
        {
            { 0, -1 }, { 1, 0 }, { 2, 9 }, { 3, 11 }, { 4, 12 }
        };

        /// <summary>
        /// Maps the old image ImageType to the new FileInfo.Type. Several old types share the
        /// target 91. An unlisted type, such as 31, leaves Type untouched by the migration.
        /// </summary>
        private static readonly Dictionary<int, int> ImageTypeFileTypes = new Dictionary<int, int>
        {
            { 0, 80 }, { 1, 8 }, { 2, 9 }, { 3, 91 }, { 4, 10 }, { 5, 11 }, { 6, 4 }, { 7, 6 },
            { 8, 5 }, { 9, 2 }, { 10, 3 }, { 11, 1 }, { 12, 16 }, { 13, 18 }, { 14, 14 }, { 15, 15 },
            { 16, 12 }, { 17, 17 }, { 18, 13 }, { 19, 19 }, { 20, 91 }, { 21, 91 }, { 22, 91 }, { 23, 91 },
            { 24, 91 }, { 25, 100 }, { 26, 101 }, { 27, 91 }, { 28, 91 }, { 29, 91 }, { 30, 102 }
        };

        /// <summary>
        /// Maps old tag strings found in a patient's TagsStr JSON to new tag ids; for example, old
        /// "2" becomes TagId "4". A tag that is not listed still produces a PatientTags row, with
        /// an empty TagId.
        /// </summary>
        private static readonly Dictionary<string, string> OldTagIds = new Dictionary<string, string>
        {
            { "0", "1" }, { "1", "10" }, { "2", "4" }, { "3", "5" }, { "4", "7" }, { "5", "8" }, { "6", "11" }
        };

        /// <summary>
        /// The constructor only prepares the run when the old CephNEX install is found and its
        /// registry path does not contain TordaVan. Otherwise CheckOldVersion is false and nothing
        /// else is set.
        /// </summary>
        public InitializeVersion(Logger logger, string userId, string token)
        {
            this.logger = logger;
            logger.Info("开始获取旧版CephNex软件的安装路径。");
            // The old product is looked up first. path is only meaningful when the lookup returns
            // true.
            if (CheckHasInstalledSoftWare("CephNEX", out var path)) {
                logger.Info("开始获取旧版CephNex软件的安装路径--->" + path);
                CheckOldVersion = true;
                // A CephNEX entry whose path already contains TordaVan is treated as already
                // upgraded. It is not treated as an old install.
                if (path.Contains("TordaVan")) {
                    CheckOldVersion = false;
                    return;
                }
            }
            else {
                logger.Info("开始获取旧版CephNex软件的安装路径--失败。");
                CheckOldVersion = false;
                return;
            }
            // From here on the old install is known. Every old-side path and connection string
            // below is derived from its folder.
            oldPath = path;
            // Example: Path C:\A\CephNEX\App.exe gives Data
            // Source=C:\A\CephNEX\CephPro.db;Pooling=True;BinaryGuid=False, because the prefix
            // joins the folder and the suffix follows the file name.
            OldSqliteConnect = Path.Combine(connectionPrefix + Path.GetDirectoryName(path), "CephPro.db" + connectionSuffix);
            logger.Info("旧版数据库链接地址为：" + OldSqliteConnect);
            // The measurement-method database sits in the same folder as CephPro.db and gets the
            // same prefix and suffix.
            MeasurementMethodsSqliteConnect = Path.Combine(connectionPrefix + Path.GetDirectoryName(path), "MeasurementMethod.db" + connectionSuffix);
            logger.Info("旧版数据库IPS链接地址为：" + MeasurementMethodsSqliteConnect);

            logger.Info("开始获取新版TordaVan软件的安装路径。");

            // The new install must also be registered. Its folder supplies both target databases
            // and is the destination for every file copy.
            if (CheckHasInstalledSoftWare("TordaVan", out var path1)) {
                logger.Info("开始获取新版TordaVan软件的安装路径:" + path1);
            }
            else {
                logger.Info("开始获取新版TordaVan软件的安装路径--失败。");
                // Returning here skips the backups and InitDicts, so dict stays empty. Execute
                // then returns false unless TableIndex already holds a value.
                return;
            }

            newPath = path1;

            // Both target databases live in the new install folder: CephNexDb.db is the main one
            // and CephNexLocalDb.db the local one.
            DataBaseConnect = Path.Combine(connectionPrefix + Path.GetDirectoryName(path1),"CephNexDb.db" + connectionSuffix);
            logger.Info("新版数据库链接地址为：" + DataBaseConnect);
            LocalDataBaseConnect = Path.Combine(connectionPrefix + Path.GetDirectoryName(path1), "CephNexLocalDb.db" + connectionSuffix);
            logger.Info("新版数据库链接地址为：" + LocalDataBaseConnect);

            //先进行数据库的备份
            var oldNormal = Path.Combine(Path.GetDirectoryName(path), "CephPro.db");
            var oldIps = Path.Combine(Path.GetDirectoryName(path), "MeasurementMethod.db");
            // Copies of both old databases are placed in the new folder before any step runs,
            // overwriting earlier copies. The steps still read the originals through the old-side
            // connection strings.
            File.Copy(oldNormal, Path.Combine(Path.GetDirectoryName(path1), "CephPro.db"), true);
            File.Copy(oldIps, Path.Combine(Path.GetDirectoryName(path1), "MeasurementMethod.db"), true);
            logger.Info("旧版本数据库备份成功。");

            // Every step stamps this id into CreateUserId and UpdateUserId, so it must be set
            // before Execute runs.
            GlobalVariable.CerphNexUserId = userId;
            logger.Info("用户ID为：" + GlobalVariable.CerphNexUserId);
            nowToken = token;
            // Only whether a token exists is logged; its value is replaced by asterisks.
            logger.Info("Token为：" + (string.IsNullOrEmpty(nowToken) ? string.Empty : "******"));

            // The step table is filled last, so only an instance that got through both lookups and
            // the backups has steps to run.
            InitDicts();
        }

        /// <summary>
        /// Resets and refills the step table. The keys 1 to 21 are also the resume indexes written
        /// to TableIndex. Renumbering them would make an index stored by an earlier run point at a
        /// different step.
        /// </summary>
        private void InitDicts()
        {
            dict.Clear();
            dict.Add(1, "Nexuser");
            dict.Add(2, "LvUsers");
            dict.Add(3, "LvRoles");
            dict.Add(4, "ControlInputRecord");
            dict.Add(5, "ThumbnailCache");
            dict.Add(6, "OldLvIpsConfig");
            dict.Add(7, "OldItem");
            dict.Add(8, "OldItemToPoint");
            dict.Add(9, "OldMethod");
            dict.Add(10, "OldMethodToItem");
            dict.Add(11, "OldPoint");
            dict.Add(12, "OldPointToPoint");
            dict.Add(13, "OldLvSystemConfig");
            dict.Add(14, "SystemConfigCeph");
            dict.Add(15, "OldImportRecord");
            dict.Add(16, "OldPatient");
            dict.Add(17, "Record");
            dict.Add(18, "Image");
            dict.Add(19, "设置用户信息");
            dict.Add(20, "同步状态");
            dict.Add(21, "清洗相关表");
        }

        /// <summary>
        /// Runs every step from the stored resume index onward and returns false at the first
        /// failure, with that step's number left in TableIndex. Example: if step 9 failed earlier,
        /// TableIndex holds 9, steps 1 to 8 are skipped and 9 runs again. Only when all steps pass
        /// does it clear the helper section, repoint the old registry Path and copy the new
        /// databases to _Upgrade files.
        /// </summary>
        public bool Execute()
        {
            // A missing or empty value means a fresh run that starts at step 1.
            var tableIndex = UpGradeCommonHelper.ReadCephProIniValue("TableIndex");
            // With no steps and no stored index there is nothing to do. With a stored index but no
            // steps, the loop does nothing and the finishing work below still runs.
            if (!dict.Any() && string.IsNullOrEmpty(tableIndex))
                return false;

            foreach (var item in dict) {
                // An empty index is treated as 0, so every key passes the check below.
                if (string.IsNullOrEmpty(tableIndex))
                    tableIndex = "0";
                // Keys below the stored index finished on an earlier run. The stored key itself
                // runs again, because it is the step that failed.
                if (item.Key < Convert.ToInt32(tableIndex))
                    continue;

                bool succeeded;
                switch (item.Key) {
                    case 1:
                        // Step 1 has no action. RunStep treats the null as success and only logs
                        // the message.
                        succeeded = RunStep(1, null, "表：NexUser迁移成功，索引为：1");
                        break;
                    case 2:
                        // Steps 2 to 5, 13 and 15 replace whole tables in the local database.
                        // Steps 6 and 14 replace tables in the main database, and 7 to 12 add only
                        // missing rows. Steps 16 to 18 insert patients, stages and files, and 19
                        // to 21 call the sync service.
                        succeeded = RunStep(2, LvUserTable, "表：LvUsers迁移成功，索引为：2");
                        break;
                    case 3:
                        succeeded = RunStep(3, LvRolesTable, "表：LvRoles迁移成功，索引为：3");
                        break;
                    case 4:
                        succeeded = RunStep(4, ControlInputRecordTable, "表：ControlInputRecord迁移成功，索引为：4");
                        break;
                    case 5:
                        succeeded = RunStep(5, ThumbnailCacheTable, "表：ThumbnailCache迁移成功，索引为：5");
                        break;
                    case 6:
                        succeeded = RunStep(6, OldLvIpsConfigTable, "表：LvIpsConfig迁移成功，索引为：6");
                        break;
                    case 7:
                        succeeded = RunStep(7, OldItemTable, "表：Item迁移成功，索引为：7");
                        break;
                    case 8:
                        succeeded = RunStep(8, OldItemToPointTable, "表：ItemToPoint迁移成功，索引为：8");
                        break;
                    case 9:
                        succeeded = RunStep(9, OldMethodTable, "表：Method迁移成功，索引为：9");
                        break;
                    case 10:
                        succeeded = RunStep(10, OldMethodToItemTable, "表：MethodToItem迁移成功，索引为：10");
                        break;
                    case 11:
                        succeeded = RunStep(11, OldPointTable, "表：Point迁移成功，索引为：11");
                        break;
                    case 12:
                        succeeded = RunStep(12, OldPointToPointTable, "表：PointToPoint迁移成功，索引为：12");
                        break;
                    case 13:
                        succeeded = RunStep(13, OldLvSystemConfigTable, "表：LvSystemConfig迁移成功，索引为：13");
                        break;
                    case 14:
                        succeeded = RunStep(14, SystemConfigCephTable, "表：system_config_ceph迁移成功，索引为：14");
                        break;
                    case 15:
                        succeeded = RunStep(15, OldImportRecordTable, "表：import_record迁移成功，索引为：15");
                        break;
                    case 16:
                        // Image rows keep the old PatientID and RecordID. Those match the ids
                        // steps 16 and 17 give patients and stages when the old rows had ids,
                        // which is why patients, records and images run in this order.
                        succeeded = RunStep(16, OldPatientTable, "表：Patient迁移成功，索引为：16");
                        break;
                    case 17:
                        succeeded = RunStep(17, OldRecordTable, "表：Record迁移成功，索引为：17");
                        break;
                    case 18:
                        succeeded = RunStep(18, OldImageTable, "表：Image迁移成功，索引为：18");
                        break;
                    case 19:
                        // Steps 19 to 21 read the migrated patients back, so they must follow 16
                        // to 18. Step 19 rewrites create_user_id from the service's mapping, and
                        // step 21 then uses create_user_id to match local rows against the
                        // service's data.
                        succeeded = RunStep(19, SettingUpdateUser, "设置用户帐号信息成功，索引为：19");
                        break;
                    case 20:
                        succeeded = RunStep(20, SettingPatientStatus, "设置相关同步状态成功，索引为：20");
                        break;
                    case 21:
                        succeeded = RunStep(21, SettingRelationInfoAddition, "清洗新生成相关表成功，索引为：21");
                        break;
                    default:
                        succeeded = true;
                        break;
                }
                // RunStep has already stored this index. Returning here keeps later steps from
                // running on top of incomplete data.
                if (!succeeded)
                    return false;
            }

            // Reached only after every step in the table returned true.
            UpGradeCommonHelper.ClearSection();
            UpdateOldVersionPath("CephNEX");
            var newDirectory = Path.GetDirectoryName(newPath);
            var newNormal = Path.Combine(newDirectory, "CephNexDb.db");
            var newLocal = Path.Combine(newDirectory, "CephNexLocalDb.db");
            // The migrated databases are copied next to themselves as *_Upgrade.db, overwriting
            // any copies from an earlier run.
            File.Copy(newNormal, Path.Combine(newDirectory, "CephNexDb_Upgrade.db"), true);
            File.Copy(newLocal, Path.Combine(newDirectory, "CephNexLocalDb_Upgrade.db"), true);
            logger.Info("数据迁移后数据库备份成功。");
            return true;
        }

        /// <summary>
        /// 执行单个迁移步骤，失败时记录当前索引
        /// </summary>
        private bool RunStep(int index, Func<bool> step, string message)
        {
            // A null step passes without being called. A false result stores index as TableIndex
            // so Execute resumes at this step next time. Success writes nothing, so in this method
            // the stored value only changes on failure.
            if (step != null && !step()) {
                UpGradeCommonHelper.UpdateCephProIniValue("TableIndex", index.ToString());
                return false;
            }
            // The message goes to both the console and the log.
            Console.WriteLine(message);
            logger.Info(message);
            return true;
        }

        /// <summary>
        /// Copies old users into the local Users table, replacing all existing rows. Numeric ids
        /// and RoleId become text, and the password hash field is copied as is. Returns true when
        /// there is nothing to copy and false on any exception.
        /// </summary>
        private bool LvUserTable()
        {
            try {
                logger.Info("表：LvUsers-开始执行迁移。");
                List<LvUsers> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<LvUsers>().ToList();
                }
                // An empty source returns before the delete, so users already in the local table
                // are kept.
                if (!oldList.Any()) {
                    logger.Info("表：LvUsers-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.Users>();
                foreach (var old in oldList) {
                    newList.Add(new QuanoVio.CephNex.LocalEntity.Users {
                        Id = old.Id.ToString(),
                        RealName = old.RealName,
                        PasswordMd5base64 = old.PasswordMd5Base64,
                        Account = old.Account,
                        IsTemporary = old.IsTemporary,
                        RoleId = old.RoleId.ToString(),
                        Updatetime = DateTime.Now,
                        Createtime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        CreateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                // Users, roles, control input records, thumbnails, system config and import records go to the
                // local database. Measurement data, patients and files go to the main new
                // database.
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    // Delete then insert means a rerun of this step replaces the table instead of
                    // adding duplicate users.
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.Users>().ExecuteCommand();
                    // Any non-negative affected count from the insert counts as success.
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：LvUsers-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：LvUsers-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：LvUsers-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as the user step, applied to roles. An empty old table keeps the local
        /// roles; otherwise the local Roles table is replaced and each role keeps its old numeric
        /// id as text.
        /// </summary>
        private bool LvRolesTable()
        {
            try {
                logger.Info("表：LvRoles-开始执行迁移。");
                List<LvRoles> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<LvRoles>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：LvRoles-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.Roles>();
                foreach (var old in oldList) {
                    newList.Add(new QuanoVio.CephNex.LocalEntity.Roles {
                        Id = old.Id.ToString(),
                        Name = old.Name,
                        Updatetime = DateTime.Now,
                        Createtime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        CreateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.Roles>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：LvRoles-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：LvRoles-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：LvRoles-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Moves saved control inputs, keyed by user account and control id, into the local table,
        /// replacing existing rows. Each record keeps its old id as text.
        /// </summary>
        private bool ControlInputRecordTable()
        {
            try {
                logger.Info("表：ControlInputRecord-开始执行迁移。");
                List<TordaVan.Entity.ControlInputRecord> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<TordaVan.Entity.ControlInputRecord>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：ControlInputRecord-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.ControlInputRecord>();
                foreach (var old in oldList) {
                    var record = new QuanoVio.CephNex.LocalEntity.ControlInputRecord {
                        Id = old.Id.ToString(),
                        UserAccount = old.UserAccount,
                        ControlId = old.ControlId,
                        RecordContent = old.RecordContent,
                        Updatetime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        CreateUserId = GlobalVariable.CerphNexUserId
                    };
                    // Createtime copies Updatetime so both hold the same instant. Two separate
                    // DateTime.Now calls could differ by a few ticks.
                    record.Createtime = record.Updatetime;
                    newList.Add(record);
                }
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.ControlInputRecord>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：ControlInputRecord-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：ControlInputRecord-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：ControlInputRecord-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Copies the thumbnail cache into the local database, replacing existing rows. FileId
        /// takes the old ImageID. OldImageTable gives each file the old image Id as its Id when one
        /// exists, so the two line up. LocalPath is copied unchanged and is not moved to the new
        /// folder.
        /// </summary>
        private bool ThumbnailCacheTable()
        {
            try {
                logger.Info("表：ThumbnailCache-开始执行迁移。");
                List<TordaVan.Entity.ThumbnailCache> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<TordaVan.Entity.ThumbnailCache>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：ThumbnailCache-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.ThumbnailCache>();
                foreach (var old in oldList) {
                    var cache = new QuanoVio.CephNex.LocalEntity.ThumbnailCache {
                        Id = old.Id.ToString(),
                        FileId = old.ImageID,
                        LocalPath = old.LocalPath,
                        Createtime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        CreateUserId = GlobalVariable.CerphNexUserId
                    };
                    // Updatetime equals Createtime for the same reason as in the control input
                    // step.
                    cache.Updatetime = cache.Createtime;
                    newList.Add(cache);
                }
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.ThumbnailCache>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：ThumbnailCache-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：ThumbnailCache-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：ThumbnailCache-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies display and measurement settings into LvIpsConfig in the main database, replacing
        /// all rows. Many numeric settings are cast to float on the way. Unlike most steps here,
        /// success needs a positive insert count.
        /// </summary>
        private bool OldLvIpsConfigTable()
        {
            try {
                logger.Info("表：LvIpsConfig-开始执行迁移。");
                List<OldLvIpsConfig> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldLvIpsConfig>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：LvIpsConfig-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<LvIpsConfig>();
                foreach (var old in oldList) {
                    newList.Add(new LvIpsConfig {
                        AutoCalculateNeuralTube = old.AutoCalculateNeuralTube,
                        AutoSoftLine = old.AutoSoftLine,
                        BoneDensityColorList = old.BoneDensityColorList,
                        Brightness2D = old.Brightness2D,
                        CephAutoRotate = old.CephAutoRotate,
                        CephVisibleSets = old.CephVisibleSets,
                        ColorAngleStr = old.ColorAngleStr,
                        ColorCurveStr = old.ColorCurveStr,
                        ColorDistanceStr = old.ColorDistanceStr,
                        ColorLineSelectStr = old.ColorLineSelectStr,
                        ColorLineStr = old.ColorLineStr,
                        ColorNeuralTubeStr = old.ColorNeuralTubeStr,
                        ColorPointSelectStr = old.ColorPointSelectStr,
                        ColorPointStr = old.ColorPointStr,
                        ColorRectangleStr = old.ColorRectangleStr,
                        ColorSoftLineStr = old.ColorSoftLineStr,
                        ColorSpinToolStr = old.ColorSpinToolStr,
                        ColorTagStr = old.ColorTagStr,
                        ColorTextSelectStr = old.ColorTextSelectStr,
                        ColorTextStr = old.ColorTextStr,
                        ColorToothStr = old.ColorToothStr,
                        ColorWebTraceStr = old.ColorWebTraceStr,
                        ColorZoneGraphStr = old.ColorZoneGraphStr,
                        Contrast2D = old.Contrast2D,
                        ControlPanelPosition = old.ControlPanelPosition,
                        CreateTime = DateTime.Now,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        CrosssectionInterval = (float)old.CrosssectionInterval,
                        CrosssectionSpacing = (float)old.CrosssectionSpacing,
                        CrosssectionWidth = (float)old.CrosssectionWidth,
                        CurveTemplates = old.CurveTemplates,
                        CustomColors = old.CustomColors,
                        DistanceBetweenImplants = old.DistanceBetweenImplants,
                        DistanceImplantToNerve = old.DistanceImplantToNerve,
                        DownSampling = old.DownSampling,
                        FillNeuralTube = old.FillNeuralTube,
                        Id = old.Id?.ToString(),
                        ImagePreProcessMethod = old.ImagePreProcessMethod,
                        ImplantLayoutColumn = old.ImplantLayoutColumn,
                        ImplantLayoutRow = old.ImplantLayoutRow,
                        IsDelete = 0,
                        IsPreProcess2D = old.IsPreProcess2D,
                        LastMethodID = old.LastMethodID,
                        MeasuringColorList = old.MeasuringColorList,
                        MinCrownHeight = old.MinCrownHeight,
                        MinDistance = old.MinDistance,
                        MinOcclusionDistance = old.MinOcclusionDistance,
                        MinTipDistance = old.MinTipDistance,
                        NeuralTubeDiameter = (float)old.NeuralTubeDiameter,
                        PanoramaSharp = old.PanoramaSharp,
                        PanoramaThickness = (float)old.PanoramaThickness,
                        PlantingIndication = old.PlantingIndication,
                        PulpCanalDiameter = (float)old.PulpCanalDiameter,
                        Sharp3D = old.Sharp3D,
                        Show3D = old.Show3D,
                        ShowSecurityZone = old.ShowSecurityZone,
                        TagColorList = old.TagColorList,
                        TagFontSize = (float)old.TagFontSize,
                        TagLineWidth = (float)old.TagLineWidth,
                        TagPointSize = (float)old.TagPointSize,
                        Thickness = old.Thickness,
                        ThreeDRenderQuality = old.ThreeDRenderQuality,
                        TMJLayoutColumn = old.TMJLayoutColumn,
                        TMJLayoutRow = old.TMJLayoutRow,
                        TMJWidth = (float)old.TMJWidth,
                        UpdateTime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        ZoomFormVisible = old.ZoomFormVisible
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    db.SqlSugar.Deleteable<LvIpsConfig>().ExecuteCommand();
                    // The list is not empty at this point, so an insert that reports zero rows
                    // makes the step fail.
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() > 0) {
                        logger.Info("表：LvIpsConfig-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：LvIpsConfig-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：LvIpsConfig-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds measurement items from MeasurementMethod.db to the main database and skips ids
        /// already present. Items the new database already holds stay as they are, and a rerun
        /// inserts nothing twice. The old CreateTime is kept while UpdateTime becomes now.
        /// </summary>
        private bool OldItemTable()
        {
            try {
                logger.Info("表：Item-开始执行迁移。");
                List<OldItem> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldItem>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：Item-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.Item> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    // All existing items are loaded once. Each old row is then checked with a
                    // linear scan, so the cost grows with old rows times existing rows.
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.Item>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.Item>();
                foreach (var item in oldList) {
                    // Rows are matched by Id alone. An existing row with the same Id is never
                    // updated from the old data.
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.Item {
                        CreateTime = item.CreateTime,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        Description = item.Description,
                        DescriptionHant = item.DescriptionHant,
                        DescriptionUS = item.DescriptionUS,
                        Id = item.Id,
                        IsBuildIn = item.IsBuildIn,
                        IsDelete = 0,
                        IsNameContainChinese = item.IsNameContainChinese,
                        IsSpecial = item.IsSpecial,
                        ItemColorStr = item.ItemColorStr,
                        ItemType = item.ItemType,
                        Mean = item.Mean,
                        MeanFemale = item.MeanFemale,
                        MeanMale = item.MeanMale,
                        MeanT = item.MeanT,
                        MeanTFemale = item.MeanTFemale,
                        MeanTMale = item.MeanTMale,
                        Name = item.Name,
                        NameHant = item.NameHant,
                        NameUS = item.NameUS,
                        Reference = item.Reference,
                        Sd = item.Sd,
                        SdFemale = item.SdFemale,
                        SdMale = item.SdMale,
                        SdT = item.SdT,
                        SdTFemale = item.SdTFemale,
                        SdTMale = item.SdTMale,
                        UpdateTime = DateTime.Now
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    // Unlike the local-table steps, nothing is deleted first; only the rows
                    // collected above are added.
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：Item-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：Item-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：Item-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same add-missing-only pattern as the item step, for links between items and points.
        /// ItemID, PointID and Index are copied unchanged, and both timestamps are set to now.
        /// </summary>
        private bool OldItemToPointTable()
        {
            try {
                logger.Info("表：ItemToPoint-开始执行迁移。");
                List<OldItemToPoint> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldItemToPoint>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：ItemToPoint-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.ItemToPoint> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.ItemToPoint>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.ItemToPoint>();
                foreach (var item in oldList) {
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.ItemToPoint {
                        Createtime = DateTime.Now,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = item.Id,
                        Index = item.Index,
                        IsDelete = 0,
                        ItemID = item.ItemID,
                        PointID = item.PointID,
                        Updatetime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：ItemToPoint-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：ItemToPoint-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：ItemToPoint-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same add-missing-only pattern for measurement methods. RefMethodID, HasParent and Flag
        /// are copied unchanged, so references between methods hold only if the referenced ids
        /// exist in the new database.
        /// </summary>
        private bool OldMethodTable()
        {
            try {
                logger.Info("表：Method-开始执行迁移。");
                List<OldMethod> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldMethod>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：Method-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.Method> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.Method>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.Method>();
                foreach (var item in oldList) {
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.Method {
                        CreateTime = item.CreateTime,
                        Description = item.Description,
                        DescriptionHant = item.DescriptionHant,
                        DescriptionUS = item.DescriptionUS,
                        Flag = item.Flag,
                        HasParent = item.HasParent,
                        IsBuildIn = item.IsBuildIn,
                        IsDelete = 0,
                        IsNameContainChinese = item.IsNameContainChinese,
                        Name = item.Name,
                        NameHant = item.NameHant,
                        NameUS = item.NameUS,
                        RefMethodID = item.RefMethodID,
                        UpdateTime = DateTime.Now,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = item.Id,
                        UpdateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：Method-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：Method-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：Method-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern for method-to-item links. ItemID and MethodID are copied unchanged and
        /// point at rows added by steps 7 and 9 or rows the new database already had.
        /// </summary>
        private bool OldMethodToItemTable()
        {
            try {
                logger.Info("表：MethodToItem-开始执行迁移。");
                List<OldMethodToItem> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldMethodToItem>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：MethodToItem-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.MethodToItem> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.MethodToItem>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.MethodToItem>();
                foreach (var item in oldList) {
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.MethodToItem {
                        Createtime = DateTime.Now,
                        IsDelete = 0,
                        ItemID = item.ItemID,
                        MethodID = item.MethodID,
                        Updatetime = DateTime.Now,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = item.Id,
                        UpdateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：MethodToItem-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：MethodToItem-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：MethodToItem-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern for points, which are stored as FixedPoint rows. Coordinates, text
        /// position, image flag and image path are copied unchanged. The old CreateTime is kept.
        /// </summary>
        private bool OldPointTable()
        {
            try {
                logger.Info("表：Point-开始执行迁移。");
                List<OldPoint> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldPoint>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：Point-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.FixedPoint> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.FixedPoint>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.FixedPoint>();
                foreach (var item in oldList) {
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.FixedPoint {
                        CreateTime = item.CreateTime,
                        UpdateTime = DateTime.Now,
                        Description = item.Description,
                        DescriptionHant = item.DescriptionHant,
                        DescriptionUS = item.DescriptionUS,
                        FullName = item.FullName,
                        FullNameHant = item.FullNameHant,
                        FullNameUS = item.FullNameUS,
                        HasImage = item.HasImage,
                        ImagePath = item.ImagePath,
                        IsBuildIn = item.IsBuildIn,
                        IsCompute = item.IsCompute,
                        IsNameContainChinese = item.IsNameContainChinese,
                        Name = item.Name,
                        NameHant = item.NameHant,
                        NameUS = item.NameUS,
                        PointTextLoc = item.PointTextLoc,
                        TextX = item.TextX,
                        TextY = item.TextY,
                        X = item.X,
                        Y = item.Y,
                        IsDelete = 0,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = item.Id,
                        UpdateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：Point-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：Point-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：Point-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern for links between a base point and a calculated point, with Index copied
        /// unchanged.
        /// </summary>
        private bool OldPointToPointTable()
        {
            try {
                logger.Info("表：PointToPoint-开始执行迁移。");
                List<OldPointToPoint> oldList;
                using (var db = new SqlSugarDbDrive(MeasurementMethodsSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldPointToPoint>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：PointToPoint-未查询到要执行迁移的数据信息。");
                    return true;
                }
                List<QuanoVio.CephPro.Entity.PointToPoint> existing;
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    existing = db.SqlSugar.Queryable<QuanoVio.CephPro.Entity.PointToPoint>().ToList();
                }
                var newList = new List<QuanoVio.CephPro.Entity.PointToPoint>();
                foreach (var item in oldList) {
                    if (existing.Exists(p => p.Id == item.Id))
                        continue;
                    newList.Add(new QuanoVio.CephPro.Entity.PointToPoint {
                        BasePointID = item.BasePointID,
                        CalcPointID = item.CalcPointID,
                        Createtime = DateTime.Now,
                        Index = item.Index,
                        Updatetime = DateTime.Now,
                        IsDelete = 0,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = item.Id,
                        UpdateUserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：PointToPoint-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：PointToPoint-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：PointToPoint-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the local SystemConfig table from the old system settings. A row without an old
        /// Id gets a fresh SnowId. Cloud and server image paths start empty, and sync is set to
        /// upload automatically but not download.
        /// </summary>
        private bool OldLvSystemConfigTable()
        {
            try {
                logger.Info("表：LvSystemConfig-开始执行迁移。");
                List<OldLvSystemConfig> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldLvSystemConfig>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：LvSystemConfig-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.SystemConfig>();
                foreach (var old in oldList) {
                    newList.Add(new QuanoVio.CephNex.LocalEntity.SystemConfig {
                        Createtime = DateTime.Now,
                        Updatetime = DateTime.Now,
                        IsDelete = 0,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Id = old.Id.HasValue ? old.Id.ToString() : SnowIdHelper.SnowId,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        AutoClassify = old.AutoClassify,
                        AutoDisplayDialog = old.AutoDisplayDialog,
                        AutoMonitor = old.AutoMonitor,
                        AutoUpdate = old.AutoUpdate,
                        AutoUserId = old.AutoUpdate,
                        ClinicId = old.ClinicID,
                        CloudImagePath = string.Empty,
                        DataImortPath = old.DataImortPath,
                        EmbedHospitalLogo = old.EmbedHospitalLogo,
                        LoginType = old.LoginType,
                        LogoutInterval = old.LogoutInterval,
                        MeasurementExportPath = old.MeasurementExportPath,
                        NlogMinLevel = old.NlogMinLevel,
                        PointActivated = old.PointActivated,
                        ReportSavePath = old.ReportSavePath,
                        ReportTemplate = old.ReportTemplate,
                        ServerImagePath = string.Empty,
                        ShareReport = old.ShareReport,
                        UseClinical = old.UseClinical,
                        IsAutoSyncDownload = false,
                        IsAutoSyncUpload = true
                    });
                }
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.SystemConfig>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：LvSystemConfig-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：LvSystemConfig-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：LvSystemConfig-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the same old settings table a second time and writes its report fields into
        /// system_config_ceph in the main database, replacing existing rows. Each row is tied to
        /// the current user through UserId.
        /// </summary>
        private bool SystemConfigCephTable()
        {
            try {
                logger.Info("表：LvSystemConfig-system_config_ceph-开始执行迁移。");
                List<OldLvSystemConfig> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldLvSystemConfig>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：LvSystemConfig-system_config_ceph-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<SystemConfigCeph>();
                foreach (var old in oldList) {
                    // Md5 is the hash helper's result for the logo path as stored in the old
                    // settings.
                    newList.Add(new SystemConfigCeph {
                        Createtime = DateTime.Now,
                        AutoUpdate = old.AutoUpdate,
                        Id = old.Id.HasValue ? old.Id.ToString() : SnowIdHelper.SnowId,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        HospitalName = old.HospitalName,
                        IsDelete = 0,
                        Md5 = ImageUtils.GetHashString(old.ReportLogoPath),
                        ReportLogoLocation = old.ReportLogoLocation,
                        ReportLogoPath = old.ReportLogoPath,
                        ReportTitle = old.ReportTitle,
                        Updatetime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        UserId = GlobalVariable.CerphNexUserId
                    });
                }
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    db.SqlSugar.Deleteable<SystemConfigCeph>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：LvSystemConfig-system_config_ceph-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：LvSystemConfig-system_config_ceph-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：LvSystemConfig-system_config_ceph-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies import history into the local database, replacing existing rows. ImageNumber and
        /// Status are stored as text, and a row without an old Id gets a SnowId.
        /// </summary>
        private bool OldImportRecordTable()
        {
            try {
                logger.Info("表：import_record-开始执行迁移。");
                List<OldImportRecord> oldList;
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldImportRecord>().ToList();
                }
                if (!oldList.Any()) {
                    logger.Info("表：import_record-未查询到要执行迁移的数据信息。");
                    return true;
                }
                var newList = new List<QuanoVio.CephNex.LocalEntity.ImportRecord>();
                foreach (var old in oldList) {
                    newList.Add(new QuanoVio.CephNex.LocalEntity.ImportRecord {
                        Createtime = DateTime.Now,
                        Id = old.Id.HasValue ? old.Id.ToString() : SnowIdHelper.SnowId,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        Updatetime = DateTime.Now,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        ImageNumber = old.ImageNumber.ToString(),
                        IsDelete = 0,
                        Loadtime = old.LoadTime,
                        Path = old.Path,
                        PatientName = old.PatientName,
                        Status = old.Status.ToString()
                    });
                }
                using (var db = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    db.SqlSugar.Deleteable<QuanoVio.CephNex.LocalEntity.ImportRecord>().ExecuteCommand();
                    if (db.SqlSugar.Insertable(newList).ExecuteCommand() >= 0) {
                        logger.Info("表：import_record-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：import_record-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：import_record-执行迁移出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds patients, one doctor link per patient and patient tags from the old patients,
        /// then inserts all three lists in one transaction so that either all rows land or none do.
        /// A read error returns false before anything is written.
        /// </summary>
        private bool OldPatientTable()
        {
            logger.Info("表：Patient-开始执行迁移。");
            List<OldPatient> oldList;
            try {
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<OldPatient>().ToList();
                }
            }
            catch (Exception ex) {
                logger.Info("表：Patient-查询历史数据信息失败，具体原因为：" + ex.Message);
                return false;
            }
            // No old patients means success with no writes.
            if (!oldList.Any()) {
                logger.Info("表：Patient-未查询到要执行迁移的数据信息。");
                return true;
            }

            var patients = new List<Patient>();
            var doctorPatients = new List<DoctorPatient>();
            var patientTags = new List<PatientTags>();
            // All rows are built in memory first. Ids come from the old Id when present and from a
            // new SnowId otherwise.
            foreach (var old in oldList) {
                var patient = new Patient {
                    Createtime = DateTime.Now,
                    Id = old.Id == null ? SnowIdHelper.SnowId : old.Id.ToString(),
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    Updatetime = DateTime.Now,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    IsDelete = 0,
                    Address = old.Address,
                    Age = old.Age,
                    Allergies = old.Allergies,
                    Avatar = old.AvatarPath,
                    Birthday = old.Birth,
                    CardNo = string.Empty,
                    Code = old.Code,
                    DentalAge = old.DentalAge,
                    FamilyMedical = old.FamilyMedical,
                    FirstDoctorId = old.FirstDoctor,
                    FirstDoctorName = old.FirstDoctor,
                    Height = null,
                    HisId = string.Empty,
                    IdCard = string.Empty,
                    IsSynchro = false,
                    Keyword = PinyinHelper.ConvertToFirstSpell(old.Name),
                    LocalUpdate = old.LocalUpdate,
                    MajorDoctorId = old.FirstDoctor,
                    MajorDoctorName = old.FirstDoctor,
                    MedicalHistory = old.MedicalHistory,
                    PacsId = string.Empty,
                    PatientName = old.Name,
                    Plan = string.Empty,
                    Remarks = old.Remarks,
                    Sex = old.Gender,
                    SName = PinyinHelper.ConvertToPinyin(old.Name),
                    State = 0,
                    Tegistrationtime = old.FirstVisitTime,
                    Tel = old.Phone,
                    Visittime = old.RecentVisitTime,
                    Weight = null
                };
                // Old dental age codes move up by one: 0 becomes 1 and 1 becomes 2. The else keeps
                // a 0 from being moved twice, and any other value is left unchanged.
                if (patient.DentalAge == 0)
                    patient.DentalAge = 1;
                else if (patient.DentalAge == 1)
                    patient.DentalAge = 2;

                // Both directories are the install path's folder. For example, an
                // install path of C:\A\CephNEX\App.exe gives C:\A\CephNEX. Any avatar stored under
                // the old directory is rewritten to the same relative place under the new one.
                var oldDirectory = Path.GetDirectoryName(oldPath);
                var newDirectory = Path.GetDirectoryName(newPath);
                // A failed copy is only logged inside CopyFile, and the patient still keeps the
                // rewritten avatar path.
                if (patient.Avatar != null && patient.Avatar.StartsWith(oldDirectory)) {
                    var avatarSource = patient.Avatar;
                    patient.Avatar = patient.Avatar.Replace(oldDirectory, newDirectory);
                    CopyFile(avatarSource, patient.Avatar, "复制头像文件存在错误，具体为：");
                }
                patients.Add(patient);

                // Each patient is linked to the current user with a fresh id. Step 19 may change
                // the user, and step 21 may replace this id with one from the service.
                doctorPatients.Add(new DoctorPatient {
                    Id = SnowIdHelper.SnowId,
                    Createtime = patient.Createtime,
                    CreateUserId = patient.CreateUserId,
                    IsDelete = patient.IsDelete,
                    IsSynchro = patient.IsSynchro,
                    PatientId = patient.Id,
                    Updatetime = patient.Updatetime,
                    UpdateUserId = patient.UpdateUserId,
                    UserId = GlobalVariable.CerphNexUserId
                });

                // TagsStr holds a JSON array of strings. Null or empty text gives no tags, and a
                // JSON null gives a null list, which the next check skips.
                var tags = string.IsNullOrEmpty(old.TagsStr) ? new List<string>() : JsonConvert.DeserializeObject<List<string>>(old.TagsStr);
                if (tags != null && tags.Any()) {
                    foreach (var tag in tags) {
                        // Example: ["1","9"] gives one row with TagId "10" and one with an empty
                        // TagId, since "9" has no mapping.
                        var tagId = tag != null && OldTagIds.TryGetValue(tag, out var mappedId) ? mappedId : string.Empty;
                        patientTags.Add(new PatientTags {
                            Id = SnowIdHelper.SnowId,
                            Createtime = patient.Createtime,
                            CreateUserId = patient.CreateUserId,
                            IsSynchro = patient.IsSynchro,
                            IsDelete = patient.IsDelete,
                            Updatetime = patient.Updatetime,
                            UpdateUserId = patient.UpdateUserId,
                            PatientId = patient.Id,
                            TagId = tagId,
                            TagTypeId = "1"
                        });
                    }
                }
            }

            SqlSugarDbDrive db1 = null;
            try {
                using (db1 = new SqlSugarDbDrive(DataBaseConnect)) {
                    // The three inserts share one transaction, so a failure in any of them rolls
                    // back all three.
                    db1.SqlSugar.BeginTran();
                    db1.SqlSugar.Insertable(patients).ExecuteCommand();
                    db1.SqlSugar.Insertable(doctorPatients).ExecuteCommand();
                    db1.SqlSugar.Insertable(patientTags).ExecuteCommand();
                    db1.SqlSugar.CommitTran();
                    return true;
                }
            }
            catch (Exception ex) {
                db1.SqlSugar.RollbackTran();
                logger.Info("表：Patient-执行迁移保存操作出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns old examination records into Stage rows in the main database. Ids come from the
        /// old records when present, and PatientId keeps the old PatientID so that stages stay
        /// attached to the patients from step 16. Several numeric fields are stored as text.
        /// </summary>
        private bool OldRecordTable()
        {
            logger.Info("表：Record-开始执行迁移。");
            List<Record> oldList;
            try {
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    oldList = db.SqlSugar.Queryable<Record>().ToList();
                }
            }
            catch (Exception ex) {
                logger.Info("表：Record-查询历史数据信息失败，具体原因为：" + ex.Message);
                return false;
            }
            if (!oldList.Any()) {
                logger.Info("表：Record-未查询到要执行迁移的数据信息。");
                return true;
            }
            var stages = new List<Stage>();
            foreach (var record in oldList) {
                // Name is the record's CreateTime formatted yyyy-MM-dd. Createtime keeps the old
                // value while Updatetime becomes now. A null or empty CoveringLength becomes 0;
                // any other text goes through Convert.ToDecimal with the current culture.
                stages.Add(new Stage {
                    Createtime = record.CreateTime,
                    Id = record.Id == null ? SnowIdHelper.SnowId : record.Id.ToString(),
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    Updatetime = DateTime.Now,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    IsDelete = 0,
                    IsSynchro = false,
                    AnteriorTeeth = record.AnteriorTeeth.ToString(),
                    CheckInfo = record.CheckInfo,
                    CoveringLength = string.IsNullOrEmpty(record.CoveringLength) ? decimal.Zero : Convert.ToDecimal(record.CoveringLength),
                    FaceType = record.FaceType.ToString(),
                    LeftAngleType = record.LeftMolarRelationship.ToString(),
                    RightAngleType = record.RightMolarRelationship.ToString(),
                    LeftCanineRelationship = record.LeftCanineRelationship.ToString(),
                    LowerMidlineRelationship = record.LowerMidlineRelationship.ToString(),
                    MessureResult = string.Empty,
                    Name = record.CreateTime.ToString("yyyy-MM-dd"),
                    PatientId = record.PatientID,
                    Remark = record.Remark,
                    RightCanineRelationship = record.RightCanineRelationship.ToString(),
                    StageType = record.Phase,
                    UpperMidlineRelationship = record.UpperMidlineRelationship.ToString(),
                    VisitTime = record.VisitTime
                });
            }
            try {
                using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                    // Stages are inserted without a delete first. The resume index keeps a step
                    // that completed from running again on a later run.
                    if (db.SqlSugar.Insertable(stages).ExecuteCommand() >= 0) {
                        logger.Info("表：Record-执行迁移保存成功。");
                        return true;
                    }
                    logger.Info("表：Record-执行迁移出现异常，迁移失败。");
                    return false;
                }
            }
            catch (Exception ex) {
                logger.Info("表：Record-执行迁移保存操作出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only a subkey whose name equals displayName, in any case (Mono's registry lists key names
        /// in lower case), is considered, and its Path value
        /// must also contain that name. A missing SOFTWARE\QuanoVio key makes OpenSubKey return
        /// null, and the loop then throws.
        /// </summary>
        private bool CheckHasInstalledSoftWare(string displayName, out string path)
        {
            // path is reset first, so a false result always leaves it empty.
            path = string.Empty;
            var softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\QuanoVio");
            foreach (var keyName in softwareKey.GetSubKeyNames()) {
                if (!string.Equals(keyName, displayName, StringComparison.OrdinalIgnoreCase))
                    continue;
                var value = softwareKey.OpenSubKey(keyName).GetValue("Path");
                // The Path value must also contain the product name; for example, a CephNEX key
                // needs a Path that mentions CephNEX. The first key that passes both checks wins.
                if (value != null && value.ToString().Contains(displayName)) {
                    path = value.ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The old product's registry Path is repointed at the new executable, so later lookups for
        /// CephNEX see a path containing TordaVan. The constructor then treats the install as
        /// already upgraded. Errors are logged and not rethrown.
        /// </summary>
        private void UpdateOldVersionPath(string displayName)
        {
            logger.Info("更新旧版本的注册表路径" + displayName);
            // The key is opened writable so SetValue can change Path. It applies the same name and
            // Path checks as the lookup.
            var softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\QuanoVio", true);
            foreach (var keyName in softwareKey.GetSubKeyNames()) {
                if (!string.Equals(keyName, displayName, StringComparison.OrdinalIgnoreCase))
                    continue;
                var subKey = softwareKey.OpenSubKey(keyName, true);
                var value = subKey.GetValue("Path");
                if (value != null && value.ToString().Contains(displayName)) {
                    logger.Info("旧版本的安装路径为：" + value);
                    try {
                        logger.Info("开始更新注册表路径。");
                        // Path becomes the new install's full registry value, not just its folder.
                        subKey.SetValue("Path", newPath);
                        logger.Info("更新注册表路径成功，新路径为" + newPath + "。");
                    }
                    catch (Exception ex) {
                        logger.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a folder tree, creating target folders and overwriting existing files. Each
        /// recursion level has its own try, so an error stops the rest of that folder but not
        /// folders already copied. Nothing is rethrown.
        /// </summary>
        private void CopyDirectory(string sourceFolder, string destFolder)
        {
            try {
                if (!Directory.Exists(destFolder))
                    Directory.CreateDirectory(destFolder);
                foreach (var file in Directory.GetFiles(sourceFolder)) {
                    File.Copy(file, Path.Combine(destFolder, Path.GetFileName(file)), true);
                }
                foreach (var folder in Directory.GetDirectories(sourceFolder)) {
                    CopyDirectory(folder, Path.Combine(destFolder, Path.GetFileName(folder)));
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 复制单个文件，目标目录不存在时先创建
        /// </summary>
        private void CopyFile(string source, string target, string errorMessage)
        {
            // Creates the target folder when needed and overwrites an existing target. Errors are
            // logged with the caller's prefix and never rethrown, so a missing source does not
            // stop a step.
            try {
                var targetDirectory = Path.GetDirectoryName(target);
                if (!Directory.Exists(targetDirectory))
                    Directory.CreateDirectory(targetDirectory);
                File.Copy(source, target, true);
            }
            catch (Exception ex) {
                logger.Error(errorMessage + ex.Message);
            }
        }

        /// <summary>
        /// Turns image records into file rows in the main database and copies the files they point
        /// to from the old folder into the new one. Each image yields a FileInfo, an IPS expansion,
        /// one or more FileDetailInfo rows and a patient link, plus a stage link when it belongs to
        /// a record. All five lists are inserted in one transaction at the end. File copies happen
        /// before that and remain if the insert fails.
        /// </summary>
        private bool OldImageTable()
        {
            logger.Info("表：Image-开始执行迁移。");
            var oldDirectory = Path.GetDirectoryName(oldPath);
            var newDirectory = Path.GetDirectoryName(newPath);
            logger.Info("先进行报告文件的迁移");
            try {
                // The report folder is copied as a whole before any image rows are built. Errors
                // inside CopyDirectory are logged there.
                CopyDirectory(Path.Combine(oldDirectory, "QuanoVioCephReports"), Path.Combine(newDirectory, "QuanoVioCephReports"));
            }
            catch (Exception ex) {
                logger.Error("报告文件迁移存在异常，具体为:" + ex.Message);
            }

            List<TordaVan.Entity.Image> images;
            try {
                using (var db = new SqlSugarDbDrive(OldSqliteConnect)) {
                    images = db.SqlSugar.Queryable<TordaVan.Entity.Image>().ToList();
                }
            }
            catch (Exception ex) {
                logger.Info("表：Image-查询历史数据信息失败，具体原因为：" + ex.Message);
                return false;
            }
            if (!images.Any()) {
                logger.Info("表：Image-未查询到要执行迁移的数据信息。");
                return true;
            }

            // One timestamp is shared by every row built in this run.
            var now = DateTime.Now;
            var fileInfos = new List<FileInfo>();
            var patientFiles = new List<PatientFiles>();
            var stageFiles = new List<StageFiles>();
            var fileDetails = new List<FileDetailInfo>();
            var ipsExpansions = new List<FileIpsExpansion>();
            foreach (var image in images) {
                // Id reuses the old image Id when present, which keeps ThumbnailCache.FileId and
                // the stage links consistent. The Md5 taken from image.Hash here is replaced
                // further down in both branches.
                var fileInfo = new FileInfo {
                    Createtime = image.CreateTime,
                    Id = image.Id == null ? SnowIdHelper.SnowId : image.Id.ToString(),
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    Updatetime = now,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    IsDelete = 0,
                    IsSynchro = false,
                    DataSource = image.DataSource.ToString(),
                    Expand = Path.GetExtension(image.ImagePath),
                    FileDetailInfoId = null,
                    FileGroup = null,
                    FileLibraryId = string.Empty,
                    Filename = Path.GetFileName(image.ImagePath),
                    FileserviceId = null,
                    FileSize = Convert.ToDouble(CommonHelper.GetFileSize(image.ImagePath)),
                    IsMosaic = image.IsMosaic,
                    Md5 = image.Hash,
                    Path = image.ImagePath,
                    PhotingTime = image.PhotingTime ?? image.CreateTime,
                    Thumbnail = image.Thumbnail,
                    FileSyncState = (int)FileSyncType.WaitingSync
                };

                // A path is rewritten only when it starts with the old install folder. Paths
                // elsewhere are left as they are, and nothing is copied for them.
                if (fileInfo.Thumbnail != null && fileInfo.Thumbnail.StartsWith(oldDirectory)) {
                    var source = fileInfo.Thumbnail;
                    fileInfo.Thumbnail = fileInfo.Thumbnail.Replace(oldDirectory, newDirectory);
                    CopyFile(source, fileInfo.Thumbnail, "复制缩略图文件存在错误，具体为：");
                }

                // The old Path may be a folder or a single file. If it exists as neither, the path
                // is still rewritten but nothing is copied.
                if (fileInfo.Path != null && fileInfo.Path.StartsWith(oldDirectory)) {
                    var source = fileInfo.Path;
                    fileInfo.Path = fileInfo.Path.Replace(oldDirectory, newDirectory);
                    if (Directory.Exists(source))
                        CopyDirectory(source, fileInfo.Path);
                    else if (File.Exists(source))
                        CopyFile(source, fileInfo.Path, "复制文件Path存在错误，具体为：");
                }

                // For mosaic images, Path becomes the relocated mosaic copy and LocalMosaicPath
                // keeps the relocated unmosaicked path. This block must therefore run after Path
                // relocation. The thumbnail helper is then given the mosaic file and the same
                // thumbnail path that LocalMosaicThumbnail records.
                if (image.IsMosaic && image.MosaicImagePath != null && image.MosaicImagePath.StartsWith(oldDirectory)) {
                    fileInfo.LocalMosaicPath = fileInfo.Path;
                    fileInfo.Path = image.MosaicImagePath.Replace(oldDirectory, newDirectory);
                    CopyFile(image.MosaicImagePath, fileInfo.Path, "打码复制文件Path存在错误，具体为：");
                    fileInfo.LocalMosaicThumbnail = fileInfo.Thumbnail;
                    ImageUtils.GetThumbnailImage(fileInfo.Path, fileInfo.Thumbnail);
                }

                // Example: DataType 4 sets FileGroup 12 and ImageType 11 sets Type 1. The group
                // can still be overridden by the folder checks below.
                if (DataTypeFileGroups.TryGetValue(image.DataType, out var fileGroup))
                    fileInfo.FileGroup = fileGroup;
                if (ImageTypeFileTypes.TryGetValue(image.ImageType, out var fileType))
                    fileInfo.Type = fileType;
                fileInfos.Add(fileInfo);

                // One expansion row per file, with a fresh id that step 21 may replace. Current
                // and Voltage start null.
                var expansion = new FileIpsExpansion {
                    Id = SnowIdHelper.SnowId,
                    Createtime = fileInfo.Createtime,
                    CreateUserId = fileInfo.CreateUserId,
                    IsDelete = fileInfo.IsDelete,
                    IsSynchro = fileInfo.IsSynchro,
                    Updatetime = fileInfo.Updatetime,
                    UpdateUserId = fileInfo.UpdateUserId,
                    Current = null,
                    FileId = fileInfo.Id,
                    HistoryColorStr = image.HistoryColorStr,
                    HistoryPath = image.HistoryPath,
                    Md5 = string.Empty,
                    Is3d = image.Is3D,
                    LastMethodId = image.LastMethodID,
                    MethodScreenshotPath = image.MethodScreenshotPath,
                    ScreenType = image.ScreenType,
                    Voltage = null,
                    XSpacing = (float)image.XSpacing,
                    YSpacing = (float)image.YSpacing
                };
                // Current and Voltage stay null unless the old image has values.
                if (image.Current.HasValue)
                    expansion.Current = (float)image.Current.Value;
                if (image.Voltage.HasValue)
                    expansion.Voltage = (float)image.Voltage.Value;

                // History and method screenshot files are relocated and copied the same way as
                // thumbnails, and the new paths are logged.
                if (image.HistoryPath != null && image.HistoryPath.StartsWith(oldDirectory)) {
                    expansion.HistoryPath = image.HistoryPath.Replace(oldDirectory, newDirectory);
                    CopyFile(image.HistoryPath, expansion.HistoryPath, "复制文件HistoryPath存在错误，具体为：");
                    logger.Info("HistoryPath为：" + expansion.HistoryPath);
                }
                if (image.MethodScreenshotPath != null && image.MethodScreenshotPath.StartsWith(oldDirectory)) {
                    expansion.MethodScreenshotPath = image.MethodScreenshotPath.Replace(oldDirectory, newDirectory);
                    CopyFile(image.MethodScreenshotPath, expansion.MethodScreenshotPath, "复制文件MethodScreenshotPath存在错误，具体为：");
                    logger.Info("MethodScreenshotPath为：" + expansion.MethodScreenshotPath);
                }
                // The hash is taken from the old HistoryPath, not the relocated one.
                if (!string.IsNullOrEmpty(image.HistoryPath))
                    expansion.Md5 = ImageUtils.GetHashString(image.HistoryPath);
                ipsExpansions.Add(expansion);

                var folderPath = string.Empty;
                // These checks use the relocated Path, so they see what was copied. A folder is
                // classified by the first .dcm or .raw file found in it. A folder with neither
                // keeps its mapped group and Expand, yet still gets per-file detail rows.
                if (Directory.Exists(fileInfo.Path)) {
                    folderPath = fileInfo.Path;
                    var extension = GetDirectoryFileType(folderPath).ToUpper();
                    if (extension == ".DCM") {
                        fileInfo.FileGroup = (int)FileGroup.DICOMFILE;
                        fileInfo.Expand = ".dcm";
                    }
                    else if (extension == ".RAW") {
                        fileInfo.FileGroup = (int)FileGroup.RAWFILE;
                        fileInfo.Expand = ".raw";
                    }
                }
                else if (File.Exists(fileInfo.Path)) {
                    // A single .dcm or .raw file is replaced by its folder. For example,
                    // C:\N\Img\a.dcm gives Path C:\N\Img and group DICOMFILE while Filename stays
                    // a.dcm. Other single files keep their path and get one detail row below.
                    var extension = Path.GetExtension(fileInfo.Path).ToUpper();
                    if (extension == ".DCM" || extension == ".RAW") {
                        folderPath = Path.GetDirectoryName(fileInfo.Path);
                        fileInfo.Path = folderPath;
                        if (extension == ".DCM") {
                            fileInfo.FileGroup = (int)FileGroup.DICOMFILE;
                            fileInfo.Expand = ".dcm";
                        }
                        else {
                            fileInfo.FileGroup = (int)FileGroup.RAWFILE;
                            fileInfo.Expand = ".raw";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(folderPath)) {
                    string seriesUid = null;
                    // When the old Path was the folder itself, GetDirectoryFile scans in the same
                    // order as GetDirectoryFileType and stops at the same first match. The file
                    // opened is then the .dcm file that set the group.
                    if (fileInfo.FileGroup == (int)FileGroup.DICOMFILE) {
                        var dicomFile = GetDirectoryFile(folderPath);
                        if (!string.IsNullOrEmpty(dicomFile)) {
                            try {
                                // On DICOM folders the series instance UID is stored in Md5. A
                                // read error leaves seriesUid null, which falls back to hashing
                                // the thumbnail.
                                seriesUid = DicomFile.Open(dicomFile).Dataset.Get<string>(DicomTag.SeriesInstanceUID, string.Empty);
                                logger.Info("DCM文件的md5为：" + seriesUid);
                            }
                            catch (Exception) {
                                seriesUid = null;
                            }
                        }
                    }
                    // RAW folders, and DICOM folders without a readable file, get the thumbnail
                    // hash.
                    fileInfo.Md5 = seriesUid ?? ImageUtils.GetHashString(fileInfo.Thumbnail);

                    // One detail row per file anywhere under the folder, each with ParentId set to
                    // this file's id.
                    var details = GetDirectoryLength(fileInfo.Path, fileInfo, now);
                    if (details.Any())
                        fileDetails.AddRange(details);
                }
                else {
                    // A plain file gets one detail row that mirrors its FileInfo, hashed from the
                    // relocated path.
                    fileInfo.Md5 = ImageUtils.GetHashString(fileInfo.Path);
                    fileDetails.Add(new FileDetailInfo {
                        Id = SnowIdHelper.SnowId,
                        Createtime = fileInfo.Createtime,
                        CreateUserId = fileInfo.CreateUserId,
                        DataSource = fileInfo.DataSource,
                        FileSize = fileInfo.FileSize,
                        Md5 = fileInfo.Md5,
                        Expand = fileInfo.Expand,
                        FileBuesinessType = (int)FileBusinessType.OriginalFile,
                        FileLibraryId = fileInfo.FileLibraryId,
                        Filename = fileInfo.Filename,
                        FileserviceId = fileInfo.FileserviceId,
                        IsDelete = 0,
                        IsSynchro = fileInfo.IsSynchro,
                        ParentId = fileInfo.Id,
                        Path = fileInfo.Path,
                        PhotingTime = fileInfo.PhotingTime,
                        Thumbnail = fileInfo.Thumbnail,
                        Updatetime = fileInfo.Updatetime,
                        UpdateUserId = fileInfo.UpdateUserId,
                        FileGroup = fileInfo.FileGroup
                    });
                }

                // Every image gets a patient link that uses the old PatientID.
                patientFiles.Add(new PatientFiles {
                    Createtime = fileInfo.Createtime,
                    UpdateUserId = fileInfo.UpdateUserId,
                    Updatetime = fileInfo.Updatetime,
                    CreateUserId = fileInfo.CreateUserId,
                    FileId = fileInfo.Id,
                    Id = SnowIdHelper.SnowId,
                    IsDelete = fileInfo.IsDelete,
                    IsSynchro = fileInfo.IsSynchro,
                    PatientId = image.PatientID
                });

                // Only images tied to a record get a stage link. StageId is the old RecordID,
                // which matches the stage ids from step 17 when the records had ids.
                if (!string.IsNullOrEmpty(image.RecordID)) {
                    stageFiles.Add(new StageFiles {
                        Createtime = fileInfo.Createtime,
                        IsSynchro = fileInfo.IsSynchro,
                        IsDelete = fileInfo.IsDelete,
                        Id = SnowIdHelper.SnowId,
                        FileId = fileInfo.Id,
                        CreateUserId = fileInfo.CreateUserId,
                        OldStageid = null,
                        StageId = image.RecordID,
                        Updatetime = fileInfo.Updatetime,
                        UpdateUserId = fileInfo.UpdateUserId
                    });
                }
            }

            SqlSugarDbDrive db1 = null;
            try {
                using (db1 = new SqlSugarDbDrive(DataBaseConnect)) {
                    // All five inserts share one transaction, so a failure in any of them rolls
                    // back every file row.
                    db1.SqlSugar.BeginTran();
                    db1.SqlSugar.Insertable(fileInfos).ExecuteCommand();
                    db1.SqlSugar.Insertable(ipsExpansions).ExecuteCommand();
                    db1.SqlSugar.Insertable(fileDetails).ExecuteCommand();
                    db1.SqlSugar.Insertable(patientFiles).ExecuteCommand();
                    db1.SqlSugar.Insertable(stageFiles).ExecuteCommand();
                    db1.SqlSugar.CommitTran();
                    return true;
                }
            }
            catch (Exception ex) {
                db1.SqlSugar.RollbackTran();
                logger.Info("表：Image-执行迁移保存操作出现异常，迁移失败,具体原因为：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Depth-first search for the first file with a .dcm or .raw extension, in any case. Files
        /// in a folder are checked before its subfolders. Returns an empty string when the folder
        /// is missing or holds no such file.
        /// </summary>
        private static string GetDirectoryFile(string dirPath)
        {
            var result = string.Empty;
            if (!Directory.Exists(dirPath))
                return result;
            var directory = new DirectoryInfo(dirPath);
            foreach (var file in directory.GetFiles()) {
                var extension = Path.GetExtension(file.FullName).ToUpper();
                if (extension == ".DCM" || extension == ".RAW")
                    return file.FullName;
            }
            foreach (var subDirectory in directory.GetDirectories()) {
                var found = GetDirectoryFile(subDirectory.FullName);
                // A subfolder without a match returns an empty string, whose extension is empty
                // and fails the test.
                var extension = Path.GetExtension(found).ToUpper();
                if (extension == ".DCM" || extension == ".RAW")
                    return found;
            }
            return result;
        }

        /// <summary>
        /// Same search as GetDirectoryFile but returns the extension in its original case. When
        /// nothing matches it returns the last extension examined; for example, a folder holding
        /// only x.jpg gives .jpg. Callers compare the upper-cased result with .DCM and .RAW, so
        /// such a value selects neither.
        /// </summary>
        private static string GetDirectoryFileType(string dirPath)
        {
            var extension = string.Empty;
            if (!Directory.Exists(dirPath))
                return extension;
            var directory = new DirectoryInfo(dirPath);
            foreach (var file in directory.GetFiles()) {
                extension = Path.GetExtension(file.FullName);
                if (extension.ToUpper() == ".DCM" || extension.ToUpper() == ".RAW")
                    return extension;
            }
            foreach (var subDirectory in directory.GetDirectories()) {
                extension = GetDirectoryFileType(subDirectory.FullName);
                if (extension.ToUpper() == ".DCM" || extension.ToUpper() == ".RAW")
                    return extension;
            }
            return extension;
        }

        /// <summary>
        /// Collects one FileDetailInfo per file in the folder and all its subfolders. Each file is
        /// hashed and sized on its own and inherits group, source, thumbnail and photo time from
        /// the parent FileInfo. A missing folder yields an empty list.
        /// </summary>
        private static List<FileDetailInfo> GetDirectoryLength(string dirPath, FileInfo fileInfo, DateTime dateTime)
        {
            var result = new List<FileDetailInfo>();
            if (!Directory.Exists(dirPath))
                return result;
            var directory = new DirectoryInfo(dirPath);
            foreach (System.IO.FileInfo file in directory.GetFiles()) {
                result.Add(new FileDetailInfo {
                    Id = SnowIdHelper.SnowId,
                    Createtime = dateTime,
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    Updatetime = dateTime,
                    IsDelete = 0,
                    IsSynchro = fileInfo.IsSynchro,
                    DataSource = fileInfo.DataSource,
                    Expand = Path.GetExtension(file.FullName),
                    FileLibraryId = fileInfo.FileLibraryId,
                    Filename = Path.GetFileName(file.FullName),
                    FileserviceId = fileInfo.FileserviceId,
                    Md5 = ImageUtils.GetHashString(file.FullName),
                    ParentId = fileInfo.Id,
                    Path = file.FullName,
                    PhotingTime = fileInfo.PhotingTime,
                    Thumbnail = fileInfo.Thumbnail,
                    FileBuesinessType = (int)FileBusinessType.OriginalFile,
                    FileSize = Convert.ToDouble(CommonHelper.GetFileSize(file.FullName)),
                    FileGroup = fileInfo.FileGroup
                });
            }
            foreach (var subDirectory in directory.GetDirectories()) {
                var subDetails = GetDirectoryLength(subDirectory.FullName, fileInfo, dateTime);
                if (subDetails.Any())
                    result.AddRange(subDetails);
            }
            return result;
        }

        /// <summary>
        /// Asks the sync service which user each migrated patient belongs to and rewrites the
        /// creator and updater ids on that patient's rows. The reply must report success. An empty
        /// result is logged and the step returns true with nothing changed. SetPatientUser logs its
        /// own per-patient failures.
        /// </summary>
        private bool SettingUpdateUser()
        {
            try {
                List<Patient> ptLst = new List<Patient>();

                try {
                    using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                        // Only rows with IsDelete 0 are sent; every migration step here writes 0.
                        ptLst = db.SqlSugar.Queryable<Patient>().Where(p => p.IsDelete == 0).ToList();
                    }
                    logger.Info($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                    Console.WriteLine($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                }
                catch (Exception ex) {
                    logger.Info($"设置患者的同步状态查询数据失败：" + ex.Message);
                    Console.WriteLine($"设置患者的同步状态查询数据失败：" + ex.Message);
                    return false;
                }
                // This local map, from patient id to user id, hides the step table field of the
                // same name inside this method.
                var dict = new Dictionary<string, string>();

                // The request body is a JSON array of patient ids, sent with the token given to
                // the constructor.
                var str = UpGradeCommonHelper.PostRequest(JsonConvert.SerializeObject(ptLst.Select(p => p.Id).ToList()), "syncApi/CephNEXClientSyncService/GetPatientUserRelation", nowToken, logger, "POST");
                var jsonObj = JObject.Parse(str);
                logger.Info($"解析请求结果数据：{jsonObj}");
                // A reply without success counts as failure, because Convert.ToBoolean of a null
                // token gives false.
                if (Convert.ToBoolean(jsonObj["success"])) {
                    var data = jsonObj["resultInfo"]?.ToString();
                    if (!string.IsNullOrEmpty(data)) {
                        dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonObj["resultInfo"].ToString());
                    }
                    else {
                        logger.Error("未获取到云端患者数据信息。");
                        Console.WriteLine("未获取到云端患者数据信息。");
                    }
                }
                else {
                    logger.Error("调用接口获取云端患者失败。");
                    Console.WriteLine("调用接口获取云端患者失败。");
                    return false;
                }
                logger.Info($"解析请求结果数据条数：{dict.Count}");
                if (dict == null)
                    dict = new Dictionary<string, string>();
                foreach (var id in dict.Keys) {
                    SetPatientUser(id, dict[id]);
                }
                return true;
            }
            catch (Exception ex) {
                logger.Info("执行报错。" + ex.Message);
                Console.WriteLine("执行报错。" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置患者创建人更新人信息
        /// </summary>
        /// <param name="ptId"></param>
        /// <param name="userId"></param>
        private bool SetPatientUser(string ptId, string userId)
        {
            // In one transaction, sets CreateUserId and UpdateUserId to userId on the patient, its
            // doctor link (whose UserId also changes), its stages, file links and tags, and then
            // on every file row reached through those file links. Only rows with IsDelete 0 are
            // touched. On any exception it rolls back and returns false.
            SqlSugarDbDrive db = null;
            try {
                using (db = new SqlSugarDbDrive(DataBaseConnect)) {
                    var sugarClient = db.SqlSugar;
                    sugarClient.BeginTran();
                    sugarClient.Updateable<Patient>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => p.Id == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<DoctorPatient>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).SetColumns(p => p.UserId == userId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<Stage>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<PatientFiles>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<PatientTags>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();

                    // File ids are read inside the same transaction. A patient without files gives
                    // an empty list, so the file updates below change nothing.
                    var patientFiles = sugarClient.Queryable<PatientFiles>().Where(p => p.IsDelete == 0 && p.PatientId == ptId).ToList();
                    List<string> fileIds = patientFiles.Select(p => p.FileId).ToList();
                    
                    // SetColumns with == is SqlSugar's way of writing an assignment, not a
                    // comparison.
                    sugarClient.Updateable<FileInfo>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<StageFiles>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                    
                    sugarClient.Updateable<FileIpsExpansion>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                    // Detail rows point to their file through ParentId rather than FileId.
                    sugarClient.Updateable<FileDetailInfo>().SetColumns(p => p.CreateUserId == userId).SetColumns(p => p.UpdateUserId == userId).Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.CommitTran();
                }
                return true;
            }
            catch (Exception ex) {
                db.SqlSugar.RollbackTran();
                logger.Error(ex, "设置患者创建人更新人信息失败。");
                return false;

            }
        }

        /// <summary>
        /// Sends all migrated patient ids to the sync service and marks as synced only the patients
        /// the service returns. Returned ids that are not local are skipped. A failure for one
        /// patient is logged but the step still returns true.
        /// </summary>
        private bool SettingPatientStatus()
        {
            try {
                List<Patient> ptLst = new List<Patient>();
                try {
                    using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                        ptLst = db.SqlSugar.Queryable<Patient>().Where(p => p.IsDelete == 0).ToList();
                    }
                    logger.Info($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                    Console.WriteLine($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                }
                catch (Exception ex) {
                    logger.Info($"设置患者的同步状态查询数据失败：" + ex.Message);
                    Console.WriteLine($"设置患者的同步状态查询数据失败：" + ex.Message);
                    return false;
                }


                List<string> existsIds = new List<string>();

                var str = UpGradeCommonHelper.PostRequest(JsonConvert.SerializeObject(ptLst.Select(p => p.Id).ToList()), "syncApi/CephNEXClientSyncService/VerifyPatientSyncState", nowToken, logger, "POST");
                var jsonObj = JObject.Parse(str);
                logger.Info($"解析请求结果数据：{jsonObj}");
                if (Convert.ToBoolean(jsonObj["success"])) {
                    var data = jsonObj["resultInfo"]?.ToString();
                    if (!string.IsNullOrEmpty(data)) {
                        existsIds = JsonConvert.DeserializeObject<List<string>>(jsonObj["resultInfo"].ToString());
                    }
                    else {
                        logger.Error("未获取到云端患者数据信息。");
                        Console.WriteLine("未获取到云端患者数据信息。");
                    }
                }
                else {
                    logger.Error("调用接口获取云端患者失败。");
                    Console.WriteLine("调用接口获取云端患者失败。");
                    return false;
                }
                logger.Info($"解析请求结果数据条数：{existsIds.Count}");
                var curIndex = 0;
                // curIndex counts every returned id, including skipped ones. For example, with
                // three ids where the second is unknown, the log shows 1/3 and 3/3.
                foreach (var item in existsIds) {
                    curIndex++;
                    var model = ptLst.Find(p => p.Id == item);
                    if (model != null) {
                        if (!SetPatientSyncDataInfo(model.Id)) {
                            logger.Info($"设置患者状态{model?.PatientName}失败----索引为--{curIndex}/{existsIds.Count}");
                            Console.WriteLine($"设置患者状态{model?.PatientName}失败----索引为--{curIndex}/{existsIds.Count}");
                        }
                        else {
                            logger.Info($"设置患者状态{model?.PatientName}成功----索引为--{curIndex}/{existsIds.Count}");
                            Console.WriteLine($"设置患者状态{model?.PatientName}成功----索引为--{curIndex}/{existsIds.Count}");
                        }
                    }

                }
                return true;
            }
            catch (Exception ex) {
                logger.Info("执行报错。" + ex.Message);
                Console.WriteLine("执行报错。" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置患者同步数据状态
        /// </summary>
        /// <param name="ptId"></param>
        /// <param name="whetherSync"></param>
        private bool SetPatientSyncDataInfo(string ptId, bool whetherSync = true)
        {
            // Sets IsSynchro, Updatetime and UpdateUserId on the patient and every related row in
            // one transaction on the main database, then records a sync entry for the patient in
            // the local database. whetherSync defaults to true, the only value passed in this
            // class.
            SqlSugarDbDrive db = null;
            try {
                
                // One timestamp is shared by all updates and by the local sync record.
                DateTime dateTime = DateTime.Now;
                using (db = new SqlSugarDbDrive(DataBaseConnect)) {
                    var sugarClient = db.SqlSugar;
                    sugarClient.BeginTran();
                    sugarClient.Updateable<Patient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p=>p.Updatetime==dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.Id == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<DoctorPatient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<Stage>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<PatientFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<PatientTags>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();


                    var patientFiles = sugarClient.Queryable<PatientFiles>().Where(p => p.IsDelete == 0 && p.PatientId == ptId).ToList();
                    List<string> fileIds = patientFiles.Select(p => p.FileId).ToList();

                    sugarClient.Updateable<FileInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<StageFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();

                    sugarClient.Updateable<FileIpsExpansion>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.Updateable<FileDetailInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();
                    sugarClient.CommitTran();
                }

                //在本地插入相关的报告数据
                using (var localDb = new SqlSugarDbDrive(LocalDataBaseConnect)) {
                    // The local entry is written after the main commit, outside that transaction.
                    // Its ExtensionInfo is the JSON of a DTO with only PatientId set and FileIds
                    // null, and InfoType is 2.
                    var sync = new QuanoVio.CephNex.LocalEntity.Sync.SyncExtensionInfo() {
                        Id = SnowIdHelper.SnowId,
                        CreateTime = dateTime,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        IsDelete = 0,
                        UpdateTime = dateTime,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        UserId = GlobalVariable.CerphNexUserId,
                        InfoType = 2
                    };
                    var extension = new MustSyncPatientBusinessInfoDTO();
                    extension.FileIds = null;
                    extension.PatientId = ptId;
                    var extensionJson = JsonConvert.SerializeObject(extension);
                    sync.ExtensionInfo = extensionJson;

                    localDb.SqlSugar.Insertable<QuanoVio.CephNex.LocalEntity.Sync.SyncExtensionInfo>(sync).ExecuteCommand();
                }
                return true;
            }
            catch (Exception ex) {
                db.SqlSugar.RollbackTran();
                logger.Error(ex, "设置患者同步状态失败。");
                return false;

            }
        }

        /// <summary>
        /// 生成SQL参数，空值按空字符串处理
        /// </summary>
        private static SqlSugar.SugarParameter Param(string name, string value)
        {
            // Null values become empty strings. A missing field in the service data therefore
            // matches only empty text in the WHERE clauses of step 21, never NULL columns.
            return new SqlSugar.SugarParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// 设置生成的关系表数据信息
        /// </summary>
        /// <returns></returns>
        private bool SettingRelationInfoAddition()
        {
            // Replaces the locally generated ids on link and detail rows with ids supplied by the
            // sync service, matching rows by their other columns. All updates run inside one
            // transaction. It also sets file_sync_state to 3 on each local file for which the
            // service returns a detail row. Most matches include create_user_id, which step 19
            // set.
            try {
                List<Patient> ptLst = new List<Patient>();

                try {
                    using (var db = new SqlSugarDbDrive(DataBaseConnect)) {
                        ptLst = db.SqlSugar.Queryable<Patient>().Where(p => p.IsDelete == 0).ToList();
                    }
                    logger.Info($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                    Console.WriteLine($"设置患者的同步状态查询数据成功,共计：{ptLst.Count}条");
                }
                catch (Exception ex) {
                    logger.Info($"设置患者的同步状态查询数据失败：" + ex.Message);
                    Console.WriteLine($"设置患者的同步状态查询数据失败：" + ex.Message);
                    return false;
                }

                // Starts as an empty object, so an empty service result makes every collection
                // check below false and nothing is updated.
                var data = new RelationalDataHandlerVO();
                var preStr = JsonConvert.SerializeObject(ptLst.Select(p => p.Id).ToList());
                var str = UpGradeCommonHelper.PostRequest(preStr, "syncApi/CephNEXClientSyncService/GetUpgradeRelationalData", nowToken, logger, "POST");
                logger.Info("请求接口：syncApi/CephNEXClientSyncService/GetUpgradeRelationalData");
                var jsonObj = JObject.Parse(str);
                logger.Info($"解析请求结果数据：{jsonObj}");
                if (Convert.ToBoolean(jsonObj["success"])) {
                    var datatemp = jsonObj["resultInfo"]?.ToString();
                    if (!string.IsNullOrEmpty(datatemp)) {
                        data = JsonConvert.DeserializeObject<RelationalDataHandlerVO>(jsonObj["resultInfo"].ToString());
                    }
                    else {
                        logger.Error("未获取到云端相关关系表数据信息。");
                        Console.WriteLine("未获取到云端相关关系表数据信息。");
                    }
                }
                else {
                    logger.Error("调用接口获取云端相关关系表数据信息失败。");
                    Console.WriteLine("调用接口获取云端相关关系表数据信息失败。");
                    return false;
                }

                SqlSugarDbDrive db1 = null;
                try {

                    logger.Info("开始执行更新相关操作。");
                    using (db1 = new SqlSugarDbDrive(DataBaseConnect)) {
                        var sugarClient = db1.SqlSugar;
                        // One Ado-level transaction covers every update below, so a failure
                        // anywhere rolls all of them back.
                        sugarClient.Ado.BeginTran();
                        if (data.DoctorPatients != null && data.DoctorPatients.Any()) {
                            logger.Info($"开始执行DoctorPatients共：{data.DoctorPatients.Count}");
                            foreach (var doctorPatient in data.DoctorPatients) {
                                // A doctor link is found by patient and user, and its id is
                                // replaced with the service's id.
                                var sql = "update doctor_patient set id=@id where patient_id=@patientId and user_id=@userId";
                                sugarClient.Ado.ExecuteCommand(sql, Param("@id", doctorPatient.Id), Param("@patientId", doctorPatient.PatientId), Param("@userId", doctorPatient.UserId));
                                logger.Info(sql);
                            }
                            logger.Info("DoctorPatients执行完毕。");
                        }

                        if (data.FileDetailInfos != null && data.FileDetailInfos.Any()) {
                            logger.Info($"开始执行FileDetailInfos共：{data.FileDetailInfos.Count}");
                            foreach (var fileDetailInfo in data.FileDetailInfos) {
                                // Only details whose parent file exists locally are handled. The
                                // lookup runs inside the open transaction.
                                var fileInfo = sugarClient.Queryable<FileInfo>().Where(p => p.Id == fileDetailInfo.ParentId).ToList().FirstOrDefault();
                                if (fileInfo != null) {
                                    var sql = "update file_info set file_sync_state=3 where id=@id";
                                    sugarClient.Ado.ExecuteCommand(sql, Param("@id", fileDetailInfo.ParentId));
                                    logger.Info("更新文件状态：" + sql);
                                    // For a folder file, the service's detail Path is relative to
                                    // the folder. Example: with Path C:\N\Img, a local detail path
                                    // C:\N\Img\s\1.dcm minus the prefix C:\N\Img\ gives s\1.dcm,
                                    // which must equal the service's Path.
                                    if (Directory.Exists(fileInfo.Path)) {
                                        var folderPrefix = fileInfo.Path + "\\";
                                        var sql1 = "update file_detail_info set id=@id where replace(path,@prefix,'')=@path and md5=@md5 and filename=@filename and parent_id=@parentId and create_user_id=@createUserId";
                                        sugarClient.Ado.ExecuteCommand(sql1, Param("@id", fileDetailInfo.Id), Param("@prefix", folderPrefix), Param("@path", fileDetailInfo.Path), Param("@md5", fileDetailInfo.Md5), Param("@filename", fileDetailInfo.Filename), Param("@parentId", fileDetailInfo.ParentId), Param("@createUserId", fileDetailInfo.CreateUserId));
                                        logger.Info("文件夹：" + sql1);
                                    }
                                    else {
                                        // A plain file has one detail row, matched by hash, name,
                                        // parent and creator without a path.
                                        var sql1 = "update file_detail_info set id=@id where md5=@md5 and filename=@filename and parent_id=@parentId and create_user_id=@createUserId";
                                        sugarClient.Ado.ExecuteCommand(sql1, Param("@id", fileDetailInfo.Id), Param("@md5", fileDetailInfo.Md5), Param("@filename", fileDetailInfo.Filename), Param("@parentId", fileDetailInfo.ParentId), Param("@createUserId", fileDetailInfo.CreateUserId));
                                        logger.Info("文件：" + sql1);
                                    }
                                }
                            }
                            logger.Info("FileDetailInfos执行完毕。");
                        }

                        if (data.FileIpsExpansions != null && data.FileIpsExpansions.Any()) {
                            logger.Info($"开始执行FileIpsExpansions共：{data.FileIpsExpansions.Count}");
                            foreach (var fileIpsExpansion in data.FileIpsExpansions) {
                                // Expansion rows are matched by file and creator. Each migrated
                                // file has one expansion, so this renames that row.
                                var sql = "update file_ips_expansion set id=@id where file_id=@fileId and create_user_id=@createUserId";
                                sugarClient.Ado.ExecuteCommand(sql, Param("@id", fileIpsExpansion.Id), Param("@fileId", fileIpsExpansion.FileId), Param("@createUserId", fileIpsExpansion.CreateUserId));
                                logger.Info(sql);
                            }
                            logger.Info("FileIpsExpansions执行完毕。");
                        }

                        if (data.PatientFiles != null && data.PatientFiles.Any()) {
                            logger.Info($"开始执行PatientFiles共：{data.PatientFiles.Count}");
                            foreach (var patientFiles in data.PatientFiles) {
                                var sql = "update patient_files set id=@id where file_id=@fileId and patient_id=@patientId and create_user_id=@createUserId";
                                sugarClient.Ado.ExecuteCommand(sql, Param("@id", patientFiles.Id), Param("@fileId", patientFiles.FileId), Param("@patientId", patientFiles.PatientId), Param("@createUserId", patientFiles.CreateUserId));
                                logger.Info(sql);
                            }
                            logger.Info("PatientFiles执行完毕。");
                        }

                        if (data.PatientTags != null && data.PatientTags.Any()) {
                            logger.Info($"开始执行PatientTags共：{data.PatientTags.Count}");
                            foreach (var patientTags in data.PatientTags) {
                                // Tag rows are matched by tag id, patient and creator. The tag id
                                // must match the value mapped through OldTagIds in step 16.
                                var sql = "update patient_tags set id=@id where tag_id=@tagId and patient_id=@patientId and create_user_id=@createUserId";
                                sugarClient.Ado.ExecuteCommand(sql, Param("@id", patientTags.Id), Param("@tagId", patientTags.TagId), Param("@patientId", patientTags.PatientId), Param("@createUserId", patientTags.CreateUserId));
                                logger.Info(sql);
                            }
                            logger.Info("PatientTags执行完毕。");
                        }

                        if (data.StageFiles != null && data.StageFiles.Any()) {
                            logger.Info($"开始执行StageFiles共：{data.StageFiles.Count}");
                            foreach (var stageFiles in data.StageFiles) {
                                var sql = "update stage_files set id=@id where stage_id=@stageId and file_id=@fileId and create_user_id=@createUserId";
                                sugarClient.Ado.ExecuteCommand(sql, Param("@id", stageFiles.Id), Param("@stageId", stageFiles.StageId), Param("@fileId", stageFiles.FileId), Param("@createUserId", stageFiles.CreateUserId));
                                logger.Info(sql);
                            }
                            logger.Info("StageFiles执行完毕。");
                        }

                        sugarClient.Ado.CommitTran();
                    }

                    logger.Info("设置新生成关系表成功。");
                    Console.WriteLine("设置新生成关系表成功。");
                    return true;

                }
                catch (Exception ex) {
                    db1.SqlSugar.Ado.RollbackTran();
                    logger.Error("执行报错。" + ex.Message);
                    Console.WriteLine("执行报错。" + ex.Message);
                    return false;

                }

            }
            catch (Exception ex) {
                logger.Info("执行报错。" + ex.Message);
                Console.WriteLine("执行报错。" + ex.Message);
                return false;
            }
        }

    }
}
