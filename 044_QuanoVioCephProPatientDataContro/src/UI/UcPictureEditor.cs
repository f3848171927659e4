/*
 * A WinForms tile that shows one patient file as a thumbnail or a fixed icon, with its type name
 * as the caption, or, when built without data, an upload placeholder that hands chosen file paths
 * to its host. Right-clicking opens a popup for deleting, replacing, retyping or moving the file
 * to another treatment stage, and a double-click opens the image editor for editable types. Each
 * action goes through FileInfoService or StageFilesService and then raises one of the public
 * delegate fields, which the host assigns to refresh its own view. The current record lives in
 * cephProImage and in pictureEdit.Tag, and most handlers read one or both.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static QuanoVio.I18N.I18N;

///2018-12-24 添加理由：统一编辑图像文件

namespace QuanoVio.CephPro.PatientDataControl.UI
{
    /// <summary>
    /// Tile control; the data constructor must be used before any menu, delete or edit action has a
    /// record to work on.
    /// </summary>
    public class UcPictureEditor : XtraUserControl
    {
        /// <summary>
        /// Gateway base address from app settings; it is prefixed directly to relative API paths,
        /// so it should end with a slash.
        /// </summary>
        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly HttpHelper httpHelper = new HttpHelper();

        /// <summary>
        /// Per-tile state set by the data constructor; the parameterless constructor leaves all of
        /// these null.
        /// </summary>
        private DictTypeVO dicTypes;
        private FileInfoVO cephProImage;
        private int? index;
        private List<DictTypeVO> imageTypes;
        private PatientVO patint;

        /// <summary>
        /// Placeholder tile: it shows a plus icon, opens a multi-select file picker on click and
        /// hides both menu items, because no record exists to delete or replace.
        /// </summary>
        public UcPictureEditor()
        {
            InitializeComponent();
            // 初始化图像导入控件
            this.openFileDialog1.FileName = string.Empty;
            // One filter entry whose pattern list covers images, raw, DICOM and STL files.
            this.openFileDialog1.Filter = "(*.jpg,*.jpeg,*.png,*.bmp,*.tif,*.raw,*.dcm,*.stl)|" + "*.jpeg;" + "*.jpg;" + "*.png;" + "*.bmp;" + "*.tif;" + "*.raw;" + "*.dcm;" + "*.stl";

            lblName.Text = "上传图像";
            pictureEdit.EditValue = Resources.加号_22;
            pictureEdit.Click += PictureEditClick;
            barBtnDeleteImage.Visibility = BarItemVisibility.Never;
            barBtnImportFiles.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Read on each access, so every cloud request asks httpHelper for the token again.
        /// </summary>
        private string token { get { return httpHelper.GetToken(); } }

        /// <summary>
        /// Record tile: fields must all be assigned before InitUiInfo, which reads dicTypes,
        /// imageTypes and cephProImage.
        /// </summary>
        public UcPictureEditor(FileInfoVO image, DictTypeVO dicTypes, List<DictTypeVO> imageTypes, int? index, PatientVO patint)
        {
            InitializeComponent();
            this.cephProImage = image;
            this.dicTypes = dicTypes;
            this.index = index;
            this.patint = patint;
            this.imageTypes = imageTypes;
            InitUiInfo();
        }

        /// <summary>
        /// Only the placeholder wires this handler; the selected paths go to the host through
        /// ImportDataInfo, and nothing happens on cancel.
        /// </summary>
        private void PictureEditClick(object sender, EventArgs e)
        {
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ImportDataInfo?.Invoke(openFileDialog1.FileNames.ToList());
            }
        }

        /// <summary>
        /// Builds the record tile's menus, caption and picture, and installs the focus highlight.
        /// </summary>
        private void InitUiInfo()
        {
            //根据传入的数据展示最后呈现图片对应类型
            DesignerI18N();
            // A null index adds nothing to the text, so type name "X" with index 2 gives "X2" and
            // with null index gives "X".
            lblName.Text = dicTypes.Value + index;
            // File types with a fixed icon skip thumbnail loading entirely.
            if (!BindStlImage())
            {
                // A mosaic thumbnail, when present, is shown in preference to the normal
                // thumbnail.
                if (cephProImage.IsMosaic == true && !string.IsNullOrEmpty(cephProImage.LocalMosaicThumbnail))
                {
                    this.pictureEdit.Image = ImageUtils.ReadImageFile(cephProImage.LocalMosaicThumbnail);
                }
                else if (!string.IsNullOrEmpty(cephProImage.Thumbnail))
                {
                    this.pictureEdit.Image = ImageUtils.ReadImageFile(cephProImage.Thumbnail);
                }
            }
            // The Tag copy is what the double-click handler and the replace handler read back.
            this.pictureEdit.Tag = this.cephProImage;
            this.pictureEdit.GotFocus += (s, o) => SetControlStyle();
            // Undoes SetControlStyle by returning to the default look and a transparent border.
            this.pictureEdit.LostFocus += (s, o) =>
            {
                this.pictureEdit.LookAndFeel.UseDefaultLookAndFeel = true;
                this.pictureEdit.BorderStyle = BorderStyles.Default;
                this.pictureEdit.Properties.Appearance.BorderColor = Color.Transparent;
            };
        }

        /// <summary>
        /// Compares the numeric type with each enum's GetHashCode value and assigns the matching
        /// icon; returns false, leaving the picture unchanged, for every other type.
        /// </summary>
        private bool BindStlImage()
        {
            //根据类型给图片赋值
            if (cephProImage.Type == ImageTypeEnum.LatIpsImage.GetHashCode())
            {
                this.pictureEdit.Image = Resources.cephpro浅色皮肤_24;
                return true;
            }
            if (cephProImage.Type == ImageTypeEnum.FrontToothStlFile.GetHashCode())
            {
                this.pictureEdit.Image = Resources.cephpro浅色皮肤_23;
                return true;
            }
            if (cephProImage.Type == ImageTypeEnum.FaceScan.GetHashCode())
            {
                this.pictureEdit.Image = Resources.cephpro浅色皮肤_25;
                return true;
            }
            if (cephProImage.Type == ImageTypeEnum.CouldModelStl.GetHashCode() || cephProImage.Type == ImageTypeEnum.Stl.GetHashCode())
            {
                this.pictureEdit.Image = Resources.cephpro浅色皮肤_26;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Localizes the two menu captions, then adds the change-type submenu, each of its items
        /// calling BarButtonItemClick.
        /// </summary>
        private void DesignerI18N()
        {
            barBtnDeleteImage.Caption = _("删除图像");  //自定义右击删除按钮显示名
            barBtnImportFiles.Caption = _("替换图像");
            // With an empty type list the popup gets no change-type submenu.
            if (this.imageTypes.Any())
            {
                FileInfoGeneral.InitFileTypeChangePopup(new Font("微软雅黑", 10), this.ppmCateDelete, this.barManager1, this.imageTypes, cephProImage.FileGroup, cephProImage.Type.GetHashCode(), this.cephProImage.Path, this.BarButtonItemClick);
            }
        }

        /// <summary>
        /// Retypes the file: the chosen DictTypeVO comes from the clicked item's Tag, the caption
        /// is rebuilt, and the change is saved.
        /// </summary>
        private void BarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            BarItem item = e.Item;
            this.dicTypes = item.Tag as DictTypeVO;
            // Counted among all files of the same stage before saving, so this file is only
            // included if it already had the chosen type; e.g. two others of that type give the
            // caption "Name2".
            int sameTypeCount = FileInfoService.GetImagesByRecordID(cephProImage.StageId).ResultInfo.ToList().FindAll(p => p.Type == this.dicTypes.Key).Count();
            if (sameTypeCount == 0)
                this.lblName.Text = this.dicTypes.Value == null ? string.Empty : this.dicTypes.Value.ToString();
            else
                this.lblName.Text = (this.dicTypes.Value == null ? string.Empty : this.dicTypes.Value.ToString()) + sameTypeCount;
            this.cephProImage.Type = this.dicTypes.Key;
            // The two-in-one choice is stored as a plain IPS STL file type.
            if (this.cephProImage.Type == ImageTypeEnum.IpsStlTwoInOne.GetHashCode())
                this.cephProImage.Type = ImageTypeEnum.IpsStlFile.GetHashCode();
            var result = FileInfoService.UpdateImage(cephProImage);
            // An empty ResultInfo is treated as failure; the in-memory type and caption are not
            // rolled back.
            if (string.IsNullOrEmpty(result.ResultInfo))
            {
                XtraMessageBox.Show(_("修改图像类型失败。"), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Switches to the fixed icon if the new type has one; otherwise the current picture
            // stays.
            BindStlImage();
        }

        /// <summary>
        /// Called by the host after a type change or flip to resync this tile with the stored
        /// record.
        /// </summary>
        public void RefreshImageTitle(FileInfoVO image, bool flipFlag = false)
        {
            // The display type is looked up from the stored numeric type.
            var dictType = this.imageTypes.Find(p => p.Key == image.Type);  //类型更改后，根据数据库存储的type获取前台显示的类型，赋值当前dictType
            this.dicTypes = dictType;
            this.pictureEdit.Tag = image;
            this.cephProImage = image;
            // Only a flip reloads the thumbnail from disk.
            if (flipFlag)
            {
                this.pictureEdit.Image = ImageUtils.ReadImageFile(this.cephProImage.Thumbnail);
            }
            var images = FileInfoService.GetImagesByRecordID(cephProImage.StageId).ResultInfo;
            // The count is taken after saving, so it includes this file itself; hence the suffix
            // below is count minus one.
            var index = images.FindAll(p => p.Type == this.dicTypes.Key).Count();
            // The caption update runs through Invoke so it happens on the control's UI thread.
            this.Invoke(new Action(() =>
            {
                // With three files of this type the caption becomes "Name2"; one or zero gives the
                // bare name.
                if (index <= 1)
                    this.lblName.Text = this.dicTypes.Value == null ? string.Empty : this.dicTypes.Value.ToString();
                else
                    this.lblName.Text = (this.dicTypes.Value == null ? string.Empty : this.dicTypes.Value.ToString()) + (index - 1);
            }));
        }

        /// <summary>
        /// Focus highlight: a flat simple border in blue.
        /// </summary>
        public void SetControlStyle()
        {
            this.pictureEdit.BorderStyle = BorderStyles.Simple;
            this.pictureEdit.LookAndFeel.Style = LookAndFeelStyle.Flat;
            // Turning off the default look and feel is what lets the flat style and border color
            // take effect.
            this.pictureEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pictureEdit.Properties.Appearance.BorderColor = Color.FromArgb(64, 153, 245);
        }

        /// <summary>
        /// The built-in menu is disabled in the designer, so this popup is the only right-click
        /// menu, shown only when a picture is displayed.
        /// </summary>
        private void pictureEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && ((PictureEdit)sender).Image != null)
            {
                this.ppmCateDelete.ShowPopup(Control.MousePosition);//指定弹出PopMenu的位置 
            }
        }

        /// <summary>
        /// Deletes after confirmation; on success the tile hides itself rather than being removed,
        /// and the host is told through DeleteImageHandler.
        /// </summary>
        private void DeleteImage()
        {
            if (XtraMessageBox.Show(_("确定要删除图像吗？"), _("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                var result = FileInfoService.DeleteImage(cephProImage.Id);
                if (result.Success)
                {
                    this.Visible = false;
                    this.DeleteImageHandler?.Invoke();  //触发事件之前先检查是否为null
                }
                else
                {
                    // The service error text is passed through the translator as a key.
                    XtraMessageBox.Show(_(result.Error.message), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void barBtnDeleteImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteImage();
        }

        /// <summary>
        /// Replacement is done entirely by the host; FileName is the first path chosen, even though
        /// the dialog allows several.
        /// </summary>
        private void barBtnImportFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.ReplaceImageHandler?.Invoke(this.openFileDialog1.FileName, cephProImage, this.pictureEdit);
                    // The handler is expected to put the new record into pictureEdit.Tag; if Tag
                    // holds no FileInfoVO, cephProImage becomes null and later actions return
                    // early.
                    cephProImage = this.pictureEdit.Tag as FileInfoVO;
                }
            }
            catch (Exception e1)
            {
                // Any exception from the dialog or the handler is logged and shown as a
                // backup-path error.
                logger.Error(e1, "文件备份路径异常");
                XtraMessageBox.Show(_("文件备份路径异常！"), _("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void pictureEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed on a file's picture starts the delete prompt.
            if (cephProImage == null)
                return;
            DeleteImage();
        }

        /// <summary>
        /// Opens the image editor on a left double-click for editable types and refreshes the host
        /// after each save.
        /// </summary>
        private void pictureEdit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cephProImage == null)
                return;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only photo/image and file/folder types, plus the three types added below,
                    // open the editor. STL files and lateral groups never do.
                    List<int> ModifyTypes = this.imageTypes.FindAll(p => p.Group == ImageTypeGroupEnum.PhotoAndImage.GetHashCode() || p.Group == ImageTypeGroupEnum.FileAndFolder.GetHashCode()).Select(p => p.Key).ToList();
                    ModifyTypes.Add(ImageTypeEnum.IpsStlTwoInOne.GetHashCode());
                    ModifyTypes.Add(ImageTypeEnum.Other.GetHashCode());
                    ModifyTypes.Add(ImageTypeEnum.IpsStlFile.GetHashCode());
                    // A file is rejected if its type is not in the list, it has a .stl extension
                    // in any letter case, or it belongs to either lateral group.
                    if (!ModifyTypes.Contains(cephProImage.Type) || cephProImage.Expand?.ToLower() == ".stl" || cephProImage.FileGroup == FileGroup.LateralSubsection.GetHashCode() || cephProImage.FileGroup == FileGroup.Lateral.GetHashCode())
                    {
                        return;
                    }
                    // All files of the same stage are loaded so the editor can move between them;
                    // a null result is treated as empty.
                    List<FileInfoVO> proImages = FileInfoService.GetImagesByRecordID(cephProImage.StageId).ResultInfo ?? new List<FileInfoVO>();
                    if (!proImages.Any())
                    {
                        XtraMessageBox.Show(_("未找到要编辑的图像信息。"), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    var pictureEdit = sender as PictureEdit;
                    var image = pictureEdit.Tag as FileInfoVO;
                    // The Tag record supplies the Id used to find the start position.
                    if (pictureEdit.Image != null && image != null)//实现中央视图实时更新编辑效果
                    {
                        var imageIndex = proImages.FindIndex(o => o.Id == image.Id);
                        // If this file is not in the stage list the editor starts at the first
                        // file.
                        var currentIndex = imageIndex == -1 ? 0 : imageIndex;
                        //启动编辑器
                        var imageEditorHelper = new ImageEditorHelper();
                        //如果图像改变需要处理的集合
                        ImageEditorHelper.ImageModifyList = proImages;
                        //必须给出下标
                        ImageEditorHelper.currentImgIndex = currentIndex;
                        //当保存的时候对图像进行保存的处理，这样就可以实时的更新图像
                        ImageEditorHelper.SaveChange = (imageId, newId, newPath, thumnPath, otherParams) =>
                        {
                            // SaveChange is set through static members of ImageEditorHelper before
                            // EditPicture runs, and each save calls back here with the edited
                            // file's Id.
                            var edit = proImages.First(m => m.Id == imageId);
                            // When otherParams is given, only the mosaic flag of the in-memory
                            // record is updated and no new record is created.
                            if (otherParams != null)
                            {
                                if (otherParams.ContainsKey("isMosaic"))
                                {
                                    edit.IsMosaic = Convert.ToBoolean(otherParams["isMosaic"]);
                                }
                            }
                            else
                            {
                                // Without otherParams the edit is stored as a new file record
                                // cloned from the original, with a new path, hash and freshly
                                // generated thumbnail.
                                var newImage = edit.Clone();
                                newImage.Id = newId;
                                newImage.Path = newPath;
                                newImage.Md5 = ImageUtils.GetHashString(newPath);
                                newImage.Thumbnail = thumnPath;
                                ImageUtils.GetThumbnailImage(newPath, newImage.Thumbnail);
                                // Clearing the expansion Id keeps the clone from carrying the
                                // source file's expansion Id.
                                if (newImage.FileIpsExpansionVO != null)
                                    newImage.FileIpsExpansionVO.Id = null;
                                // The auto-sync setting decides whether the new record is also
                                // uploaded.
                                var result = FileInfoService.CreateImage(newImage, config.SystemConfig.IsAutoSyncUpload);
                                if (!result.Success)
                                {
                                    XtraMessageBox.Show(_(result.Error.message), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // On failure the message is shown and the host refresh is
                                    // skipped.
                                    return;
                                }
                                // The service-assigned Id replaces the one supplied by the editor.
                                newImage.Id = result.ResultInfo;
                            }
                            //刷新body
                            EditorImageRefreshUiHandler?.Invoke();
                        };
                        //打开动态图编辑器EditPicture
                        imageEditorHelper.EditPicture(patint);
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors from the editor path are only logged; the user sees no message.
                logger.Error(exception);
            }
        }

        /// <summary>
        /// The stage submenu is rebuilt each time the popup opens, using the patient Id; the
        /// placeholder tile has no record and skips this.
        /// </summary>
        private void ppmCateDelete_BeforePopup(object sender, CancelEventArgs e)
        {
            if (this.cephProImage == null)
                return;
            FileInfoGeneral.InitFileStageChangePopup(new Font("微软雅黑", 10), this.ppmCateDelete, this.barManager1,
                this.cephProImage, this.patint.Id, this.BarButtonStageItemClick);
        }

        /// <summary>
        /// Moves the file to another treatment stage, first in the cloud when the file is synced,
        /// then locally.
        /// </summary>
        private void BarButtonStageItemClick(object sender, ItemClickEventArgs e)
        {
            // The target stage Id is carried in the menu item's Name.
            var newStageId = e.Item.Name;
            string cloudFileId = string.Empty;
            // Synced files are moved in the cloud first; a cloud failure aborts before any local
            // change.
            if (this.cephProImage.IsSynchro)
            {
                // The request body holds the new and old stage Ids; the file Id goes in the URL.
                var url = baseUri + "api/FileInfoService/UpdateFileStage/" + cephProImage.Id;
                var context = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { "newStageId",newStageId},
                    { "oldStageId",cephProImage.StageId}
                });
                var result1 = HttpWebHelper.Post<string>(url, context, token, true);
                if (!result1.Success)
                {
                    XtraMessageBox.Show(_("调用云端文件切换治疗阶段出现异常，具体为：" + result1.Error.Message), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The cloud returns a file Id, which is passed on to the local stage change; for
                // unsynced files it stays empty.
                cloudFileId = result1.ResultInfo;
            }
            // The patient's sync flag, not the file's, is passed to the local stage change.
            var result = StageFilesService.ChangeStageInfo(this.cephProImage.Id, cloudFileId, newStageId, patint.IsSynchro);
            if (result.Success)
            {
                // The host is told the new stage Id so it can rebuild its stage views.
                this.RefreshUpdateStageHandler?.Invoke(newStageId);  //触发切换阶段的刷新UI回调函数
                return;
            }
            XtraMessageBox.Show(_(result.Error.message), _("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Current record, read by the host; it is null for the placeholder tile.
        /// </summary>
        public FileInfoVO CephProImage
        {
            get { return this.cephProImage; }
        }

        /// <summary>
        /// Host callbacks; each is invoked with a null check, so leaving one unset just skips that
        /// refresh.
        /// </summary>
        public Action DeleteImageHandler;
        /// <summary>
        /// Receives the chosen path, the current record and the picture control so the host can
        /// update both.
        /// </summary>
        public Action<string, FileInfoVO, PictureEdit> ReplaceImageHandler;
        public Action<List<string>> ImportDataInfo;
        public Action EditorImageRefreshUiHandler;
        public Action<string> RefreshUpdateStageHandler;

        private IContainer components = null;
        private PictureEdit pictureEdit;
        private PanelControl pnlButtom;
        private LabelControl lblName;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnDeleteImage;
        private BarButtonItem barBtnImportFiles;
        private OpenFileDialog openFileDialog1;
        private PopupMenu ppmCateDelete;

        /// <summary>
        /// Disposes the designer container, which owns the bar manager and popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the picture fills a 267 by 241 area above a 24-pixel caption panel, and the bar
        /// manager hosts the two menu items shared by the right-click popup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureEdit = new PictureEdit();
            this.pnlButtom = new PanelControl();
            this.lblName = new LabelControl();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barBtnDeleteImage = new BarButtonItem();
            this.barBtnImportFiles = new BarButtonItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.ppmCateDelete = new PopupMenu(this.components);
            ((ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.ppmCateDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.pictureEdit.Dock = DockStyle.Fill;
            this.pictureEdit.Location = new Point(0, 0);
            this.pictureEdit.Margin = new Padding(0);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.Appearance.Font = new Font("微软雅黑", 11F);
            this.pictureEdit.Properties.Appearance.Options.UseFont = true;
            this.pictureEdit.Properties.NullText = " ";
            this.pictureEdit.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Properties.SizeMode = PictureSizeMode.Squeeze;
            this.pictureEdit.Size = new Size(267, 241);
            this.pictureEdit.TabIndex = 2;
            this.pictureEdit.KeyDown += new KeyEventHandler(this.pictureEdit_KeyDown);
            this.pictureEdit.MouseDoubleClick += new MouseEventHandler(this.pictureEdit_MouseDoubleClick);
            this.pictureEdit.MouseDown += new MouseEventHandler(this.pictureEdit_MouseDown);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.lblName);
            this.pnlButtom.Dock = DockStyle.Bottom;
            this.pnlButtom.Location = new Point(0, 241);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new Size(267, 24);
            this.pnlButtom.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Appearance.Options.UseTextOptions = true;
            this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblName.AutoSizeMode = LabelAutoSizeMode.Default;
            this.lblName.Dock = DockStyle.Fill;
            this.lblName.Location = new Point(2, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(263, 18);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "/";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barBtnDeleteImage,
            this.barBtnImportFiles});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(267, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 265);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(267, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 265);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(267, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 265);
            // 
            // barBtnDeleteImage
            // 
            this.barBtnDeleteImage.Caption = "删除图像";
            this.barBtnDeleteImage.Id = 1;
            this.barBtnDeleteImage.ItemAppearance.Normal.Font = new Font("微软雅黑", 10F);
            this.barBtnDeleteImage.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnDeleteImage.ItemAppearance.Pressed.Font = new Font("微软雅黑", 10F);
            this.barBtnDeleteImage.ItemAppearance.Pressed.Options.UseFont = true;
            this.barBtnDeleteImage.Name = "barBtnDeleteImage";
            this.barBtnDeleteImage.ItemClick += new ItemClickEventHandler(this.barBtnDeleteImage_ItemClick);
            // 
            // barBtnImportFiles
            // 
            this.barBtnImportFiles.Caption = "替换图像";
            this.barBtnImportFiles.Id = 4;
            this.barBtnImportFiles.ItemAppearance.Normal.Font = new Font("微软雅黑", 10F);
            this.barBtnImportFiles.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnImportFiles.ItemAppearance.Pressed.Font = new Font("微软雅黑", 10F);
            this.barBtnImportFiles.ItemAppearance.Pressed.Options.UseFont = true;
            this.barBtnImportFiles.Name = "barBtnImportFiles";
            this.barBtnImportFiles.ItemClick += new ItemClickEventHandler(this.barBtnImportFiles_ItemClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // ppmCateDelete
            // 
            this.ppmCateDelete.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barBtnDeleteImage),
            new LinkPersistInfo(this.barBtnImportFiles)});
            this.ppmCateDelete.Manager = this.barManager1;
            this.ppmCateDelete.Name = "ppmCateDelete";
            this.ppmCateDelete.BeforePopup += new CancelEventHandler(this.ppmCateDelete_BeforePopup);
            // 
            // UcPictureEditor
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcPictureEditor";
            this.Size = new Size(267, 265);
            ((ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.ppmCateDelete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
