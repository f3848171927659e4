/*
 * Drives the patient list and the detail panel beside it. Grid selection, or an external call by
 * patient id, focuses a row. The selected row's PatientVO then fills the detail labels. Its avatar
 * loads on a pool thread into imageAvatar, which the tile view's thumbnail handler reads.
 * Initialize must run before any avatar binding: it creates the single avatar tile, sizes it for
 * the screen and attaches the thumbnail handler. State shared across methods: selectPatient (the
 * current patient, also used to discard stale avatar loads), imageAvatar, avatarTiles,
 * queryDataLock and selectFirstRaw. Other methods switch buttons on or off by authority level and
 * set the localized captions.
 */
namespace QuanoVio.CephPro.PatientDataControl
{
    using global::QuanoVio.CephNex.Common.Constant;
    using global::QuanoVio.CephNex.Common.Enumeration;
    using global::QuanoVio.CephNex.EntityVO;
    using global::QuanoVio.CephNex.EntityVO.UserDefine;
    using global::QuanoVio.CephNex.Service;
    using global::QuanoVio.CephPro.Config;
    using global::QuanoVio.CephPro.Entity;
    using global::QuanoVio.CephPro.Utility;
    using global::QuanoVio.DicomLibrary;
    using global::QuanoVio.I18N;
    using global::QuanoVio.ImageUtility;
    using global::QuanoVio.Interface;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using Dicom;
    using global::QuanoVio.CephPro.CloudDiagnosis;
    using global::QuanoVio.CephPro.CloudStore;
    using global::QuanoVio.CephPro.UserCenter;
    using global::QuanoVio.CephPro.UtilityTool;
    using DevExpress.XtraBars;
    using DevExpress.XtraLayout;
    using NLog;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Layout;
    using System.Collections.Generic;
    using DevExpress.Utils;
    using DevExpress.XtraTab;
    using DevExpress.Utils.Layout;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using QuanoVio.CephNEX.Sync;
    using DevExpress.XtraGrid.Views.Tile;

    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Delcaration
        #endregion
        /// <summary>
        /// Focuses the first grid row whose PatientVO Id equals ptId. If no visible row matches,
        /// focus and selection are left unchanged.
        /// </summary>
        public void LocalWebCallPatient(string ptId)
        {
            for (int i = 0; i < bandedGridMain.RowCount; i++)
            {
                // A row that is not a PatientVO is replaced by an empty PatientVO, so the
                // comparison reads a default Id instead of throwing on null.
                if ((bandedGridMain.GetRow(i) as PatientVO ?? new PatientVO()).Id == ptId)
                {
                    // The selection handler is detached only while the old focus and selection are
                    // cleared, so clearing raises no SelectionChanged. It is reattached before the
                    // matching row is focused and selected, so only that final change reaches the
                    // handler.
                    bandedGridMain.SelectionChanged -= bandedGridMain_SelectionChanged;
                    bandedGridMain.FocusedRowHandle = -1;
                    bandedGridMain.ClearSelection();
                    bandedGridMain.SelectionChanged += bandedGridMain_SelectionChanged;
                    bandedGridMain.FocusedRowHandle = i;
                    bandedGridMain.SelectRow(i);
                    break;
                }
            }
        }
        //userCenter游客权限管理
        public void SetAuthorityManagement()
        {
            // AuthorityMax hides every create, import, delete and QR entry point and shows the
            // attending-physician label pair. Any other level restores them. btnEdit is only set
            // in the other branch, so under AuthorityMax it keeps whatever visibility it already
            // had.
            if (config.AuthorityManagement == AuthorityManagementType.AuthorityMax)
            {
                this.tablePanel2.Columns[0].Visible = false;

                this.buttonCreatePatient.Visible = false;
                this.btnLoadDatafromXmls.Visible = false;
                this.btnSmartLoadData.Visible = false;
                this.barBtnDelete.Visibility = BarItemVisibility.Never;
                this.btnQRCode.Visible = false;
                this.tablePanelSpace.Visible = false;
                this.labelControl1.Visible = this.labelAttendingPhysician.Visible = true;

                barBtnDeleteCloud.Visibility = BarItemVisibility.Never;
            }
            else
            {
                this.tablePanel2.Columns[0].Visible = true;

                this.buttonCreatePatient.Visible = true;
                this.btnLoadDatafromXmls.Visible = true;
                this.btnSmartLoadData.Visible = true;
                this.btnEdit.Visible = true;
                this.btnQRCode.Visible = true;
                this.barBtnDelete.Visibility = BarItemVisibility.Always;
                barBtnDeleteCloud.Visibility = BarItemVisibility.Always;
                // Outside AuthorityMax, tablePanelSpace is shown only when the user-center
                // singleton reports a member. Non-members get it hidden, as under AuthorityMax.
                if (UserCenterHelper.Instance.IsMember)
                {
                    this.tablePanelSpace.Visible = true;
                } else
                {
                    this.tablePanelSpace.Visible = false;
                }

                this.labelControl1.Visible = this.labelAttendingPhysician.Visible = false;
            }
        }
      
