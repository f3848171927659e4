/*
 * Opens an image editor dialog on one entry of a shared image list, customises its toolbar and
 * footer, and writes edited or mosaicked results as JPEG files under the patient's folder. State
 * is held in static fields (the list, the current index, the patient and the previous/next
 * buttons) because the nested command classes receive only the editor control when they run.
 * Callers set ImageModifyList and currentImgIndex, optionally SaveChange, then call
 * EditPicture(patient). The Showing handler adds the custom commands and the save/cancel buttons,
 * the control's Load handler finds the paging buttons, and saving or mosaicking reports the new
 * file through SaveChange.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ImageEditor;
using DevExpress.XtraSplashScreen;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using TelteRel.From;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class ImageEditorHelper
    {
        /// <summary>
        /// Receives the source entry's Id, the new generated id, the saved image path, the
        /// thumbnail path and an optional flag dictionary: null for a plain save,
        /// {"isMosaic","true"} after a mosaic.
        /// </summary>
        public static Action<string, string, string, string, Dictionary<string, string>> SaveChange;
        public static List<FileInfoVO> ImageModifyList { get; set; }

        /// <summary>
        /// Index into ImageModifyList, shared with the paging, reset and mosaic commands; it must
        /// be within the list before EditPicture is called.
        /// </summary>
        public static int currentImgIndex = 0;
        // 保存按钮
        private SimpleButton saveButton;
        private ImageEditorControl editorControl;
        /// <summary>
        /// Static, so the lookup result survives across calls; Form_FormClosing clears both buttons
        /// so the next dialog finds its own buttons.
        /// </summary>
        private static SimpleButton preBtn = null;
        private static SimpleButton nextBtn = null;
        private List<SimpleButton> btnList = new List<SimpleButton>();
        /// <summary>
        /// Set only by EditPicture(patient); the save and mosaic folders are built from its
        /// PatientName followed by its Code, so the parameterless overload reuses whichever patient
        /// was set last.
        /// </summary>
        private static PatientVO thisPatient;
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public void EditPicture()
        {
            using (ImageEditorDialog imageEdit = new ImageEditorDialog())
            {
                // Loads the image at the current index from disk; an empty list or an out-of-range
                // index throws here, before the dialog opens.
                Bitmap image = Utility.ImageUtils.ReadImageFile(ImageModifyList[currentImgIndex].Path);
                // Subscribed before ShowDialog so the handler can change the commands and the form
                // while the dialog is being shown.
                imageEdit.Showing += PictureEdit_ImageEditorDialogShowing;
                imageEdit.ShowDialog(image);
            }
        }

        public void EditPicture(PatientVO patient)
        {
            thisPatient = patient;
            EditPicture();
        }

        // 保存
        private void SaveImage(ImageEditorDialogForm form)
        {
            // The entry is read before saving so its Id can be passed to SaveChange as the source
            // of the new image.
            FileInfoVO fileinfo = ImageModifyList[currentImgIndex];
            Image newImg = form.GetResultImage();
            // Folder is ServerImagePath\<PatientName><Code>\thumbnail; for example, name "A" with
            // code "001" gives ...\A001\thumbnail.
            string thumbnailPath = Path.Combine(GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath, thisPatient.PatientName + thisPatient.Code, "thumbnail");
            string id = SnowIdHelper.SnowId;
            // Only computed and passed on to SaveChange; this method writes no file at this path.
            string thumbnail = Path.Combine(thumbnailPath, id + ".jpg");


            // The edited image goes to thumbnail\Editor\<id>.jpg, while the thumbnail path points
            // one folder up with the same id.
            string savePath = Path.Combine(thumbnailPath, "Editor");
            string path = Path.Combine(savePath, id + ".jpg");
            if (!Directory.Exists(thumbnailPath))
            {
                Directory.CreateDirectory(thumbnailPath);
            }
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            newImg.Save(path, ImageFormat.Jpeg);
            SaveChange?.Invoke(fileinfo.Id, id, path, thumbnail, null);
            // Reloads the editor with the saved result, so later edits start from what was
            // written.
            editorControl.Init(newImg);
        }

        private void PictureEdit_ImageEditorDialogShowing(object sender, ImageEditorDialogShowingEventArgs e)
        {
            try
            {
                e.Commands.Add(new MosaicCommand() { Image = Properties.Resources.dama });
                // Drops the built-in commands whose tooltip matches the localized text for reduce
                // saturation, undo and redo; the match depends on the translation returning the
                // same text the control displays.
                e.Commands.RemoveAll(o => o.ToolTip == I18N.I18N._("降低饱和度") || o.ToolTip == I18N.I18N._("撤消") || o.ToolTip == I18N.I18N._("重做"));
                e.Commands.Add(new ResetImageCommand());
                e.Commands.Add(new PreImageCommand());
                e.Commands.Add(new NextImageCommand());
                // Title is type description, "第", position, "/", count, "张"; with currentImgIndex
                // 2 of 5 images it reads "<type>-第3/5张".
                e.Form.Text = string.Format("{0}-{1}{2}/{3}{4}", I18N.I18N._(CommonHelper.GetDescription((ImageTypeEnum)ImageModifyList[currentImgIndex].Type)), I18N.I18N._("第"), currentImgIndex + 1,ImageModifyList.Count,I18N.I18N._("张"));
                e.Form.MaximizeBox = true;
                // FixedSingle blocks drag-resizing, but MaximizeBox still lets the user maximise
                // the window.
                e.Form.FormBorderStyle = FormBorderStyle.FixedSingle; // 窗口大小不可调整
                e.Form.Width = 1000;
                e.Form.Height = 700;
                e.Form.AutoScaleMode = AutoScaleMode.Dpi; // 设置窗口为DPI缩放占比
                e.Form.StartPosition = FormStartPosition.CenterScreen;

                // Walks the first ImageEditorControl, its first SidePanel and that panel's first
                // SimpleButton; First throws when a level is missing, which goes to the catch
                // below and leaves the dialog uncustomised.
                saveButton = e.Form.Controls.OfType<ImageEditorControl>().First()?.Controls.OfType<SidePanel>()?.First().Controls.OfType<SimpleButton>().First();
                if (saveButton != null)
                {

                    saveButton.Text = I18N.I18N._("保存");

                    editorControl = e.Form.Controls.OfType<ImageEditorControl>().First(); // 获取ImageEditorControl
                    editorControl.panelTop.BorderThickness = 0;
                    editorControl.panelFooter.BorderThickness = 0;
                    // The cancel button takes the save button's original place. The save button
                    // then moves left by the cancel width plus 10 px; for example, save at X=900
                    // and width 80 gives cancel at 900 and save at 810.
                    SimpleButton cancelBtn = new SimpleButton()
                    {
                        Text = I18N.I18N._("取消"),
                        Size = saveButton.Size,
                        Location = new Point(saveButton.Location.X, saveButton.Location.Y),
                    };
                    cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    saveButton.Location = new Point(cancelBtn.Location.X - cancelBtn.Size.Width - 10, cancelBtn.Location.Y);
                    saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                    editorControl.panelFooter.Controls.Add(cancelBtn);
                    // The success message appears only if SaveImage returns; any exception is only
                    // logged.
                    saveButton.Click += (se, ea) =>
                    {
                        try
                        {
                            SaveImage(e.Form);
                            XtraMessageBox.Show(I18N.I18N._("图片保存成功"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex, "图像编辑失败");
                        }
                    };

                    // Closing here runs Form_FormClosing, where the form's DialogResult decides
                    // whether another save happens.
                    cancelBtn.Click += (se, ea) => { e.Form.Close(); };

                    // The toolbar buttons are looked up and adjusted when the editor control
                    // loads.
                    editorControl.Load += EditorControl_Load;
                }


                e.Form.FormClosing += Form_FormClosing;
            }
            catch (Exception ex1)
            {
                logger.Error(ex1, "打开图像编辑失败");
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            ImageEditorDialogForm form = sender as ImageEditorDialogForm;
            // While the save button holds mouse capture, i.e. is still being pressed, the close is
            // cancelled.
            if (saveButton.Capture)
            {
                e.Cancel = true;
                return;
            }
            // An OK result saves the current image again through SaveImage on close.
            if (form.DialogResult == DialogResult.OK)
            {
                SaveImage(form);
            }
            preBtn = null;
            nextBtn = null;
        }

        private void EditorControl_Load(object sender, EventArgs e)
        {
            // Index 0 disables previous and the last index disables next; a one-image list
            // disables both.
            GetPreNextBtn(editorControl);
            if (currentImgIndex == 0)
            {
                if (preBtn != null)
                    preBtn.Enabled = false;
            }
            if (currentImgIndex == ImageModifyList.Count - 1)
            {
                if (nextBtn != null)
                    nextBtn.Enabled = false;
            }

            if (btnList != null && btnList.Count > 0)
            {
                // Replaces the icon of the button whose tooltip is the localized "rotate".
                SimpleButton rotateBtn = btnList.Find(o => o.ToolTip == I18N.I18N._("旋转"));
                if (rotateBtn != null)
                {
                    rotateBtn.ImageOptions.SvgImage = Properties.Resources.Rotates;
                }
                // Every toolbar button shows a wait form on mouse down and closes it on mouse up.
                foreach (SimpleButton btn in btnList)
                {
                    btn.MouseDown += Btn_MouseDown;
                    btn.MouseUp += Btn_MouseUp;
                }
            }
        }

        private void Btn_MouseUp(object sender, MouseEventArgs e)
        {
            if (SplashScreenManager.Default != null)
            {
                SplashScreenManager.CloseForm();
            }
        }

        private void Btn_MouseDown(object sender, MouseEventArgs e)
        {
            SplashScreenManager.ShowForm(typeof(LvWaitForm));
            SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
            SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在加载图像..."));
        }

        private void GetPreNextBtn(ImageEditorControl editorControl)
        {
            // Skips the lookup when both buttons are already cached; they are cleared on close, so
            // each dialog looks them up once.
            if (preBtn == null || nextBtn == null)
            {
                // Path is the first ToolMenuControl in panelTop, its first StackPanel, then that
                // panel's SimpleButtons.
                btnList = editorControl.panelTop.Controls.OfType<ToolMenuControl>().First()?.Controls
                    .OfType<DevExpress.Utils.Layout.StackPanel>().First()?.Controls.OfType<SimpleButton>().ToList();
                if (btnList != null && btnList.Count > 0)
                {
                    // Matched by the same localized tooltips that PreImageCommand and
                    // NextImageCommand return, so these are the buttons of those commands.
                    preBtn = btnList.Find(o => o.ToolTip == I18N.I18N._("上一张"));
                    nextBtn = btnList.Find(o => o.ToolTip == I18N.I18N._("下一张"));
                }
            }

        }

        #region 图像编辑 自定义操作按钮命令
        // 上一张
        private class PreImageCommand : IGraphicCommand
        {
            public SvgImage Image { get; set; } = Properties.Resources.First;
            public string ToolTip { get { return I18N.I18N._("上一张"); } }
            /// <summary>
            /// Steps back one image, reloads it from disk (discarding edits shown in the editor),
            /// updates the title and the paging buttons; for example, going from index 1 to 0 loads
            /// entry 0 and disables previous.
            /// </summary>
            public void Execute(ImageEditorControl editorControl)
            {
                try
                {
                    if (currentImgIndex > 0)
                    {
                        currentImgIndex--;
                        Bitmap image = Utility.ImageUtils.ReadImageFile(ImageModifyList[currentImgIndex].Path);
                        editorControl.Init(image);

                        editorControl.ParentForm.Text = string.Format("{0}-{1}{2}/{3}{4}", I18N.I18N._(CommonHelper.GetDescription((ImageTypeEnum)ImageModifyList[currentImgIndex].Type)), I18N.I18N._("第"), currentImgIndex + 1, ImageModifyList.Count, I18N.I18N._("张"));
                        // Moving back from the last image re-enables next.
                        if (!nextBtn.Enabled)
                        {
                            nextBtn.Enabled = true;
                        }
                        if (currentImgIndex == 0)
                        {
                            preBtn.Enabled = false;
                            nextBtn.Enabled = true;
                        }

                    }
                    else
                    {
                        // Reached when already at the first image; only the button states are
                        // corrected.
                        preBtn.Enabled = false;
                        nextBtn.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "图像编辑翻页异常");
                }
            }


        }

        // 下一张
        public class NextImageCommand : IGraphicCommand
        {
            public SvgImage Image { get; set; } = Properties.Resources.Last;
            public string ToolTip { get { return I18N.I18N._("下一张"); } }

            /// <summary>
            /// Steps forward one image with the same reload, title and button handling as
            /// PreImageCommand; for example, going from index 3 to 4 of 5 images disables next.
            /// </summary>
            public void Execute(ImageEditorControl editorControl)
            {
                try
                {
                    if (currentImgIndex < ImageModifyList.Count - 1)
                    {
                        currentImgIndex++;
                        Bitmap image = Utility.ImageUtils.ReadImageFile(ImageModifyList[currentImgIndex].Path);
                        editorControl.Init(image);

                        editorControl.ParentForm.Text = string.Format("{0}-{1}{2}/{3}{4}", I18N.I18N._(CommonHelper.GetDescription((ImageTypeEnum)ImageModifyList[currentImgIndex].Type)), I18N.I18N._("第"), currentImgIndex + 1, ImageModifyList.Count, I18N.I18N._("张"));
                        // Moving forward from the first image re-enables previous.
                        if (!preBtn.Enabled)
                        {
                            preBtn.Enabled = true;
                        }
                        if (currentImgIndex == ImageModifyList.Count - 1)
                        {
                            nextBtn.Enabled = false;
                            preBtn.Enabled = true;
                        }

                    }
                    else
                    {
                        // Reached when already at the last image; only the button states are
                        // corrected.
                        nextBtn.Enabled = false;
                        preBtn.Enabled = true;
                    }

                }
                catch (Exception ex)
                {
                    logger.Error(ex, "图像编辑翻页异常");
                }
            }
        }

        // 重置
        private class ResetImageCommand : IGraphicCommand
        {
            public string ToolTip { get { return I18N.I18N._("重置"); } }
            public SvgImage Image { get; set; } = Properties.Resources.Reset;

            /// <summary>
            /// Reloads the file at the current index from disk, discarding the edits shown in the
            /// editor.
            /// </summary>
            public void Execute(ImageEditorControl editorControl)
            {

                if (currentImgIndex < ImageModifyList.Count)
                {
                    Bitmap image = Utility.ImageUtils.ReadImageFile(ImageModifyList[currentImgIndex].Path);
                    editorControl.Init(image);
                }
            }
        }


        public class MosaicCommand : IGraphicCommand
        {
            /// <summary>
            /// Set by the Showing handler when the command is added.
            /// </summary>
            public SvgImage Image { get; set; }
            public string ToolTip { get { return "打码"; } }

            public void Execute(ImageEditorControl editorControl)
            {
                try
                {
                    // Closes the wait form that the toolbar mouse-down opened, so it does not stay
                    // over the mosaic dialog.
                    if (SplashScreenManager.Default != null)
                    {
                        SplashScreenManager.CloseForm();
                    }
                    FileInfoVO fileinfo = ImageModifyList[currentImgIndex];
                    var thumbnailPath = Path.Combine(GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath, thisPatient.PatientName + thisPatient.Code, "thumbnail");
                    // Entries already mosaicked write under image\Mosaic instead of thumbnail, and
                    // their thumbnail name gets the "MosaicThumbnail" prefix.
                    if (fileinfo.IsMosaic == true)
                    {
                        thumbnailPath = Path.Combine(GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath, thisPatient.PatientName + thisPatient.Code, "image", "Mosaic");
                    }
                    string id = SnowIdHelper.SnowId;
                    string thumbnail = Path.Combine(thumbnailPath, id + ".jpg");
                    if (fileinfo.IsMosaic == true)
                    {
                        thumbnail = Path.Combine(thumbnailPath, "MosaicThumbnail" + id + ".jpg");
                    }
                    string savePath = Path.Combine(thumbnailPath, "Editor");
                    string path = Path.Combine(savePath, id + ".jpg");
                    if (!Directory.Exists(thumbnailPath))
                    {
                        Directory.CreateDirectory(thumbnailPath);
                    }
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }

                    // The mosaic form gets the source path and the output path; work continues
                    // only on DialogResult.Yes with isMosaic set.
                    using (Utility.ImageTool.MosaicForm2 mosaicForm = new Utility.ImageTool.MosaicForm2(fileinfo.Path, path))
                    {
                        if (mosaicForm.ShowDialog(editorControl.FindForm()) == DialogResult.Yes)
                        {
                            if (mosaicForm.isMosaic)
                            {
                                SplashScreenManager.ShowForm(typeof(LvWaitForm));
                                SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
                                SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在加载图像..."));
                                // Updates the entry in place, builds the thumbnail from the output
                                // image, stores the change through FileInfoService, then notifies
                                // SaveChange with the isMosaic flag.
                                fileinfo.IsMosaic = true;
                                fileinfo.LocalMosaicThumbnail = thumbnail;
                                Utility.ImageUtils.GetThumbnailImage(path, fileinfo.LocalMosaicThumbnail);
                                fileinfo.LocalMosaicPath = path;
                                Dictionary<string, string> dic = new Dictionary<string, string>
                                        {
                                            {"isMosaic","true"}
                                        };
                                var ret = FileInfoService.UpdateMosaicInfo(fileinfo).Success;
                                SaveChange?.Invoke(fileinfo.Id, id, path, thumbnail, dic);
                                mosaicForm.Close();
                                // Closes the editor dialog as well, which runs Form_FormClosing.
                                editorControl.FindForm().Close();
                                if (SplashScreenManager.Default != null)
                                {
                                    SplashScreenManager.CloseForm();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one while the dialog is open, is only logged.
                    logger.Error("手动打码报错：" + ex?.ToString());
                }

            }
        }
        #endregion
    }

}
