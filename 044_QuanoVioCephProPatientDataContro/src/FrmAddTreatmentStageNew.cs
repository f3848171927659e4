/*
 * Shows one patient's treatment stages beside a tile grid of that patient's uncategorized files,
 * and keeps local storage and, for synchronized files, the cloud in step with edits made on the
 * form. The patient constructor resolves the patient's image folders and loads dictionary types,
 * stage records and uncategorized files, then binds the grid. Stage controls carry their position
 * in recordsList in their Tag, and click, enter and edit handlers use it to set
 * currentRecordIndex, the selected stage shared by every handler. Date and phase edits are written
 * straight to StageService, but deleteLock and createLock make those edit handlers return early
 * while stages are being removed or created. A non-left click on a tile opens a popup for moving
 * the file to another type or stage, and the grid and stage images are then reloaded.
 */
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl.Bonus;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.UtilityTool.SignalR;
using QuanoVio.I18N;
using QuanoVio.Interface.DataType.Database;
using TelteRel;
using MessageCenter;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        #region

        public System.Action<bool, System.Collections.Generic.List<string>, bool> UploadCallBackHandle;

        private readonly UserCenterHelper userCenter = UserCenterHelper.Instance;//用户中心数据

        public QuanoVio.CephPro.UtilityTool.SignalR.SignalRHelper signalRHelper = SignalRHelper.GetInstrance();

        /// <summary>
        /// Scale factor applied to tile and thumbnail sizes. InitialWithDPI sets it to 120 / DpiX,
        /// capped at 1.0: a 144-DPI screen gives 0.833, while a 96-DPI screen gives 1.25, which is
        /// capped to 1.0.
        /// </summary>
        private double dpiRate = 1.0;

        /// <summary>
        /// Assigned only by the patient constructor. The parameterless constructor leaves it null,
        /// yet the popup, stage-change, date and delete handlers all dereference it, so the form
        /// needs the patient constructor before those handlers run.
        /// </summary>
        private readonly PatientVO thisPatient;
        private string backupPath = string.Empty;
        /// <summary>
        /// Folder named from the patient's name plus code under the configured server image path;
        /// backupPath is its "image" subfolder.
        /// </summary>
        private string thumbnailDir = string.Empty;
        private DateTime maxDateTime = DateTime.Now;
        /// <summary>
        /// Index into recordsList of the selected stage, with -1 meaning no stage is selected. Both
        /// edit-value handlers return early while it is negative, and the tile popup then hides its
        /// change-type item.
        /// </summary>
        private int currentRecordIndex = -1;

        private int currentNum, lastNum;
        private int lastRecordIndex;
        private int frontRecordIndex;
        private string lastImageId = string.Empty;
        private bool mouseDownLock;
        /// <summary>
        /// While either lock is true, DeCheckTime_EditValueChanged and CbePhase_EditValueChanged
        /// return at once. Editor value changes fired during stage removal or creation therefore
        /// never reach StageService.
        /// </summary>
        private bool deleteLock = false;
        private bool createLock = false;
        private bool isStart = true;
        /// <summary>
        /// Last accepted date from a stage date editor. A date that is in the future or before the
        /// patient's birthday is reset to this value.
        /// </summary>
        private DateTime currentDateTime = DateTime.Now;
        bool isMosaic;
        private string outControlId;
        /// <summary>
        /// Never null after the patient constructor, which falls back to an empty list.
        /// BindSubMenus builds nothing while it is empty.
        /// </summary>
        private List<DictTypeVO> dicTypesList;
        /// <summary>
        /// Static, so it is shared by all instances and reassigned from the system config each time
        /// a form is constructed.
        /// </summary>
        private static CultureLanguageEnum culture;
        /// <summary>
        /// Stage records in display order. The integer Tags on the stage controls index into this
        /// list, so its order must match the controls.
        /// </summary>
        private List<StageVO> recordsList = new List<StageVO>();
        private List<ControlPhaseRecord> controlList = new List<ControlPhaseRecord>();
        private List<string> autoUploadInfos = new List<string>();
        private List<string> callBackDatas = new List<string>();
        /// <summary>
        /// Read once when the form is created; ConfigurationManager returns null when the
        /// ClassifyServiceAddress key is absent.
        /// </summary>
        private readonly string classifyServiceAddress = ConfigurationManager.AppSettings["ClassifyServiceAddress"];
        private Queue aiResultQueue = new Queue();
        private Timer timer;
        private bool isHandleQueue;

        private IContainer components;
        private OpenFileDialog openFileDialog1;
        private BarManager barManager1;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private FolderBrowserDialog folderBrowserImport;
        private TablePanel tablePanel1;
        private PanelControl panelControl2;
        private TablePanel tablePanel3;
        private TablePanel tablePanel6;
        private SimpleButton btnImportImage;
        private GridControl gridImage;
        private TileView tileViewImage;
        private TileViewColumn tileViewColumn1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private TileViewColumn tileViewColumn2;
        private RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit8;
        private RepositoryItemButtonEdit repositoryItemButtonEdit9;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemPictureEdit repositoryItemPictureEdit4;
        private RepositoryItemButtonEdit repositoryItemButtonEdit10;
        private PanelControl panelControl1;
        private TablePanel tablePanel10;
        private XtraScrollableControl xtraScrollableControl1;
        private TablePanel tpPhaseRecords;
        private TablePanel tablePanel11;
        private SimpleButton btnCreateTreatmentStage;
        private TablePanel tablePanel9;
        private MemoEdit mmeRemark;
        private SimpleButton btnAddCheckInfoDetails;
        private GridView gridView1;
        private LabelControl labelControl1;
        private LabelControl labelCheckInfo;
        private LabelControl labelControl3;
        private TablePanel tablePanel2;
        private SimpleButton btnCategory;
        private TileViewColumn tileViewColumn3;
        private TablePanel tablePanel13;
        private TablePanel tablePanel12;
        private SimpleButton btnAddMosaic;
        private SvgImageCollection sicCategory;
        private SvgImageCollection sicAddMosaic;
        private SvgImageCollection sicRemoveMosaic;
        private XtraTabControl tabPictureInfo;
        private XtraTabPage tPXRay;
        private XtraTabPage tpFace;
        private XtraTabPage tpMouth;
        private XtraTabPage tpStl;
        private XtraTabPage tpOther;
        private XtraTabPage tpAll;
        private FlowLayoutPanel flpAll;
        private FlowLayoutPanel flpXRay;
        private FlowLayoutPanel flpFace;
        private FlowLayoutPanel flpMouth;
        private FlowLayoutPanel flpStl;
        private FlowLayoutPanel flpOther;
        private PopupMenu ppmCateDelete;
        private BarButtonItem barbtnUnclassified;
        private ToolTipController toolTipController;
        private XtraScrollableControl xtraScrollableControl2;

        //获取最大病历记录时间
        public DateTime MaxDateTime => maxDateTime;
        public string OutControlId => outControlId;

        /// <summary>
        /// InitializeComponent creates the controls that DesignerI18N and InitialWithDPI change, so
        /// it must come first. InitialWithDPI in turn must run before the tile size is computed,
        /// because that size uses dpiRate.
        /// </summary>
        public FrmAddTreatmentStageNew()
        {
            logger.Info("测试日志---患者病历信息");
            InitializeComponent();
            DesignerI18N();
            InitialWithDPI();
            culture = config.SystemConfig.CultureLanguage;
            openFileDialog1.FileName = string.Empty;
            openFileDialog1.Filter = @"(*.jpg,*.jpeg,*.png,*.bmp,*.tif,*.raw,*.dcm,*.stl)|*.jpeg;*.jpg;*.png;*.bmp;*.tif;*.raw;*.dcm;*.stl";
            // Tiles are square: each side is (grid width − 10) × dpiRate. A 210-pixel grid at
            // dpiRate 1.0 gives 200 × 200 tiles.
            tileViewImage.OptionsTiles.ItemSize = new Size((int)((gridImage.Width - 10) * dpiRate), (int)((gridImage.Width - 10) * dpiRate));
            tileViewImage.GetThumbnailImage += TileViewImage_GetBitmap;
            tileViewImage.ColumnSet.BackgroundImageColumn = tileViewColumn1;
            // With data-source thumbnail loading off and a background image column set, the view
            // asks TileViewImage_GetBitmap for every tile image, and with AsyncLoad on it asks off
            // the UI thread.
            tileViewImage.OptionsImageLoad.LoadThumbnailImagesFromDataSource = false;
            tileViewImage.OptionsImageLoad.AsyncLoad = true;
            tileViewImage.KeyDown += TileViewImage_KeyDown;
            tileViewImage.MouseDown += TileViewMouseDown;
        }

        /// <summary>
        /// Runs the parameterless constructor first. isCreate only changes the caption, replacing
        /// the one DesignerI18N set. recordId is passed on to GetRecords.
        /// </summary>
        public FrmAddTreatmentStageNew(PatientVO patient, bool isCreate, string recordId = "")
            : this()
        {
            if (isCreate)
            {
                Text = @"新建治疗阶段".@_();
            }
            thisPatient = patient;
            // PatientName "A" with Code "100" under a server path P gives P\A100, and backupPath
            // becomes P\A100\image.
            thumbnailDir = Path.Combine(config.SystemConfig.ServerImagePath, $@"{thisPatient.PatientName}{thisPatient.Code}");
            backupPath = Path.Combine(thumbnailDir, "image");
            dicTypesList = DictTypeService.GetDicTypes().ResultInfo ?? new List<DictTypeVO>();
            GetRecords(recordId);
            var uncategorizedList = GetUncategorizedList();
            // Both tile handlers cast the data source to List<FileInfoVO>, so it must stay bound
            // as that type. TileViewMouseDown gets null from any other type, and
            // TileViewImage_GetBitmap draws nothing.
            gridImage.DataSource = uncategorizedList;
            // CheckNetworkHandleBtn reruns on every "networkStatus" message. It is also called
            // once directly so the buttons match the network state before any message arrives.
            Messenger.Register(this, "networkStatus", message =>
            {
                 CheckNetworkHandleBtn();
            });
            CheckNetworkHandleBtn();
        }
        #endregion

        #region 事件
        #region TileView
        /// <summary>
        /// Left clicks return at once, so only other buttons open the popup. The hit-test row
        /// handle is used directly as the index into the data-source list, so row order in the view
        /// must match list order.
        /// </summary>
        private void TileViewMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                return;
            }
            TileViewHitInfo tileViewHitInfo = (sender as TileView).CalcHitInfo(new Point(e.X, e.Y));
            if ((sender as TileView).DataRowCount > 0 && tileViewHitInfo.RowHandle >= 0)
            {
                var proImage = (tileViewImage.DataSource as List<FileInfoVO>)[tileViewHitInfo.RowHandle];
                BindSubMenus(proImage);
                // Every item is made visible first, because an earlier popup may have hidden the
                // change-type item.
                foreach (LinkPersistInfo item in ppmCateDelete.LinksPersistInfo)
                {
                    item.Item.Visibility = BarItemVisibility.Always;
                }
                // With no stage selected, any item whose caption equals the processed 修改类型 text is
                // hidden for this popup.
                if (currentRecordIndex < 0)
                {
                    foreach (LinkPersistInfo item in ppmCateDelete.LinksPersistInfo)
                    {
                        if (item.Item.Caption == @"修改类型".@_())
                        {
                            item.Item.Visibility = BarItemVisibility.Never;
                        }
                    }
                }
                ppmCateDelete.ShowPopup(MousePosition);
            }
        }
        /// <summary>
        /// Rebuilds two submenus on ppmCateDelete for the clicked file. The type submenu routes to
        /// BarButtonItemClick with the file's group, type and path. The stage submenu routes to
        /// BarButtonStageItemClick with the patient id. With no dictionary types, neither submenu
        /// is rebuilt.
        /// </summary>
        private void BindSubMenus(FileInfoVO proImage)
        {
            if (!dicTypesList.Any())
            {
                return;
            }

            FileInfoGeneral.InitFileTypeChangePopup(new Font("微软雅黑", 9.0f), ppmCateDelete, barManager1, dicTypesList, proImage.FileGroup, proImage.Type.GetHashCode(), proImage.Path, BarButtonItemClick, false);
            FileInfoGeneral.InitFileStageChangePopup(new Font("微软雅黑", 9.0f), ppmCateDelete, barManager1, proImage, thisPatient.Id, BarButtonStageItemClick, false);
        }
        /// <summary>
        /// Expects the clicked item's Name to hold the target stage id and its Tag to hold the
        /// file. A synchronized file is moved in the cloud first, and a cloud failure shows a
        /// message and returns before any local change. The cloud result string, or an empty string
        /// for unsynchronized files, is then passed to the local ChangeStageInfo.
        /// </summary>
        private void BarButtonStageItemClick(object sender, ItemClickEventArgs e)
        {
            BarItem item = e.Item;
            var stageId = item.Name;
            var image = item.Tag as FileInfoVO;
            var changeStageInfo = string.Empty;
            if (image.IsSynchro)
            {
                string uri = $"{baseUri}api/FileInfoService/UpdateFileStage/{image.Id}";
                // The body is a two-key map, for example {"newStageId":"S2","oldStageId":"S1"},
                // where oldStageId is the file's current StageId.
                var jsonStr = JsonConvert.SerializeObject(new Dictionary<string, string>()
                {
                    {"newStageId",stageId },
                    {"oldStageId",image.StageId }
                });
                var cloudChangeInfo = HttpWebHelper.Post<string>(uri, jsonStr, token, true);
                if (!cloudChangeInfo.Success)
                {
                    XtraMessageBox.Show((@"调用云端文件切换治疗阶段出现异常，具体为：" + cloudChangeInfo.Error.Message).@_(), @"提示".@_(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                changeStageInfo = cloudChangeInfo.ResultInfo;
            }

            Result<string> localChage = StageFilesService.ChangeStageInfo(image.Id, changeStageInfo, stageId, thisPatient.IsSynchro);
            if (localChage.Success)
            {
                if (recordsList != null && recordsList.Count() > 0)
                {
                    // The target stage becomes the selection. FindIndex returns -1 when the id is
                    // not in recordsList, which leaves no stage selected. An empty stageId leaves
                    // the selection unchanged.
                    if (!string.IsNullOrEmpty(stageId))
                    {
                        currentRecordIndex = recordsList.FindIndex(m => m.Id == stageId);
                    }

                    ControlFocus();
                    GetImages();
                }

                // The grid is rebound after every successful move, because the file may have
                // entered or left the uncategorized set.
                var uncategorizedList = GetUncategorizedList();
                gridImage.DataSource = uncategorizedList;
            }
            else
            {
                XtraMessageBox.Show(@localChage.Error.message.@_(), @"提示".@_(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The form caption set here is later replaced by the patient constructor when isCreate is
        /// true.
        /// </summary>
        private void DesignerI18N()
        {
            labelControl3.Text = @"检查信息：".@_();
            btnCreateTreatmentStage.Text = @"新建治疗阶段".@_();
            btnImportImage.Text = @"点击导入图像".@_();
            tileViewColumn1.Caption = @"缩略图".@_();
            tileViewColumn2.Caption = @"类型".@_();
            Text = @"患者病历信息".@_();
        }

        /// <summary>
        /// Only working-area widths of exactly 1366, 1920 and 2560 change fonts or form size; any
        /// other width keeps the designer values. For example, a 1920-wide area at DPIRate 1.75
        /// shrinks the form by 95 pixels in height and 40 in width.
        /// </summary>
        private void InitialWithDPI()
        {

            dpiRate = 120.0 / LvPrimaryScreen.DpiX;
            if (dpiRate > 1.0)
            {
                dpiRate = 1.0;
            }
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    btnCreateTreatmentStage.Font = new Font("微软雅黑", 7f);
                    btnImportImage.Font = new Font("微软雅黑", 7f);
                    btnAddCheckInfoDetails.Font = new Font("微软雅黑", 9f);
                    // Relies on the designer having given the tile template at least one element.
                    tileViewImage.TileTemplate[0].Appearance.Normal.Font = new Font("微软雅黑", 5.5f);

                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        Height -= 80;
                        Width -= 40;
                    }
                    break;
                case 1920:
                    if (LvPrimaryScreen.DPIRate == 1.5)
                    {
                        Height -= 50;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        Height -= 95;
                        Width -= 40;
                    }
                    break;
                case 2560:
                    if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        Height -= 165;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 图片读取
        /// <summary>
        /// 图片缩略图绑定
        /// </summary>
        private void TileViewImage_GetBitmap(object sender, ThumbnailImageEventArgs e)
        {
            // Default thumbnail height ratio is 0.65. Widths 1366 and 1920 use 0.55. Width 2560
            // uses 0.55, 0.70 or 0.75 at DPIRate 1.00, 1.25 or 1.50, and keeps 0.65 at any other
            // rate.
            double ratio = 0.65;
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    ratio = 0.55;
                    break;
                case 1920:
                    ratio = 0.55;
                    break;
                case 2560:
                    if (LvPrimaryScreen.DPIRate == 1.00)
                    {
                        ratio = 0.55;

                    }
                    else if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        ratio = 0.70;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.50)
                    {
                        ratio = 0.75;
                    }
                    break;
                default:
                    break;
            }

            // Thumbnails fill 90% of the tile width, and their height is tile height × ratio ÷
            // dpiRate. A 200-pixel tile at 1920 width and dpiRate 1.0 gives 180 × 110.
            double width = tileViewImage.OptionsTiles.ItemSize.Width * 0.9;
            double height = tileViewImage.OptionsTiles.ItemSize.Height * ratio / dpiRate;
            // Skips the request when the grid is not bound to a list or the list is shorter than
            // the requested index, since the list can change while the async load runs.
            if (!(gridImage.DataSource is List<FileInfoVO> images) || images.Count <= e.DataSourceIndex)
            {
                return;
            }
            var curInfo = images[e.DataSourceIndex];
            // The 三维签约计划, STL, 口内照, 正貌照 and X线片 types always get fixed resource icons and never
            // load a file. Other files use the mosaic thumbnail when the file is a mosaic and that
            // thumbnail exists on disk, and otherwise the plain thumbnail if it exists. With
            // neither, no image is set.
            if (curInfo.Type == ImageTypeEnum.X线片.GetHashCode())
            {
                e.ThumbnailImage = Resources.cephpro浅色皮肤_24;
            }
            else if (curInfo.Type == ImageTypeEnum.正貌照.GetHashCode())
            {
                e.ThumbnailImage = Resources.cephpro浅色皮肤_23;
            }
            else if (curInfo.Type == ImageTypeEnum.口内照.GetHashCode())
            {
                e.ThumbnailImage = Resources.cephpro浅色皮肤_25;
            }
            else if (curInfo.Type == ImageTypeEnum.STL.GetHashCode() || curInfo.Type == ImageTypeEnum.三维签约计划.GetHashCode())
            {
                e.ThumbnailImage = Resources.cephpro浅色皮肤_26;
            }
            else if (curInfo.IsMosaic == true && !string.IsNullOrEmpty(curInfo.LocalMosaicThumbnail) && File.Exists(curInfo.LocalMosaicThumbnail))
            {
                try
                {
                    e.ThumbnailImage = ResizeImage(ImageUtils.ReadImageFile(images[e.DataSourceIndex].LocalMosaicThumbnail), (int)width, (int)height);
                }
                catch (Exception ex)
                {
                    // A failed read or resize is only logged, and the tile is left without an
                    // image.
                    logger.Error(ex, "加载未分类图像错误");
                }
            }
            else if (!string.IsNullOrEmpty(curInfo.Thumbnail) && File.Exists(curInfo.Thumbnail))
            {
                try
                {
                    e.ThumbnailImage = ResizeImage(ImageUtils.ReadImageFile(images[e.DataSourceIndex].Thumbnail), (int)width, (int)height);
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "加载未分类图像错误");
                }

            }
        }
        #endregion

        #region 检查记录点击事件和初始化
        /// <summary>
        /// Reads the static Control.MouseButtons state rather than e.Button. The stage index comes
        /// from the Tag of the sending panel's parent, and the handler then reloads that stage's
        /// images.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons == MouseButtons.Left)
            {
                Focus();
                currentRecordIndex = (int)((sender as TablePanel).Parent.Tag);
                DoFocus();
                GetImages();
            }
        }

        /// <summary>
        /// Saves the editor's current date as the fallback used by DeCheckTime_EditValueChanged,
        /// and selects the stage without reloading its images. The index comes from the editor's
        /// grandparent Tag.
        /// </summary>
        private void DeCheckTime_Enter(object sender, EventArgs e)
        {
            DateEdit dateEdit = sender as DateEdit;
            int i = (int)(dateEdit.Parent.Parent.Tag);
            if (!string.IsNullOrEmpty(dateEdit.Text))
            {
                currentDateTime = dateEdit.DateTime;
            }
            currentRecordIndex = i;
            DoFocus();
        }

        private void DeCheckTime_EditValueChanged(object sender, EventArgs e)
        {
            if (deleteLock || createLock || currentRecordIndex < 0)
            {
                return;
            }
            DateEdit dateEdit = sender as DateEdit;
            // This index comes from the editor's own Tag rather than its grandparent's, so both
            // Tags must carry the same position in recordsList.
            int i = (int)(dateEdit.Tag);
            if (string.IsNullOrEmpty(dateEdit.Text))
            {
                return;
            }
            DateTime newDate = dateEdit.DateTime;
            // A future date, or one before the birthday, is put back to currentDateTime in the
            // editor and a message is shown. The reverted value is what gets saved.
            if (newDate > DateTime.Now)
            {
                newDate = currentDateTime;
                (sender as DateEdit).DateTime = newDate;
                XtraMessageBox.Show(@"治疗阶段日期不可晚于当前时间".@_(), @"提示".@_(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (newDate < thisPatient.Birthday)
            {
                newDate = currentDateTime;
                (sender as DateEdit).DateTime = newDate;
                XtraMessageBox.Show(@"治疗阶段日期不可早于出生日期".@_(), @"提示".@_(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (!string.IsNullOrEmpty(dateEdit.Text))
            {
                currentDateTime = dateEdit.DateTime;
            }
            recordsList[i].VisitTime = newDate;
            // The stage name always follows the visit date: any time of day becomes that day in
            // yyyy-MM-dd form.
            recordsList[i].Name = newDate.Date.ToString("yyyy-MM-dd");
            StageService.UpdateRecord(recordsList[i]);
        }

        /// <summary>
        /// Unlike DeCheckTime_Enter, a click also reloads the stage's images.
        /// </summary>
        private void CbePhase_Click(object sender, EventArgs e)
        {
            int i = (int)((sender as ComboBoxEdit).Parent.Parent.Tag);
            currentRecordIndex = i;
            DoFocus();
            GetImages();
        }

        private void CbePhase_EditValueChanged(object sender, EventArgs e)
        {
            if (deleteLock || createLock || currentRecordIndex < 0)
            {
                return;
            }
            // Writes to currentRecordIndex, not to a Tag on the sender, so a click or enter on the
            // same stage must have set the selection before the value changes. The text is stored
            // both as the StageType number mapped through GetPhaseEnum and as raw text in
            // LocalPhase.
            recordsList[currentRecordIndex].StageType = GetPhaseEnum((sender as ComboBoxEdit).Text).GetHashCode();
            recordsList[currentRecordIndex].LocalPhase = (sender as ComboBoxEdit).Text;
            StageService.UpdateRecord(recordsList[currentRecordIndex]);
            ((sender as ComboBoxEdit).Parent.Parent as ControlPhaseRecord).BackgroundImage = GetImageFromCulture((PhaseEnum)recordsList[currentRecordIndex].StageType, false);
        }

        /// <summary>
        /// deleteLock stays set for the whole operation, and it is cleared on every path by the
        /// final assignment. A stage with no files is removed directly with flag 0. Otherwise the
        /// confirm dialog decides: Yes deletes every file, OK keeps the files but drops their link
        /// to the stage, and any other result cancels. DeleteCurrentRecord receives flag 1 only
        /// after the OK path.
        /// </summary>
        private void PeClose_Click(object sender, EventArgs e)
        {
            deleteLock = true;
            currentRecordIndex = (int)((sender as PictureEdit).Parent.Parent.Tag);
            var categorizedList = FileInfoService.GetFilesByRecordIdWithNoOthers(recordsList[currentRecordIndex].Id).ResultInfo?.ToList();
            // A null service result is treated as an empty stage.
            if (categorizedList == null)
            {
                categorizedList = new List<FileInfoVO>();
            }
            int totalCount = categorizedList.Count;
            int flag = 0;
            if (totalCount == 0)
            {
                DeleteCurrentRecord(flag);
            }
            else
            {
                using (var frm = new FrmDeletePhaseConfirm())
                {
                    var result = frm.ShowDialog();
                    if (result == DialogResult.Yes || result == DialogResult.OK)
                    {
                        if (result == DialogResult.Yes)
                        {
                            using (var progressForm = new LvProgressBar())
                            {
                                var currentIndex = 1;
                                // The deletion runs off the UI thread while the progress dialog
                                // blocks. ToBeClosed lets the dialog close itself once the work is
                                // done or has failed.
                                Task.Factory.StartNew(() =>
                                {
                                    try
                                    {
                                    // All database records are deleted in one batch before the
                                    // loop. The loop then only reports progress and deletes the
                                    // local files of mosaic images. With 4 files, progress reads
                                    // 0.25, 0.5, 0.75 and 1.0.
                                    FileInfoService.BatchDeleteImage(categorizedList.Select(p => p.Id).ToList());
                                    categorizedList.ForEach(i =>
                                    {
                                        progressForm.Progress = (float)currentIndex / totalCount;
                                        if (i.IsMosaic == true && File.Exists(i.Path))
                                        {
                                            File.Delete(i.Path);
                                        }
                                        currentIndex++;
                                    });
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure ends the loop and is logged; the dialog
                                        // still closes through the finally block, and the stage is
                                        // removed afterwards.
                                        logger.Error(ex, "删除治疗阶段图像错误");
                                    }
                                    finally
                                    {
                                        progressForm.ToBeClosed = true;
                                    }
                                });

                                // Blocks until the background task sets ToBeClosed.
                                // DeleteCurrentRecord(0) runs only after that.
                                progressForm.ShowDialog();
                            }
                        }
                        else
                        {
                            var stlList = new List<FileInfoVO>();
                            foreach (var item in categorizedList)
                            {
                                // Files other than 三维模型 have StageId cleared in memory, and the
                                // stage's local file links are removed through DeleteStageInfo
                                // with the stage id. A failure shows its message, but the loop
                                // continues.
                                if (item.Type != ImageTypeEnum.三维模型.GetHashCode())
                                {
                                    item.StageId = string.Empty;
                                    Result<bool> localStageRemove = StageFilesService.DeleteStageInfo(recordsList[currentRecordIndex].Id);
                                    if (!localStageRemove.Success)
                                    {
                                        XtraMessageBox.Show(@localStageRemove.Error.message.@_(), @"提示".@_(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    stlList.Add(item);
                                }
                            }
                            // 三维模型 files are collected and batch-deleted rather than kept.
                            var stlIds = stlList.Select(p => p.Id).ToList();
                            if (stlIds.Any())
                            {
                                FileInfoService.BatchDeleteImage(stlIds);
                            }
                            flag = 1;
                        }
                        DeleteCurrentRecord(flag);
                    }
                    else
                    {
                        deleteLock = false;
                    }

                }
            }
            deleteLock = false;
        }
        #endregion

        /// <summary>
        /// GetToken is called on every read, so each cloud request uses the token httpHelper holds
        /// at that moment.
        /// </summary>
        private string token => httpHelper.GetToken();
        #endregion
    }
}