        /// <summary>
        /// 设置文字
        /// </summary>
        private void DesignerI18N()
        {
            // Each caption goes through I18N._ with its source text as the key, so it must run
            // after the designer has created every control it touches.
            btnAddTreatmentStage.ToolTip = I18N._("查看病历信息");
            beSearch.Properties.NullValuePrompt = I18N._("请输入患者姓名、ID或标签");

            barBtnDelete.Caption = I18N._("删除患者");
            barbuttonDeleteAvatar.Caption = I18N._("删除头像");
            barBtnOverlap.Caption = I18N._("重叠");
            barBtnExportRecord.Caption = I18N._("导出病历");
            barBtnExportAllRecord.Caption = I18N._("导出患者病历");
            barBtnMove.Caption = I18N._("移动患者");

            this.labelpcont.Text = I18N._("65人");
            this.labelpcount.Text = I18N._("当前患者数量");

            this.colId.Caption = I18N._("患者ID");
            this.colName.Caption = I18N._("患者姓名");
            this.colBirthday.Caption = I18N._("创建时间");
            this.colMainID.Caption = I18N._("患者ID");
            this.colMainName.Caption = I18N._("患者姓名");
            this.colMainCurrentTime.Caption = I18N._("创建时间");
            this.layoutViewColumn1.Caption = I18N._("患者ID");
            this.layoutViewColumn2.Caption = I18N._("患者姓名");
            this.layoutViewColumn3.Caption = I18N._("创建时间");
            this.labelControl1.Text = I18N._("主治医师");
            peOverlapping.ToolTip = I18N._("重叠");
            peOpenReport.ToolTip = I18N._("打开报告");
            peSummary.ToolTip = I18N._("病例总结");
            this.labelOverlapping.Text = I18N._("重叠");
            this.labelOpenReport.Text = I18N._("报告");
            this.labelSummary.Text = I18N._("总结");
            this.labelOverlapping.ToolTip = I18N._("重叠");
            this.labelOpenReport.ToolTip = I18N._("打开报告");
            this.labelSummary.ToolTip = I18N._("病例总结");
            this.btnOrthodonticInfo.ToolTip = I18N._("患者详情");
            this.btnEdit.ToolTip = I18N._("编辑患者");
            this.labelControl2.Text = I18N._("患者详细信息");
            this.labelControl8.Text = I18N._("患者牙龄");
            this.labelControl4.Text = I18N._("患者姓名");
            this.labelControl12.Text = I18N._("       初诊年龄");
            this.labelControl3.Text = I18N._("       患 者  ID");
            this.labelControl6.Text = I18N._("       初诊时间");
            this.labelControl17.Text = I18N._("起止日期") + ":";
            this.labelControl18.Text = I18N._("初诊年龄") + ":";
            this.labelControl19.Text = I18N._("标签") + ":";
            this.labelControl20.Text = I18N._("至");
            this.labelControl21.Text = I18N._("至");
            this.labelControl22.Text = I18N._("初诊时间") + ":";
            this.ceFilterOrderUsers.Properties.Caption = I18N._("筛选订单用户");
            // These assignments replace items by index, so cbeTimeSpan must already hold at least
            // seven items (indexes 0 to 6) from the designer. The order of the time spans is fixed
            // by these indexes.
            this.cbeTimeSpan.Properties.Items[0] = I18N._("不限");
            this.cbeTimeSpan.Properties.Items[1] = I18N._("今天");
            this.cbeTimeSpan.Properties.Items[2] = I18N._("一周");
            this.cbeTimeSpan.Properties.Items[3] = I18N._("两周");
            this.cbeTimeSpan.Properties.Items[4] = I18N._("一月");
            this.cbeTimeSpan.Properties.Items[5] = I18N._("两月");
            this.cbeTimeSpan.Properties.Items[6] = I18N._("半年");
            this.btnClearOptions.Text = I18N._("清空");
            this.btnSearchData.Text = I18N._("搜索");
            this.buttonCreatePatient.ToolTip = I18N._("新建患者");
            this.btnLoadDatafromXmls.ToolTip = I18N._("导入dicom、raw(CT)格式的数据或者从软件导出的病历");
            this.btnSmartLoadData.ToolTip = I18N._("导入jpg、png、jpeg、bmp、tif格式的图像 ");
        }

