/*
 * Shared helpers for syncing local data and files with cloud storage. Static lists classify file
 * sync states and fix the order of business tables and entities. Instance methods gate sync on
 * network, membership and remaining cloud space, and turn DataTables into SQL text. VerifySync
 * runs its checks in order and calls VerifyCloudSpace last. VerifyCloudSpace shares the static
 * IsLackCloudSpacShowFrm flag across all instances, so the renewal reminder shows once per streak
 * of failures. The remaining static helpers merge DataTables, classify files for thumbnail and
 * child-file checks, drain or snapshot concurrent queues, and strip unusual characters from file
 * names.
 */
namespace QuanoVio.CephNEX.Sync
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using QuanoVio.CephNex.Common.Enumeration;
    using QuanoVio.CephNex.LocalEntity.Sync;
    using QuanoVio.CephPro.Config;
    using QuanoVio.CephPro.Entity.PatientManage;
    using QuanoVio.CephPro.UserCenter;
    using System.Text;
    using System.Linq;
    using QuanoVio.CephPro.Entity.UserCenter;
    using System.Text.RegularExpressions;
    using System.IO;

    /// <summary>
    /// The sync common.
    /// </summary>
    public class SyncCommon
    {
        /// <summary>
        /// The config.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// The user center.
        /// </summary>
        private readonly UserCenterHelper userCenter = UserCenterHelper.Instance;

        /// <summary>
        /// 文件中断状态
        /// </summary>
        public static readonly List<int> FileFailState = new List<int>()
                                                  {
                                                      FileSyncState.OtherFailure.GetHashCode(),
                                                      FileSyncState.EtagAndServerIsZero.GetHashCode(),
                                                      FileSyncState.EtagIsDiffierent.GetHashCode(),
                                                      FileSyncState.FileNotFound.GetHashCode(),
                                                      FileSyncState.NoPermissions.GetHashCode(),
                                                      FileSyncState.CephError.GetHashCode(),
                                                      FileSyncState.UploadError.GetHashCode(),
                                                      FileSyncState.DownLoadError.GetHashCode(),
                                                      FileSyncState.CloudDeficiency.GetHashCode(),
                                                      FileSyncState.OutOfCloudSpace.GetHashCode()
                                                  };

        /// <summary>
        /// 文件可尝试同步状态
        /// </summary>
        public static readonly List<int> FileTrySyncState = new List<int>()
                                                {
                                                    FileSyncState.Adding.GetHashCode(),
                                                    FileSyncState.Synced.GetHashCode(),
                                                    FileSyncState.EtagIsDiffierent.GetHashCode(),
                                                    FileSyncState.LocalDelete.GetHashCode(),
                                                    FileSyncState.CloudDelete.GetHashCode(),
                                                };

        /// <summary>
        /// 文件云端存在状态
        /// </summary>
        public static readonly List<int> FileCloudExistStats = new List<int>()
                                                   {
                                                       FileSyncState.Synced.GetHashCode(),
                                                       FileSyncState.CloudDelete.GetHashCode(),
                                                   };

        /// <summary>
        /// 业务表插入顺序
        /// </summary>
        public static readonly List<string> BusinessDataInsertOrder = new List<string>
                                                       {
                                                           "patient",
                                                           "doctor_patient",
                                                           "patient_tags",
                                                           "stage",
                                                           "stage_files",
                                                           "file_info",
                                                           "file_detail_info",
                                                           "patient_files",
                                                           "file_ips_expansion"
                                                       };


        /// <summary>
        /// 业务实体插入顺序
        /// </summary>
        public static readonly List<string> BusinessDataEntityInsertOrder = new List<string>
                                                              {
                                                                  "Patient",
                                                                  "DoctorPatient",
                                                                  "PatientTags",
                                                                  "Stage",
                                                                  "StageFiles",
                                                                  "FileInfo",
                                                                  "FileDetailInfo",
                                                                  "PatientFiles",
                                                                  "FileIpsExpansion"
                                                              };

        /// <summary>
        /// 不需要写回文件大小的文件分组
        /// </summary>
        public static readonly List<int> FileDetailNoWriteBackFileSize = new List<int>
                                                                       {
                                                                           FileGroup.CameraShoot.GetHashCode()
                                                                           , FileGroup.DICOM.GetHashCode()
                                                                       };

        /// <summary>
        /// 是否超出云端存储空间，已显示一次 false/没显示 true/已显示
        /// </summary>
        public static bool IsLackCloudSpacShowFrm = false;



        /// <summary>
        /// 校验同步.
        /// </summary>
        /// <returns>
        /// The verify sync Boolean.
        /// </returns>
        public bool VerifySync()
        {
            // Network is checked first; when it fails, neither membership nor cloud space is
            // checked, so no reminder is shown and no tasks are cancelled.
            if (!config.NetworkAvailable)
            {
                return false;
            }

            // 非会员
            if (!userCenter.IsMember && config.AuthorityManagement == AuthorityManagementType.VipManagement)
            {
                // Non-members are blocked only under VipManagement; other authority modes let
                // non-members fall through to the space check.
                return false;
            }

            // 校验云存储空间
            if (!this.VerifyCloudSpace())
            {
                // Called with no arguments, so VerifyCloudSpace takes its pre-sync branch; on
                // failure it also shows the reminder and cancels all tasks before this returns
                // false.
                return false;
            }

            // Reached only when the network, membership and cloud space checks have all passed.
            return true;
        }


        /// <summary>
        /// 校验云存储空间
        /// </summary>
        /// <param name="needCloudSpce">需要空间</param>
        /// <param name="cloudSpce">云端存储空间</param>
        /// <param name="isLackCloudSapce">强制校验云端存储空间存在时使用（cenServer下载超出空间时使用）</param>
        /// <returns>The <see cref="Boolean"/>.</returns>
        public bool VerifyCloudSpace(decimal? needCloudSpce = null, decimal? cloudSpce = null, bool isLackCloudSapce = false)
        {
            // Starts true, so a case that sets nothing stays true, for example cloudSpce given
            // with needCloudSpce null.
            bool result = true;

            // 1. 权限管理 Authority Management
            if (config.AuthorityManagement == AuthorityManagementType.CapacityManagement)
            {
                // Under CapacityManagement space is never checked: this returns at once, skipping
                // both the reminder flag update and task cancellation.
                return result;
            }

            // 是否同步下来超过存储空间
            if (isLackCloudSapce)
            {
                // Failure forced by the caller skips any lookup and goes straight to the reminder
                // and cancellation path.
                result = false;
            }
            else
            {
                // 检测可用容量是否为0
                if (needCloudSpce == null && cloudSpce == null)// 同步之前判断
                {
                    // With no amounts given, this asks the user center whether the cloud storage
                    // capacity right holds, without any numeric comparison.
                    if (!this.userCenter.CheckJurisdiction(JurisdictionEnum.CloudStorageCapacity, false))
                    {
                        result = false;
                    }
                }
                else
                {
                    // 同步过程中循环调用需要,先同步空间，后同步业务
                    if (needCloudSpce != null && cloudSpce == null)
                    {
                        // Only the needed amount is known, so the remaining capacity is fetched
                        // from the user center on every call.
                        SurplusInfo infoSurplusInfo = this.userCenter.GetSurplus(JurisdictionEnum.CloudStorageCapacity);
                        if (infoSurplusInfo == null)
                        {
                            // A missing surplus record counts as no space.
                            result = false;
                        }
                        else
                        {
                            // Equal amounts pass: need 300 with surplus 300 gives true, while need
                            // 301 gives false.
                            result = needCloudSpce <= (decimal)infoSurplusInfo.Surplus;
                        }
                    }
                    else if (needCloudSpce != null && cloudSpce != null)// 先同步业务，后同步空间使用
                    {
                        // Both amounts come from the caller and no user center lookup is made; for
                        // example, need 500 with cloudSpce 300 gives false.
                        result = needCloudSpce <= cloudSpce.Value;
                    }
                }
            }

            // 设置不允许同步时弹出会员续费界面。
            if (result == false)
            {
                // The static flag makes the reminder appear once per streak of failures across all
                // instances; the next successful check clears it.
                if (!SyncCommon.IsLackCloudSpacShowFrm)
                {
                    SyncCommon.IsLackCloudSpacShowFrm = true;
                    userCenter.ShowMemberRenewalReminder(@"尊敬的用户您好！您的存储空间已满，为更好体验，请充值续费。");
                }

                // Cancellation runs on every failure, even when the reminder was already shown
                // earlier.
                new SyncToTaskCenter().CancelAllTask();
            }
            else
            {
                // Resetting here lets the reminder show again if space runs out later.
                SyncCommon.IsLackCloudSpacShowFrm = false;
            }

            return result;
        }

        /// <summary>
        /// 获取需要同步表
        /// </summary>
        /// <param name="noBusinessTables">无业务表</param>
        /// <param name="businessTables">有业务表</param>
        public void GetNeedSyncTables(out List<string> noBusinessTables, out List<string> businessTables)
        {
            // These are reference and configuration tables that hold no patient business data.
            string noBusinessTablesStr = "tag,tag_type,dict_type,dict_type_group,file_library,system_config_ceph,table_expand_file,lv_ips_config,item,item_to_point,method,method_to_item,point,point_to_point,dict_common,dict_type_class,dict_type_class_relation";

            // These are the same nine tables as BusinessDataInsertOrder but in a different order,
            // so code that needs insert order should use that list.
            string businessTablesStr = "file_info,patient,patient_files,patient_tags,stage,stage_files,file_ips_expansion,file_detail_info,doctor_patient";

            // Entries come straight from Split on commas; the literals contain no spaces, so each
            // entry is the table name exactly as written.
            noBusinessTables = noBusinessTablesStr.Split(',').ToList();
            noBusinessTables.ForEach(t => t.Trim());

            businessTables = businessTablesStr.Split(',').ToList();
            businessTables.ForEach(t => t.Trim());
        }


        /// <summary>
        /// 将数据表转换成SQL语句
        /// </summary>
        /// <param name="dataTable">The data table<see cref="DataTable"/></param>
        /// <param name="SQLMode">The SQL mode<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public string DataTable2SQL(DataTable dataTable, string SQLMode)
        {
            // A nameless table yields an empty string in every mode, since each statement needs
            // the table name.
            if (dataTable.TableName == "" || dataTable.TableName == null)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();
            int i = 0;
            int j = 0;

            // The mode match is exact and case-sensitive; any other mode text skips every branch
            // and returns an empty string.
            if (SQLMode == "INSERT")
            {
                for (i = 0; i < dataTable.Rows.Count; i++)
                {

                    // Each row gets one statement on its own line; column names come from Caption,
                    // which ADO.NET defaults to ColumnName.
                    sql.AppendFormat("INSERT INTO {0}(", dataTable.TableName);
                    for (j = 0; j < dataTable.Columns.Count; j++)
                    {
                        if (j == dataTable.Columns.Count - 1)
                        {
                            sql.AppendFormat("{0})", dataTable.Columns[j].Caption);
                        }
                        else
                        {
                            sql.AppendFormat("{0},", dataTable.Columns[j].Caption);
                        }
                    }

                    sql.Append(" VALUES(");
                    for (j = 0; j < dataTable.Columns.Count; j++)
                    {
                        if (j == dataTable.Columns.Count - 1)
                        {
                            // Every value is written as a quoted string literal; for example,
                            // columns id,name with row 1, O'Brien give INSERT INTO t(id,name)
                            // VALUES('1','O''Brien').
                            sql.AppendFormat("'{0}')", EscapeSqlValue(dataTable.Rows[i][j]));
                        }
                        else
                        {
                            sql.AppendFormat("'{0}',", EscapeSqlValue(dataTable.Rows[i][j]));
                        }
                    }

                    sql.AppendLine();
                }
            }
            else if (SQLMode == "UPDATE")
            {
                for (i = 0; i < dataTable.Rows.Count; i++)
                {

                    // Only rows in Modified state produce UPDATEs; added, unchanged and deleted
                    // rows are skipped, so the table must still carry its row states.
                    if (dataTable.Rows[i].RowState == DataRowState.Modified)
                    {
                        sql.AppendFormat("UPDATE {0} SET ", dataTable.TableName);
                        // The loop starts at 1 because column 0 is treated as the key: it is never
                        // set, only used in the WHERE clause.
                        for (j = 1; j < dataTable.Columns.Count; j++)
                        {
                            if (j == dataTable.Columns.Count - 1)
                            {
                                sql.AppendFormat(" {0}='{1}'", dataTable.Columns[j].Caption, EscapeSqlValue(dataTable.Rows[i][j]));
                            }
                            else
                            {
                                sql.AppendFormat(" {0}='{1}',", dataTable.Columns[j].Caption, EscapeSqlValue(dataTable.Rows[i][j]));
                            }
                        }

                        // For example, columns id,name,age with row 7,Ann,30 give UPDATE t SET
                        // name='Ann', age='30' WHERE id='7'.
                        sql.AppendFormat(" WHERE {0}='{1}'", dataTable.Columns[0].Caption, EscapeSqlValue(dataTable.Rows[i][0]));
                        sql.AppendLine();
                    }
                }
            }
            else if (SQLMode == "DELETE")
            {
                // This guard avoids producing an empty IN() list.
                if (dataTable.Rows.Count == 0)
                {
                    return "";
                }

                // A single statement covers all rows, keyed on column 0, and ignores row state;
                // for example, ids 3 and 5 give DELETE t WHERE id IN('3','5').
                sql.AppendFormat("DELETE {0} WHERE {1} IN(", dataTable.TableName, dataTable.Columns[0].Caption);
                for (i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (i < dataTable.Rows.Count - 1)
                    {
                        sql.AppendFormat("'{0}',", EscapeSqlValue(dataTable.Rows[i][0]));
                    }
                    else
                    {
                        sql.AppendFormat("'{0}')", EscapeSqlValue(dataTable.Rows[i][0]));
                    }
                }
            }

            return sql.ToString();
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSqlValue(object value)
        {
            // Each single quote is doubled; a null or DBNull value converts to an empty string, so
            // database NULLs are written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }


        /// <summary>
        /// 合并数据表
        /// </summary>
        /// <param name="dtl">The dtl<see cref="DataTable"/></param>
        /// <param name="fromDtl">The from dtl<see cref="DataTable"/></param>
        public static void MergeDataTable(DataTable dtl, DataTable fromDtl)
        {
            // Rows are appended without any key matching, so duplicates are kept.
            foreach (DataRow mDtlr in fromDtl.Rows)
            {
                try
                {
                    // NewRow gives a row with dtl's schema and default values.
                    DataRow mResultDtlr = dtl.NewRow();
                    foreach (DataColumn mDtlc in dtl.Columns)
                    {
                        // Values are copied by the target's column names, so columns found only in
                        // fromDtl are dropped, and a target column missing from fromDtl makes the
                        // indexer throw.
                        mResultDtlr[mDtlc.ColumnName] = mDtlr[mDtlc.ColumnName];
                    }

                    // Adding can fail on constraints of dtl such as a primary key; the exception
                    // propagates out and rows already added stay in dtl.
                    dtl.Rows.Add(mResultDtlr);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 判断是否必须要生成缩略图
        /// </summary>
        /// <param name="fileSyncRecord">The file sync record<see cref="FileSyncRecord"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool IsMustHandleThumbnail(FileSyncRecord fileSyncRecord)
        {
            // The extension checks are case-sensitive suffix matches, so ".RAW" or ".DCM" files
            // miss unless the record is in the CameraShoot group.
            if (Path.GetExtension(fileSyncRecord.localPath).EndsWith("raw") ||
                Path.GetExtension(fileSyncRecord.localPath).EndsWith("dcm") ||
                fileSyncRecord.FileGroup == FileGroup.CameraShoot.GetHashCode() ||
                Path.GetExtension(fileSyncRecord.localPath).EndsWith("docx"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 文件夹子文件验证文件组
        /// </summary>
        /// <param name="fileGroup">文件组</param>
        /// <returns></returns>
        public static bool IsFolderChildFileVerifyFileGroup(int fileGroup)
        {
            //子文件验证文件组   FileGroup.DCM FileGroup.Raw
            List<int> ChildFileCheckTypeList = new List<int>() { FileGroup.DCM.GetHashCode(), FileGroup.RAW.GetHashCode() };
            // True only for the DCM and RAW groups; the list is rebuilt on every call.
            if (ChildFileCheckTypeList.Contains(fileGroup))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 并发队列出队全部
        /// </summary>
        /// <param name="queue">并发队列</param>
        /// <typeparam name="T">类型</typeparam>
        /// <returns>该队列类型的List</returns>
        public static List<T> QueueAllDequeue<T>(ConcurrentQueue<T> queue)
        {
            // Count is read once, so items enqueued by other threads during the loop are left for
            // the next call and the loop stays bounded.
            var count = queue.Count;
            var res = new List<T>();
            for (var i = 0; i < count; i++)
            {
                // Another consumer may empty the queue first; the loop then stops with what it
                // has, so the list can be shorter than count.
                if (!queue.TryDequeue(out var result))
                {
                    break;
                }

                // Items are added in dequeue order, so the list keeps FIFO order.
                res.Add(result);
            }

            return res;
        }
        /// <summary>
        /// 并发队列查看全部（不出队）
        /// </summary>
        /// <param name="queue">并发队列</param>
        /// <typeparam name="T">类型</typeparam>
        /// <returns>该队列类型的List</returns>
        public static List<T> QueueAllPeek<T>(ConcurrentQueue<T> queue)
        {
            var res = new List<T>();
            // ToArray takes a point-in-time copy, so concurrent enqueues or dequeues do not change
            // the returned list and the queue itself is left untouched.
            foreach (var result in queue.ToArray())
            {
                res.Add(result);
            }

            return res;
        }



        /// <summary>
        /// 删除不正常的文件名字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveUnusualChar(string str)
        {
            try
            {
                // 返回值
                string noUnusualNameChar = null;
                // 获得文件名
                string strTempName = null;
                // 获取文件扩展名
                string strTempExtension = null;
                // The split is at the last dot, so "a.b.jpg" keeps ".jpg" as the extension and
                // filters "a.b"; with no dot there is no extension.
                if (str.Contains("."))
                {
                    strTempName = str.Substring(0, str.LastIndexOf('.'));
                    // The extension, dot included, is appended without filtering.
                    strTempExtension = str.Substring(str.LastIndexOf('.'), str.Length - str.LastIndexOf('.'));
                }
                else
                {
                    strTempName = str;
                }

                // The loop indexes str rather than strTempName, which gives the same characters
                // because the name is a prefix of str.
                for (int i = 0; i < strTempName.Length; i++)
                {
                    // 正则验证不强的特殊字符
                    Regex regNotNormalSpecialChar = new Regex(@"^[一-龥_a-zA-Z0-9]+$");
                    // Only CJK ideographs in the 一-龥 range, underscores, ASCII letters and digits
                    // are kept; for example, "x-ray 1.png" becomes "xray1.png".
                    if (regNotNormalSpecialChar.IsMatch(str[i].ToString()))
                    {
                        noUnusualNameChar += str[i].ToString();
                    }
                }

                // If no name character survives, the result is just the extension, or an empty
                // string when there was no dot; ".png" gives ".png" because its name part is
                // empty.
                return noUnusualNameChar + strTempExtension;
            }
            catch (Exception)
            {
                // A bare rethrow keeps the original stack; a null str ends up here as a
                // NullReferenceException.
                throw;
            }
        }
    }
}
