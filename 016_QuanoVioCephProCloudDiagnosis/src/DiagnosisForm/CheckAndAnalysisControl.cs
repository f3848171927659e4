/*
 * Shows one online question's extraoral and intraoral photos, model-analysis image tiles and
 * remark texts, and opens an image tool window when an image is double-clicked. SetInfo is the
 * entry point: it loads the question's images, fills twelve fixed picture slots by image type and
 * the tile grid with Paper images, and records each shown image in ImageDict under a running
 * index, with a matching description list. Double-clicks on a slot or a tile go through
 * ShowImageTool, which downloads the original when it is not on disk, falls back to the thumbnail,
 * and opens ImageToolForm. That form then asks for other images by index through
 * GetImagePathByIndex, which resolves them on a worker thread and hands each path back on the UI
 * thread.
 */
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ImageTool;
using TelteRel.From;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using NLog;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Config;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
  /// <summary>
  /// Read-only panel: every memo editor is set ReadOnly in InitializeComponent, and the only input
  /// it handles is double-clicks on images.
  /// </summary>
  public class CheckAndAnalysisControl : XtraUserControl
  {
    /// <summary>
    /// Source of the question's image records, queried once per SetInfo call.
    /// </summary>
    private OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();
    /// <summary>
    /// Not raised here; it is handed to each new ImageToolForm as its SendImageWithToolEvent, so
    /// the form sends its bitmaps to whoever subscribed.
    /// </summary>
    public Action<Bitmap> InsertImgEvent;
    /// <summary>
    /// Images of the current question, minus the two excluded types; SetInfo fills it, and the
    /// double-click and path methods look up images in it by ID. It stays null until SetInfo
    /// receives a non-null question.
    /// </summary>
    private List<OnlineImage> imageList;
    private List<PictureEdit> pictureEdits;
    private List<DevExpress.XtraEditors.MemoEdit> memoEdits;
    private List<DevExpress.XtraEditors.LabelControl> labelControls;
    /// <summary>
    /// Maps a dense index, 0, 1, 2 and so on in display order, to an image ID. The image tool
    /// navigates by these indexes, so the order of the Add calls in SetInfo sets the viewer's
    /// order.
    /// </summary>
    private Dictionary<int, string> ImageDict = new Dictionary<int, string>();
    /// <summary>
    /// Kept so GetImagePathById can build the patient's download folder and find the image record
    /// to fetch.
    /// </summary>
    private OnlineQuestion currentQuestion;
    /// <summary>
    /// Most recently opened tool form; the background callback in GetImagePathByIndex delivers
    /// paths to it, and skips delivery while it is null.
    /// </summary>
    private ImageToolForm frm;
    /// <summary>
    /// Image type descriptions stored in the same order as ImageDict, so entry i here describes the
    /// image at index i.
    /// </summary>
    private List<string> imageDescriptionList = new List<string>();
    /// <summary>
    /// Set while a double-click handler runs, so a second double-click during a download or an open
    /// tool window returns at once instead of starting another.
    /// </summary>
    private bool downloadLock = false;
    private IContainer components = null;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.XtraEditors.GroupControl groupControl3;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.Utils.Layout.TablePanel tablePanel2;
    private PictureEdit peExtraoralExamination5;
    private PictureEdit peExtraoralExamination4;
    private PictureEdit peExtraoralExamination3;
    private PictureEdit peExtraoralExamination2;
    private PictureEdit peExtraoralExamination1;
    private DevExpress.Utils.Layout.TablePanel tablePanel4;
    private DevExpress.Utils.Layout.TablePanel tablePanel5;
    private DevExpress.XtraEditors.LabelControl labelSupplementInfo;
    private DevExpress.XtraEditors.LabelControl labelSqeeCurve;
    private DevExpress.XtraEditors.LabelControl labelBoltonIndex;
    private DevExpress.XtraEditors.LabelControl labelCrowded;
    private DevExpress.XtraEditors.LabelControl labelCover;
    private DevExpress.XtraEditors.LabelControl labelOverjaw;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.Utils.Layout.TablePanel tablePanel3;
    private PictureEdit peIntraoralExamination6;
    private PictureEdit peIntraoralExamination5;
    private PictureEdit peIntraoralExamination4;
    private PictureEdit peIntraoralExamination3;
    private PictureEdit peIntraoralExamination2;
    private PictureEdit peIntraoralExamination1;
    private PictureEdit peExtraoralExamination6;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination6;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination5;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination4;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination3;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination2;
    private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination1;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination6;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination5;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination4;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination3;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination2;
    private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination1;
    private DevExpress.XtraEditors.MemoEdit mmeCheckInfo;
    private DevExpress.XtraGrid.GridControl gridImages;
    private DevExpress.XtraGrid.Views.Tile.TileView tileViewImages;
    private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn1;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
    private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn2;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Supplies the access token that permits downloads and the root folder for downloaded cloud
    /// images.
    /// </summary>
    private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

    /// <summary>
    /// Builds the designer layout, applies translated captions, then gathers controls into lists so
    /// SetInfo can clear them in bulk. The type checks use exact GetType equality, so only plain
    /// PictureEdit, MemoEdit and LabelControl instances are collected, not subclasses.
    /// </summary>
    public CheckAndAnalysisControl()
    {
      this.InitializeComponent();
      // Runs after InitializeComponent so the translated captions replace the captions the
      // designer code assigns.
      this.DesignerI18N();
      this.pictureEdits = new List<PictureEdit>();
      // Picture slots of the extraoral panel; each one is also wired to open the image tool on
      // double-click.
      foreach (object control in this.tablePanel2.Controls)
      {
        if (control.GetType() == typeof (PictureEdit))
        {
          PictureEdit pictureEdit = control as PictureEdit;
          this.pictureEdits.Add(pictureEdit);
          // The handler identifies the image through the Tag that SetInfo sets to the image ID.
          pictureEdit.MouseDoubleClick += new MouseEventHandler(this.PictureEdit_MouseDoubleClick);
        }
      }
      foreach (object control in this.tablePanel3.Controls)
      {
        if (control.GetType() == typeof (PictureEdit))
        {
          PictureEdit pictureEdit = control as PictureEdit;
          this.pictureEdits.Add(pictureEdit);
          pictureEdit.MouseDoubleClick += new MouseEventHandler(this.PictureEdit_MouseDoubleClick);
        }
      }
      foreach (object control in this.tablePanel4.Controls)
      {
        if (control.GetType() == typeof (PictureEdit))
        {
          PictureEdit pictureEdit = control as PictureEdit;
          this.pictureEdits.Add(pictureEdit);
          pictureEdit.MouseDoubleClick += new MouseEventHandler(this.PictureEdit_MouseDoubleClick);
        }
      }
      // The memo list covers the extraoral and intraoral panels; the intraoral panel also holds
      // mmeCheckInfo, so it is collected too.
      this.memoEdits = new List<DevExpress.XtraEditors.MemoEdit>();
      foreach (object control in this.tablePanel2.Controls)
      {
        if (control.GetType() == typeof (DevExpress.XtraEditors.MemoEdit))
        {
          DevExpress.XtraEditors.MemoEdit memoEdit = control as DevExpress.XtraEditors.MemoEdit;
          this.memoEdits.Add(memoEdit);
          // An empty ContextMenu replaces the editor's default right-click menu.
          memoEdit.ContextMenu = new ContextMenu();
        }
      }
      foreach (object control in this.tablePanel3.Controls)
      {
        if (control.GetType() == typeof (DevExpress.XtraEditors.MemoEdit))
        {
          DevExpress.XtraEditors.MemoEdit memoEdit = control as DevExpress.XtraEditors.MemoEdit;
          this.memoEdits.Add(memoEdit);
          memoEdit.ContextMenu = new ContextMenu();
        }
      }
      // Collects every label in the model-analysis table, including the caption labels as well as
      // the value labels, so clearing this list blanks the captions too; SetInfo sets the captions
      // again at its start for that reason.
      this.labelControls = new List<DevExpress.XtraEditors.LabelControl>();
      foreach (object control in this.tablePanel5.Controls)
      {
        if (control.GetType() == typeof (DevExpress.XtraEditors.LabelControl))
        {
          DevExpress.XtraEditors.LabelControl labelControl = control as DevExpress.XtraEditors.LabelControl;
          this.labelControls.Add(labelControl);
        }
      }
    }

    /// <summary>
    /// Replaces the designer's fixed captions on the three group boxes and six caption labels with
    /// the results of I18N lookups keyed by the source strings.
    /// </summary>
    private void DesignerI18N()
    {
      this.groupControl3.Text = QuanoVio.I18N.I18N._("模型分析");
      this.labelControl7.Text = QuanoVio.I18N.I18N._("补充信息：");
      this.labelControl5.Text = QuanoVio.I18N.I18N._("Spee曲线：");
      this.labelControl4.Text = QuanoVio.I18N.I18N._("Bolton指数：");
      this.labelControl3.Text = QuanoVio.I18N.I18N._("拥挤：");
      this.labelControl2.Text = QuanoVio.I18N.I18N._("覆盖：");
      this.labelControl1.Text = QuanoVio.I18N.I18N._("覆𬌗：");
      this.groupControl2.Text = QuanoVio.I18N.I18N._("口内检查");
      this.groupControl1.Text = QuanoVio.I18N.I18N._("口外检查");
    }

    /// <summary>
    /// Opens the image tool for a picture slot. A slot with no image or no Tag is ignored. When the
    /// image record has a local original, its path is passed; otherwise an empty path makes
    /// ShowImageTool try a download.
    /// </summary>
    public void PictureEdit_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (this.downloadLock)
        return;
      this.downloadLock = true;
      PictureEdit pictureEdit = sender as PictureEdit;
      if (pictureEdit != null && pictureEdit.Image != null && pictureEdit.Tag != null)
      {
        string tagStr = pictureEdit.Tag.ToString();
        // The Tag holds the image ID string set by SetInfo; FirstOrDefault yields null when no
        // loaded image has that ID.
        OnlineImage onlineImage = this.imageList.Where(x => x.ID == tagStr).FirstOrDefault();
        string imagePath = string.Empty;
        if (onlineImage != null && File.Exists(onlineImage.ImagePath))
          imagePath = onlineImage.ImagePath;
        this.ShowImageTool(imagePath, tagStr);
      }
      // Cleared after ShowImageTool returns, which for a shown tool form is after its modal
      // ShowDialog closes.
      this.downloadLock = false;
    }

    /// <summary>
    /// Opens the image tool for a tile in the model-analysis grid. The row is taken from the
    /// focused row handle, and its ImagePath and ID were copied from the OnlineImage record by
    /// ObjectAssignment.
    /// </summary>
    private void tileViewImages_ItemDoubleClick(object sender, TileViewItemClickEventArgs e)
    {
      if (this.downloadLock)
        return;
      this.downloadLock = true;
      DisplayOnlineImage row = this.tileViewImages.GetRow(this.tileViewImages.FocusedRowHandle) as DisplayOnlineImage;
      if (row != null)
        this.ShowImageTool(row.ImagePath, row.ID);
      this.downloadLock = false;
    }

    /// <summary>
    /// Resolves a displayable file for imageId and opens a new modal ImageToolForm on it. Order of
    /// attempts: the given path, then a download when an access token is set, then the record's
    /// thumbnail; with none of these on disk it shows a message and opens nothing.
    /// </summary>
    public void ShowImageTool(string imagePath, string imageId)
    {
      // Downloads only when the file is missing and an access token is configured; without a token
      // it moves straight to the thumbnail fallback.
      if (!File.Exists(imagePath) && !string.IsNullOrEmpty(CheckAndAnalysisControl.config.AccessToken))
      {
        // The wait form is shown around the synchronous download in GetImagePathById, which runs
        // on the UI thread, and is closed right after it returns.
        SplashScreenManager.ShowForm(typeof (LvWaitForm));
        SplashScreenManager.Default.SetWaitFormCaption(QuanoVio.I18N.I18N._("请稍等"));
        SplashScreenManager.Default.SetWaitFormDescription(QuanoVio.I18N.I18N._("正在下载..."));
        imagePath = this.GetImagePathById(imageId);
        SplashScreenManager.CloseForm();
      }
      // Tells the tool form whether it received a thumbnail rather than the full image.
      bool _isthumb = false;
      if (!File.Exists(imagePath))
      {
        OnlineImage onlineImage = this.imageList.Where(x => x.ID == imageId).FirstOrDefault();
        if (onlineImage != null && File.Exists(onlineImage.Thumbnail))
        {
          imagePath = onlineImage.Thumbnail;
          _isthumb = true;
        }
        else
        {
          XtraMessageBox.Show(QuanoVio.I18N.I18N._("图像未下载！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }
      // A new form is created on each call, and the field is overwritten so background path
      // callbacks reach the form most recently opened.
      this.frm = new ImageToolForm();
      this.frm.InitImageNameList(this.imageDescriptionList);
      // Looks up the display index of imageId in ImageDict. If the ID is absent, the default
      // KeyValuePair gives index 0.
      KeyValuePair<int, string> keyValuePair = this.ImageDict.Where(x => x.Value == imageId).FirstOrDefault();
      this.frm.InitCurrentIndex(keyValuePair.Key, imagePath, _isthumb);
      // The form calls back with an index when it needs another image; the description list passed
      // above uses the same indexes.
      this.frm.GetImagepathByIndexEvent = new GetImagepathByIndexEventHandler(this.GetImagePathByIndex);
      this.frm.SendImageWithToolEvent = this.InsertImgEvent;
      // Modal with this control as owner, so the calling double-click handler stays blocked, and
      // downloadLock stays set, until the form closes.
      this.frm.ShowDialog(this);
    }

    /// <summary>
    /// Resolves the image at a display index for the tool form. The lookup and download run on a
    /// thread-pool task; the result reaches the form through ReceiveImagePath, marshalled to the UI
    /// thread with Invoke, together with the index and a thumbnail flag.
    /// </summary>
    public string GetImagePathByIndex(int index)
    {
      string outPath = string.Empty;
      try
      {
        Task.Run(() =>
        {
          // Index to ID through ImageDict, which SetInfo filled in display order.
          string imageId = this.ImageDict[index];
          outPath = this.GetImagePathById(imageId, index);
          bool isthumb = false;
          // Falls back to the thumbnail when the download produced no file on disk, and flags it
          // as a thumbnail for the form.
          if (!File.Exists(outPath))
          {
            OnlineImage onlineImage = this.imageList.Where(x => x.ID == imageId).FirstOrDefault();
            if (onlineImage != null && File.Exists(onlineImage.Thumbnail))
            {
              outPath = onlineImage.Thumbnail;
              isthumb = true;
            }
          }
          // Invoke runs the delivery on the control's UI thread, which the form's members require;
          // the null check skips delivery when no tool form has been opened.
          this.Invoke((Action) (() =>
          {
            if (this.frm == null)
              return;
            this.frm.ReceiveImagePath(index, outPath, isthumb);
          }));
        });
      }
      catch (Exception ex)
      {
        CheckAndAnalysisControl.logger.Error(ex, "下载原图异常");
      }
      return outPath;
    }

    /// <summary>
    /// Downloads one image of the current question and returns the local path, or an empty string
    /// when the download throws. The target folder is CloudImagePath combined with the patient's
    /// Name and Code joined with no separator; for example, a name of "A" and a code of "01" give
    /// the subfolder "A01".
    /// </summary>
    public string GetImagePathById(string imageId, int index = 0)
    {
      string str = string.Empty;
      try
      {
        // The image record is looked up in currentQuestion.Images by ID; FirstOrDefault passes
        // null when no record matches.
        str = OnlineLazyLoadHelper.DownloadOnlineImage(Path.Combine(CheckAndAnalysisControl.config.SystemConfig.CloudImagePath, currentQuestion.RefPatient.Name + currentQuestion.RefPatient.Code), currentQuestion.Images.Where(x => x.ID == imageId).FirstOrDefault());
      }
      catch (Exception ex)
      {
        CheckAndAnalysisControl.logger.Error(ex, "下载原图异常");
      }
      return str;
    }

    /// <summary>
    /// Fills the whole panel for a question, or clears it when question is null. ImageDict and the
    /// description list are rebuilt from empty each call, so indexes never carry over between
    /// questions.
    /// </summary>
    public void SetInfo(OnlineQuestion question)
    {
      // Captions are set again here because the null branch blanks every label in tablePanel5,
      // captions included.
      this.labelControl1.Text = QuanoVio.I18N.I18N._("覆𬌗：");
      this.labelControl2.Text = QuanoVio.I18N.I18N._("覆盖：");
      this.labelControl3.Text = QuanoVio.I18N.I18N._("拥挤：");
      this.labelControl4.Text = QuanoVio.I18N.I18N._("Bolton指数：");
      this.labelControl5.Text = QuanoVio.I18N.I18N._("Spee曲线：");
      this.labelControl7.Text = QuanoVio.I18N.I18N._("补充信息：");
      // Running index for ImageDict; it advances only when an image is found, so indexes stay
      // dense. For example, with Front missing and Smile present, Smile gets index 0.
      int beginValue = 0;
      this.ImageDict.Clear();
      this.imageDescriptionList.Clear();
      if (question != null)
      {
        this.currentQuestion = question;
        // Loads the question's images and drops the PaperAnalysisIcon and pingdingPaper types;
        // everything below works on this filtered list.
        this.imageList = this.onlineImageAdapter.GetImagesByQuestionID(question.ID).Where(p =>
        {
          if (p.ImageType != ImageTypeEnum.PaperAnalysisIcon)
            return p.ImageType != ImageTypeEnum.pingdingPaper;
          return false;
        }).ToList();
        if (this.imageList != null && this.imageList.Count > 0)
        {
          // Each fixed slot shows the first image of its type as a thumbnail read from disk, with
          // the image ID in Tag for the double-click handler; a missing type clears the slot's
          // image and Tag so nothing from the previous question remains.
          OnlineImage onlineImage1 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Front);
          if (onlineImage1 != null)
          {
            this.peExtraoralExamination1.Image = ImageUtils.ReadImageFile(onlineImage1.Thumbnail);
            this.peExtraoralExamination1.Tag = onlineImage1.ID;
            this.ImageDict.Add(beginValue++, onlineImage1.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage1.ImageType));
          }
          else
          {
            this.peExtraoralExamination1.Image = null;
            this.peExtraoralExamination1.Tag = null;
          }
          OnlineImage onlineImage2 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Smile);
          if (onlineImage2 != null)
          {
            this.peExtraoralExamination2.Image = ImageUtils.ReadImageFile(onlineImage2.Thumbnail);
            this.peExtraoralExamination2.Tag = onlineImage2.ID;
            this.ImageDict.Add(beginValue++, onlineImage2.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage2.ImageType));
          }
          else
          {
            this.peExtraoralExamination2.Image = null;
            this.peExtraoralExamination2.Tag = null;
          }
          OnlineImage onlineImage3 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Surroundview);
          if (onlineImage3 != null)
          {
            this.peExtraoralExamination3.Image = ImageUtils.ReadImageFile(onlineImage3.Thumbnail);
            this.peExtraoralExamination3.Tag = onlineImage3.ID;
            this.ImageDict.Add(beginValue++, onlineImage3.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage3.ImageType));
          }
          else
          {
            this.peExtraoralExamination3.Image = null;
            this.peExtraoralExamination3.Tag = null;
          }
          OnlineImage onlineImage4 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Leftside);
          if (onlineImage4 != null)
          {
            this.peExtraoralExamination4.Image = ImageUtils.ReadImageFile(onlineImage4.Thumbnail);
            this.peExtraoralExamination4.Tag = onlineImage4.ID;
            this.ImageDict.Add(beginValue++, onlineImage4.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage4.ImageType));
          }
          else
          {
            this.peExtraoralExamination4.Image = null;
            this.peExtraoralExamination4.Tag = null;
          }
          OnlineImage onlineImage5 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Rightside);
          if (onlineImage5 != null)
          {
            this.peExtraoralExamination5.Image = ImageUtils.ReadImageFile(onlineImage5.Thumbnail);
            this.peExtraoralExamination5.Tag = onlineImage5.ID;
            this.ImageDict.Add(beginValue++, onlineImage5.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage5.ImageType));
          }
          else
          {
            this.peExtraoralExamination5.Image = null;
            this.peExtraoralExamination5.Tag = null;
          }
          OnlineImage onlineImage6 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.ThreeQuartersRight);
          if (onlineImage6 != null)
          {
            this.peExtraoralExamination6.Image = ImageUtils.ReadImageFile(onlineImage6.Thumbnail);
            this.peExtraoralExamination6.Tag = onlineImage6.ID;
            this.ImageDict.Add(beginValue++, onlineImage6.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage6.ImageType));
          }
          else
          {
            this.peExtraoralExamination6.Image = null;
            this.peExtraoralExamination6.Tag = null;
          }
          // The intraoral slots follow the same pattern, continuing the same index sequence after
          // the extraoral images.
          OnlineImage onlineImage7 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Leftocclusion);
          if (onlineImage7 != null)
          {
            this.peIntraoralExamination1.Image = ImageUtils.ReadImageFile(onlineImage7.Thumbnail);
            this.peIntraoralExamination1.Tag = onlineImage7.ID;
            this.ImageDict.Add(beginValue++, onlineImage7.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage7.ImageType));
          }
          else
          {
            this.peIntraoralExamination1.Image = null;
            this.peIntraoralExamination1.Tag = null;
          }
          OnlineImage onlineImage8 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.TeethClenchRight);
          if (onlineImage8 != null)
          {
            this.peIntraoralExamination2.Image = ImageUtils.ReadImageFile(onlineImage8.Thumbnail);
            this.peIntraoralExamination2.Tag = onlineImage8.ID;
            this.ImageDict.Add(beginValue++, onlineImage8.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage8.ImageType));
          }
          else
          {
            this.peIntraoralExamination2.Image = null;
            this.peIntraoralExamination2.Tag = null;
          }
          OnlineImage onlineImage9 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Teethfront);
          if (onlineImage9 != null)
          {
            this.peIntraoralExamination3.Image = ImageUtils.ReadImageFile(onlineImage9.Thumbnail);
            this.peIntraoralExamination3.Tag = onlineImage9.ID;
            this.ImageDict.Add(beginValue++, onlineImage9.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage9.ImageType));
          }
          else
          {
            this.peIntraoralExamination3.Image = null;
            this.peIntraoralExamination3.Tag = null;
          }
          OnlineImage onlineImage10 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Teethtop);
          if (onlineImage10 != null)
          {
            this.peIntraoralExamination4.Image = ImageUtils.ReadImageFile(onlineImage10.Thumbnail);
            this.peIntraoralExamination4.Tag = onlineImage10.ID;
            this.ImageDict.Add(beginValue++, onlineImage10.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage10.ImageType));
          }
          else
          {
            this.peIntraoralExamination4.Image = null;
            this.peIntraoralExamination4.Tag = null;
          }
          OnlineImage onlineImage11 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.ToothBottom);
          if (onlineImage11 != null)
          {
            this.peIntraoralExamination5.Image = ImageUtils.ReadImageFile(onlineImage11.Thumbnail);
            this.peIntraoralExamination5.Tag = onlineImage11.ID;
            this.ImageDict.Add(beginValue++, onlineImage11.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage11.ImageType));
          }
          else
          {
            this.peIntraoralExamination5.Image = null;
            this.peIntraoralExamination5.Tag = null;
          }
          OnlineImage onlineImage12 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.ToothCover);
          if (onlineImage12 != null)
          {
            this.peIntraoralExamination6.Image = ImageUtils.ReadImageFile(onlineImage12.Thumbnail);
            this.peIntraoralExamination6.Tag = onlineImage12.ID;
            this.ImageDict.Add(beginValue++, onlineImage12.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage12.ImageType));
          }
          else
          {
            this.peIntraoralExamination6.Image = null;
            this.peIntraoralExamination6.Tag = null;
          }
          // Grid tiles are built from Paper images: the record's properties are copied onto a
          // DisplayOnlineImage, the thumbnail goes into DisplayImage and the type description into
          // Type, which are the two fields the tile columns are bound to.
          List<DisplayOnlineImage> displayOnlineImageList = new List<DisplayOnlineImage>();
          OnlineImage onlineImage13 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Paper);
          if (onlineImage13 != null)
          {
            DisplayOnlineImage obj = new DisplayOnlineImage();
            CheckAndAnalysisControl.ObjectAssignment(onlineImage13, obj);
            obj.DisplayImage = ImageUtils.ReadImageFile(onlineImage13.Thumbnail);
            obj.Type = ImageTypeExtend.GetImageTypeDescription(onlineImage13.ImageType);
            displayOnlineImageList.Add(obj);
            this.ImageDict.Add(beginValue++, onlineImage13.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage13.ImageType));
          }
          OnlineImage onlineImage14 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Paper);
          if (onlineImage14 != null)
          {
            DisplayOnlineImage obj = new DisplayOnlineImage();
            CheckAndAnalysisControl.ObjectAssignment(onlineImage14, obj);
            obj.DisplayImage = ImageUtils.ReadImageFile(onlineImage14.Thumbnail);
            obj.Type = ImageTypeExtend.GetImageTypeDescription(onlineImage14.ImageType);
            displayOnlineImageList.Add(obj);
            this.ImageDict.Add(beginValue++, onlineImage14.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage14.ImageType));
          }
          OnlineImage onlineImage15 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Paper);
          if (onlineImage15 != null)
          {
            DisplayOnlineImage obj = new DisplayOnlineImage();
            CheckAndAnalysisControl.ObjectAssignment(onlineImage15, obj);
            obj.DisplayImage = ImageUtils.ReadImageFile(onlineImage15.Thumbnail);
            obj.Type = ImageTypeExtend.GetImageTypeDescription(onlineImage15.ImageType);
            displayOnlineImageList.Add(obj);
            this.ImageDict.Add(beginValue++, onlineImage15.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage15.ImageType));
          }
          OnlineImage onlineImage16 = this.imageList.Find(i => i.ImageType == ImageTypeEnum.Paper);
          if (onlineImage16 != null)
          {
            DisplayOnlineImage obj = new DisplayOnlineImage();
            CheckAndAnalysisControl.ObjectAssignment(onlineImage16, obj);
            obj.DisplayImage = ImageUtils.ReadImageFile(onlineImage16.Thumbnail);
            obj.Type = ImageTypeExtend.GetImageTypeDescription(onlineImage16.ImageType);
            displayOnlineImageList.Add(obj);
            this.ImageDict.Add(beginValue++, onlineImage16.ID);
            this.imageDescriptionList.Add(ImageTypeExtend.GetImageTypeDescription(onlineImage16.ImageType));
          }
          // RefreshDataSource makes the tile view redraw from the newly assigned list.
          this.gridImages.DataSource = displayOnlineImageList;
          this.gridImages.RefreshDataSource();
        }
        else
        {
          // With no images, the slots and the grid are cleared, while the remark texts below are
          // still filled from the question.
          foreach (PictureEdit pictureEdit in this.pictureEdits)
          {
            pictureEdit.Image = null;
            pictureEdit.Tag = null;
          }
          this.gridImages.DataSource = null;
        }
        this.mmeExtraoralExamination1.Text = question.FaceRemark;
        this.mmeExtraoralExamination2.Text = question.FaceSmileRemark;
        this.mmeExtraoralExamination3.Text = question.RightLateralRemark;
        this.mmeExtraoralExamination4.Text = question.LeftLateralRemark;
        this.mmeExtraoralExamination5.Text = question.FaceRight45Remark;
        this.mmeExtraoralExamination6.Text = question.FaceLeft45Remark;
        this.mmeIntraoralExamination1.Text = question.LeftOcclusalRemark;
        this.mmeIntraoralExamination2.Text = question.RightOcclusalRemark;
        this.mmeIntraoralExamination3.Text = question.FrontToothRemark;
        this.mmeIntraoralExamination4.Text = question.TopToothRemark;
        this.mmeIntraoralExamination5.Text = question.BottomToothRemark;
        this.mmeIntraoralExamination6.Text = question.CoverToothRemark;
        // Maximum characters shown in a model-analysis value label. A longer remark is shortened
        // by GetSimpleStr, and the full text goes into the tooltip with a line break every 50
        // characters; a remark of 50 characters or fewer is shown as is, with no tooltip.
        int len = 50;
        this.mmeCheckInfo.Text = question.IntraoralRemark;
        if (question.CoverJawRemark != null && question.CoverJawRemark.Length > len)
        {
          this.labelOverjaw.Text = StringHelper.GetSimpleStr(question.CoverJawRemark, len);
          this.labelOverjaw.ToolTip = this.GetFullStr(question.CoverJawRemark, len);
        }
        else
        {
          this.labelOverjaw.Text = question.CoverJawRemark;
          this.labelOverjaw.ToolTip = string.Empty;
        }
        if (question.CoverRemark != null && question.CoverRemark.Length > len)
        {
          this.labelCover.Text = StringHelper.GetSimpleStr(question.CoverRemark, len);
          this.labelCover.ToolTip = this.GetFullStr(question.CoverRemark, len);
        }
        else
        {
          this.labelCover.Text = question.CoverRemark;
          this.labelCover.ToolTip = string.Empty;
        }
        if (question.CongestionRemark != null && question.CongestionRemark.Length > len)
        {
          this.labelCrowded.Text = StringHelper.GetSimpleStr(question.CongestionRemark, len);
          this.labelCrowded.ToolTip = this.GetFullStr(question.CongestionRemark, len);
        }
        else
        {
          this.labelCrowded.Text = question.CongestionRemark;
          this.labelCrowded.ToolTip = string.Empty;
        }
        if (question.BoltonIndex != null && question.BoltonIndex.Length > len)
        {
          this.labelBoltonIndex.Text = StringHelper.GetSimpleStr(question.BoltonIndex, len);
          this.labelBoltonIndex.ToolTip = this.GetFullStr(question.BoltonIndex, len);
        }
        else
        {
          this.labelBoltonIndex.Text = question.BoltonIndex;
          this.labelBoltonIndex.ToolTip = string.Empty;
        }
        if (question.SpeeCurve != null && question.SpeeCurve.Length > len)
        {
          this.labelSqeeCurve.Text = StringHelper.GetSimpleStr(question.SpeeCurve, len);
          this.labelSqeeCurve.ToolTip = this.GetFullStr(question.SpeeCurve, len);
        }
        else
        {
          this.labelSqeeCurve.Text = question.SpeeCurve;
          this.labelSqeeCurve.ToolTip = string.Empty;
        }
        if (question.ModelAnalysisNote != null && question.ModelAnalysisNote.Length > len)
        {
          this.labelSupplementInfo.Text = StringHelper.GetSimpleStr(question.ModelAnalysisNote, len);
          this.labelSupplementInfo.ToolTip = this.GetFullStr(question.ModelAnalysisNote, len);
        }
        else
        {
          this.labelSupplementInfo.Text = question.ModelAnalysisNote;
          this.labelSupplementInfo.ToolTip = string.Empty;
        }
      }
      else
      {
        // Null question: blanks every collected picture slot, memo and label and unbinds the grid.
        foreach (PictureEdit pictureEdit in this.pictureEdits)
        {
          pictureEdit.Image = null;
          pictureEdit.Tag = null;
        }
        foreach (DevExpress.XtraEditors.MemoEdit memoEdit in this.memoEdits)
          memoEdit.Text = string.Empty;
        this.mmeCheckInfo.Text = string.Empty;
        foreach (DevExpress.XtraEditors.LabelControl labelControl in this.labelControls)
          labelControl.Text = string.Empty;
        this.gridImages.DataSource = null;
      }
    }

    /// <summary>
    /// Splits remark into lines of len characters for a tooltip. For a length of 120 and len 50:
    /// num is 2, giving characters 0 to 49 and 50 to 99, each followed by CRLF, then Substring(100,
    /// 20) for the last 20. A length that is an exact multiple ends with CRLF, since the final
    /// Substring takes 0 characters. A remark shorter than len is returned unchanged.
    /// </summary>
    private string GetFullStr(string remark, int len)
    {
      string str = string.Empty;
      if (remark.Length < len)
      {
        str = remark;
      }
      else
      {
        int num = remark.Length / len;
        for (int index = 0; index < num; ++index)
          str = str + remark.Substring(index * len, len) + "\r\n";
        str += remark.Substring(num * len, remark.Length % len);
      }
      return str;
    }

    /// <summary>
    /// Copies property values by reflection: each public property of T is read from sourceObj and
    /// written to targetObj through the same PropertyInfo. SetInfo uses it to fill a
    /// DisplayOnlineImage from an OnlineImage.
    /// </summary>
    public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
    {
      Type type1 = typeof (T);
      Type type2 = typeof (U);
      PropertyInfo[] properties1 = type1.GetProperties();
      PropertyInfo[] properties2 = type2.GetProperties();
      foreach (PropertyInfo property in properties1)
      {
        if (properties2.Where(i => i.Name == property.Name) != null)
        {
          object obj = property.GetValue(sourceObj, null);
          property.SetValue(targetObj, obj, null);
        }
      }
    }

    /// <summary>
    /// Standard control disposal: the designer components container is disposed only on an explicit
    /// Dispose, then the base class disposes child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. tablePanel1 stacks the extraoral, intraoral and model-analysis groups with
    /// relative heights 2, 1.8 and 2.5. The two examination panels place picture and memo pairs in
    /// two rows of three, picture columns weighted 1 and memo columns 2, and the intraoral panel
    /// adds mmeCheckInfo across the bottom. The model-analysis panel holds the tile grid, bound to
    /// the DisplayImage and Type fields, above six caption and value label rows. The tile
    /// double-click handler is attached here.
    /// </summary>
    private void InitializeComponent()
    {
      TableColumnDefinition columnDefinition1 = new TableColumnDefinition();
      TableColumnDefinition columnDefinition2 = new TableColumnDefinition();
      TableColumnDefinition columnDefinition3 = new TableColumnDefinition();
      TableRowDefinition rowDefinition1 = new TableRowDefinition();
      TableRowDefinition rowDefinition2 = new TableRowDefinition();
      TableRowDefinition rowDefinition3 = new TableRowDefinition();
      TableRowDefinition rowDefinition4 = new TableRowDefinition();
      TableSpan tableSpan1 = new TableSpan();
      TableSpan tableSpan2 = new TableSpan();
      TileViewItemElement itemElement1 = new TileViewItemElement();
      TileViewItemElement itemElement2 = new TileViewItemElement();
      this.tileViewColumn1 = new TileViewColumn();
      this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.tileViewColumn2 = new TileViewColumn();
      this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
      this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
      this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
      this.gridImages = new DevExpress.XtraGrid.GridControl();
      this.tileViewImages = new DevExpress.XtraGrid.Views.Tile.TileView();
      this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
      this.labelSupplementInfo = new DevExpress.XtraEditors.LabelControl();
      this.labelSqeeCurve = new DevExpress.XtraEditors.LabelControl();
      this.labelBoltonIndex = new DevExpress.XtraEditors.LabelControl();
      this.labelCrowded = new DevExpress.XtraEditors.LabelControl();
      this.labelCover = new DevExpress.XtraEditors.LabelControl();
      this.labelOverjaw = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
      this.mmeIntraoralExamination6 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeIntraoralExamination5 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeIntraoralExamination4 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeIntraoralExamination3 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeIntraoralExamination2 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeIntraoralExamination1 = new DevExpress.XtraEditors.MemoEdit();
      this.peIntraoralExamination6 = new PictureEdit();
      this.peIntraoralExamination5 = new PictureEdit();
      this.peIntraoralExamination4 = new PictureEdit();
      this.peIntraoralExamination3 = new PictureEdit();
      this.peIntraoralExamination2 = new PictureEdit();
      this.peIntraoralExamination1 = new PictureEdit();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
      this.mmeExtraoralExamination6 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeExtraoralExamination5 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeExtraoralExamination4 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeExtraoralExamination3 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeExtraoralExamination2 = new DevExpress.XtraEditors.MemoEdit();
      this.mmeExtraoralExamination1 = new DevExpress.XtraEditors.MemoEdit();
      this.peExtraoralExamination6 = new PictureEdit();
      this.peExtraoralExamination5 = new PictureEdit();
      this.peExtraoralExamination4 = new PictureEdit();
      this.peExtraoralExamination3 = new PictureEdit();
      this.peExtraoralExamination2 = new PictureEdit();
      this.peExtraoralExamination1 = new PictureEdit();
      this.mmeCheckInfo = new DevExpress.XtraEditors.MemoEdit();
      this.repositoryItemPictureEdit2.BeginInit();
      this.tablePanel1.BeginInit();
      this.tablePanel1.SuspendLayout();
      this.groupControl3.BeginInit();
      this.groupControl3.SuspendLayout();
      this.tablePanel4.BeginInit();
      this.tablePanel4.SuspendLayout();
      this.gridImages.BeginInit();
      this.tileViewImages.BeginInit();
      this.repositoryItemPictureEdit1.BeginInit();
      this.gridView1.BeginInit();
      this.tablePanel5.BeginInit();
      this.tablePanel5.SuspendLayout();
      this.groupControl2.BeginInit();
      this.groupControl2.SuspendLayout();
      this.tablePanel3.BeginInit();
      this.tablePanel3.SuspendLayout();
      this.mmeIntraoralExamination6.Properties.BeginInit();
      this.mmeIntraoralExamination5.Properties.BeginInit();
      this.mmeIntraoralExamination4.Properties.BeginInit();
      this.mmeIntraoralExamination3.Properties.BeginInit();
      this.mmeIntraoralExamination2.Properties.BeginInit();
      this.mmeIntraoralExamination1.Properties.BeginInit();
      this.peIntraoralExamination6.Properties.BeginInit();
      this.peIntraoralExamination5.Properties.BeginInit();
      this.peIntraoralExamination4.Properties.BeginInit();
      this.peIntraoralExamination3.Properties.BeginInit();
      this.peIntraoralExamination2.Properties.BeginInit();
      this.peIntraoralExamination1.Properties.BeginInit();
      this.groupControl1.BeginInit();
      this.groupControl1.SuspendLayout();
      this.tablePanel2.BeginInit();
      this.tablePanel2.SuspendLayout();
      this.mmeExtraoralExamination6.Properties.BeginInit();
      this.mmeExtraoralExamination5.Properties.BeginInit();
      this.mmeExtraoralExamination4.Properties.BeginInit();
      this.mmeExtraoralExamination3.Properties.BeginInit();
      this.mmeExtraoralExamination2.Properties.BeginInit();
      this.mmeExtraoralExamination1.Properties.BeginInit();
      this.peExtraoralExamination6.Properties.BeginInit();
      this.peExtraoralExamination5.Properties.BeginInit();
      this.peExtraoralExamination4.Properties.BeginInit();
      this.peExtraoralExamination3.Properties.BeginInit();
      this.peExtraoralExamination2.Properties.BeginInit();
      this.peExtraoralExamination1.Properties.BeginInit();
      this.mmeCheckInfo.Properties.BeginInit();
      this.SuspendLayout();
      this.tileViewColumn1.Caption = "tileViewColumn1";
      this.tileViewColumn1.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem) this.repositoryItemPictureEdit2;
      this.tileViewColumn1.FieldName = "DisplayImage";
      this.tileViewColumn1.MinWidth = 25;
      this.tileViewColumn1.Name = "tileViewColumn1";
      this.tileViewColumn1.Visible = true;
      this.tileViewColumn1.VisibleIndex = 0;
      this.tileViewColumn1.Width = 94;
      this.repositoryItemPictureEdit2.AllowFocused = false;
      this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
      this.repositoryItemPictureEdit2.NullText = " ";
      this.repositoryItemPictureEdit2.ShowMenu = false;
      this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tileViewColumn2.FieldName = "Type";
      this.tileViewColumn2.MinWidth = 25;
      this.tileViewColumn2.Name = "tileViewColumn2";
      this.tileViewColumn2.Visible = true;
      this.tileViewColumn2.VisibleIndex = 1;
      this.tileViewColumn2.Width = 94;
      this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[1]{ new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f) });
      this.tablePanel1.Controls.Add(this.groupControl3);
      this.tablePanel1.Controls.Add(this.groupControl2);
      this.tablePanel1.Controls.Add(this.groupControl1);
      this.tablePanel1.Dock = DockStyle.Fill;
      this.tablePanel1.Location = new Point(0, 0);
      this.tablePanel1.Name = "tablePanel1";
      this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[3]{ new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.8f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5f) });
      this.tablePanel1.Size = new Size(791, 837);
      this.tablePanel1.TabIndex = 0;
      this.groupControl3.AppearanceCaption.Font = new Font("微软雅黑", 11f);
      this.groupControl3.AppearanceCaption.Options.UseFont = true;
      this.tablePanel1.SetColumn(this.groupControl3, 0);
      this.groupControl3.Controls.Add(this.tablePanel4);
      this.groupControl3.Dock = DockStyle.Fill;
      this.groupControl3.GroupStyle = DevExpress.Utils.GroupStyle.Title;
      this.groupControl3.Location = new Point(3, 508);
      this.groupControl3.Name = "groupControl3";
      this.tablePanel1.SetRow(this.groupControl3, 2);
      this.groupControl3.Size = new Size(785, 326);
      this.groupControl3.TabIndex = 2;
      this.groupControl3.Text = "模型分析";
      this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[3]{ new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f) });
      this.tablePanel4.Controls.Add(this.gridImages);
      this.tablePanel4.Controls.Add(this.tablePanel5);
      this.tablePanel4.Dock = DockStyle.Fill;
      this.tablePanel4.Location = new Point(2, 33);
      this.tablePanel4.Name = "tablePanel4";
      this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[2]{ new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f) });
      this.tablePanel4.Size = new Size(781, 291);
      this.tablePanel4.TabIndex = 0;
      this.tablePanel4.SetColumn(this.gridImages, 1);
      this.gridImages.Dock = DockStyle.Fill;
      this.gridImages.Location = new Point(10, 0);
      this.gridImages.MainView = (DevExpress.XtraGrid.Views.Base.BaseView) this.tileViewImages;
      this.gridImages.Margin = new Padding(0);
      this.gridImages.Name = "gridImages";
      this.gridImages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[2]{ (DevExpress.XtraEditors.Repository.RepositoryItem) this.repositoryItemPictureEdit1, (DevExpress.XtraEditors.Repository.RepositoryItem) this.repositoryItemPictureEdit2 });
      this.tablePanel4.SetRow(this.gridImages, 0);
      this.gridImages.Size = new Size(761, 146);
      this.gridImages.TabIndex = 5;
      this.gridImages.ViewCollection.AddRange(new BaseView[2]{ (BaseView) this.tileViewImages, (BaseView) this.gridView1 });
      this.tileViewImages.Appearance.EmptySpace.BackColor = Color.FromArgb(37, 37, 38);
      this.tileViewImages.Appearance.EmptySpace.Options.UseBackColor = true;
      this.tileViewImages.Appearance.ItemFocused.BackColor = Color.FromArgb(67, 67, 70);
      this.tileViewImages.Appearance.ItemFocused.Options.UseBackColor = true;
      this.tileViewImages.Appearance.ItemPressed.BackColor = Color.FromArgb(67, 67, 70);
      this.tileViewImages.Appearance.ItemPressed.Options.UseBackColor = true;
      this.tileViewImages.Appearance.ItemSelected.BackColor = Color.FromArgb(67, 67, 70);
      this.tileViewImages.Appearance.ItemSelected.Options.UseBackColor = true;
      this.tileViewImages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[2]{ (DevExpress.XtraGrid.Columns.GridColumn) this.tileViewColumn1, (DevExpress.XtraGrid.Columns.GridColumn) this.tileViewColumn2 });
      this.tileViewImages.GridControl = this.gridImages;
      this.tileViewImages.Name = "tileViewImages";
      this.tileViewImages.OptionsBehavior.AllowSmoothScrolling = true;
      this.tileViewImages.OptionsTiles.AllowPressAnimation = false;
      this.tileViewImages.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.tileViewImages.OptionsTiles.ItemSize = new Size(148, 120);
      this.tileViewImages.OptionsTiles.StretchItems = true;
      this.tileViewImages.TileColumns.Add(columnDefinition1);
      this.tileViewImages.TileColumns.Add(columnDefinition2);
      this.tileViewImages.TileColumns.Add(columnDefinition3);
      rowDefinition1.Length.Value = 25.0;
      rowDefinition2.Length.Value = 25.0;
      rowDefinition3.Length.Value = 34.0;
      rowDefinition4.Length.Value = 16.0;
      this.tileViewImages.TileRows.Add(rowDefinition1);
      this.tileViewImages.TileRows.Add(rowDefinition2);
      this.tileViewImages.TileRows.Add(rowDefinition3);
      this.tileViewImages.TileRows.Add(rowDefinition4);
      tableSpan1.ColumnSpan = 3;
      tableSpan1.RowSpan = 3;
      tableSpan2.ColumnSpan = 3;
      tableSpan2.RowIndex = 3;
      this.tileViewImages.TileSpans.Add(tableSpan1);
      this.tileViewImages.TileSpans.Add(tableSpan2);
      itemElement1.Column = (DevExpress.XtraGrid.Columns.GridColumn) this.tileViewColumn1;
      itemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
      itemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
      itemElement1.StretchHorizontal = true;
      itemElement1.StretchVertical = true;
      itemElement1.Text = "tileViewColumn1";
      itemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
      itemElement2.Appearance.Normal.Font = new Font("微软雅黑", 7f);
      itemElement2.Appearance.Normal.Options.UseFont = true;
      itemElement2.Appearance.Normal.Options.UseTextOptions = true;
      itemElement2.Appearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      itemElement2.Appearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      itemElement2.Column = (DevExpress.XtraGrid.Columns.GridColumn) this.tileViewColumn2;
      itemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
      itemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
      itemElement2.RowIndex = 3;
      itemElement2.StretchHorizontal = true;
      itemElement2.StretchVertical = true;
      itemElement2.Text = "tileViewColumn2";
      itemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
      this.tileViewImages.TileTemplate.Add(itemElement1);
      this.tileViewImages.TileTemplate.Add(itemElement2);
      this.tileViewImages.ItemDoubleClick += new TileViewItemClickEventHandler(this.tileViewImages_ItemDoubleClick);
      this.repositoryItemPictureEdit1.AllowFocused = false;
      this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
      this.repositoryItemPictureEdit1.NullText = " ";
      this.repositoryItemPictureEdit1.ShowMenu = false;
      this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.gridView1.GridControl = this.gridImages;
      this.gridView1.Name = "gridView1";
      this.tablePanel4.SetColumn(this.tablePanel5, 1);
      this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[2]{ new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6f) });
      this.tablePanel5.Controls.Add(this.labelSupplementInfo);
      this.tablePanel5.Controls.Add(this.labelSqeeCurve);
      this.tablePanel5.Controls.Add(this.labelBoltonIndex);
      this.tablePanel5.Controls.Add(this.labelCrowded);
      this.tablePanel5.Controls.Add(this.labelCover);
      this.tablePanel5.Controls.Add(this.labelOverjaw);
      this.tablePanel5.Controls.Add(this.labelControl7);
      this.tablePanel5.Controls.Add(this.labelControl5);
      this.tablePanel5.Controls.Add(this.labelControl4);
      this.tablePanel5.Controls.Add(this.labelControl3);
      this.tablePanel5.Controls.Add(this.labelControl2);
      this.tablePanel5.Controls.Add(this.labelControl1);
      this.tablePanel5.Dock = DockStyle.Fill;
      this.tablePanel5.Location = new Point(10, 146);
      this.tablePanel5.Margin = new Padding(0);
      this.tablePanel5.Name = "tablePanel5";
      this.tablePanel4.SetRow(this.tablePanel5, 1);
      this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[6]{ new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f) });
      this.tablePanel5.Size = new Size(761, 145);
      this.tablePanel5.TabIndex = 3;
      this.labelSupplementInfo.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelSupplementInfo.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelSupplementInfo, 1);
      this.labelSupplementInfo.Dock = DockStyle.Fill;
      this.labelSupplementInfo.Location = new Point(114, 123);
      this.labelSupplementInfo.Name = "labelSupplementInfo";
      this.tablePanel5.SetRow(this.labelSupplementInfo, 5);
      this.labelSupplementInfo.Size = new Size(644, 19);
      this.labelSupplementInfo.TabIndex = 11;
      this.labelSqeeCurve.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelSqeeCurve.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelSqeeCurve, 1);
      this.labelSqeeCurve.Dock = DockStyle.Fill;
      this.labelSqeeCurve.Location = new Point(114, 99);
      this.labelSqeeCurve.Name = "labelSqeeCurve";
      this.tablePanel5.SetRow(this.labelSqeeCurve, 4);
      this.labelSqeeCurve.Size = new Size(644, 18);
      this.labelSqeeCurve.TabIndex = 10;
      this.labelBoltonIndex.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelBoltonIndex.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelBoltonIndex, 1);
      this.labelBoltonIndex.Dock = DockStyle.Fill;
      this.labelBoltonIndex.Location = new Point(114, 75);
      this.labelBoltonIndex.Name = "labelBoltonIndex";
      this.tablePanel5.SetRow(this.labelBoltonIndex, 3);
      this.labelBoltonIndex.Size = new Size(644, 18);
      this.labelBoltonIndex.TabIndex = 9;
      this.labelCrowded.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelCrowded.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelCrowded, 1);
      this.labelCrowded.Dock = DockStyle.Fill;
      this.labelCrowded.Location = new Point(114, 51);
      this.labelCrowded.Name = "labelCrowded";
      this.tablePanel5.SetRow(this.labelCrowded, 2);
      this.labelCrowded.Size = new Size(644, 18);
      this.labelCrowded.TabIndex = 8;
      this.labelCover.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelCover.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelCover, 1);
      this.labelCover.Dock = DockStyle.Fill;
      this.labelCover.Location = new Point(114, 27);
      this.labelCover.Name = "labelCover";
      this.tablePanel5.SetRow(this.labelCover, 1);
      this.labelCover.Size = new Size(644, 18);
      this.labelCover.TabIndex = 7;
      this.labelOverjaw.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelOverjaw.Appearance.Options.UseFont = true;
      this.tablePanel5.SetColumn(this.labelOverjaw, 1);
      this.labelOverjaw.Dock = DockStyle.Fill;
      this.labelOverjaw.Location = new Point(114, 3);
      this.labelOverjaw.Name = "labelOverjaw";
      this.tablePanel5.SetRow(this.labelOverjaw, 0);
      this.labelOverjaw.Size = new Size(644, 18);
      this.labelOverjaw.TabIndex = 6;
      this.labelControl7.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl7.Appearance.Options.UseFont = true;
      this.labelControl7.Appearance.Options.UseTextOptions = true;
      this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl7, 0);
      this.labelControl7.Dock = DockStyle.Fill;
      this.labelControl7.Location = new Point(3, 123);
      this.labelControl7.Name = "labelControl7";
      this.tablePanel5.SetRow(this.labelControl7, 5);
      this.labelControl7.Size = new Size(105, 19);
      this.labelControl7.TabIndex = 5;
      this.labelControl7.Text = "补充信息：";
      this.labelControl5.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl5.Appearance.Options.UseFont = true;
      this.labelControl5.Appearance.Options.UseTextOptions = true;
      this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl5, 0);
      this.labelControl5.Dock = DockStyle.Fill;
      this.labelControl5.Location = new Point(3, 99);
      this.labelControl5.Name = "labelControl5";
      this.tablePanel5.SetRow(this.labelControl5, 4);
      this.labelControl5.Size = new Size(105, 18);
      this.labelControl5.TabIndex = 4;
      this.labelControl5.Text = "Spee曲线：";
      this.labelControl4.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl4.Appearance.Options.UseFont = true;
      this.labelControl4.Appearance.Options.UseTextOptions = true;
      this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl4, 0);
      this.labelControl4.Dock = DockStyle.Fill;
      this.labelControl4.Location = new Point(3, 75);
      this.labelControl4.Name = "labelControl4";
      this.tablePanel5.SetRow(this.labelControl4, 3);
      this.labelControl4.Size = new Size(105, 18);
      this.labelControl4.TabIndex = 3;
      this.labelControl4.Text = "Bolton指数：";
      this.labelControl3.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl3.Appearance.Options.UseFont = true;
      this.labelControl3.Appearance.Options.UseTextOptions = true;
      this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl3, 0);
      this.labelControl3.Dock = DockStyle.Fill;
      this.labelControl3.Location = new Point(3, 51);
      this.labelControl3.Name = "labelControl3";
      this.tablePanel5.SetRow(this.labelControl3, 2);
      this.labelControl3.Size = new Size(105, 18);
      this.labelControl3.TabIndex = 2;
      this.labelControl3.Text = "拥挤：";
      this.labelControl2.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl2.Appearance.Options.UseFont = true;
      this.labelControl2.Appearance.Options.UseTextOptions = true;
      this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl2, 0);
      this.labelControl2.Dock = DockStyle.Fill;
      this.labelControl2.Location = new Point(3, 27);
      this.labelControl2.Name = "labelControl2";
      this.tablePanel5.SetRow(this.labelControl2, 1);
      this.labelControl2.Size = new Size(105, 18);
      this.labelControl2.TabIndex = 1;
      this.labelControl2.Text = "覆盖：";
      this.labelControl1.Appearance.Font = new Font("微软雅黑", 10f);
      this.labelControl1.Appearance.Options.UseFont = true;
      this.labelControl1.Appearance.Options.UseTextOptions = true;
      this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel5.SetColumn(this.labelControl1, 0);
      this.labelControl1.Dock = DockStyle.Fill;
      this.labelControl1.Location = new Point(3, 3);
      this.labelControl1.Name = "labelControl1";
      this.tablePanel5.SetRow(this.labelControl1, 0);
      this.labelControl1.Size = new Size(105, 18);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "覆𬌗：";
      this.groupControl2.AppearanceCaption.Font = new Font("微软雅黑", 11f);
      this.groupControl2.AppearanceCaption.Options.UseFont = true;
      this.tablePanel1.SetColumn(this.groupControl2, 0);
      this.groupControl2.Controls.Add(this.tablePanel3);
      this.groupControl2.Dock = DockStyle.Fill;
      this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Title;
      this.groupControl2.Location = new Point(3, 269);
      this.groupControl2.Name = "groupControl2";
      this.tablePanel1.SetRow(this.groupControl2, 1);
      this.groupControl2.Size = new Size(785, 233);
      this.groupControl2.TabIndex = 1;
      this.groupControl2.Text = "口内检查";
      this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[8]{ new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f) });
      this.tablePanel3.Controls.Add(this.mmeCheckInfo);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination6);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination5);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination4);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination3);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination2);
      this.tablePanel3.Controls.Add(this.mmeIntraoralExamination1);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination6);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination5);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination4);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination3);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination2);
      this.tablePanel3.Controls.Add(this.peIntraoralExamination1);
      this.tablePanel3.Dock = DockStyle.Fill;
      this.tablePanel3.Location = new Point(2, 33);
      this.tablePanel3.Name = "tablePanel3";
      this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[5]{ new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 7f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 7f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60f) });
      this.tablePanel3.Size = new Size(781, 198);
      this.tablePanel3.TabIndex = 1;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination6, 6);
      this.mmeIntraoralExamination6.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination6.Location = new Point(603, 79);
      this.mmeIntraoralExamination6.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination6.Name = "mmeIntraoralExamination6";
      this.mmeIntraoralExamination6.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination6.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination6.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination6.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination6, 3);
      this.mmeIntraoralExamination6.Size = new Size(167, 56);
      this.mmeIntraoralExamination6.TabIndex = 17;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination5, 4);
      this.mmeIntraoralExamination5.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination5.Location = new Point(349, 79);
      this.mmeIntraoralExamination5.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination5.Name = "mmeIntraoralExamination5";
      this.mmeIntraoralExamination5.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination5.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination5.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination5.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination5, 3);
      this.mmeIntraoralExamination5.Size = new Size(167, 56);
      this.mmeIntraoralExamination5.TabIndex = 16;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination4, 2);
      this.mmeIntraoralExamination4.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination4.Location = new Point(96, 79);
      this.mmeIntraoralExamination4.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination4.Name = "mmeIntraoralExamination4";
      this.mmeIntraoralExamination4.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination4.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination4.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination4.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination4, 3);
      this.mmeIntraoralExamination4.Size = new Size(167, 56);
      this.mmeIntraoralExamination4.TabIndex = 15;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination3, 6);
      this.mmeIntraoralExamination3.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination3.Location = new Point(603, 10);
      this.mmeIntraoralExamination3.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination3.Name = "mmeIntraoralExamination3";
      this.mmeIntraoralExamination3.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination3.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination3.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination3.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination3, 1);
      this.mmeIntraoralExamination3.Size = new Size(167, 56);
      this.mmeIntraoralExamination3.TabIndex = 14;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination2, 4);
      this.mmeIntraoralExamination2.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination2.Location = new Point(349, 10);
      this.mmeIntraoralExamination2.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination2.Name = "mmeIntraoralExamination2";
      this.mmeIntraoralExamination2.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination2.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination2.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination2.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination2, 1);
      this.mmeIntraoralExamination2.Size = new Size(167, 56);
      this.mmeIntraoralExamination2.TabIndex = 13;
      this.tablePanel3.SetColumn(this.mmeIntraoralExamination1, 2);
      this.mmeIntraoralExamination1.Dock = DockStyle.Fill;
      this.mmeIntraoralExamination1.Location = new Point(96, 10);
      this.mmeIntraoralExamination1.Margin = new Padding(1, 3, 1, 3);
      this.mmeIntraoralExamination1.Name = "mmeIntraoralExamination1";
      this.mmeIntraoralExamination1.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeIntraoralExamination1.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeIntraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
      this.mmeIntraoralExamination1.Properties.Appearance.Options.UseFont = true;
      this.mmeIntraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeIntraoralExamination1.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeIntraoralExamination1, 1);
      this.mmeIntraoralExamination1.Size = new Size(167, 56);
      this.mmeIntraoralExamination1.TabIndex = 12;
      this.tablePanel3.SetColumn(this.peIntraoralExamination6, 5);
      this.peIntraoralExamination6.Dock = DockStyle.Fill;
      this.peIntraoralExamination6.Location = new Point(520, 79);
      this.peIntraoralExamination6.Name = "peIntraoralExamination6";
      this.peIntraoralExamination6.Properties.AllowFocused = false;
      this.peIntraoralExamination6.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination6.Properties.NullText = " ";
      this.peIntraoralExamination6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination6.Properties.ShowMenu = false;
      this.peIntraoralExamination6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination6, 3);
      this.peIntraoralExamination6.Size = new Size(79, 56);
      this.peIntraoralExamination6.TabIndex = 11;
      this.tablePanel3.SetColumn(this.peIntraoralExamination5, 3);
      this.peIntraoralExamination5.Dock = DockStyle.Fill;
      this.peIntraoralExamination5.Location = new Point(267, 79);
      this.peIntraoralExamination5.Name = "peIntraoralExamination5";
      this.peIntraoralExamination5.Properties.AllowFocused = false;
      this.peIntraoralExamination5.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination5.Properties.NullText = " ";
      this.peIntraoralExamination5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination5.Properties.ShowMenu = false;
      this.peIntraoralExamination5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination5, 3);
      this.peIntraoralExamination5.Size = new Size(79, 56);
      this.peIntraoralExamination5.TabIndex = 4;
      this.tablePanel3.SetColumn(this.peIntraoralExamination4, 1);
      this.peIntraoralExamination4.Dock = DockStyle.Fill;
      this.peIntraoralExamination4.Location = new Point(13, 79);
      this.peIntraoralExamination4.Name = "peIntraoralExamination4";
      this.peIntraoralExamination4.Properties.AllowFocused = false;
      this.peIntraoralExamination4.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination4.Properties.NullText = " ";
      this.peIntraoralExamination4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination4.Properties.ShowMenu = false;
      this.peIntraoralExamination4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination4, 3);
      this.peIntraoralExamination4.Size = new Size(79, 56);
      this.peIntraoralExamination4.TabIndex = 3;
      this.tablePanel3.SetColumn(this.peIntraoralExamination3, 5);
      this.peIntraoralExamination3.Dock = DockStyle.Fill;
      this.peIntraoralExamination3.Location = new Point(520, 10);
      this.peIntraoralExamination3.Name = "peIntraoralExamination3";
      this.peIntraoralExamination3.Properties.AllowFocused = false;
      this.peIntraoralExamination3.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination3.Properties.NullText = " ";
      this.peIntraoralExamination3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination3.Properties.ShowMenu = false;
      this.peIntraoralExamination3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination3, 1);
      this.peIntraoralExamination3.Size = new Size(79, 56);
      this.peIntraoralExamination3.TabIndex = 2;
      this.tablePanel3.SetColumn(this.peIntraoralExamination2, 3);
      this.peIntraoralExamination2.Dock = DockStyle.Fill;
      this.peIntraoralExamination2.Location = new Point(267, 10);
      this.peIntraoralExamination2.Name = "peIntraoralExamination2";
      this.peIntraoralExamination2.Properties.AllowFocused = false;
      this.peIntraoralExamination2.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination2.Properties.NullText = " ";
      this.peIntraoralExamination2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination2.Properties.ShowMenu = false;
      this.peIntraoralExamination2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination2, 1);
      this.peIntraoralExamination2.Size = new Size(79, 56);
      this.peIntraoralExamination2.TabIndex = 1;
      this.tablePanel3.SetColumn(this.peIntraoralExamination1, 1);
      this.peIntraoralExamination1.Dock = DockStyle.Fill;
      this.peIntraoralExamination1.Location = new Point(13, 10);
      this.peIntraoralExamination1.Name = "peIntraoralExamination1";
      this.peIntraoralExamination1.Properties.AllowFocused = false;
      this.peIntraoralExamination1.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peIntraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
      this.peIntraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peIntraoralExamination1.Properties.NullText = " ";
      this.peIntraoralExamination1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peIntraoralExamination1.Properties.ShowMenu = false;
      this.peIntraoralExamination1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel3.SetRow(this.peIntraoralExamination1, 1);
      this.peIntraoralExamination1.Size = new Size(79, 56);
      this.peIntraoralExamination1.TabIndex = 0;
      this.groupControl1.AppearanceCaption.Font = new Font("微软雅黑", 11f);
      this.groupControl1.AppearanceCaption.Options.UseFont = true;
      this.tablePanel1.SetColumn(this.groupControl1, 0);
      this.groupControl1.Controls.Add(this.tablePanel2);
      this.groupControl1.Dock = DockStyle.Fill;
      this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
      this.groupControl1.Location = new Point(3, 3);
      this.groupControl1.Name = "groupControl1";
      this.tablePanel1.SetRow(this.groupControl1, 0);
      this.groupControl1.Size = new Size(785, 260);
      this.groupControl1.TabIndex = 0;
      this.groupControl1.Text = "口外检查";
      this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[8]{ new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2f), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f) });
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination6);
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination5);
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination4);
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination3);
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination2);
      this.tablePanel2.Controls.Add(this.mmeExtraoralExamination1);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination6);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination5);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination4);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination3);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination2);
      this.tablePanel2.Controls.Add(this.peExtraoralExamination1);
      this.tablePanel2.Dock = DockStyle.Fill;
      this.tablePanel2.Location = new Point(2, 33);
      this.tablePanel2.Name = "tablePanel2";
      this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[5]{ new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1f), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10f) });
      this.tablePanel2.Size = new Size(781, 225);
      this.tablePanel2.TabIndex = 0;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination6, 6);
      this.mmeExtraoralExamination6.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination6.Location = new Point(603, 121);
      this.mmeExtraoralExamination6.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination6.Name = "mmeExtraoralExamination6";
      this.mmeExtraoralExamination6.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination6.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination6.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination6.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination6, 3);
      this.mmeExtraoralExamination6.Size = new Size(167, 92);
      this.mmeExtraoralExamination6.TabIndex = 16;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination5, 4);
      this.mmeExtraoralExamination5.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination5.Location = new Point(349, 121);
      this.mmeExtraoralExamination5.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination5.Name = "mmeExtraoralExamination5";
      this.mmeExtraoralExamination5.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination5.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination5.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination5.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination5, 3);
      this.mmeExtraoralExamination5.Size = new Size(167, 92);
      this.mmeExtraoralExamination5.TabIndex = 15;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination4, 2);
      this.mmeExtraoralExamination4.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination4.Location = new Point(96, 121);
      this.mmeExtraoralExamination4.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination4.Name = "mmeExtraoralExamination4";
      this.mmeExtraoralExamination4.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination4.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination4.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination4.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination4, 3);
      this.mmeExtraoralExamination4.Size = new Size(167, 92);
      this.mmeExtraoralExamination4.TabIndex = 14;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination3, 6);
      this.mmeExtraoralExamination3.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination3.Location = new Point(603, 13);
      this.mmeExtraoralExamination3.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination3.Name = "mmeExtraoralExamination3";
      this.mmeExtraoralExamination3.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination3.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination3.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination3.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination3, 1);
      this.mmeExtraoralExamination3.Size = new Size(167, 92);
      this.mmeExtraoralExamination3.TabIndex = 13;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination2, 4);
      this.mmeExtraoralExamination2.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination2.Location = new Point(349, 13);
      this.mmeExtraoralExamination2.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination2.Name = "mmeExtraoralExamination2";
      this.mmeExtraoralExamination2.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination2.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination2.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination2.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination2, 1);
      this.mmeExtraoralExamination2.Size = new Size(167, 92);
      this.mmeExtraoralExamination2.TabIndex = 12;
      this.tablePanel2.SetColumn(this.mmeExtraoralExamination1, 2);
      this.mmeExtraoralExamination1.Dock = DockStyle.Fill;
      this.mmeExtraoralExamination1.Location = new Point(96, 13);
      this.mmeExtraoralExamination1.Margin = new Padding(1, 3, 1, 3);
      this.mmeExtraoralExamination1.Name = "mmeExtraoralExamination1";
      this.mmeExtraoralExamination1.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeExtraoralExamination1.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeExtraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
      this.mmeExtraoralExamination1.Properties.Appearance.Options.UseFont = true;
      this.mmeExtraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeExtraoralExamination1.Properties.ReadOnly = true;
      this.tablePanel2.SetRow(this.mmeExtraoralExamination1, 1);
      this.mmeExtraoralExamination1.Size = new Size(167, 92);
      this.mmeExtraoralExamination1.TabIndex = 11;
      this.tablePanel2.SetColumn(this.peExtraoralExamination6, 5);
      this.peExtraoralExamination6.Dock = DockStyle.Fill;
      this.peExtraoralExamination6.Location = new Point(520, 121);
      this.peExtraoralExamination6.Name = "peExtraoralExamination6";
      this.peExtraoralExamination6.Properties.AllowFocused = false;
      this.peExtraoralExamination6.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination6.Properties.NullText = " ";
      this.peExtraoralExamination6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination6.Properties.ShowMenu = false;
      this.peExtraoralExamination6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination6, 3);
      this.peExtraoralExamination6.Size = new Size(79, 92);
      this.peExtraoralExamination6.TabIndex = 10;
      this.tablePanel2.SetColumn(this.peExtraoralExamination5, 3);
      this.peExtraoralExamination5.Dock = DockStyle.Fill;
      this.peExtraoralExamination5.Location = new Point(267, 121);
      this.peExtraoralExamination5.Name = "peExtraoralExamination5";
      this.peExtraoralExamination5.Properties.AllowFocused = false;
      this.peExtraoralExamination5.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination5.Properties.NullText = " ";
      this.peExtraoralExamination5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination5.Properties.ShowMenu = false;
      this.peExtraoralExamination5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination5, 3);
      this.peExtraoralExamination5.Size = new Size(79, 92);
      this.peExtraoralExamination5.TabIndex = 4;
      this.tablePanel2.SetColumn(this.peExtraoralExamination4, 1);
      this.peExtraoralExamination4.Dock = DockStyle.Fill;
      this.peExtraoralExamination4.Location = new Point(13, 121);
      this.peExtraoralExamination4.Name = "peExtraoralExamination4";
      this.peExtraoralExamination4.Properties.AllowFocused = false;
      this.peExtraoralExamination4.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination4.Properties.NullText = " ";
      this.peExtraoralExamination4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination4.Properties.ShowMenu = false;
      this.peExtraoralExamination4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination4, 3);
      this.peExtraoralExamination4.Size = new Size(79, 92);
      this.peExtraoralExamination4.TabIndex = 3;
      this.tablePanel2.SetColumn(this.peExtraoralExamination3, 5);
      this.peExtraoralExamination3.Dock = DockStyle.Fill;
      this.peExtraoralExamination3.Location = new Point(520, 13);
      this.peExtraoralExamination3.Name = "peExtraoralExamination3";
      this.peExtraoralExamination3.Properties.AllowFocused = false;
      this.peExtraoralExamination3.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination3.Properties.NullText = " ";
      this.peExtraoralExamination3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination3.Properties.ShowMenu = false;
      this.peExtraoralExamination3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination3, 1);
      this.peExtraoralExamination3.Size = new Size(79, 92);
      this.peExtraoralExamination3.TabIndex = 2;
      this.tablePanel2.SetColumn(this.peExtraoralExamination2, 3);
      this.peExtraoralExamination2.Dock = DockStyle.Fill;
      this.peExtraoralExamination2.Location = new Point(267, 13);
      this.peExtraoralExamination2.Name = "peExtraoralExamination2";
      this.peExtraoralExamination2.Properties.AllowFocused = false;
      this.peExtraoralExamination2.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination2.Properties.NullText = " ";
      this.peExtraoralExamination2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination2.Properties.ShowMenu = false;
      this.peExtraoralExamination2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination2, 1);
      this.peExtraoralExamination2.Size = new Size(79, 92);
      this.peExtraoralExamination2.TabIndex = 1;
      this.tablePanel2.SetColumn(this.peExtraoralExamination1, 1);
      this.peExtraoralExamination1.Dock = DockStyle.Fill;
      this.peExtraoralExamination1.Location = new Point(13, 13);
      this.peExtraoralExamination1.Name = "peExtraoralExamination1";
      this.peExtraoralExamination1.Properties.AllowFocused = false;
      this.peExtraoralExamination1.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.peExtraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
      this.peExtraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.peExtraoralExamination1.Properties.NullText = " ";
      this.peExtraoralExamination1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.peExtraoralExamination1.Properties.ShowMenu = false;
      this.peExtraoralExamination1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.tablePanel2.SetRow(this.peExtraoralExamination1, 1);
      this.peExtraoralExamination1.Size = new Size(79, 92);
      this.peExtraoralExamination1.TabIndex = 0;
      this.tablePanel3.SetColumn(this.mmeCheckInfo, 1);
      this.tablePanel3.SetColumnSpan(this.mmeCheckInfo, 6);
      this.mmeCheckInfo.Dock = DockStyle.Fill;
      this.mmeCheckInfo.Location = new Point(11, 141);
      this.mmeCheckInfo.Margin = new Padding(1, 3, 1, 3);
      this.mmeCheckInfo.Name = "mmeCheckInfo";
      this.mmeCheckInfo.Properties.Appearance.BackColor = Color.FromArgb(67, 67, 69);
      this.mmeCheckInfo.Properties.Appearance.Font = new Font("微软雅黑", 10f);
      this.mmeCheckInfo.Properties.Appearance.Options.UseBackColor = true;
      this.mmeCheckInfo.Properties.Appearance.Options.UseFont = true;
      this.mmeCheckInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mmeCheckInfo.Properties.ReadOnly = true;
      this.tablePanel3.SetRow(this.mmeCheckInfo, 4);
      this.mmeCheckInfo.Size = new Size(759, 54);
      this.mmeCheckInfo.TabIndex = 18;
      this.AutoScaleDimensions = new SizeF(8f, 18f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tablePanel1);
      this.Name = "CheckAndAnalysisControl";
      this.Size = new Size(791, 837);
      this.repositoryItemPictureEdit2.EndInit();
      this.tablePanel1.EndInit();
      this.tablePanel1.ResumeLayout(false);
      this.groupControl3.EndInit();
      this.groupControl3.ResumeLayout(false);
      this.tablePanel4.EndInit();
      this.tablePanel4.ResumeLayout(false);
      this.gridImages.EndInit();
      this.tileViewImages.EndInit();
      this.repositoryItemPictureEdit1.EndInit();
      this.gridView1.EndInit();
      this.tablePanel5.EndInit();
      this.tablePanel5.ResumeLayout(false);
      this.tablePanel5.PerformLayout();
      this.groupControl2.EndInit();
      this.groupControl2.ResumeLayout(false);
      this.tablePanel3.EndInit();
      this.tablePanel3.ResumeLayout(false);
      this.mmeIntraoralExamination6.Properties.EndInit();
      this.mmeIntraoralExamination5.Properties.EndInit();
      this.mmeIntraoralExamination4.Properties.EndInit();
      this.mmeIntraoralExamination3.Properties.EndInit();
      this.mmeIntraoralExamination2.Properties.EndInit();
      this.mmeIntraoralExamination1.Properties.EndInit();
      this.peIntraoralExamination6.Properties.EndInit();
      this.peIntraoralExamination5.Properties.EndInit();
      this.peIntraoralExamination4.Properties.EndInit();
      this.peIntraoralExamination3.Properties.EndInit();
      this.peIntraoralExamination2.Properties.EndInit();
      this.peIntraoralExamination1.Properties.EndInit();
      this.groupControl1.EndInit();
      this.groupControl1.ResumeLayout(false);
      this.tablePanel2.EndInit();
      this.tablePanel2.ResumeLayout(false);
      this.mmeExtraoralExamination6.Properties.EndInit();
      this.mmeExtraoralExamination5.Properties.EndInit();
      this.mmeExtraoralExamination4.Properties.EndInit();
      this.mmeExtraoralExamination3.Properties.EndInit();
      this.mmeExtraoralExamination2.Properties.EndInit();
      this.mmeExtraoralExamination1.Properties.EndInit();
      this.peExtraoralExamination6.Properties.EndInit();
      this.peExtraoralExamination5.Properties.EndInit();
      this.peExtraoralExamination4.Properties.EndInit();
      this.peExtraoralExamination3.Properties.EndInit();
      this.peExtraoralExamination2.Properties.EndInit();
      this.peExtraoralExamination1.Properties.EndInit();
      this.mmeCheckInfo.Properties.EndInit();
      this.ResumeLayout(false);
    }
  }
}