        /// <summary>
        /// 初始化界面组件
        /// </summary>
        private void Initialize()
        {
            // Sets up the avatar tile, date limits and screen-specific layout, then fills the
            // organization combo. The end date may be at most one day past the moment this runs.
            this.tabHeightQuery.Visible = false;
            this.repositoryStateImageComboBox.AddImages(stateImageCollection);

            deStartTime.Properties.MinValue = DateTime.Parse("1900-01-01");
            deEndTime.Properties.MaxValue = DateTime.Now.AddDays(1);

            gridMain.ContextMenu = new ContextMenu();

            // Tile size is 75% of gridAvatar, scaled by 120 over the screen's horizontal DPI. For
            // example, DpiX 96 gives scale 1.25, so a 200x160 grid gets (int)187.5 = 187 by 150
            // tiles.
            double scale = 120.0 / LvPrimaryScreen.DpiX;
            // avatarTiles holds one item, so the tile view shows a single tile. Because
            // LoadThumbnailImagesFromDataSource is false, its picture always comes from
            // TileViewAvatar_GetBitmap, requested asynchronously.
            avatarTiles.Add(new ImageClass() { ImagePath = "QuanoVio" });
            tileViewAvatar.OptionsTiles.ItemSize = new Size((int)(gridAvatar.Width * scale * 0.75), (int)(gridAvatar.Height * scale * 0.75));
            tileViewAvatar.GetThumbnailImage += TileViewAvatar_GetBitmap;
            tileViewAvatar.ColumnSet.BackgroundImageColumn = tvcImage;
            tileViewAvatar.OptionsImageLoad.LoadThumbnailImagesFromDataSource = false;
            tileViewAvatar.OptionsImageLoad.AsyncLoad = true;


            // Only the exact working-area widths 1366, 1440, 1920 and 2560 are adjusted; any other
            // width keeps the designer layout. DPIRate is compared with == against exact values,
            // so a rate such as 1.5 falls through every inner branch.
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    this.peOverlapping.SvgImageSize = new Size(25, 25);
                    this.peOpenReport.SvgImageSize = new Size(25, 25);
                    this.peSummary.SvgImageSize = new Size(25, 25);
                    this.beSearch.Properties.NullValuePrompt = I18N._("患者姓名或主诉");
                    this.layoutControlItem4.Height = 65;//患者预览图
                    this.layoutControlItem2.Height = this.layoutControlItem2.Height + 50; //病例类型
                    tileViewAvatar.OptionsTiles.StretchItems = true;
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        this.labelpcont.Dock = DockStyle.Fill;
                        this.labelpcount.Dock = DockStyle.Fill;
                        labelpcont.Font = new Font("微软雅黑",8f);
                        labelpcount.Font = new Font("微软雅黑",6.5f);
                    }
                    break;
                case 1440:
                    this.peOverlapping.SvgImageSize = new Size(25, 25);
                    this.peOpenReport.SvgImageSize = new Size(25, 25);
                    this.peSummary.SvgImageSize = new Size(25, 25);
                    this.beSearch.Properties.NullValuePrompt = I18N._("患者姓名或主诉");
                    this.layoutControlItem4.Height = 55;//患者预览图
                    tileViewAvatar.OptionsTiles.StretchItems = true;
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        this.labelpcont.Dock = DockStyle.Fill;
                        this.labelpcount.Dock = DockStyle.Fill;
                        labelpcont.Font = new Font("微软雅黑", 8f);
                        labelpcount.Font = new Font("微软雅黑", 6.5f);
                    }
                    break;
                case 1920:
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        this.labelpcont.Dock = DockStyle.Fill;
                        this.labelpcount.Dock = DockStyle.Fill;
                        labelpcont.Font = new Font("微软雅黑", 8f);
                        labelpcount.Font = new Font("微软雅黑", 6.5f);
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.0)
                    {
                        // Root items 3 and 4 are addressed by position, so this relies on the
                        // layout order. The list gains exactly what the preview loses (20 px
                        // here), and the combined height stays unchanged.
                        this.layoutControl1.Root.Items[3].Height = this.layoutControl1.Root.Items[3].Height + 20;//病例列表
                        this.layoutControl1.Root.Items[4].Height = this.layoutControl1.Root.Items[4].Height - 20;//预览图
                    }
                    break;
                case 2560:
                    if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        peOverlapping.SvgImageSize = new Size(27, 27);
                        peOpenReport.SvgImageSize = new Size(27, 27);
                        peSummary.SvgImageSize = new Size(27, 27);
                        this.labelpcont.Dock = DockStyle.Fill;
                        this.labelpcount.Dock = DockStyle.Fill;
                        labelpcont.Font = new Font("微软雅黑", 7f);
                        labelpcount.Font = new Font("微软雅黑", 5.5f);
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.0)
                    {
                        // At 2560 with 100% DPI the same shift is 60 px; at 125% it is 50 px, and
                        // the case-type item also grows by 10.
                        this.layoutControl1.Root.Items[3].Height = this.layoutControl1.Root.Items[3].Height + 60;
                        this.layoutControl1.Root.Items[4].Height = this.layoutControl1.Root.Items[4].Height - 60;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        this.layoutControl1.Root.Items[3].Height = this.layoutControl1.Root.Items[3].Height + 50;//病例列表
                        this.layoutControl1.Root.Items[4].Height = this.layoutControl1.Root.Items[4].Height - 50;//预览图
                        this.layoutControlItem2.Height = this.layoutControlItem2.Height + 10; //病例类型
                    }
                    break;
            }
            this.tpPhaseRecords.MouseDoubleClick += Control_MouseDoubleClick;
            // Each entry of GlobalVariable.UserOrganDict becomes a ListItem built from its value
            // and key, in dictionary enumeration order.
            foreach (var item in GlobalVariable.UserOrganDict)
            {
                ListItem temp = new ListItem(item.Value, item.Key);
                this.cmbOrgan.Properties.Items.Add(temp);
            }
            // The first organization is selected before EditValueChanged is subscribed, so this
            // initial selection does not trigger a grid refresh.
            this.cmbOrgan.SelectedIndex = 0;
            this.cmbOrgan.EditValueChanged += CmbOrgan_EditValueChanged;
        }

        private void CmbOrgan_EditValueChanged(object sender, EventArgs e)
        {
            // The grid is refreshed only when the new selection is a ListItem; a cleared or
            // foreign item leaves the list as it is.
            if (this.cmbOrgan.SelectedItem != null && this.cmbOrgan.SelectedItem is ListItem)
            {
                BindGridMain();
            }
        }

        /// <summary>
        /// 设置按钮可用
        /// </summary>
        public void SetButtonEnabled()
        {
            // Turns the create, delete, edit and export-all entries back on without checking the
            // authority level. A call after SetAuthorityManagement can therefore show items that
            // AuthorityMax had hidden.
            this.buttonCreatePatient.Enabled = true;//新建按钮

            this.barBtnDelete.Visibility = BarItemVisibility.Always;//删除患者

            this.btnEdit.Visible = true;

            barBtnExportAllRecord.Visibility = BarItemVisibility.Always;
        }

        #region load patient data

        /// <summary>
        /// 重载
        /// </summary>
        public void RestartSet()
        {
            // The search text is cleared only when something is typed, then the grid is refreshed
            // in either case.
            if (!string.IsNullOrEmpty(beSearch.Text))
            {
                beSearch.Text = string.Empty;
            }

            BindGridMain();
         
        }

        /// <summary>
        /// 数据刷新
        /// </summary>
        public void BindGridMain()
        {
            // While queryDataLock is set the call is dropped entirely: selectFirstRaw is not set
            // and no refresh is queued, so the caller must refresh again after the lock is
            // released.
            if (queryDataLock) { return; }
            // Set on every refresh that passes the lock, before the data source is reloaded.
            selectFirstRaw = true;
            logger.Info("刷新患者列表数据源BindGridMain()");
            // From a worker thread the refresh is posted to the grid's UI thread with BeginInvoke.
            // The method returns at once, without waiting for the reload.
            if (gridMain.InvokeRequired)
            {
                gridMain.BeginInvoke(new Action(() =>
                {
                    gridMain.RefreshDataSource();
                }));
                return;
            }

            gridMain.RefreshDataSource();
        }


        /// <summary>
        /// 异步数据加载
        /// </summary>
        private void BindPatientData()
        {
            // Only the first selected row is used, even when several rows are selected.
            var rows = bandedGridMain.GetSelectedRows();
            if (rows.Length < 1)
            {
                // With no selection, the current patient is cleared as well as the detail panel,
                // so any avatar load still pending is discarded when it finishes.
                selectPatient = null;
                this.ClearPatientInfo(true);
                return;
            }

            var patient = bandedGridMain.GetRow(rows[0]) as PatientVO;
            selectPatient = patient;
            // A selected row that is not a PatientVO still sets selectPatient to null. The panel
            // is reset only when the control's handle exists.
            if (patient == null)
            {
                if (this.IsHandleCreated == false)
                    return;

                //重置
                this.ClearPatientInfo(false);
                this.flpMainContainer.Controls.Clear();
            }
            else
            {

                this.btnQRCode.Enabled = true;
                // ID and name are shortened by StringHelper.GetSimpleStr to 18. Only values longer
                // than 18 characters get a tooltip, which GetFullStr wraps into
                // ShowPatientCount-sized lines. Shorter values clear any tooltip left from the
                // previous patient.
                this.labelUID.Text = StringHelper.GetSimpleStr(patient.Code, 18);//患者ID
                if (patient.Code.Length > 18)
                {
                    this.labelUID.ToolTip = GetFullStr(patient.Code, ShowPatientCount);
                }
                else { this.labelUID.ToolTip = null; }

                this.labelName.Text = StringHelper.GetSimpleStr(patient.PatientName, 18);//患者姓名

                if (patient.PatientName.Length > 18)
                {
                    this.labelName.ToolTip = GetFullStr(patient.PatientName, ShowPatientCount);
                } else { this.labelName.ToolTip = null; }


                // A DentalAge of exactly 2 selects the first label. Any other value, including 0
                // or unknown codes, shows the second.
                this.labelTeethAge.Text = (patient.DentalAge == 2)
                                                            ? I18N._("恒牙期")
                                                            : I18N._("替牙期");//患者牙龄，恒牙或替牙
                // Ages of -1 or below show as blank; 0 and up are shown as the number.
                this.labelAge.Text = string.Format(patient.Age <= -1 ? "" : patient.Age.ToString());//初诊年龄

                this.labelAttendingPhysician.Text = patient.MajorDoctorName;//主治医师
                // Tegistrationtime goes through Convert.ToDateTime and is shown date-only in
                // yyyy-MM-dd form.
                this.labelCheckTime.Text = Convert.ToDateTime(patient.Tegistrationtime).ToString("yyyy-MM-dd");//初诊时间



                // Any label directly inside btnFileType that is still empty gets the localized "无"
                // text. Labels that already hold text are left alone.
                foreach (var item in btnFileType.Controls)
                {
                    LabelControl lab = item as LabelControl;
                    if (lab != null)
                    {
                        if (string.IsNullOrEmpty(lab.Text))
                            lab.Text = I18N._("无");

                    }
                }
            }
        }


        /// <summary>
        /// 绑定头像
        /// </summary>
        /// <param name="currentPatient"></param>
        private void BindPatientAvatar(PatientVO currentPatient)
        {
            // A null patient does nothing, so the tile keeps whatever avatar was shown before.
            if (currentPatient != null)
            {
                // The data source is set to null first, so that rebinding avatarTiles later makes
                // the tile view request a fresh thumbnail instead of keeping the old one.
                this.gridAvatar.DataSource = null;//先刷空再刷数据
                // The image loads on a pool thread. imageAvatar, read by TileViewAvatar_GetBitmap,
                // is set and the grid rebound only on the UI thread through BeginInvoke, skipped
                // once the control has closed or another patient has been selected since.
                ThreadPool.QueueUserWorkItem((p) =>
              {
                  Bitmap avatar;
                  // The stored image is used only when the service result has a non-empty Key and
                  // its Value names an existing file. The Key is then copied into the patient's
                  // Avatar.
                  var loadAvatarResponse = PatientService.GetPatientSmileImage(currentPatient.Id).ResultInfo;
                  if (!string.IsNullOrEmpty(loadAvatarResponse.Key) 
                  && File.Exists(loadAvatarResponse.Value))
                  {
                      avatar = ImageUtils.ReadImageFile(loadAvatarResponse.Value);
                      currentPatient.Avatar = loadAvatarResponse.Key;
                  }
                  else
                  {
                      // Otherwise a new Bitmap is made from the gender resource. Sex equal to the
                      // Male value gets the male picture; every other value gets the female one.
                      avatar = new Bitmap(currentPatient.Sex == ((int)PatientGender.Male) ? Properties.Resources.MaleAvatar : Properties.Resources.FemaleAvatar);
                  }
                  // If the control is disposed, disposing or has no handle, the loaded bitmap is
                  // not posted and the tile stays unbound.
                  if (!this.IsDisposed && !this.Disposing && this.IsHandleCreated)
                      this.BeginInvoke(new Action(() =>
                      {
                          // selectPatient is read on the UI thread when the posted action runs, so
                          // a load that finishes after the user moved to another patient is
                          // discarded.
                          if (selectPatient?.Id != currentPatient.Id)
                              return;
                          imageAvatar = avatar;
                          this.gridAvatar.DataSource = avatarTiles;
                      }));
              });
            }
        }

        /// <summary>
        /// Splits remark into lines of len characters joined by CRLF, with any remainder on a last
        /// line. For example, 25 characters with len 10 gives count 2: two lines of 10, then the
        /// last 5. A string shorter than len is returned unchanged.
        /// </summary>
        string GetFullStr(string remark,int len)
        {
            string str = string.Empty;

            if (remark.Length < len)
                str = remark;
            else
            {
                int count = remark.Length / len;
                for (int i = 0; i < count; i++)
                {
                    str += remark.Substring(i * len, len) + "\r\n";
                }
                // When the length is an exact multiple of len, this appends an empty substring, so
                // the result ends with CRLF. For example, 20 characters with len 10 give two lines
                // plus a trailing line break.
                str += remark.Substring(count * len, remark.Length % len);
            }
            return str;
        }

        /// <summary>
        /// 图片转化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TileViewAvatar_GetBitmap(object sender, ThumbnailImageEventArgs e)
        {
            // The tile's configured width drives both thumbnail dimensions. A per-resolution
            // multiplier is applied: 0.92, 1.4 or 1.5 for widths 1366, 1920 and 2560, and 1.0 for
            // every other width, including 1440.
            int width = tileViewAvatar.OptionsTiles.ItemSize.Width;
            double dpiRate = 1.0;
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    dpiRate = 0.92;
                    break;
                case 1920:
                    dpiRate = 1.4;
                    break;
                case 2560:
                    dpiRate = 1.5;
                    break;
            }
            if (imageAvatar != null)
            {
                // The loaded avatar is resized to a square. For example, a 187-px tile at width
                // 1920 gives (int)(187 × 1.4) = 261 for both size arguments.
                e.ThumbnailImage = ResizeImage(imageAvatar, (int)(width * dpiRate), (int)(width * dpiRate));
            }
            else
            {
                // Before an avatar has loaded, a default picture is drawn at width + 10 by width,
                // with no multiplier. With no focused row, the female picture is used.
                if (bandedGridMain.FocusedRowHandle < 0)
                    e.ThumbnailImage = ResizeImage(Properties.Resources.FemaleAvatar, width + 10, width);
                else
                {
                    var patient = bandedGridMain.GetFocusedRow() as PatientVO;
                    // With a focused row, the default picture follows that patient's Sex, using
                    // the same Male test as BindPatientAvatar.
                    e.ThumbnailImage = ResizeImage(patient.Sex == ((int)PatientGender.Male) ? Properties.Resources.MaleAvatar : Properties.Resources.FemaleAvatar, width + 10, width);
                }
            }
        }

        /// <summary>
        /// 根据行句柄获取患者
        /// </summary>
        /// <param name="rowHandle"></param>
        /// <returns></returns>
        private PatientVO GetPatientByRowHandle(int rowHandle)
        {
            // Returns null when the handle's row is not a PatientVO, because of the as cast.
            return bandedGridMain.GetRow(rowHandle) as PatientVO;
        }

        #endregion
    }
}
