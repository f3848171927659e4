/*
 * Sends a reply to the current online question from one of two rich-text editors and limits
 * pasting into either editor to ten shapes. The two SendReply overloads differ only in their list
 * control types and in which send button and editor pair (Q or A) they lock and unlock. Each one
 * checks the input on the UI thread and locks its inputs. A pool-thread task then saves every
 * pasted picture as a JPEG with a thumbnail, uploads those and any copied history files in chunks,
 * posts the reply JSON, and writes the local image and reply rows. Results go back to the UI
 * thread through BeginInvoke, and each failure path ends in ShowExceptionMsg or the catch, which
 * unlock the inputs; the shared state read is currentQuestion, currentPatient, currentAutoprofile,
 * currentHispath and currentAnswerState.
 */
using AutoMapper;
using DevExpress.Office.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.API.Native;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using I18N = QuanoVio.I18N;


namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public partial class CloudDiagnosisControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 发送回复
        /// <summary>
        /// 医生发送回复
        /// </summary>
        public void SendReply(DiagnosisListControl unansweredControl, DiagnosisListControl answeredControl, DevExpress.XtraRichEdit.RichEditControl richEdit)
        {
            //无患者信息，无输入信息，则不能发送回复
            if (currentQuestion == null || (string.IsNullOrWhiteSpace(richEdit.Text) && richEdit.Document.Shapes.Count() < 1))
            {
                // Stops when no question is selected, or when the text is blank and the document
                // holds no shapes at all; a reply made of a single picture and no text passes this
                // check.
                XtraMessageBox.Show(I18N.I18N._("问题或回复不能为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Lock the send button and the editor until the background task ends. They are
            // unlocked again when the reply is posted, in ShowExceptionMsg after a failed upload
            // or task fault, or in the catch below. Steps: save each picture locally with a
            // thumbnail, upload the files, post the reply, then write the local rows.
            btnSendQ.Enabled = false;
            recQustionInputQ.ReadOnly = true;
            // Pictures go under CloudImagePath in a folder named by the patient's Name followed
            // directly by Code, then "image"; for Name "X" and Code "12" that gives
            // CloudImagePath\X12\image.
            string reply_image_path = Path.Combine(config.SystemConfig.CloudImagePath, currentPatient.Name + currentPatient.Code, "image");
            if (!Directory.Exists(reply_image_path))
            {
                Directory.CreateDirectory(reply_image_path);
            }
            // replyImages keeps local file paths for the local database rows, while cephImageDatas
            // holds the copies sent to the server, whose paths are replaced by upload results.
            List<OnlineReplyImage> replyImages = new List<OnlineReplyImage>();
            List<CephReplyImageData> cephImageDatas = new List<CephReplyImageData>();
            // This catch only sees exceptions raised while the reply entity is built and the task
            // is started; anything thrown inside the task goes to the OnlyOnFaulted continuation
            // instead.
            try
            {
                //将回复信息保存到数据库
                var cephReply = new QuanoVio.CephPro.Entity.OnlineReply();
                // The reply ID is a fresh GUID made here, so each image row can point to it
                // through ReplyID before the reply itself is stored.
                cephReply.ID = System.Guid.NewGuid().ToString();
                cephReply.CreateTime = DateTime.Now;
                cephReply.SenderID = config.OnlineUserId;
                cephReply.UserType = config.CurrentOnlineUser.UserType;
                cephReply.QuestionID = currentQuestion.ID;
                cephReply.ReplyNote = richEdit.Text;
                // The receiver is the other party of the question: if the current online user is
                // the question's RefOnlineUserID, the reply goes to RefOnlineExpertID, otherwise
                // to RefOnlineUserID; a question between user U and expert E answered by U is sent
                // to E, and answered by E is sent to U.
                cephReply.ReceiverID = currentQuestion.RefOnlineUserID == config.OnlineUserId ? currentQuestion.RefOnlineExpertID : currentQuestion.RefOnlineUserID;
                // The text is copied into cephReply above on the calling thread, but the shapes
                // are read inside the task, while the editor is still read-only.
                Task.Run(() =>
                {

                    //保存回复图像
                    foreach (var shape in richEdit.Document.Shapes)
                    {
                        // Only picture shapes are saved and sent; other shapes still count toward
                        // the empty check and the ten-shape paste limit but produce no image.
                        if (shape.Type == ShapeType.Picture)
                        {
                            OnlineReplyImage replyImage = new OnlineReplyImage();
                            replyImage.ID = System.Guid.NewGuid().ToString();
                            // Each picture gets its own GUID, which names both of its files in the
                            // same folder: <id>.jpg and thumbnai<id>.jpg.
                            string image_filename = Path.Combine(reply_image_path, replyImage.ID + ".jpg");
                            string thumbnail_filename = Path.Combine(reply_image_path, "thumbnai" + replyImage.ID + ".jpg");
                            // The picture is written as JPEG whatever its source format, so the
                            // content matches the .jpg name.
                            shape.PictureFormat.Picture.NativeImage.Save(image_filename, ImageFormat.Jpeg);

                            // The image's Tag, when set, is cast to ImageTypeEnum; a picture
                            // tagged ImageTypeEnum.汇文头像 also brings the current autoprofile and
                            // history files into the reply, and an untagged picture keeps
                            // ImageType at its default.
                            if (shape.PictureFormat.Picture.NativeImage.Tag != null && (ImageTypeEnum)shape.PictureFormat.Picture.NativeImage.Tag == ImageTypeEnum.汇文头像)
                            {
                                replyImage.ImageType = ImageTypeEnum.汇文头像;
                                string history_dir = Path.Combine(config.SystemConfig.CloudImagePath, currentPatient.Name + currentPatient.Code, "history");
                                // Each source file is copied into the patient's history folder,
                                // overwriting any earlier copy with the same name, and the reply
                                // records the copy's path; with several such pictures the copies
                                // repeat and the recorded paths stay the same.
                                if (File.Exists(currentAutoprofile))
                                {
                                    string newAutoSoftline = Path.Combine(history_dir, Path.GetFileName(currentAutoprofile));
                                    File.Copy(currentAutoprofile, newAutoSoftline, true);
                                    cephReply.AutoSoftline = newAutoSoftline;
                                }
                                if (File.Exists(currentHispath))
                                {
                                    string newHisPath = Path.Combine(history_dir, Path.GetFileName(currentHispath));
                                    File.Copy(currentHispath, newHisPath, true);
                                    cephReply.HistoryPath = newHisPath;
                                }
                            }
                            if (shape.PictureFormat.Picture.NativeImage.Tag != null && (ImageTypeEnum)shape.PictureFormat.Picture.NativeImage.Tag == ImageTypeEnum.照片)
                            {
                                replyImage.ImageType = ImageTypeEnum.照片;
                            }
                            // The thumbnail is built from the JPEG saved just above, so that save
                            // has to come first.
                            Utility.ImageUtils.GetThumbnailImage(image_filename, thumbnail_filename);
                            replyImage.CreateTime = DateTime.Now;
                            replyImage.DataType = QuanoVio.CephPro.Entity.PatientManage.FileGroup.None;
                            // RefReply and ReplyID tie the image to the reply created above;
                            // cephReply.Images itself is only filled after the loop.
                            replyImage.RefReply = cephReply;
                            replyImage.ReplyID = cephReply.ID;
                            replyImage.ImagePath = image_filename;
                            replyImage.OnlinePatientID = currentPatient.ID;
                            replyImage.Thumbnail = thumbnail_filename;
                            replyImages.Add(replyImage);
                            // The mapped copy starts with the local paths; each is then replaced
                            // by the server path returned by the chunked upload, while replyImage
                            // keeps its local paths for the local rows.
                            var cephImageData = AutoMapper.Mapper.Map<CephReplyImageData>(replyImage);
                            cephImageData.ImagePath = HttpHelper.PostChunkUploadAndGetPath(cephImageData.ImagePath, HttpHelper.CephQuestionChunkUploadApi);
                            // An empty path means the upload failed: ShowExceptionMsg unlocks the
                            // inputs and the lambda returns, so no reply is posted and no local
                            // rows are written, though files already saved to disk remain.
                            // Returning normally keeps the faulted continuation from running, so
                            // the message shows once.
                            if (string.IsNullOrEmpty(cephImageData.ImagePath)) {
                                this.ShowExceptionMsg();
                                return;
                            }
                            cephImageData.Thumbnail = HttpHelper.PostChunkUploadAndGetPath(cephImageData.Thumbnail, HttpHelper.CephQuestionChunkUploadApi);
                            if (string.IsNullOrEmpty(cephImageData.Thumbnail))
                            {
                                this.ShowExceptionMsg();
                                return;
                            }
                            cephImageDatas.Add(cephImageData);
                        }
                    }
                    // Images is set before mapping so CephReplyData is built from the complete
                    // reply; its Images list is then replaced with the uploaded copies.
                    cephReply.Images = replyImages;
                    var cephReplyData = AutoMapper.Mapper.Map<CephReplyData>(cephReply);
                    // AutoSoftline only holds a path when a 汇文头像 picture was found and its source
                    // existed; otherwise File.Exists returns false and the field is sent as an
                    // empty string.
                    if (File.Exists(cephReplyData.AutoSoftline))
                    {
                        cephReplyData.AutoSoftline = HttpHelper.PostChunkUploadAndGetPath(cephReplyData.AutoSoftline, HttpHelper.CephQuestionChunkUploadApi);
                        if (string.IsNullOrEmpty(cephReplyData.AutoSoftline))
                        {
                            this.ShowExceptionMsg();
                            return;
                        }
                    }
                    else {
                        cephReplyData.AutoSoftline = string.Empty;
                    }
                    // HistoryPath follows the same rule: it is uploaded and replaced by its server
                    // path when the local copy exists, sent empty otherwise, and a failed upload
                    // ends the send.
                    if (File.Exists(cephReplyData.HistoryPath))
                    {
                        cephReplyData.HistoryPath = HttpHelper.PostChunkUploadAndGetPath(cephReplyData.HistoryPath, HttpHelper.CephQuestionChunkUploadApi);
                        if (string.IsNullOrEmpty(cephReplyData.HistoryPath))
                        {
                            this.ShowExceptionMsg();
                            return;
                        }
                    }
                    else {
                        cephReplyData.HistoryPath = string.Empty;
                    }
                    cephReplyData.Images = cephImageDatas;
                    // By now the JSON holds only server-side paths. If the response is not JSON or
                    // has no success field, the parse or the bool cast throws, the task faults and
                    // the continuation shows the network message.
                    var replyInt = JObject.Parse(HttpHelper.PostWithTocken(JsonConvert.SerializeObject(cephReplyData), HttpHelper.InsertReplyApi, null));
                    var insertResult = (bool)replyInt["success"];
                    // The local image rows and then the reply row are written after the post,
                    // whatever success the server reported.
                    imageAdapter.CreateImages(replyImages);
                    replyAdapter.CreateOrUpdateReply(cephReply);
                    // UI work is queued back on the control's thread: the editor is cleared, both
                    // lists and this control's own list are reloaded, and the inputs are unlocked
                    // before the message, which reports success or failure from the server's
                    // success field.
                    this.BeginInvoke(new Action(() =>
                    {
                        richEdit.Document.Shapes.Clear();
                        richEdit.Text = string.Empty;
                        unansweredControl.GetPatient(DiagnosisFormDataHelper.Instance.qUPatients, currentAnswerState, "", false);
                        answeredControl.GetPatient(DiagnosisFormDataHelper.Instance.qAPatients, currentAnswerState, "", false);
                        GetPatient("", false);
                        btnSendQ.Enabled = true;
                        recQustionInputQ.ReadOnly = false;
                        XtraMessageBox.Show(insertResult ? I18N.I18N._("发送回复成功！") : I18N.I18N._("发送回复失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }));
                }).ContinueWith(t => this.ShowExceptionMsg(), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                // Runs synchronously on the calling thread, so it unlocks the same pair locked
                // above directly, without BeginInvoke.
                btnSendQ.Enabled = true;
                recQustionInputQ.ReadOnly = false;
                XtraMessageBox.Show(ex.Message, I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 专家发送回复
        /// </summary>
        public void SendReply(ExpertViewListControl unansweredControl, ExpertViewListControl answeredControl, DevExpress.XtraRichEdit.RichEditControl richEdit)
        {
            //无患者信息，无输入信息，则不能发送回复
            if (currentQuestion == null || (string.IsNullOrWhiteSpace(richEdit.Text) && richEdit.Document.Shapes.Count() < 1))
            {
                XtraMessageBox.Show(I18N.I18N._("问题或回复不能为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Same flow as the overload above, but this one locks btnSendA and recQustionInputA
            // and refreshes ExpertViewListControl lists when done.
            btnSendA.Enabled = false;
            recQustionInputA.ReadOnly = true;
            string reply_image_path = Path.Combine(config.SystemConfig.CloudImagePath, currentPatient.Name + currentPatient.Code, "image");
            if (!Directory.Exists(reply_image_path))
            {
                Directory.CreateDirectory(reply_image_path);
            }
            List<OnlineReplyImage> replyImages = new List<OnlineReplyImage>();
            List<CephReplyImageData> cephImageDatas = new List<CephReplyImageData>();
            try
            {
                //将回复信息保存到数据库
                var cephReply = new QuanoVio.CephPro.Entity.OnlineReply();
                // The reply is built the same way as in the first overload: a fresh GUID, the
                // sender from config, and a receiver chosen as the question's other party.
                cephReply.ID = System.Guid.NewGuid().ToString();
                cephReply.CreateTime = DateTime.Now;
                cephReply.SenderID = config.OnlineUserId;
                cephReply.UserType = config.CurrentOnlineUser.UserType;
                cephReply.QuestionID = currentQuestion.ID;
                cephReply.ReplyNote = richEdit.Text;
                cephReply.ReceiverID = currentQuestion.RefOnlineUserID == config.OnlineUserId ? currentQuestion.RefOnlineExpertID : currentQuestion.RefOnlineUserID;
                // The picture loop, upload-failure returns, post and local writes match the first
                // overload step for step.
                Task.Run(() =>
                {
                    //保存回复图像
                    foreach (var shape in richEdit.Document.Shapes)
                    {
                        if (shape.Type == ShapeType.Picture)
                        {
                            OnlineReplyImage replyImage = new OnlineReplyImage();
                            replyImage.ID = System.Guid.NewGuid().ToString();
                            string image_filename = Path.Combine(reply_image_path, replyImage.ID + ".jpg");
                            string thumbnail_filename = Path.Combine(reply_image_path, "thumbnai" + replyImage.ID + ".jpg");
                            shape.PictureFormat.Picture.NativeImage.Save(image_filename, ImageFormat.Jpeg);
                            if (shape.PictureFormat.Picture.NativeImage.Tag != null && (ImageTypeEnum)shape.PictureFormat.Picture.NativeImage.Tag == ImageTypeEnum.汇文头像)
                            {
                                replyImage.ImageType = ImageTypeEnum.汇文头像;
                                string history_dir = Path.Combine(config.SystemConfig.CloudImagePath, currentPatient.Name + currentPatient.Code, "history");
                                if (File.Exists(currentAutoprofile))
                                {
                                    string newAutoSoftline = Path.Combine(history_dir, Path.GetFileName(currentAutoprofile));
                                    File.Copy(currentAutoprofile, newAutoSoftline, true);
                                    cephReply.AutoSoftline = newAutoSoftline;
                                }
                                if (File.Exists(currentHispath))
                                {
                                    string newHisPath = Path.Combine(history_dir, Path.GetFileName(currentHispath));
                                    File.Copy(currentHispath, newHisPath, true);
                                    cephReply.HistoryPath = newHisPath;
                                }
                            }
                            if (shape.PictureFormat.Picture.NativeImage.Tag != null && (ImageTypeEnum)shape.PictureFormat.Picture.NativeImage.Tag == ImageTypeEnum.照片)
                            {
                                replyImage.ImageType = ImageTypeEnum.照片;
                            }
                            Utility.ImageUtils.GetThumbnailImage(image_filename, thumbnail_filename);
                            replyImage.CreateTime = DateTime.Now;
                            replyImage.DataType = QuanoVio.CephPro.Entity.PatientManage.FileGroup.None;
                            replyImage.RefReply = cephReply;
                            replyImage.ReplyID = cephReply.ID;
                            replyImage.ImagePath = image_filename;
                            replyImage.OnlinePatientID = currentPatient.ID;
                            replyImage.Thumbnail = thumbnail_filename;
                            replyImages.Add(replyImage);
                            var cephImageData = AutoMapper.Mapper.Map<CephReplyImageData>(replyImage);
                            cephImageData.ImagePath = HttpHelper.PostChunkUploadAndGetPath(cephImageData.ImagePath, HttpHelper.CephQuestionChunkUploadApi);
                            if (string.IsNullOrEmpty(cephImageData.ImagePath))
                            {
                                this.ShowExceptionMsg();
                                return;
                            }
                            cephImageData.Thumbnail = HttpHelper.PostChunkUploadAndGetPath(cephImageData.Thumbnail, HttpHelper.CephQuestionChunkUploadApi);
                            if (string.IsNullOrEmpty(cephImageData.Thumbnail))
                            {
                                this.ShowExceptionMsg();
                                return;
                            }
                            cephImageDatas.Add(cephImageData);
                        }
                    }
                    cephReply.Images = replyImages;
                    // As above, the server copy's AutoSoftline and HistoryPath are uploaded when
                    // their local files exist and sent empty otherwise.
                    var cephReplyData = AutoMapper.Mapper.Map<CephReplyData>(cephReply);
                    if (File.Exists(cephReplyData.AutoSoftline))
                    {
                        cephReplyData.AutoSoftline = HttpHelper.PostChunkUploadAndGetPath(cephReplyData.AutoSoftline, HttpHelper.CephQuestionChunkUploadApi);
                        if (string.IsNullOrEmpty(cephReplyData.AutoSoftline))
                        {
                            this.ShowExceptionMsg();
                            return;
                        }
                    }
                    else {
                        cephReplyData.AutoSoftline = string.Empty;
                    }
                    if (File.Exists(cephReplyData.HistoryPath))
                    {
                        cephReplyData.HistoryPath = HttpHelper.PostChunkUploadAndGetPath(cephReplyData.HistoryPath, HttpHelper.CephQuestionChunkUploadApi);
                        if (string.IsNullOrEmpty(cephReplyData.HistoryPath))
                        {
                            this.ShowExceptionMsg();
                            return;
                        }
                    }
                    else {
                        cephReplyData.HistoryPath = string.Empty;
                    }

                    cephReplyData.Images = cephImageDatas;

                    // The server's success field decides the final message, but the local rows
                    // below are written either way.
                    var replyInt = JObject.Parse(HttpHelper.PostWithTocken(JsonConvert.SerializeObject(cephReplyData), HttpHelper.InsertReplyApi, null));
                    var insertResult = (bool)replyInt["success"];
                    imageAdapter.CreateImages(replyImages);
                    replyAdapter.CreateOrUpdateReply(cephReply);
                    // On success the A pair is unlocked here; on failure ShowExceptionMsg unlocks
                    // both pairs.
                    this.BeginInvoke(new Action(() =>
                    {
                        richEdit.Document.Shapes.Clear();
                        richEdit.Text = string.Empty;
                        unansweredControl.GetPatient(DiagnosisFormDataHelper.Instance.qUPatients, currentAnswerState, "", false);
                        answeredControl.GetPatient(DiagnosisFormDataHelper.Instance.qAPatients, currentAnswerState, "", false);
                        GetPatient("", false);
                        btnSendA.Enabled = true;
                        recQustionInputA.ReadOnly = false;
                        XtraMessageBox.Show(insertResult ? I18N.I18N._("发送回复成功！") : I18N.I18N._("发送回复失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }));
                }).ContinueWith(t => this.ShowExceptionMsg(), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                btnSendA.Enabled = true;
                recQustionInputA.ReadOnly = false;
                XtraMessageBox.Show(ex.Message, I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region 事件        
        /// <summary>
        /// Once the editor holds ten or more shapes of any kind, Ctrl+V or a key event coded
        /// RButton is swallowed with a notice. With nine shapes a paste still goes through,
        /// whatever it adds. ModifierKeys must equal exactly Control, so Ctrl+Shift+V is not
        /// caught.
        /// </summary>
        private void recQustionInputQ_KeyDown(object sender, KeyEventArgs e)
        {
            //当超过10张时，禁用粘贴功能和右键粘贴功能
            if (this.recQustionInputQ.Document.Shapes.Count() >= 10)
            {
                if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V) || e.KeyCode == Keys.RButton)
                {
                    XtraMessageBox.Show(I18N.I18N._("请勿单次发送十张以上的图片"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Applies the same ten-shape paste rule to the A editor.
        /// </summary>
        private void recQustionInputA_KeyDown(object sender, KeyEventArgs e)
        {
            //当超过10张时，禁用粘贴功能和右键粘贴功能
            if (this.recQustionInputA.Document.Shapes.Count() >= 10)
            {
                if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V) || e.KeyCode == Keys.RButton)
                {
                    XtraMessageBox.Show(I18N.I18N._("请勿单次发送十张以上的图片"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Handled = true;
                }
            }
        }

        #endregion
        #region 辅助方法
        /// <summary>
        /// Safe to call from the background task because it queues its work with BeginInvoke; it
        /// unlocks both send buttons and both editors whichever overload locked them, then shows
        /// the network-failure notice.
        /// </summary>
        public void ShowExceptionMsg()
        {
            this.BeginInvoke(new Action(() =>
            {
                btnSendA.Enabled = true;
                btnSendQ.Enabled = true;
                recQustionInputQ.ReadOnly = false;
                recQustionInputA.ReadOnly = false;
                XtraMessageBox.Show(I18N.I18N._("发送回复失败,请检查网络状态后重新提交！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }));
        }
        #endregion
        #region 基类方法
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose; the
            // base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
