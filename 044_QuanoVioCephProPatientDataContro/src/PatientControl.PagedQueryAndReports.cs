/*
 * Builds one page of the patient grid by merging a local database query with a cloud query, and
 * adds handlers for report, overlap and export actions plus helpers to scale an image and copy a
 * directory tree. GetItems reads the filter controls into a SearchParameter and queries local
 * patients and counts. When the network is available it also queries the cloud list and count. It
 * then drops cloud rows already known locally, tags each row with a cloud state, merges
 * newest-first, trims to the page size, and applies the grid's sort and filter. cachePatientList
 * is shared state: each returned page is appended to it, and the Id of its oldest entry is passed
 * as pid to the next local and cloud queries.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraSplashScreen;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.ImageUtility;
using QuanoVio.Interface;
using QuanoVio.I18N;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {
        /// <summary>
        /// Supplies one page to the grid's virtual server mode; configuration carries the grid's
        /// sort and filter. Any exception is logged and yields an empty list. A failed local query
        /// or count shows a message box and returns patientVOs as it stands: empty if the list
        /// query failed, otherwise the local rows.
        /// </summary>
        private IEnumerable<PatientVO> GetItems(VirtualServerModeConfigurationInfo configuration)
        {
            logger.Info("开始查询患者列表数据信息。");
            List<PatientVO> patientVOs = new List<PatientVO>();
            try
            {
                // The flag stays true for the whole query and is cleared in the finally block, so
                // early returns and exceptions also release it.
                queryDataLock = true;
                SearchParameter searchParameter = new SearchParameter();
                if (cmbOrgan.SelectedItem is ListItem organItem)
                {
                    searchParameter.ChoiseOrgan = organItem.Value;
                    // Choosing the "-2" item sends no organ filter at all, since ChoiseOrgan
                    // becomes null.
                    if (searchParameter.ChoiseOrgan == "-2")
                    {
                        searchParameter.ChoiseOrgan = null;
                    }
                }
                searchParameter.TagStrs = new List<string>();
                searchParameter.SearchText = beSearch.EditValue?.ToString()?.Trim();

                string OrderField = string.Empty;
                bool IsDesc = true;
                // Only the first sort entry is used, and selectFirstRaw is set whenever any sort
                // info is present.
                if (configuration.SortInfo != null)
                {
                    selectFirstRaw = true;
                    IsDesc = configuration.SortInfo[0].IsDesc;
                    OrderField = configuration.SortInfo[0].SortPropertyName;
                }
                // The time, age and tag controls apply only while the second row of tpPatients is
                // visible; otherwise the else branch uses wide defaults.
                if (tpPatients.Rows[1].Visible)
                {
                    if (cbeTimeSpan.SelectedIndex > 0)
                    {
                        // Every preset ends at midnight starting tomorrow, so today is included.
                        // For example, index 2 starts six days before today's midnight, which
                        // covers seven calendar days, and index 4 starts one calendar month back.
                        switch (cbeTimeSpan.SelectedIndex)
                        {
                            case 1:
                                searchParameter.StartTime = DateTime.Now.Date;
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            case 2:
                                searchParameter.StartTime = DateTime.Now.Date.AddDays(-6);
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            case 3:
                                searchParameter.StartTime = DateTime.Now.Date.AddDays(-13);
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            case 4:
                                searchParameter.StartTime = DateTime.Now.Date.AddMonths(-1);
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            case 5:
                                searchParameter.StartTime = DateTime.Now.Date.AddMonths(-2);
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            case 6:
                                searchParameter.StartTime = DateTime.Now.Date.AddMonths(-6);
                                searchParameter.EndTime = DateTime.Now.Date.AddDays(1);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Index 0 uses the date editors. An empty start means 1900/01/01 and an
                        // empty end means the current moment.
                        searchParameter.StartTime = string.IsNullOrEmpty(deStartTime.Text) ? DateTime.Parse("1900/01/01") : deStartTime.DateTime;
                        searchParameter.EndTime = string.IsNullOrEmpty(deEndTime.Text) ? DateTime.Now : deEndTime.DateTime;
                    }

                    // Empty boxes give the range 0 to 125. Non-numeric text makes int.Parse throw,
                    // which ends in the outer catch with an empty list.
                    searchParameter.LowerLimitAge = string.IsNullOrEmpty(teLowerLimit.Text) ? 0 : int.Parse(teLowerLimit.Text);
                    searchParameter.UpperLimitAge = string.IsNullOrEmpty(teUpperLimit.Text) ? 125 : int.Parse(teUpperLimit.Text);
                    if (chkCombTags.Properties.DataSource is List<TagVO> source)
                    {
                        // Only the Ids of tags whose Check flag is set are sent.
                        searchParameter.TagStrs.AddRange(source.Where((TagVO p) => p.Check).Select((TagVO p) => p.Id).ToList());
                    }
                }
                else
                {
                    searchParameter.StartTime = DateTime.Parse("1900-01-01");
                    searchParameter.EndTime = DateTime.Now;
                    searchParameter.LowerLimitAge = 0;
                    searchParameter.UpperLimitAge = 125;
                    // Here Tags is reset, while TagStrs stays the empty list created above.
                    searchParameter.Tags = new List<TagEnum>();
                }
                searchParameter.PageIndex = NowPage;
                searchParameter.PageSize = pageSize;
                int resultCount = 0;
                int unSyncPatientCount = 0;

                logger.Info("获取本地患者列表数据信息。");
                // Local cursor: cached rows not marked Cloud, sorted newest-first by Createtime
                // then Id. The Id of the last, oldest one becomes pid; an empty cache gives "".
                var cacheList = cachePatientList.Where(t => t.CloudState != (int)PatientCloudState.Cloud).OrderByDescending(t => t.Createtime).ThenByDescending(t => t.Id).ToList();
                string pid = "";
                if (cacheList.Count > 0)
                {
                    pid = cacheList.Last().Id;
                }
                var localSearch = PatientService.GetPatientsInfo(searchParameter, pid);
                if (!localSearch.Success)
                {
                    XtraMessageBox.Show(localSearch.Error.message.I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return patientVOs;
                }
                patientVOs = localSearch.ResultInfo;
                logger.Info($"本地患者总数量查询成功共:{patientVOs.Count}");
                // The total uses the same parameter as the list query, so it counts every match,
                // not just this page.
                var patientCount = PatientService.GetPatientCount(searchParameter);
                if (!patientCount.Success)
                {
                    XtraMessageBox.Show(patientCount.Error.message.I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return patientVOs;
                }
                resultCount = patientCount.ResultInfo;
                //未同步病例数量
                searchParameter.IsSync = true;
                // IsSync is true only for this count and is set back to null right after, so the
                // parameter returns to its earlier state.
                var unSyncPatientCountQuery = PatientService.GetPatientCount(searchParameter);
                searchParameter.IsSync = null;
                if (!unSyncPatientCountQuery.Success)
                {
                    XtraMessageBox.Show(unSyncPatientCountQuery.Error.message.I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return patientVOs;
                }
                unSyncPatientCount = unSyncPatientCountQuery.ResultInfo;

                logger.Info($"获取云端患者列表数据信息。");


                List<PatientVO> cloudList = new List<PatientVO>();

                // Cloud cursor: cached rows except those waiting for upload, chosen the same way
                // as the local cursor.
                var cloudCacheList = cachePatientList.Where(t => t.CloudState != (int)PatientCloudState.LocalWaitUpload).OrderByDescending(t => t.Createtime).ThenByDescending(t => t.Id).ToList();
                string cloudPid = "";
                if (cloudCacheList.Count > 0)
                {
                    cloudPid = cloudCacheList.Last().Id;
                }

                string searchText = string.Empty;

                if (searchParameter.SearchText != null)
                {
                    // A literal "+" would be read as a space in a query string, so it is sent
                    // percent-encoded as %2B. Null search text passes through unchanged.
                    if (searchParameter.SearchText.Contains("+"))
                    {
                        searchText = searchParameter.SearchText.Replace("+", "%2B");
                    }
                    else
                    {
                        searchText = searchParameter.SearchText;
                    }

                }
                else
                {
                    searchText = searchParameter.SearchText;
                }

                // The same dictionary feeds both the cloud list and the cloud count requests.
                // skipNum is fixed at 0 because pid marks the position instead. endTime goes out
                // one day later than EndTime: with preset 1, EndTime is tomorrow 00:00, so the day
                // after tomorrow is sent.
                var dic = new Dictionary<string, string> {
                    { "searchText", searchText},
                    { "code", searchParameter.PatientCode},
                    { "name", searchParameter.PatientName},
                    { "beginTime", searchParameter.StartTime.ToString()},
                    { "endTime", searchParameter.EndTime.AddDays(1).ToString()},
                    { "youngAge", searchParameter.LowerLimitAge.ToString()},
                    { "oldAge", searchParameter.UpperLimitAge.ToString()},
                    { "tagId", string.Join(",", searchParameter.TagStrs)},
                    { "skipNum", "0"},
                    { "pid", cloudPid},
                    { "takeNum", searchParameter.PageSize.ToString()},
                    { "orgId", searchParameter.ChoiseOrgan }
                };
                // The cloud list is fetched only when the network is flagged available. On failure
                // the error is logged and cloudList stays empty.
                if (config.NetworkAvailable)
                {
                    string pUrl = baseUri + "api/CephNEXService/QueryPatientList";
                    var stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();
                    ResponseResult<List<PatientVO>> responseResult = HttpWebHelper.HttpWebRequestGet<List<PatientVO>>(pUrl, dic, token);
                    stopwatch.Stop();
                    Console.WriteLine("云端患者列表" + stopwatch.ElapsedMilliseconds);

                    if (responseResult.Success)
                    {
                        cloudList = responseResult.ResultInfo;
                        logger.Info($"云端患者总数量查询成功共:{cloudList.Count}");
                    }
                    else
                    {
                        logger.Error("云端接口查询失败,地址为：" + pUrl + ",具体原因为：" + responseResult.Error.Message);
                    }
                }

                logger.Info($"开始进行本地和云端患者数据合并对比操作。");
                // c_pids is captured before the RemoveAll below, so the order-state request covers
                // every cloud Id returned, including duplicates that get dropped.
                var c_pids = cloudList.Select(t => t.Id).ToList();
                var l_pids = patientVOs.Select(t => t.Id).ToList();
                var cache_pids = cachePatientList.Select(t => t.Id).ToList();
                var samePatientIds = l_pids.Intersect(c_pids).ToList();
                // Cloud rows are dropped if their Id appears in this local page or anywhere in
                // cachePatientList, so pages already shown are not repeated.
                samePatientIds.AddRange(cache_pids.Intersect(c_pids));
                cloudList.RemoveAll(t => samePatientIds.Contains(t.Id));
                string pUrlPost = baseUri + "onlineApi/CaseServer/IsExistCase";
                var pos = HttpWebHelper.Post<List<PatientOrderStateVO>>(pUrlPost, JsonConvert.SerializeObject(c_pids), token, true);
                if (pos.Success && pos.ResultInfo != null && pos.ResultInfo.Count > 0)
                {
                    foreach (var item in pos.ResultInfo)
                    {
                        // Upserts each patient's existence flag, so a later page overwrites an
                        // earlier value for the same patient.
                        if (patientOrderStateDic.ContainsKey(item.PatientId))
                        {
                            patientOrderStateDic[item.PatientId] = item.IsExist;
                        }
                        else
                        {
                            patientOrderStateDic.Add(item.PatientId, item.IsExist);
                        }
                    }
                }
                else
                {
                    logger.Error("云端接口查询失败,地址为：" + pUrlPost + ",具体原因为：" + pos.Error?.Message);
                }
                // Every remaining cloud row is marked Cloud. Local rows become Local when
                // IsSynchro is set and LocalWaitUpload otherwise.
                foreach (var item in cloudList)
                {
                    item.CloudState = (int)PatientCloudState.Cloud;
                }
                foreach (var item in patientVOs)
                {
                    item.CloudState = item.IsSynchro ? (int)PatientCloudState.Local : (int)PatientCloudState.LocalWaitUpload;
                }

                // The two sources are merged newest-first and cut to one page. For example, with a
                // page size of 20, 15 cloud rows plus 20 local rows give 35 sorted rows, and the
                // first 20 are kept.
                var tempData = cloudList.Concat(patientVOs).OrderByDescending(t => t.Createtime).ThenByDescending(t => t.Id).ToList().Take(searchParameter.PageSize);
                logger.Info($"查询云端患者总数量信息。");
                int cloudPatientCount = 0;
                if (config.NetworkAvailable)
                {
                    string pUrl = baseUri + "api/CephNEXService/QueryPatientCount";
                    var stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();
                    ResponseResult<int> responseResult = HttpWebHelper.HttpWebRequestGet<int>(pUrl, dic, token);
                    stopwatch.Stop();
                    Console.WriteLine("患者数量耗时：" + stopwatch.ElapsedMilliseconds);

                    if (responseResult.Success)
                    {
                        cloudPatientCount = responseResult.ResultInfo;
                    }
                }

                // Total = local count + cloud count − IsSync count, floored at 0. Example: 100
                // local, 10 IsSync and 50 cloud give 140. If the cloud count is 0 (offline or
                // failed), nothing is subtracted and the total is 100.
                unSyncPatientCount = cloudPatientCount == 0 ? 0 : unSyncPatientCount;
                resultCount = resultCount + cloudPatientCount - unSyncPatientCount;
                int totalCount = resultCount < 0 ? 0 : resultCount;
                // The label write is posted through BeginInvoke rather than done inline.
                BeginInvoke((Delegate)new Action(() =>
                {
                    labelpcont.Text = $"{totalCount}{"人".I18N()}";
                }));

                // Re-sorting only reorders the page already taken. PatientName sorts by Keyword,
                // and any other field keeps the newest-first order.
                if (!string.IsNullOrEmpty(OrderField))
                {
                    if (OrderField == "Createtime")
                    {
                        if (IsDesc)
                        {
                            tempData = tempData.OrderByDescending((PatientVO p) => p.Createtime);
                        }
                        else
                        {
                            tempData = tempData.OrderBy((PatientVO p) => p.Createtime);
                        }
                    }
                    else if (OrderField == "PatientName")
                    {
                        if (IsDesc)
                        {
                            tempData = tempData.OrderByDescending((PatientVO p) => p.Keyword);
                        }
                        else
                        {
                            tempData = tempData.OrderBy((PatientVO p) => p.Keyword);
                        }
                    }
                }

                CriteriaToExpressionConverterForObjects converter = new CriteriaToExpressionConverterForObjects();
                // The grid's filter criteria are turned into an expression and applied to this
                // in-memory page, so the result can be shorter than the page size. The cache still
                // receives the unfiltered page.
                var data = tempData.AsQueryable().AppendWhere(converter, configuration.Filter).Cast<PatientVO>();
                cachePatientList.AddRange(tempData);
                logger.Info($"查询到患者列表数据共:{data.Count()}条数据");
                return data;
            }
            catch (Exception e)
            {
                logger.Error("查询患者列表数据信息报错，具体为：" + e.Message);
                return new List<PatientVO>();
            }
            finally
            {
                queryDataLock = false;
            }
        }

        /// <summary>
        /// Scales bmp to fit inside width×height while keeping its aspect ratio, by dividing both
        /// sides by the larger ratio. Example: 1000×500 into 200×200 gives factors 5 and 2.5, so 5
        /// is used and the result is 200×100. Smaller images are enlarged. The caller owns the
        /// returned bitmap, and any exception gives null.
        /// </summary>
        private Bitmap ResizeImage(Bitmap bmp, int width, int height)
        {
            float xFactor = (float)bmp.Width / width;
            float yFatcor = (float)bmp.Height / height;
            float factor = xFactor >= yFatcor ? xFactor : yFatcor;
            Graphics g = null;
            try
            {
                int imgWidth = (int)(bmp.Width / factor);
                int imgHeight = (int)(bmp.Height / factor);
                Bitmap destImage = new Bitmap(imgWidth, imgHeight);
                g = Graphics.FromImage(destImage);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, imgWidth, imgHeight), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return destImage;
            }
            catch
            {
                return null;
            }
            finally
            {
                g?.Dispose();
            }
        }


        /// <summary>
        /// Requires a shown patient name, a focused row, and no more than one selected row. The
        /// focused patient is handed to OpenReportAction; if no handler is set, nothing happens.
        /// </summary>
        private void BtnOpenReport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(labelName.Text) || bandedGridMain.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show("请选中一位患者！".I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (bandedGridMain.GetSelectedRows().Length > 1)
            {
                XtraMessageBox.Show("请选中一位患者！".I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
            OpenReportAction?.Invoke(patient);
        }

        private void btnOverlapping_Click(object sender, EventArgs e)
        {
            // Needs at least one data row and exactly one selected row, but the patient is still
            // taken from the focused row.
            if (bandedGridMain.DataRowCount < 1 || bandedGridMain.GetSelectedRows().Count() != 1)
            {
                XtraMessageBox.Show("请选中一位患者！".I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
            OverlappingAction?.Invoke(patient.Id);
        }
        private void BarBtnOverlap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The patient is opened only if the user holds the overlapping-patient right. No row
            // or selection check is made here.
            if (userCenter.CheckJurisdiction(JurisdictionEnum.OverlappingPatient))
            {
                var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
                OverlappingAction?.Invoke(patient.Id);
            }
        }

        private void BarBtnExportRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the focused patient alone, passing its Id and its row handle as one-element
            // collections.
            var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
            ExportPatientEmrDocInfo(new List<string> { patient.Id }, new int[] { bandedGridMain.FocusedRowHandle });
        }

        /// <summary>
        /// Returns false only when the source directory is missing. IO exceptions from creating or
        /// copying propagate to the caller. The subdirectory list is read before the destination is
        /// created.
        /// </summary>
        private bool DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                return false;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory does not exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Existing files at the destination are overwritten.
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Passing copySubDirs down the recursion copies the whole tree when it is
                    // true.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
            return true;
        }
    }
}
