/*
 * Pulls question, user, image and reply records from a cloud web API and mirrors them locally,
 * downloading files into local folders and writing rows through the static adapter instances.
 * GetQuestionList fetches one page of questions, maps them, and for each one refreshes the asker's
 * avatar and stores the patient and first question; GetQuestionById and GetReplyById fetch single
 * records. DownloadOnlineImageThumbnail creates a row for an image that holds only a local
 * thumbnail, and DownloadOnlineImage later writes the full files for the same ID over that row.
 * DownloadOnlineReply stores a reply's images and XML files under the folder of the patient linked
 * to its question. Every public method catches and logs its own exceptions and returns a default
 * or partly built value instead of throwing.
 */
namespace QuanoVio.CephPro.CloudDiagnosis.WebApi
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;

    using AutoMapper;

    using QuanoVio.CephPro.Config;
    using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
    using QuanoVio.CephPro.Entity;
    using QuanoVio.CephPro.Entity.Online;
    using QuanoVio.CephPro.Entity.PatientManage;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    using NLog;
    using QuanoVio.CephPro.Utility;
    using QuanoVio.CephPro.Utility.HttpHelper;
    using System.Net.Http;

    public class OnlineLazyLoadHelper
    {
        /// <summary>
        /// Read once when the type is initialized. Server-relative paths are appended to it by
        /// plain string concatenation, so no separator is inserted between the address and the
        /// path.
        /// </summary>
        public static string BaseUri = ConfigurationManager.AppSettings["CloudServerAddress"];

        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// These adapters are single static instances shared by every call in the process.
        /// </summary>
        private static OnlineUserAdapter userAdapter = new OnlineUserAdapter();
        public static OnlineQuestionAdapter questionAdapter = new OnlineQuestionAdapter();
        public static OnlinePatientAdapter patientAdapter = new OnlinePatientAdapter();
        public static OnlineImageAdapter imageAdapter = new OnlineImageAdapter();
        public static OnlineReplyAdapter replyAdapter = new OnlineReplyAdapter();
        public static OnlineReplyImageAdapter replyImageAdapter = new OnlineReplyImageAdapter();

        /// <summary>
        /// Only GetQuestionList creates this folder. DownloadUserImageAndUpdateDb writes into it
        /// without creating it, so it depends on that call having run first.
        /// </summary>
        public static string avatarPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudAvatar");

        /// <summary>
        /// Static field initializers run in textual order, so config above is already set when this
        /// line reads CloudImagePath.
        /// </summary>
        public static string basePath = config.SystemConfig.CloudImagePath;
        /// <summary>
        /// 获取问题列表
        /// </summary>
        /// <param name="nowPage"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public static List<OnlineQuestionDisplay> GetQuestionList(long onlineUserID, int nowPage, int pageCount, out int toal, string searchStr = "", AnswerStateEnum answerState = AnswerStateEnum.ANSWERERD)
        {
            // These defaults are what the caller gets back if the request or parsing fails: an
            // empty list and a total of 0.
            List<OnlineQuestionDisplay> questionList = new List<OnlineQuestionDisplay>();
            toal = 0;
            try
            {
                Dictionary<string, string> pamas = new Dictionary<string, string>();
                pamas.Add("Filter", searchStr);
                pamas.Add("AnswerState", ((int)answerState).ToString());
                pamas.Add("OnlineUserID", onlineUserID.ToString());
                // Converts a 1-based page into an offset, for example nowPage 3 with pageCount 10
                // gives SkipCount 20; nowPage 0 or 1 gives 0.
                int skipCount = nowPage > 1 ? (nowPage - 1) * pageCount : 0;
                pamas.Add("SkipCount", skipCount.ToString());
                pamas.Add("MaxResultCount", pageCount.ToString());
                var jsonData = HttpHelper.GetWithTocken(HttpHelper.GetQuestionListApi, pamas);
                JObject json = JObject.Parse(jsonData);

                // The response must contain result.totalCount and result.items. If either is
                // absent, the dereference throws and the catch below returns the defaults.
                toal = Convert.ToInt32(json["result"]["totalCount"]);
                var items = JsonConvert.DeserializeObject<List<CephQuestionDisplay>>(json["result"]["items"].ToString());
                // The static AutoMapper configuration must already map CephQuestionDisplay to
                // OnlineQuestionDisplay, or this call throws.
                questionList = Mapper.Map<List<OnlineQuestionDisplay>>(items);

                if (!Directory.Exists(avatarPath))
                {
                    Directory.CreateDirectory(avatarPath);
                }
                // If a patient or question insert throws, the loop stops, so later questions are
                // not stored. The already mapped list and total are still returned.
                foreach (var question in questionList)
                {
                    DownloadUserImageAndUpdateDb(question.RefOnlineUser);
                    patientAdapter.CreateNonemptyPatient(question.RefPatient);
                    questionAdapter.CreateNonemptyQuestion(question.QuestionList.FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取问题列表失败");
            }
            return questionList;
        }

        /// <summary>
        /// 下载头像并更新
        /// </summary>
        /// <param name="user"></param>
        public static void DownloadUserImageAndUpdateDb(OnlineUser user)
        {
            try
            {
                var localUser = userAdapter.GetOnlineUserById(user.OnLineUserId);

                // This is set on the caller's object before either exit, so it changes even when
                // the local copy wins. It is persisted only through UpdateUserInfo below.
                user.IsActive = false;

                if (localUser != null)
                {
                    // The comparison works at minute resolution by formatting and reparsing. For
                    // example, local 10:15:59 and remote 10:15:02 both become 10:15 and count as
                    // equal. When the local copy is the same or newer, its file paths are reused,
                    // and both the download and the database update are skipped.
                    if (DateTime.Parse(localUser.UpdateTime.ToString("yyyy-MM-dd HH:mm")) >=
                        DateTime.Parse(user.UpdateTime.ToString("yyyy-MM-dd HH:mm")))
                    {
                        user.AvatarImage = localUser.AvatarImage;
                        user.UserImage = localUser.UserImage;
                        return;
                    }
                }


                // Only the file name of the remote path is kept. Two remote paths that end in the
                // same name therefore land on the same local file in avatarPath.
                if (!string.IsNullOrEmpty(user.AvatarImage))
                {
                    var fname = Path.GetFileName(user.AvatarImage);
                    var fPath = Path.Combine(avatarPath, fname);
                    if (DownloadFileHelper.DownloadFile(BaseUri + user.AvatarImage, fPath))
                    {
                        user.AvatarImage = fPath;
                    }
                    else
                    {
                        // A failed download clears the field, so a remote path is never stored in
                        // a field that otherwise holds a local path.
                        user.AvatarImage = string.Empty;
                    }
                }
                if (!string.IsNullOrEmpty(user.UserImage))
                {
                    var fname = Path.GetFileName(user.UserImage);
                    var fPath = Path.Combine(avatarPath, fname);
                    if (DownloadFileHelper.DownloadFile(BaseUri + user.UserImage, fPath))
                    {
                        user.UserImage = fPath;
                    }
                    else
                    {
                        user.UserImage = string.Empty;
                    }
                }
                // Reached only when there is no local user or the remote one is newer. The stored
                // user then carries local file paths or empty strings.
                userAdapter.UpdateUserInfo(user);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "DownloadUserImageAndUpdateDb报错");
            }
        }

        /// <summary>
        /// 下载图像
        /// </summary>
        /// <param name="imageRoot"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static string DownloadOnlineImage(string imageRoot, OnlineImage image)
        {
            // The return value stays empty when image is null, when DataType matches none of the
            // three branches, or when an exception occurs before a branch assigns it.
            string rp = string.Empty;
            try
            {
                if (image == null)
                {
                    return rp;
                }
                var imageFolder = Path.Combine(imageRoot, "image");
                if (!Directory.Exists(imageFolder))
                {
                    Directory.CreateDirectory(imageFolder);
                }
                // A new ID starts from a clone of the server record, and its thumbnail is fetched
                // with the "thumbnai" prefix. An existing row is reused as loaded from the
                // database.
                var localImage = imageAdapter.GetImageById(image.ID);
                if (localImage == null)
                {
                    localImage = image.Clone();
                    var fname = Path.GetFileName(image.ImagePath);
                    var ptd = Path.Combine(imageFolder, "thumbnai" + fname);
                    if (!File.Exists(ptd))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + image.Thumbnail, ptd);
                    }
                }
                // For an existing row localImage comes from the database, so the paths set below replace
                // its stored values.
                if (image.DataType == FileGroup.Image)
                {
                    var fname = Path.GetFileName(image.ImagePath);
                    rp = Path.Combine(imageFolder, fname);
                    // The download is skipped when the file already exists, so a file already on
                    // disk is never fetched again.
                    if (!File.Exists(rp))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, rp);
                    }
                    localImage.ImagePath = rp;
                }
                else if (image.DataType == FileGroup.DicomThree)
                {
                    // Each volume gets its own subfolder named by the image ID. CombineWithin
                    // throws if the ID leads outside imageFolder. That exception is caught below,
                    // nothing is stored, and an empty string is returned.
                    var fp = CombineWithin(imageFolder, image.ID);
                    if (!Directory.Exists(fp))
                    {
                        Directory.CreateDirectory(fp);
                    }
                    // The whole download is saved under this single fixed slice name.
                    rp = Path.Combine(fp, "Slice_0000.dcm");
                    if (!File.Exists(rp))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, rp);
                    }
                    localImage.ImagePath = rp;
                }
                else if (image.DataType == FileGroup.Cbct)
                {
                    var fp = CombineWithin(imageFolder, image.ID);
                    rp = Path.Combine(fp, "single.raw");
                    if (!Directory.Exists(Path.Combine(fp)))
                    {
                        Directory.CreateDirectory(fp);
                    }
                    var hp = Path.Combine(fp, "header.xml");
                    // Both the raw volume and header.xml are fetched only when the raw file is
                    // missing. An existing raw file with no header is not filled in.
                    if (!File.Exists(rp))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, rp);
                        DownloadFileHelper.DownloadFile(BaseUri + image.HeaderPath, hp);
                    }
                    localImage.ImagePath = rp;
                    localImage.HeaderPath = hp;
                }
                // This test uses ImageType, not DataType, so it runs independently of the branch
                // above. Each call creates a fresh GUID prefix, so repeated calls write new
                // history and profile files rather than reusing earlier ones.
                if (image.ImageType == ImageTypeEnum.Cbct)
                {
                    var fp = Path.Combine(imageRoot, "history");
                    if (!Directory.Exists(fp))
                    {
                        Directory.CreateDirectory(fp);
                    }
                    var fileName = Guid.NewGuid().ToString();
                    if (!string.IsNullOrEmpty(image.HistoryPath))
                    {
                        var his = Path.Combine(fp, fileName + "his.xml");
                        DownloadFileHelper.DownloadFile(BaseUri + image.HistoryPath, his);
                        localImage.HistoryPath = his;
                    }
                    if (!string.IsNullOrEmpty(image.AutoSoftline))
                    {
                        var ass = Path.Combine(fp, fileName + "profile.xml");
                        DownloadFileHelper.DownloadFile(BaseUri + image.AutoSoftline, ass);
                        localImage.AutoSoftline = ass;
                    }
                }
                // Writes either the new clone or the existing row, now holding the local paths set
                // above.
                imageAdapter.CreateImageOrUpdate(localImage);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "下载图像异常");
            }

            // Returns the local path of the main image file, which the caller can open directly.
            return rp;

        }

        /// <summary>
        /// 下载缩略图
        /// </summary>
        /// <param name="path"></param>
        /// <param name="image"></param>
        public static void DownloadOnlineImageThumbnail(string path, OnlineImage image)
        {
            try
            {
                // Any existing row for this ID stops the method, so a thumbnail-only row is
                // created at most once, and rows already filled by DownloadOnlineImage are left
                // untouched.
                if (image == null || string.IsNullOrEmpty(image.Thumbnail) || imageAdapter.GetImageById(image.ID) != null)
                {
                    return;
                }
                var newImage = image.Clone();
                if (newImage.DataType == FileGroup.Image)
                {
                    // Only this branch creates path explicitly. In the volume branch,
                    // Directory.CreateDirectory also creates missing parent folders.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    var fname = Path.GetFileName(newImage.ImagePath);
                    var ptd = Path.Combine(path, "thumbnai" + fname);
                    if (!File.Exists(ptd))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + newImage.Thumbnail, ptd);
                    }
                    newImage.Thumbnail = ptd;
                }
                else if (newImage.DataType == FileGroup.DicomThree || newImage.DataType == FileGroup.Cbct)
                {
                    newImage.HeaderPath = string.Empty;
                    if (!Directory.Exists(CombineWithin(path, newImage.ID)))
                    {
                        Directory.CreateDirectory(CombineWithin(path, newImage.ID));
                    }
                    // The volume thumbnail goes into the same per-ID subfolder that
                    // DownloadOnlineImage uses for slices and raw data.
                    var ptd = CombineWithin(path, newImage.ID, "thumbnail.jpg");
                    if (!File.Exists(ptd))
                    {
                        DownloadFileHelper.DownloadFile(BaseUri + newImage.Thumbnail, ptd);
                    }
                    newImage.Thumbnail = ptd;
                }
                // All remaining file paths are cleared, so the stored row points only at the local
                // thumbnail. For a DataType outside these branches, Thumbnail keeps its server
                // value.
                newImage.AutoSoftline = string.Empty;
                newImage.HistoryPath = string.Empty;
                newImage.ImagePath = string.Empty;
                imageAdapter.CreateImageOrUpdate(newImage);

            }
            catch (Exception ex)
            {
                logger.Error(ex, "下载缩略图异常");
            }
        }

        /// <summary>
        /// 获取问题
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        public static OnlineQuestion GetQuestionById(string questionId)
        {
            // On failure, an empty OnlineQuestion is returned rather than null, so callers cannot
            // detect failure by a null check.
            OnlineQuestion question = new OnlineQuestion();
            try
            {
                Dictionary<string, string> pamas = new Dictionary<string, string>();
                pamas.Add("id", questionId);
                var data = HttpHelper.GetWithTocken(HttpHelper.GetQuestionByQuestionIdApi, pamas);
                JObject json = JObject.Parse(data);
                // Expects the question object directly under result, then maps it with the static
                // AutoMapper configuration.
                var item = JsonConvert.DeserializeObject<CephQuestionData>(json["result"].ToString());
                question = Mapper.Map<OnlineQuestion>(item);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取问题失败");
            }
            return question;
        }

        /// <summary>
        /// 获取回复
        /// </summary>
        /// <param name="replyId"></param>
        /// <returns></returns>
        public static OnlineReply GetReplyById(string replyId)
        {
            // As with GetQuestionById, failure yields an empty object, not null.
            OnlineReply reply = new OnlineReply();
            try
            {
                Dictionary<string, string> pamas = new Dictionary<string, string>();
                pamas.Add("id", replyId);
                var data = HttpHelper.GetWithTocken(HttpHelper.GetReplyByReplyIdApi, pamas);
                JObject json = JObject.Parse(data);
                var item = JsonConvert.DeserializeObject<CephReplyData>(json["result"].ToString());
                reply = Mapper.Map<OnlineReply>(item);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取回复失败");
            }
            return reply;
        }

        /// <summary>
        /// 下载回复
        /// </summary>
        /// <param name="reply"></param>
        /// <returns></returns>
        public static OnlineReply DownloadOnlineReply(OnlineReply reply)
        {

            try
            {
                // Returns null for a null reply or when no local patient owns the question. A
                // reply already stored locally is returned as is, without any download.
                if (reply == null)
                {
                    return null;
                }
                var dReply = replyAdapter.GetReplyById(reply.ID);
                if (dReply != null)
                {
                    return dReply;
                }
                var patient = patientAdapter.GetPatientByQuestionID(reply.QuestionID);
                if (patient == null)
                {
                    return null;
                }
                // The folder name joins the patient's name and code, for example Name "Li" and
                // Code "001" give basePath/Li001/image. CombineWithin throws if that name leads
                // outside basePath.
                var imagePath = CombineWithin(basePath, patient.Name + patient.Code, "image");
                // If Images is null, reading Count throws, and the failure is logged like any
                // other.
                if (reply.Images.Count > 0)
                {
                    if (!Directory.Exists(imagePath))
                    {
                        Directory.CreateDirectory(imagePath);
                    }
                    foreach (var item in reply.Images)
                    {
                        var fname = Path.GetFileName(item.ImagePath);
                        var ptd = Path.Combine(imagePath, fname);
                        // The thumbnail is generated locally from the downloaded full image by
                        // ImageUtils, not fetched from the server.
                        var ptm = Path.Combine(imagePath, "thumbnai" + fname);
                        if (!File.Exists(ptd))
                        {
                            DownloadFileHelper.DownloadFile(BaseUri + item.ImagePath, ptd);
                        }
                        if (!File.Exists(ptm))
                        {
                            ImageUtils.GetThumbnailImage(ptd, ptm);
                        }
                        // Each image's paths are rewritten in place on reply.Images before the row
                        // is saved, so the reply stored below carries the local paths too.
                        item.ImagePath = ptd;
                        item.Thumbnail = ptm;
                        replyImageAdapter.CreateOrUpdateImage(item);
                    }
                }
                // The history folder is created even when the reply has no XML files to download.
                var hp = CombineWithin(basePath, patient.Name + patient.Code, "history");
                if (!Directory.Exists(hp))
                {
                    Directory.CreateDirectory(hp);
                }
                if (!string.IsNullOrEmpty(reply.HistoryPath))
                {
                    // Files are named by reply ID, so one reply maps to one history file and one
                    // profile file.
                    var his = CombineWithin(hp, reply.ID + "his.xml");
                    DownloadFileHelper.DownloadFile(BaseUri + reply.HistoryPath, his);
                    reply.HistoryPath = his;
                }
                if (!string.IsNullOrEmpty(reply.AutoSoftline))
                {
                    var ass = CombineWithin(hp, reply.ID + "profile.xml");
                    DownloadFileHelper.DownloadFile(BaseUri + reply.AutoSoftline, ass);
                    reply.AutoSoftline = ass;
                }

                replyAdapter.CreateOrUpdateReply(reply);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "下载回复异常");
            }
            // After an exception, this returns the reply as modified up to that point, not null.
            return reply;
        }

        /// <summary>
        /// Joins baseDir with parts and throws InvalidOperationException unless the resolved full
        /// path lies strictly inside baseDir, compared case-insensitively. For example, baseDir
        /// C:\data with parts "..", "x" resolves to C:\x, which does not start with "C:\data\", so
        /// it throws. A rooted part such as D:\x replaces the base inside Path.Combine and is
        /// rejected the same way. Calling it with no parts resolves to baseDir itself, which lacks
        /// the trailing separator and also throws. The method returns the combined path, not the
        /// full path, so a relative base stays relative. A null or empty base is checked against
        /// the current directory.
        /// </summary>
        private static string CombineWithin(string baseDir, params string[] parts)
        {
            var combined = Path.Combine(new[] { baseDir ?? string.Empty }.Concat(parts).ToArray());
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            var prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(string.IsNullOrEmpty(combined) ? "." : combined);
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Path is outside of the base folder: " + combined);
            }
            return combined;
        }
    }
}
