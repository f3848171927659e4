/*
 * Runs a three-step wizard for sending a patient question to a cloud expert. Step one picks an
 * expert. Step two checks that the required photos are present and loads any cached question for
 * the chosen visit record. Step three saves a draft or submits. Every tab switch happens inside a
 * window where canChangePage is true. Before config.CurrentQuestion is read, each user control
 * writes its fields into it through SaveInfos. On submit, a background task uploads each record
 * image, posts the question and stores it locally only on success; every failure keeps a temporary
 * draft. LoadFile imports a picture, raw or DICOM file for the current patient as a new image
 * record.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar.ViewInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis.Properties;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.Utility;
using QuanoVio.ImageUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AutoMapper;
using TelteRel;
using QuanoVio.CephNex.EntityVO;
using Microsoft.AspNetCore.SignalR.Client;
using NLog;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Point = System.Drawing.Point;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.Serialize;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    public partial class FrmCloudQuestion : XtraForm
    {
        /// <summary>
        /// 将患者影像资料绑定到界面中对应的PictureEdit控件
        /// </summary>
        private void BindImageToPictureEdits()
        {
            // Each PictureEdit is matched to an image type by its control name with "pe" removed,
            // so peLateralHead becomes "LateralHead". A name that isn't a member of ImageTypeEnum
            // makes Enum.Parse throw and stops the loop.
            foreach (var item in pictureEdits)
            {
                var imageName = item.Name.Replace("pe", "");
                var imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), imageName);
                // For an int-based enum, GetHashCode returns the underlying value, which matches
                // the integer Type stored on FileInfoVO. Only the first matching file is shown
                // when several share a type.
                var fileInfoVOList = imagePathList.Where(i => i.Type == imageType.GetHashCode()).ToList();
                if (fileInfoVOList.Count() > 0)
                {
                    // The control shows the thumbnail, not the full image. Tag keeps the whole
                    // FileInfoVO so later code can reach the file behind the picture.
                    item.Image = ImageUtils.ReadImageFile(fileInfoVOList[0].Thumbnail);
                    item.Tag = fileInfoVOList[0];
                }
                else
                {
                    //清除图片
                    if (item.Image != null)
                        item.Image.Dispose();

                    // The old bitmap is disposed before the reference is dropped, which frees its
                    // GDI handle now instead of at finalization.
                    item.Image = null;
                    item.Tag = null;
                }
            }
        }

        /// <summary>
        /// Swaps the page in panelInfoPage to match the selected nav link. The link's ItemName
        /// without "barControl" must occur in the Name of one control in userControlList. Find
        /// takes the first control whose name contains it. If none matches, the panel stays empty
        /// but currentUserControl still points at the control that was removed.
        /// </summary>
        private void nbcInfoMenu_SelectedLinkChanged(object sender, NavBarSelectedLinkChangedEventArgs e)
        {
            string menuName = e.Link.ItemName.Replace("barControl", "");

            if (currentUserControl != null && panelInfoPage.Controls.Contains(currentUserControl))
            {
                //前一个页面
                currentUserControl.Visible = false;
                panelInfoPage.Controls.Remove(currentUserControl);
            }

            var userControl = userControlList.Find(i => i.Name.Contains(menuName));
            if (userControl != null)
            {
                //当前页面
                userControl.Visible = true;
                panelInfoPage.Controls.Add(userControl);
                currentUserControl = userControl;
            }
        }

        /// <summary>
        /// 提问问题信息第一页按钮，点击进入第二页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpertNextStep_Click(object sender, EventArgs e)
        {
            // FocusedRowHandle is -1 when nothing is focused; the click is then ignored.
            var currentHandle = tileViewExpertInfo.FocusedRowHandle;
            if (currentHandle < 0) return;
            //当前选中专家点击无效
            if (currentHandle < tileViewExpertInfo.RowCount &&
                config.OnlineUserId == expertList[currentHandle].OnLineUserId)
            {
                // Stops the user from asking themselves. The RowCount check keeps the expertList
                // lookup inside the rows the view knows about.
                XtraMessageBox.Show(I18N.I18N._("不可选择当前登录用户作为提问对象"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The focused row handle is used directly as an index into expertList, so the tile
            // view's rows must be in the same order as that list.
            localExpert = expertList[currentHandle];

            // In the step strip, active steps use blue (0,122,204). The back buttons restore dark
            // grey (67,67,69) bars and light grey (240,240,240) labels.
            peStep2.Image = Resources.Step2Active;
            pcProcess1.BackColor = Color.FromArgb(0, 122, 204);
            labelStep2.ForeColor = Color.FromArgb(0, 122, 204);
            // canChangePage is true only around the SelectedTabPageIndex assignment and is reset
            // straight after. The flag therefore never stays open once the switch has happened.
            canChangePage = true;
            xtpQuestions.SelectedTabPageIndex = 1;
            // The share toggle on page one sets whether the question is public. Later steps copy
            // it again after a cached question replaces CurrentQuestion.
            config.CurrentQuestion.IsPublic = tghIsShare.IsOn;
            canChangePage = false;

            // Picking index 0 selects the first visit record, so page two opens with a record
            // already chosen whenever one exists.
            if (recordsList.Count() > 0)
            {
                //默认显示第一次就诊
                luePhaseSelect.ItemIndex = 0;
            }
        }

        /// <summary>
        /// 提交问题信息第二页按钮：点击返回第一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageLastStep_Click(object sender, EventArgs e)
        {
            // Undoes the step-two highlight set in btnExpertNextStep_Click, then returns to the
            // first tab under the same canChangePage window.
            peStep2.Image = Resources.Step2Inactive;
            pcProcess1.BackColor = Color.FromArgb(67, 67, 69);
            labelStep2.ForeColor = Color.FromArgb(240, 240, 240);
            canChangePage = true;
            xtpQuestions.SelectedTabPageIndex = 0;
            canChangePage = false;
        }

        /// <summary>
        /// 提交问题信息第二页按钮：点击进入第三页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageNextStep_Click(object sender, EventArgs e)
        {
            //进入第三页前，检查必填图片是否上传
            if (!CheckRequiredPicturesPrompt())
            {
                return;
            }
            // Runs only after CheckRequiredPicturesPrompt passes, so page three is never reached
            // without a lateral head film, a face photo and an intraoral photo.
            peStep3.Image = Resources.Step3Active;
            pcProcess2.BackColor = Color.FromArgb(0, 122, 204);
            labelStep3.ForeColor = Color.FromArgb(0, 122, 204);
            canChangePage = true;
            if (luePhaseSelect.ItemIndex >= 0)
            {
                // The lookup edit's ItemIndex is also the index into recordsList, so both must
                // list records in the same order.
                currentSelectRecord = recordsList[luePhaseSelect.ItemIndex]; //结合下拉列表的索引来取值
                // A question cached for this user and record replaces CurrentQuestion, which
                // restores a saved draft. The cached object then gets the current patient and the
                // toggle's share state. RefreshRecordCache afterwards overwrites the
                // record-derived fields.
                var question = questionAdapter.GetQuestionCacheByRecordId(config.OnlineUserId, currentSelectRecord.Id);
                if (question != null)
                {
                    config.CurrentQuestion = question;
                    config.CurrentQuestion.RefPatient = onlinePatient;
                    config.CurrentQuestion.IsPublic = tghIsShare.IsOn;
                }
                // RefreshRecordCache runs only when a record is selected. With ItemIndex -1 the
                // page still advances, but the question keeps whatever record data it already had.
                RefreshRecordCache();
            }
            xtpQuestions.SelectedTabPageIndex = 2;
            canChangePage = false;
        }

        /// <summary>
        /// 判断正畸会诊需要的必填图片是否已经填充
        /// </summary>
        private bool CheckRequiredPicturesPrompt()
        {
            //头颅侧位片必须添加
            if (peLateralHead.Image == null)
            {
                // The same combined message is shown for each of the three failing groups, so the
                // user isn't told which group is missing. For example, peFace and peLateralHead
                // filled but no intraoral photo passes the first two checks and fails at the
                // third.
                XtraMessageBox.Show(I18N.I18N._("您缺少正畸会诊必须的面相照、口内照、头侧片，请补充至少一张口内照、一张面相照及头侧片后提交资料"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            //正面照片 面照.正颌照.右侧像.左侧像.左斜像.右斜像至少添一张
            var addCount = 0;
            // Any one of the six face photos is enough. The counter is reset before the intraoral
            // group so the two groups are judged separately.
            if (peFace.Image != null) addCount++;
            if (peFaceSmile.Image != null) addCount++;
            if (peFaceRight.Image != null) addCount++;
            if (peFaceLeft.Image != null) addCount++;
            if (peFaceRight45.Image != null) addCount++;
            if (peFaceLeft45.Image != null) addCount++;
            if (addCount == 0)
            {
                XtraMessageBox.Show(I18N.I18N._("您缺少正畸会诊必须的面相照、口内照、头侧片，请补充至少一张口内照、一张面相照及头侧片后提交资料"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //咬合相 上颌𬌗面像.下颌𬌗面像.左侧咬合像.右侧咬合像.正面咬合像.正面覆𬌗像至少添一张
            addCount = 0;
            if (peTopTooth.Image != null) addCount++;
            if (peBottomTooth.Image != null) addCount++;
            if (peLeftOcclusal.Image != null) addCount++;
            if (peRightOcclusal.Image != null) addCount++;
            if (peFrontTooth.Image != null) addCount++;
            if (peCoverTooth.Image != null) addCount++;
            if (addCount == 0)
            {
                XtraMessageBox.Show(I18N.I18N._("您缺少正畸会诊必须的面相照、口内照、头侧片，请补充至少一张口内照、一张面相照及头侧片后提交资料"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stricter check than CheckRequiredPicturesPrompt, covering ten specific views. It returns
        /// true only if all are present. It also leaves a confirmation text in promptStr that lists
        /// each missing view in check order.
        /// </summary>
        private bool CheckRequiredPictures()
        {
            // promptStr is rebuilt from scratch on each call, so text from an earlier check never
            // carries over.
            promptStr = I18N.I18N._("您缺少");
            var promptFlg = true;
            if (peFace.Image == null)
            {
                promptStr += I18N.I18N._("正面像、");
                promptFlg = false;
            }
            if (peFaceSmile.Image == null)
            {
                promptStr += I18N.I18N._("正面微笑像、");
                promptFlg = false;
            }
            if (peFaceRight.Image == null)
            {
                promptStr += I18N.I18N._("右侧面像、");
                promptFlg = false;
            }
            if (peTopTooth.Image == null)
            {
                promptStr += I18N.I18N._("上颌𬌗面像、");
                promptFlg = false;
            }
            if (peBottomTooth.Image == null)
            {
                promptStr += I18N.I18N._("下颌𬌗面像、");
                promptFlg = false;
            }
            if (peLeftOcclusal.Image == null)
            {
                promptStr += I18N.I18N._("左侧咬合像、");
                promptFlg = false;
            }
            if (peRightOcclusal.Image == null)
            {
                promptStr += I18N.I18N._("右侧咬合像、");
                promptFlg = false;
            }
            if (peFrontTooth.Image == null)
            {
                promptStr += I18N.I18N._("正面咬合像、");
                promptFlg = false;
            }
            if (pePanoramic.Image == null)
            {
                promptStr += I18N.I18N._("全景(曲断片)、");
                promptFlg = false;
            }
            if (peLateralHead.Image == null)
            {
                promptStr += I18N.I18N._("侧位X线、");
                promptFlg = false;
            }
            // Each missing name ends with a "、" separator, and the last one is removed before the
            // closing question is added. For example, with peFace and pePanoramic missing, the
            // separator after the panoramic name goes. When nothing is missing, LastIndexOf
            // returns -1 and nothing is removed.
            var index = promptStr.LastIndexOf('、');
            if (index > -1 && index < promptStr.Length)
            {
                promptStr = promptStr.Remove(index, 1);
            }
            promptStr += I18N.I18N._("，缺少资料可能会影响会诊结果，是否确定？");
            return promptFlg;
        }

        /// <summary>
        /// 提交问题信息第三页按钮：点击返回第二页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInfoLastStep_Click(object sender, EventArgs e)
        {
            // Going back to page two also saves the current inputs as a temporary draft for the
            // selected record. This lets btnImageNextStep_Click find and restore it through
            // GetQuestionCacheByRecordId.
            peStep3.Image = Resources.Step3Inactive;
            pcProcess2.BackColor = Color.FromArgb(67, 67, 69);
            labelStep3.ForeColor = Color.FromArgb(240, 240, 240);
            canChangePage = true;
            xtpQuestions.SelectedTabPageIndex = 1;
            canChangePage = false;
            if (luePhaseSelect.ItemIndex >= 0)
            {
                // SaveInfos must run before the save so the draft holds what is on screen, not
                // older values.
                DoSaveOnlineQuestion();
                config.CurrentQuestion.IsTemporary = true;      //临时保存本地问题，下次进入时读取缓存
                questionAdapter.CreateOrUpdateQuestion(config.CurrentQuestion);
            }
        }

        /// <summary>
        /// 提交问题信息第三页按钮：点击创建临时问题保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveTemp_Click(object sender, EventArgs e)
        {
            // Without a selected record the question has no RecordID, so nothing is saved.
            if (luePhaseSelect.ItemIndex < 0) return;
            DoSaveOnlineQuestion();
            config.CurrentQuestion.IsTemporary = true;      //临时保存本地问题，下次进入时读取缓存
            // A return value above zero from CreateOrUpdateQuestion counts as success. Either way
            // the form closes with OK afterwards.
            if (questionAdapter.CreateOrUpdateQuestion(config.CurrentQuestion) > 0)
            {
                XtraMessageBox.Show(I18N.I18N._("暂存成功"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("暂存失败"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the selected visit record's fields into config.CurrentQuestion and sets both
        /// timestamps to now. It also links the question to the logged-in user and to the expert
        /// chosen on page one.
        /// </summary>
        private void RefreshRecordCache()
        {
            var currentIndex = luePhaseSelect.ItemIndex;
            try
            {
                // An index of -1, a null localExpert or a null nullable field read with .Value
                // throws here or below. The catch only logs, so the remaining fields keep their
                // previous values.
                var recordObj = recordsList[currentIndex];
                config.CurrentQuestion.CreateTime = DateTime.Now; //创建时间
                config.CurrentQuestion.LatestReplyTime = DateTime.Now; //最新回复时间
                config.CurrentQuestion.RefOnlineUserID = config.CurrentOnlineUser.OnLineUserId; //当前提问用户id
                config.CurrentQuestion.RefOnlineExpertID = localExpert.OnLineUserId; //提问专家id
                config.CurrentQuestion.RecordID = recordObj.Id; //记录id
                // StageType holds the treatment stage number, cast directly to PhaseEnum (0
                // before, 1 during, 2 after, 3 retention).
                config.CurrentQuestion.Phase = (PhaseEnum)recordObj.StageType.Value; //检查阶段的类型来自治疗阶段管理表stage的stagetype字段,0:治疗前 1：治疗中 2：治疗后 3：保持期
                config.CurrentQuestion.RecordCreateTime = recordObj.Createtime.Value;
                config.CurrentQuestion.VisitTime = recordObj.VisitTime.Value; //就诊时间
                config.CurrentQuestion.LeftCanineRelationship = Convert.ToInt32(recordObj.LeftCanineRelationship); //型
                config.CurrentQuestion.RightCanineRelationship = Convert.ToInt32(recordObj.RightCanineRelationship); //型 
                config.CurrentQuestion.UpperMidlineRelationship = Convert.ToInt32(recordObj.UpperMidlineRelationship); //左/对齐/右
                config.CurrentQuestion.LowerMidlineRelationship = Convert.ToInt32(recordObj.LowerMidlineRelationship); //左/对齐/右
                config.CurrentQuestion.FaceType = Convert.ToInt32(recordObj.FaceType); //直/凹/凸
                config.CurrentQuestion.CoveringLength = recordObj.CoveringLength.ToString(); //文本框输入控制在float类型
                config.CurrentQuestion.AnteriorTeeth = Convert.ToInt32(recordObj.AnteriorTeeth); //前磨牙个数
                config.CurrentQuestion.CheckInfo = recordObj.CheckInfo;
                config.CurrentQuestion.Remark = recordObj.Remark; //备注
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 提交问题信息第三页按钮：确定提交，点击OK按钮发送问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Submits the question. The form closes with Yes as soon as the background task
            // starts, without waiting for the uploads. The outcome reaches the caller only through
            // NotifyMessageHandler and ReleaseAskQuestionAction, which run on a thread-pool
            // thread.
            var currentIndex = luePhaseSelect.ItemIndex;
            if (currentIndex < 0) return;
            try
            {
                DoSaveOnlineQuestion();
                // QuestionNote is checked only after SaveInfos has copied the user's text into the
                // question. An empty or whitespace-only note stops the submission before any
                // upload.
                if (string.IsNullOrWhiteSpace(config.CurrentQuestion.QuestionNote))
                {
                    XtraMessageBox.Show(I18N.I18N._("问题不能为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The question is marked as non-temporary up front. Every failure path calls
                // SaveAndShowException, which sets it back to temporary.
                config.CurrentQuestion.IsTemporary = false;
                // The image list is read on the UI thread before the task starts. The task only
                // walks this snapshot.
                var images = FileInfoService.GetQuestionImagesByRecordID(recordsList[currentIndex].Id).ResultInfo;
                var onlineImages = new List<OnlineImage>();
                var cephImageDatas = new List<CephImageData>();
                var questionDataHelper = new CloudQuestionDataHelper();
                Task.Run(() =>
                {
                    foreach (var item in images)
                    {
                        // Each local file record gets a new OnlineImage with a fresh GUID id and
                        // this question's id. ImageID keeps the link to the local file.
                        var onlineImage = Mapper.Map<OnlineImage>(item);
                        onlineImage.ImageID = item.Id;
                        onlineImage.CreateTime = DateTime.Now;
                        onlineImage.ID = Guid.NewGuid().ToString();
                        onlineImage.QuestionID = config.CurrentQuestion.ID;
                        // FileProcress gets onlineImage by ref along with the patient and
                        // MosaicHandler. The paths uploaded below are read from onlineImage after
                        // it returns.
                        questionDataHelper.FileProcress(item, ref onlineImage, currentPatient, MosaicHandler);
                        onlineImages.Add(onlineImage);
                        var cephImageData = Mapper.Map<CephImageData>(onlineImage);
                        var trueFilePath = onlineImage.ImagePath;       //先保存原文件路径

                        // Only plain image files other than operation notes, question images and
                        // patient-case documents are shrunk before upload. If
                        // GetThumbnailImageBySpecifySize fails, trueFilePath still points at the
                        // original and the full file is uploaded.
                        if (onlineImage.DataType == FileGroup.ImagesFile && onlineImage.ImageType != ImageTypeEnum.OpreatNote && onlineImage.ImageType != ImageTypeEnum.Question
                            && onlineImage.ImageType != ImageTypeEnum.PatientCase)  //普通图片维持原样（述病历和Dr医学影像资料无缩略图）
                        {
                            var tempFile = Path.Combine(tempPath, Guid.NewGuid().ToString() + Path.GetExtension(onlineImage.ImagePath));
                            if (ImageUtils.GetThumbnailImageBySpecifySize(onlineImage.ImagePath, tempFile, 1024))
                            {
                                trueFilePath = tempFile;        //把缩略图保存到上传文件路径中
                            }
                        }

                        // PostChunkUploadAndGetPath returns the server path of the uploaded file.
                        // An empty result means the upload failed.
                        cephImageData.ImagePath =
                            HttpHelper.PostChunkUploadAndGetPath(trueFilePath,
                                HttpHelper.CephQuestionChunkUploadApi);//直接上传要分享的图片文件

                        // Returning here leaves the whole task, not just this image. No question
                        // is posted, the local data is kept as a draft, and the caller is
                        // released.
                        if (string.IsNullOrEmpty(cephImageData.ImagePath))
                        {
                            SaveAndShowException();
                            ReleaseAskQuestionAction?.Invoke();
                            return;
                        }

                        // Patient-case documents can carry two extra files. Each is uploaded only
                        // when it exists on disk, and a failed upload ends the submission like the
                        // main file does.
                        if (cephImageData.ImageType == ImageTypeEnum.PatientCase)
                        {
                            //文档材料
                            if (File.Exists(cephImageData.AutoSoftline))
                            {
                                cephImageData.AutoSoftline = HttpHelper.PostChunkUploadAndGetPath(onlineImage.AutoSoftline, HttpHelper.CephQuestionChunkUploadApi);
                                if (string.IsNullOrEmpty(cephImageData.AutoSoftline))
                                {
                                    SaveAndShowException();
                                    ReleaseAskQuestionAction?.Invoke();
                                    return;
                                }
                            }

                            if (File.Exists(cephImageData.HistoryPath))
                            {
                                cephImageData.HistoryPath = HttpHelper.PostChunkUploadAndGetPath(onlineImage.HistoryPath, HttpHelper.CephQuestionChunkUploadApi);
                                if (string.IsNullOrEmpty(cephImageData.HistoryPath))
                                {
                                    SaveAndShowException();
                                    ReleaseAskQuestionAction?.Invoke();
                                    return;
                                }
                            }
                        }

                        // Every image's thumbnail is uploaded. The result is stored on
                        // cephImageData without the empty-path check used for the other uploads.
                        cephImageData.Thumbnail =
                            HttpHelper.PostChunkUploadAndGetPath(onlineImage.Thumbnail,
                                HttpHelper.CephQuestionChunkUploadApi);

                        // Raw 2D images also need their header file on the server, so it is
                        // uploaded as well.
                        if (cephImageData.DataType == FileGroup.Image2DAndRawFile)
                        {
                            cephImageData.HeaderPath =
                                HttpHelper.PostChunkUploadAndGetPath(onlineImage.HeaderPath,
                                    HttpHelper.CephQuestionChunkUploadApi);
                            if (string.IsNullOrEmpty(cephImageData.HeaderPath))
                            {
                                SaveAndShowException();
                                ReleaseAskQuestionAction?.Invoke();
                                return;
                            }
                        }

                        cephImageDatas.Add(cephImageData);
                    }

                    // Built only after every image has uploaded, so the posted question lists
                    // server paths for all of its images.
                    var cephQuestionData = Mapper.Map<CephQuestionData>(config.CurrentQuestion);
                    cephQuestionData.Images = cephImageDatas;

                    var response = HttpHelper.PostWithTocken(JsonConvert.SerializeObject(cephQuestionData), HttpHelper.InsertQuestionApi, null);

                    // A null response is handled like a failed upload: draft saved, caller
                    // released.
                    if (response == null)
                    {
                        SaveAndShowException();
                        ReleaseAskQuestionAction?.Invoke();
                        return;
                    }

                    // Local state is written only after the server confirms success; a missing
                    // "success" key makes this throw inside the task, and the continuation below
                    // then keeps the draft and releases the question.
                    if (JObject.Parse(response)["success"].ToObject<bool>())
                    {
                        // RefPatient is cleared before the local save; the patient record is
                        // written on its own through patientAdapter on the next line.
                        config.CurrentQuestion.RefPatient = null;
                        patientAdapter.CreateOrUpdatePatient(onlinePatient);
                        questionAdapter.CreateOrUpdateQuestion(config.CurrentQuestion);
                        // Images are attached to the question only after it is stored, then saved
                        // through onlineImageAdapter with their new GUID ids.
                        config.CurrentQuestion.Images = onlineImages;
                        onlineImageAdapter.CreateImages(onlineImages);
                        NotifyMessageHandler?.Invoke(I18N.I18N._("发送提问成功！"), NotifyTypeEnum.Alert);
                        ReleaseAskQuestionAction?.Invoke();
                        return;
                    }

                    // Reached when the server answers with success false. The question is kept as
                    // a local draft.
                    SaveAndShowException();
                    ReleaseAskQuestionAction?.Invoke();
                }).ContinueWith(t =>
                {
                    // OnlyOnFaulted makes this run only when the task threw, for example on a
                    // parse error or an exception from a mapper or upload call. GetBaseException
                    // picks the innermost error from the AggregateException for the log.
                    logger.Error(t.Exception?.GetBaseException().Message);
                    try
                    {
                        // The draft save is wrapped so that a second failure is only logged and
                        // ReleaseAskQuestionAction still runs.
                        SaveAndShowException();
                    }
                    catch (Exception saveEx)
                    {
                        logger.Error(saveEx.Message);
                    }
                    ReleaseAskQuestionAction?.Invoke();
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                // Catches only errors thrown while the task is being set up. Exceptions inside the
                // task go to the continuation above.
                logger.Error(ex.Message);
            }

            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Shared fallback for every failed submission. It gathers the current inputs, stores the
        /// question as a temporary draft and tells the user to retry. Its callers in
        /// btnConfirm_Click run off the UI thread.
        /// </summary>
        public void SaveAndShowException()
        {
            DoSaveOnlineQuestion();
            config.CurrentQuestion.IsTemporary = true; //临时保存本地问题，下次进入时读取缓存
            questionAdapter.CreateOrUpdateQuestion(config.CurrentQuestion);
            NotifyMessageHandler?.Invoke(I18N.I18N._("发送失败，资料已暂存，请检查网络状态后重新提交！"), NotifyTypeEnum.Alert);
        }

        /// <summary>
        /// Imports one file for the selected visit record, chosen by the user. Raw and DICOM files
        /// must be 2D scans of the current patient and are copied with their folder to the server
        /// image path. Other files are copied to backupPath. Each path creates a FileInfoVO through
        /// FileInfoService and sets currentImage. If cephProImage is given, that old record is then
        /// marked ExchangeDelete so the new file replaces it.
        /// </summary>
        public void LoadFile(ImageTypeEnum imgeType, bool IncludeDR, FileInfoVO cephProImage = null)
        {
            FileGroup fileGroup = FileGroup.ImagesFile;
            LvImageInfo imageInfo = default;
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (IncludeDR)
                    {
                        // Raw and DICOM files are offered only when IncludeDR is true. Otherwise
                        // the dialog allows common picture formats only.
                        openFileDialog.Filter = "(*.jpg,*.png,*.bmp,*.tif,*.raw,*.dcm)|*.jpg;*.png;*.bmp;*.tif;*.raw;*.dcm";
                    }
                    else
                    {
                        openFileDialog.Filter = "(*.jpg,*.png,*.bmp,*.tif)|*.jpg;*.png;*.bmp;*.tif";
                    }
                    // On cancel, currentImage is reset so the caller doesn't reuse a file picked
                    // earlier.
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        currentImage = null;
                        return;
                    }
                    var filepath = openFileDialog.FileName;
                    if (!Directory.Exists(backupPath)) //是否有目录
                    {
                        Directory.CreateDirectory(backupPath);
                    }
                    var fInfo = new FileInfo(filepath);
                    var filepathExtension = System.IO.Path.GetExtension(filepath);
                    var dir = fInfo.DirectoryName;

                    // FileInfo.Extension keeps the original case, so a ".RAW" or ".DCM" file fails
                    // these tests and is handled as a plain picture.
                    var rawFile = fInfo.Extension == ".raw";
                    var dcmFile = fInfo.Extension == ".dcm";
                    var imageHeader = new LvImageHeader();
                    // One snowflake id names the backup files, the server folder and the new
                    // record's Id.
                    var uuid = SnowIdHelper.SnowId;
                    var is2DImage = false;
                    if (rawFile)
                    {
                        // A raw file is handled only when header.xml sits in the same folder. The
                        // header supplies the patient id and scan type checked below.
                        var dxFilePath = Path.Combine(dir, "header.xml");
                        if (File.Exists(dxFilePath))
                        {
                            imageHeader = LvXmlSerializer.Deserialize<LvImageHeader>(dxFilePath);
                            // A file from another patient is refused before anything is copied or
                            // recorded.
                            if (currentPatient.Code != imageHeader.PatientInfo.PatientUID)
                            {
                                XtraMessageBox.Show(I18N.I18N._("请导入当前患者数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            // Only 2D scans are accepted. For these the header is set to
                            // compressed 2D data, with single.raw in the file's folder as the
                            // image.
                            if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                            {
                                imageHeader.DataType = LvDataType.Image2DCompressed;
                                imageHeader.PatientInfo.ImageDir = Path.Combine(dir, "single.raw");
                                is2DImage = true;
                            }
                            else
                            {
                                XtraMessageBox.Show(I18N.I18N._("请导入正确的2D数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            fileGroup = FileGroup.Image2DAndRawFile;
                            imageHeader.DataStorageType = LvDataStorageType.ChunkCompressHuffmanRawData;
                            // The thumbnail is generated before the folder copy below.
                            ThumbnailHelper.GenThumbnail(ImageItemPath.GetImagePathFrom(dir));
                        }
                    }
                    else if (dcmFile)
                    {
                        // FillDcmItem fills imageHeader and imageInfo by ref from the DICOM file.
                        // The same patient and 2D checks then run as for raw files.
                        DicomUtils.FillDcmItem(filepath, ref imageHeader, ref imageInfo);
                        if (imageHeader != null)
                        {
                            if (currentPatient.Code != imageHeader.PatientInfo.PatientUID)
                            {
                                XtraMessageBox.Show(I18N.I18N._("请导入当前患者数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                            {
                                imageHeader.DataType = LvDataType.Image2DCompressed;
                                // For DICOM, the image is the selected file itself, not a fixed
                                // name in the folder.
                                imageHeader.PatientInfo.ImageDir = filepath;
                                is2DImage = true;
                            }
                            else
                            {
                                XtraMessageBox.Show(I18N.I18N._("请导入正确的2D数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            fileGroup = FileGroup.Image2DAndDcmFile;
                            imageHeader.DataStorageType = LvDataStorageType.Dcm;
                            ThumbnailHelper.GenThumbnail(DcmItemPath.GetImagePathFrom(dir));
                        }
                    }
                    else
                    {
                        //拷贝文件到备份路径
                        var backupFilePath = Path.Combine(backupPath, uuid + filepathExtension);
                        // The copy is named by the snowflake id and overwrites any existing file,
                        // so the backup doesn't depend on the source file staying in place.
                        File.Copy(filepath, backupFilePath, true);

                        // The record's creation time is the source file's creation time, not the
                        // import time.
                        var filetime = File.GetCreationTime(filepath);
                        //生成缩略图
                        var thumbnailPath = Path.Combine(backupPath, "thumbnail" + uuid + ".jpg");
                        ImageUtils.GetThumbnailImage(filepath, thumbnailPath);
                        var imageObj = new FileInfoVO()
                        {
                            Id = uuid,
                            Path = backupFilePath,
                            Thumbnail = thumbnailPath,
                            Type = imgeType.GetHashCode(),
                            FileGroup = FileGroup.ImagesFile.GetHashCode(),
                            DataSource = DataSourceEnum.Local.GetHashCode().ToString(),   //本地文件
                            Createtime = filetime,
                            Md5 = ImageUtils.GetHashString(backupFilePath),
                            Expand = System.IO.Path.GetExtension(backupFilePath),
                            PatientId = currentPatient.Id,
                            StageId = recordsList[luePhaseSelect.ItemIndex].Id,
                            Filename = Path.GetFileName(filepath),
                            FileIpsExpansionVO = new FileIpsExpansionVO { Is3d = false },
                        };
                        // Whether the new record is uploaded automatically follows the
                        // IsAutoSyncUpload system setting.
                        FileInfoService.CreateImage(imageObj, config.SystemConfig.IsAutoSyncUpload);
                        currentImage = imageObj;
                    }

                    var destPath = Path.GetFileName(imageHeader.PatientInfo.ImageDir);
                    if (is2DImage)
                    {
                        // Target folder is ServerImagePath, then the patient name joined with the
                        // UID, then "image", then the id. For example, name "A" and UID "7" give
                        // ServerImagePath\A7\image\<id>.
                        var serverImagePath = Path.Combine(SystemConfigService.GetSystemConfig().ResultInfo.ServerImagePath, $"{imageHeader.PatientInfo.PatientName}{imageHeader.PatientInfo.PatientUID}", "image", uuid);
                        // The entire source folder is copied, so the header, the raw or DICOM data
                        // and nearby files all end up in the server folder.
                        CommonHelper.DirectoryCopy(dir, serverImagePath, true);

                        //创建图片记录
                        var imageObj = new FileInfoVO()
                        {
                            Id = uuid,
                            Path = serverImagePath,
                            Thumbnail = Path.Combine(serverImagePath, "thumbnail.jpg"),
                            Type = imgeType.GetHashCode(),
                            FileGroup = fileGroup.GetHashCode(),
                            DataSource = DataSourceEnum.Local.GetHashCode().ToString(),   //本地文件
                            Createtime = DateTime.Now,
                            Md5 = ImageUtils.GetHashString(serverImagePath),
                            Expand = System.IO.Path.GetExtension(serverImagePath),
                            PatientId = currentPatient.Id,
                            StageId = recordsList[luePhaseSelect.ItemIndex].Id,
                            Filename = Path.GetFileName(filepath),
                            FileIpsExpansionVO = new FileIpsExpansionVO { Is3d = false },
                        };
                        FileInfoService.CreateImage(imageObj, config.SystemConfig.IsAutoSyncUpload);
                        currentImage = imageObj;
                    }

                    //将原文件设为已删除
                    if (cephProImage != null)
                    {
                        // The replaced file's record is kept but given the ExchangeDelete type, so
                        // it stops matching its old image type.
                        cephProImage.Type = ImageTypeEnum.ExchangeDelete.GetHashCode();
                        FileInfoService.UpdateImage(cephProImage);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while copying, parsing or recording is shown to the user and not
                // rethrown. currentImage keeps whatever it held before.
                XtraMessageBox.Show(e.Message, I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInfoCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; only the back button and temporary save store a draft.
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Lets each page in userControlList write its inputs into config.CurrentQuestion. Every
        /// path that saves or submits calls this first, so the stored question matches the screen.
        /// </summary>
        private void DoSaveOnlineQuestion()
        {
            if (userControlList.Count() > 0)
            {
                userControlList.ForEach(i =>
                {
                    i.SaveInfos();
                });
            }
        }

        /// <summary>
        /// Maps a treatment phase to its translated label. A value outside the four cases returns
        /// an empty string.
        /// </summary>
        private string GetPhaseString(PhaseEnum phase)
        {
            var phaseTitlel = string.Empty;
            switch (phase)
            {
                case PhaseEnum.Before:
                    phaseTitlel = I18N.I18N._("治疗前");
                    break;
                case PhaseEnum.During:
                    phaseTitlel = I18N.I18N._("治疗中");
                    break;
                case PhaseEnum.After:
                    phaseTitlel = I18N.I18N._("治疗后");
                    break;
                case PhaseEnum.Keep:
                    phaseTitlel = I18N.I18N._("保持");
                    break;
            }
            return phaseTitlel;
        }
    }
}
