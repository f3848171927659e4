/*
 * Signs this client in to a cloud consultation server, keeps a SignalR hub connection open, and
 * stores pushed or pending questions, replies and user images locally. Login posts credentials and
 * writes the returned tokens, user id and user record into the shared config. StartNetWorkService
 * then runs, in order, re-login, hub connect and a bulk fetch of undelivered items. Questions and
 * replies, whether fetched in bulk or pushed over the hub, go through DownloadOnlineQuestion or
 * DownloadOnlineReply: these save files under a per-patient folder, swap server paths for local
 * ones, persist through the adapters and mark the item downloaded on the server. The UI learns of
 * changes only through the static action delegates.
 */
using AutoMapper;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.Cipher;
using QuanoVio.CephPro.Utility.HttpHelper;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using TextEncoder = System.Text.Encodings.Web.TextEncoder;
using UrlEncoder = System.Text.Encodings.Web.UrlEncoder;

namespace QuanoVio.CephPro.CloudDiagnosis.WebApi
{
    /// <summary>
    /// Almost every member is static and shares the config, the adapters and one hub connection;
    /// the two instance methods at the end still go through that static connection.
    /// </summary>
    public class OnlineHelper
    {
        private readonly static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Login and LoginSession write the access tokens, user id and current user here; the
        /// socket, download and certification code read them back.
        /// </summary>
        private readonly static GlobalConfig config = GlobalConfig.GetInstance(false);
        /// <summary>
        /// Read once when the type is initialised; every server path is appended to it by plain
        /// string concatenation, with no separator added.
        /// </summary>
        public static string BaseUri = ConfigurationManager.AppSettings["CloudServerAddress"];
        /// <summary>
        /// Computed once from BaseUri when the type is initialised, so a later assignment to
        /// BaseUri does not change the hub address.
        /// </summary>
        public static string SocketUrl = BaseUri + "signalr-cephHub";
        static OnlineUserAdapter userAdapter = new OnlineUserAdapter();
        public static OnlineQuestionAdapter questionAdapter = new OnlineQuestionAdapter();
        public static OnlinePatientAdapter patientAdapter = new OnlinePatientAdapter();
        public static OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();
        public static OnlineReplyAdapter replyAdapter = new OnlineReplyAdapter();
        public static OnlineReplyImageAdapter replyImageAdapter = new OnlineReplyImageAdapter();

        /// <summary>
        /// Root for all patient files; folders under it are built with CombineWithinBase, which
        /// refuses any path that resolves outside it.
        /// </summary>
        public static string basePath = config.SystemConfig.CloudImagePath;
        /// <summary>
        /// Local folder for user avatars and user images; DownloadOnlineQuestion and
        /// UpdateLocalExperts create it when it is missing.
        /// </summary>
        public static string avatarPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudAvatar");

        /// <summary>
        /// 刷新用户信息
        /// </summary>
        public static Action RefreshUserAction;

        /// <summary>
        /// 消息提示
        /// </summary>
        public static Action<string, NotifyTypeEnum> NotifyMessageAction;

        /// <summary>
        /// 云端消息
        /// </summary>
        public static Action<string, NotifyTypeEnum, AnswerStateEnum, string> CloudMessageAction;

        /// <summary>
        /// Online login
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static LoginResponse Login(string userName, string pwd)
        {
            // The status starts as Error, so every early return or unmatched certificate state
            // reports failure unless a branch below sets it.
            LoginResponse response = new LoginResponse();
            response.LoginStatus = LoginStatusEnum.Error;
            try
            {
                var pwdWithSalt = pwd;
                var parms = new Dictionary<string, string>
                {
                    {"userNameOrPhone", userName },
                    {"password",pwdWithSalt},
                    {"rememberClient","true" }
                };
                // The body is a JSON object of three string values, so rememberClient is sent as
                // the text "true".
                var authResult = HttpHelper.Post(JsonConvert.SerializeObject(parms), HttpHelper.AuthenticateApi);
                // An empty reply is treated as a network failure and returns at once with status
                // Error.
                if (string.IsNullOrEmpty(authResult))
                {
                    response.Message = QuanoVio.I18N.I18N._("登录异常，请检查网络状态后重试！");
                    return response;
                }
                // Malformed JSON, or a missing field read below, throws; the catch turns this into
                // status Error with the exception message.
                JObject authObj = JObject.Parse(authResult);
                if ((bool)authObj["success"])
                {
                    // The tokens and user id are in the shared config before the user-info request
                    // below is made.
                    config.AccessToken = authObj["result"]["accessToken"].ToString();
                    config.EncryptedAccessToken = authObj["result"]["encryptedAccessToken"].ToString();
                    config.OnlineUserId = Convert.ToInt64(authObj["result"]["userId"]);
                    // The refresh callback is started asynchronously and not awaited, so it can
                    // run while the user record below is still being built.
                    RefreshUserAction?.BeginInvoke(null, null);

                    string userResult = HttpHelper.GetWithTockenById(HttpHelper.GetCephUserApi);
                    JObject userObj = JObject.Parse(userResult);
                    if ((bool)userObj["success"])
                    {
                        // The certificate state sets both the stored UserState and the login
                        // status chosen further down.
                        int state = Convert.ToInt32(userObj["result"]["certificateState"]);
                        OnlineUser user = new OnlineUser();
                        user.UserName = userName;
                        // The password is kept AES-encrypted as Base64; StartNetWorkService
                        // decrypts it to sign in again without asking the user.
                        user.Password = AesHelper.AesEncryptorBase64(pwd);
                        user.RealName = userObj["result"]["realName"].ToString();
                        user.PhoneNumber = (userObj["result"]["phoneNumber"]).ToString();
                        user.HospitalName = (userObj["result"]["hospitalName"]).ToString();
                        user.OnLineUserId = config.OnlineUserId;
                        user.UserType = (UserTypeEnum)Convert.ToInt32((userObj["result"]["cephProRole"]));
                        user.IsActive = true;
                        user.IsEnable = true;
                        user.Gender = Convert.ToInt32(userObj["result"]["sexual"]);
                        user.UserState = (UserStateEnum)state;
                        user.CreationTime = DateTime.Now;
                        // A null or empty updateTime falls back to the current local time, the
                        // same as CreationTime.
                        if (!string.IsNullOrEmpty(userObj["result"]["updateTime"].ToString()))
                        {
                            user.UpdateTime = Convert.ToDateTime((userObj["result"]["updateTime"]).ToString());
                        }
                        else
                        {
                            user.UpdateTime = DateTime.Now;
                        }
                        // The record is saved and made current before the state is checked, so
                        // uncertified and rejected users are stored and current as well.
                        userAdapter.CreateOnlineUser(user);
                        config.CurrentOnlineUser = user;

                        // A state other than these three leaves the status as Error with no
                        // message.
                        if (state == (int)UserStateEnum.UnCertified)
                        {
                            response.LoginStatus = LoginStatusEnum.Uncertified;
                            response.Message = QuanoVio.I18N.I18N._("当前Online帐号尚未审核请耐心等待！");
                        }
                        else if (state == (int)UserStateEnum.Certified)
                        {
                            response.LoginStatus = LoginStatusEnum.LoginSuccess;
                            response.Message = QuanoVio.I18N.I18N._("登录成功！");
                        }
                        else if (state == (int)UserStateEnum.Reject)
                        {
                            response.LoginStatus = LoginStatusEnum.UncertifiedReject;
                            response.Message = QuanoVio.I18N.I18N._("当前Online帐号审核未通过，如需重新审核请联系管理员！");
                        }
                    }
                    else
                    {
                        // Error code 101 from the user-info call means the account lacks this
                        // service's permission; every other code becomes a generic error.
                        if (userObj["error"]["code"].ToString() == "101")
                        {
                            response.LoginStatus = LoginStatusEnum.CephProWithoutPermission;
                            response.Message = QuanoVio.I18N.I18N._("当前Online帐号未开通Ceph云诊疗权限，请联系管理人员！");
                        }
                        else
                        {
                            response.LoginStatus = LoginStatusEnum.Error;
                            response.Message = QuanoVio.I18N.I18N._("登录异常!");
                        }
                    }
                }
                else
                {
                    // The server's own error text is logged and returned to the caller as the
                    // message.
                    string msg = authObj["error"]["message"].ToString();
                    logger.Error(msg);
                    response.LoginStatus = LoginStatusEnum.Error;
                    response.Message = msg;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "登录异常");
                response.LoginStatus = LoginStatusEnum.Error;
                response.Message = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// 激活session
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static LoginResponse LoginSession(string userName, string pwd, OnlineUser user)
        {
            // Unlike Login, this starts as success and only re-authenticates: it fetches no user
            // info and saves no local record.
            LoginResponse response = new LoginResponse();
            response.LoginStatus = LoginStatusEnum.LoginSuccess;
            try
            {
                var pwdWithSalt = pwd;
                var parms = new Dictionary<string, string>
                {
                    {"userNameOrPhone", userName },
                    {"password",pwdWithSalt},
                    {"rememberClient","true" }
                };
                var authResult = HttpHelper.Post(JsonConvert.SerializeObject(parms), HttpHelper.AuthenticateApi);
                if (string.IsNullOrEmpty(authResult))
                {
                    response.Message = QuanoVio.I18N.I18N._("登录异常，请检查网络状态后重试！");
                }
                JObject authObj = JObject.Parse(authResult);
                if ((bool)authObj["success"])
                {
                    config.AccessToken = authObj["result"]["accessToken"].ToString();
                    config.EncryptedAccessToken = authObj["result"]["encryptedAccessToken"].ToString();
                    config.OnlineUserId = Convert.ToInt64(authObj["result"]["userId"]);
                    RefreshUserAction?.BeginInvoke(null, null);
                    // The user object passed in becomes the current user as it is; nothing here
                    // checks it against the returned user id.
                    config.CurrentOnlineUser = user;
                }
                else
                {
                    string msg = authObj["error"]["message"].ToString();
                    logger.Error(msg);
                    response.LoginStatus = LoginStatusEnum.Error;
                    response.Message = msg;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "登录异常");
                response.LoginStatus = LoginStatusEnum.Error;
                response.Message = ex.Message;
            }
            return response;
        }

        /// <summary> 
        /// 获取Uri资源中的Stream 
        /// </summary> 
        /// <returns></returns> 
        public static Stream GetFileStream(string path)
        {
            // Reads the whole response into memory in 1024-byte chunks and returns it rewound to
            // position 0, so the caller reads from the start and owns the stream.
            try
            {
                // The path is appended straight to BaseUri, so it must be relative to the server
                // root.
                WebRequest request = WebRequest.Create(BaseUri + path);
                WebResponse response = request.GetResponse();
                Stream resStream = response.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                byte[] bytes = new byte[1024];
                var n = 0;
                while ((n = resStream.Read(bytes, 0, 1024)) > 0)
                {
                    ms.Write(bytes, 0, n);
                }
                resStream.Flush();
                resStream.Close();
                ms.Position = 0;
                return ms;
            }
            catch (Exception ex)
            {
                // Any failure, network or HTTP, is logged and yields null rather than an
                // exception.
                logger.Error(ex.Message, "获取http静态资源文件流异常");
                return null;
            }
        }

        /// <summary>
        /// 开启在线服务
        /// </summary>
        public static void StartNetWorkService()
        {
            // Runs only when a user is remembered; otherwise nothing starts.
            if (config.CurrentOnlineUser != null)
            {
                // Runs on a background thread in a fixed order: refresh tokens, reload the user,
                // connect the hub with the new token, then fetch pending items.
                Task.Run(() =>
                {
                    // The login result is ignored, so the later steps run even if sign-in fails,
                    // using whatever tokens the config already holds.
                    Login(config.CurrentOnlineUser.UserName, AesHelper.AesDecryptorBase64(config.CurrentOnlineUser.Password));
                    // Reloads the current user from the local store by the id Login just wrote,
                    // replacing the object Login set.
                    config.CurrentOnlineUser = userAdapter.GetOnlineUserById(config.OnlineUserId);
                    StartSocketService();
                    GetUnDownloadedData();
                });
            }
        }

        /// <summary>
        /// 获取在线专家列表
        /// </summary>
        /// <returns></returns>
        public static void GetCloudExperts()
        {
            // On an empty or unsuccessful reply, config.Experts keeps its previous value and no
            // images are downloaded.
            var replyResult = HttpHelper.GetExpertList(HttpHelper.GetExpertListApi);
            if (!string.IsNullOrEmpty(replyResult))
            {
                JObject replyObj = JObject.Parse(replyResult);
                if ((bool)replyObj["success"])
                {
                    List<CephUserData> cephUsers = JsonConvert.DeserializeObject<List<CephUserData>>(replyObj["result"].ToString());
                    // The AutoMapper result replaces the whole expert list; each expert's images
                    // are then fetched and saved one by one.
                    config.Experts = Mapper.Map<List<OnlineUser>>(cephUsers);
                    UpdateLocalExperts(config.Experts);
                }
            }
        }

        /// <summary>
        /// 获取未下载的数据
        /// </summary>
        public static void GetUnDownloadedData()
        {
            // Fire-and-forget: the caller returns before anything is downloaded, and errors
            // outside the per-item catches are lost in the task.
            Task.Run(() =>
            {
                GetCloudExperts();
                string result = HttpHelper.GetWithTockenById(HttpHelper.GetUnDownloadedMsgApi);
                if (!string.IsNullOrEmpty(result))
                {
                    JObject obj = JObject.Parse(result);
                    if ((bool)obj["success"])
                    {
                        List<CephQuestionData> cephQuestions = JsonConvert.DeserializeObject<List<CephQuestionData>>(obj["result"]["questionList"].ToString());
                        List<CephReplyData> cephReplys = JsonConvert.DeserializeObject<List<CephReplyData>>(obj["result"]["replyList"].ToString());
                        var questions = Mapper.Map<List<OnlineQuestion>>(cephQuestions);
                        var replys = Mapper.Map<List<OnlineReply>>(cephReplys);
                        // Questions are stored before replies, so a reply in the same batch can
                        // find the patient its question brought in through GetPatientByQuestionID.
                        foreach (var item in questions)
                        {
                            DownloadOnlineQuestion(item);
                        }
                        foreach (var item in replys)
                        {
                            DownloadOnlineReply(item);
                        }
                    }
                }
            });
        }
        /// <summary>
        /// 下载患者提问数据
        /// </summary>
        /// <param name="question"></param>
        /// <returns></returns>
        public static void DownloadOnlineQuestion(OnlineQuestion question)
        {
            // Any exception stops the rest of this question: it is logged, and the
            // mark-as-downloaded post at the end is not sent.
            var patient = question.RefPatient;
            try
            {
                if (!Directory.Exists(avatarPath))
                {
                    Directory.CreateDirectory(avatarPath);
                }
                // The sender's images and record are handled before the question's own files.
                DownloadUserImageAndUpdateDb(question.RefOnlineUser);//下载图片

                var patientBasePath = basePath;
                // Plain images go to basePath/<name+code>/image; for example, name "Ann" and code
                // "007" give the folder Ann007/image.
                string imagePath = CombineWithinBase(patientBasePath, patient.Name + patient.Code, "image");
                foreach (var image in question.Images)
                {
                    // Each of the three data types downloads its own set of files and rewrites
                    // ImagePath and Thumbnail to the local copies.
                    if (image.DataType == FileGroup.Image)
                    {
                        if (!Directory.Exists(imagePath))
                        {
                            Directory.CreateDirectory(imagePath);
                        }
                        var fileName = Path.GetFileName(image.ImagePath);
                        string savePath = Path.Combine(imagePath, fileName);
                        string thumbnailPath = Path.Combine(imagePath, "thumbnail" + fileName);
                        // Files already on disk are not fetched again, and thumbnails for plain
                        // images are made locally from the saved file.
                        if (!File.Exists(savePath))
                        {
                            DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, savePath);
                        }
                        if (!File.Exists(thumbnailPath))
                        {
                            ImageUtils.GetThumbnailImage(savePath, thumbnailPath);
                        }
                        image.ImagePath = savePath;
                        image.Thumbnail = thumbnailPath;
                    }
                    else if (image.DataType == FileGroup.DicomImage)
                    {
                        // A 2D DICOM image gets its own folder named by the image ID, holding one
                        // slice file and the server's thumbnail.
                        string savePath1 = CombineWithinBase(imagePath, image.ID);
                        if (!Directory.Exists(savePath1))
                        {
                            Directory.CreateDirectory(savePath1);
                        }
                        string fullPath = Path.Combine(savePath1, "Slice_0000.dcm");
                        string dicomThumbnail = Path.Combine(savePath1, "thumbnail.jpg");
                        // Only the slice file is checked; when it exists the thumbnail is neither
                        // downloaded nor checked.
                        if (!File.Exists(fullPath))
                        {
                            DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, fullPath);
                            DownloadFileHelper.DownloadFile(BaseUri + image.Thumbnail, dicomThumbnail);
                        }
                        image.ImagePath = fullPath;
                        image.Thumbnail = dicomThumbnail;
                    }
                    else if (image.DataType == FileGroup.DicomImage3D)
                    {
                        // A 3D image gets a raw volume, an XML header and a thumbnail in a folder
                        // named by its ID; all three are fetched only when the raw file is
                        // missing.
                        string savePath1 = CombineWithinBase(imagePath, image.ID);
                        string fullPath = Path.Combine(savePath1, "single.raw");
                        if (!Directory.Exists(savePath1))
                        {
                            Directory.CreateDirectory(savePath1);
                        }
                        string dicomThumbnail = Path.Combine(savePath1, "thumbnail.jpg");
                        string headerFullPath = Path.Combine(savePath1, "header.xml");
                        if (!File.Exists(fullPath))
                        {
                            DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, fullPath);
                            DownloadFileHelper.DownloadFile(BaseUri + image.Thumbnail, dicomThumbnail);
                            DownloadFileHelper.DownloadFile(BaseUri + image.HeaderPath, headerFullPath);
                        }
                        image.ImagePath = fullPath;
                        image.Thumbnail = dicomThumbnail;
                        image.HeaderPath = headerFullPath;
                    }

                    // Introduction images also carry history and profile XML, saved in the history
                    // folder under the question ID and downloaded every time, overwriting any
                    // earlier copy.
                    if (image.ImageType == ImageTypeEnum.Introduction)
                    {
                        string savePath = CombineWithinBase(patientBasePath, patient.Name + patient.Code, "history");
                        if (!Directory.Exists(savePath))
                        {
                            Directory.CreateDirectory(savePath);
                        }
                        if (!string.IsNullOrEmpty(image.HistoryPath))
                        {
                            string fullPath = CombineWithinBase(savePath, question.ID + "his.xml");
                            DownloadFileHelper.DownloadFile(BaseUri + image.HistoryPath, fullPath);
                            image.HistoryPath = fullPath;
                        }
                        if (!string.IsNullOrEmpty(image.AutoSoftline))
                        {
                            string fullPath = CombineWithinBase(savePath, question.ID + "profile.xml");
                            DownloadFileHelper.DownloadFile(BaseUri + image.AutoSoftline, fullPath);
                            image.AutoSoftline = fullPath;
                        }
                    }
                    // The image row is written only after its paths point at local files.
                    onlineImageAdapter.CreateImageOrUpdate(image);
                }
                // Patient, then question, are saved before the server is told; messageType "1"
                // marks a question, and DownloadOnlineReply uses "2" for replies.
                patientAdapter.CreateOrUpdatePatient(patient);
                questionAdapter.CreateOrUpdateQuestion(question);
                //更新服务器上数据状态
                HttpHelper.PostWithTocken(JsonConvert.SerializeObject(new Dictionary<string, string>()
                   {
                      { "qaId", question.ID},
                      { "messageType", "1"},
                   }), HttpHelper.MarkAsDownloadedApi);

            }
            catch (Exception ex)
            {
                logger.Error(ex, "下载提问异常");
            }
        }

        /// <summary>
        /// 下载回复数据
        /// </summary>
        /// <param name="reply"></param>
        /// <returns></returns>
        public static void DownloadOnlineReply(OnlineReply reply)
        {
            try
            {
                // The patient is looked up through the reply's question; with no local patient the
                // reply is dropped quietly and not marked downloaded.
                var patient = patientAdapter.GetPatientByQuestionID(reply.QuestionID);
                if (patient == null)
                {
                    return;
                }
                var patientBasePath = basePath;
                string imagePath = CombineWithinBase(patientBasePath, patient.Name + patient.Code, "image");
                // Reply images are all handled as plain images: each is saved by file name in the
                // patient's image folder and gets a local thumbnail.
                if (reply.Images.Count > 0)
                {
                    if (!Directory.Exists(imagePath))
                    {
                        Directory.CreateDirectory(imagePath);
                    }
                    foreach (var image in reply.Images)
                    {
                        var fileName = Path.GetFileName(image.ImagePath);
                        string savePath = Path.Combine(imagePath, fileName);
                        string thumbnailPath = Path.Combine(imagePath, "thumbnail" + fileName);
                        if (!File.Exists(savePath))
                        {
                            DownloadFileHelper.DownloadFile(BaseUri + image.ImagePath, savePath);
                        }
                        if (!File.Exists(thumbnailPath))
                        {
                            ImageUtils.GetThumbnailImage(savePath, thumbnailPath);
                        }
                        image.ImagePath = savePath;
                        image.Thumbnail = thumbnailPath;
                        // Each reply image is saved as soon as its paths are local, so an error on
                        // a later image leaves the earlier ones stored.
                        replyImageAdapter.CreateOrUpdateImage(image);
                    }
                }

                // The history folder is created even when the reply has no XML to put in it.
                string savePath1 = CombineWithinBase(patientBasePath, patient.Name + patient.Code, "history");
                if (!Directory.Exists(savePath1))
                {
                    Directory.CreateDirectory(savePath1);
                }
                if (!string.IsNullOrEmpty(reply.HistoryPath))
                {
                    // History and profile files are named by the reply ID and downloaded each
                    // time, replacing any earlier copy.
                    string fullPath = CombineWithinBase(savePath1, reply.ID + "his.xml");
                    DownloadFileHelper.DownloadFile(BaseUri + reply.HistoryPath, fullPath);
                    reply.HistoryPath = fullPath;
                }
                if (!string.IsNullOrEmpty(reply.AutoSoftline))
                {
                    string fullPath = CombineWithinBase(savePath1, reply.ID + "profile.xml");
                    DownloadFileHelper.DownloadFile(BaseUri + reply.AutoSoftline, fullPath);
                    reply.AutoSoftline = fullPath;
                }
                // The reply row is written with local XML paths before the server mark with
                // messageType "2".
                replyAdapter.CreateOrUpdateReply(reply);
                //更新服务器上数据状态
                HttpHelper.PostWithTocken(JsonConvert.SerializeObject(new Dictionary<string, string>()
                   {
                      { "qaId", reply.ID},
                      { "messageType", "2"},
                   }), HttpHelper.MarkAsDownloadedApi);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "下载回复异常");
            }
        }

        /// <summary>
        /// 下载用户资料
        /// </summary>
        public static void DownloadUserImageAndUpdateDb(OnlineUser user)
        {
            try
            {
                // The stored copy of the user decides whether the images must be downloaded again.
                OnlineUser onlineUser = userAdapter.GetOnlineUserById(user.OnLineUserId);
                // The passed user is marked inactive whatever happens below, including the early
                // return.
                user.IsActive = false;//离线状态
                if (onlineUser != null)
                {
                    // Times are compared at minute precision by formatting and re-parsing: a local
                    // 10:05:59 and a server 10:05:01 both become 10:05, count as equal, and the
                    // local images are reused without a download or database write; the signed-in
                    // user is never skipped this way.
                    if (DateTime.Parse(onlineUser.UpdateTime.ToString("yyyy-MM-dd HH:mm")) >= DateTime.Parse(user.UpdateTime.ToString("yyyy-MM-dd HH:mm"))
                    && onlineUser.OnLineUserId != config.OnlineUserId)
                    {
                        user.AvatarImage = onlineUser.AvatarImage;
                        user.UserImage = onlineUser.UserImage;
                        return;
                    }
                }

                // A failed download empties the path rather than keeping the server path, so only
                // local paths or empty strings are stored.
                if (!string.IsNullOrEmpty(user.AvatarImage))
                {
                    var fileName = Path.GetFileName(user.AvatarImage);
                    var savePath = Path.Combine(avatarPath, fileName);
                    var result = DownloadFileHelper.DownloadFile(BaseUri + user.AvatarImage, savePath);
                    if (result)
                    {
                        user.AvatarImage = savePath;
                    }
                    else
                    {
                        user.AvatarImage = string.Empty;
                    }
                }
                if (!string.IsNullOrEmpty(user.UserImage))
                {
                    var fileName = Path.GetFileName(user.UserImage);
                    var savePath = Path.Combine(avatarPath, fileName);
                    var result = DownloadFileHelper.DownloadFile(BaseUri + user.UserImage, savePath);
                    if (result)
                    {
                        user.UserImage = savePath;
                    }
                    else
                    {
                        user.UserImage = string.Empty;
                    }
                }
                // Saves the user with the paths set above; any exception in this method is logged
                // and not rethrown.
                userAdapter.UpdateUserInfo(user);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "DownloadUserImageAndUpdateDb报错");
            }
        }

        /// <summary>
        /// 更新医生专家资料
        /// </summary>
        /// <param name="users"></param>
        public static void UpdateLocalExperts(List<OnlineUser> users)
        {
            if (!Directory.Exists(avatarPath))
            {
                Directory.CreateDirectory(avatarPath);
            }
            // Users are handled one at a time; a failure for one is caught inside
            // DownloadUserImageAndUpdateDb and does not stop the loop.
            foreach (var item in users)
            {
                DownloadUserImageAndUpdateDb(item);
            }
        }

        /// <summary>
        /// 保存头像图片到本地
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string SaveAvatarImage(string path)
        {
            string localPath = string.Empty;
            var result = GetFileStream(path);

            return localPath;
        }

        /// <summary>
        /// The one hub connection shared by start, stop, the send methods and the reconnect
        /// handler, which compares against it to tell whether it has been replaced.
        /// </summary>
        static HubConnection _hubProxy;
        /// <summary>
        /// async void: callers cannot await the connection, and failures during setup or the first
        /// start are only logged.
        /// </summary>
        public static async void StartSocketService()
        {
            try
            {
                // One connection at a time: the previous user's is closed, so it no longer takes
                // that user's messages.
                StopSocketService();
                // The encrypted access token goes in the query string as enc_auth_token, so Login
                // must have run first for the hub to be authenticated.
                var queryString = GetQueryString(config.EncryptedAccessToken);
                // The local copy lets the Closed handler tell whether this connection is still the
                // current one.
                var connection = _hubProxy = new HubConnectionBuilder()
                    .WithUrl(SocketUrl + queryString)
                    .Build();
                // Three server pushes are wired to the local handlers for new questions, new
                // replies and certificate changes.
                _hubProxy.On<CephQuestionData>("questionChannel", (msg) =>
                {
                    ReceiveQuestion(msg);
                });
                _hubProxy.On<CephReplyData>("replyChannel", (msg) =>
                {
                    ReceiveReply(msg);
                });
                _hubProxy.On<CephCertificateStatusData>("certificateStatusNotice", (msg) =>
                {
                    UpdateOnlineUserInfo(msg);
                });

                // Ten minutes is used for both the keep-alive interval and the server timeout.
                TimeSpan heartbeatInterval = new TimeSpan(0, 10, 00);
                _hubProxy.KeepAliveInterval = heartbeatInterval;
                _hubProxy.ServerTimeout = heartbeatInterval;

                // Counts reconnect attempts for this connection only; it is captured by the
                // handler and used only in the log line.
                int count = 0;
                _hubProxy.Closed += async (error) =>
                {
                    // A connection closed by StopSocketService stays closed.
                    if (connection != _hubProxy)
                    {
                        return;
                    }
                    // Waits a random whole number of seconds from 0 to 4, since the upper bound of
                    // Next is exclusive.
                    await Task.Delay(new Random().Next(0, 5) * 1000);
                    logger.Info(String.Format(@"第{0}次触发socket重连，连接时间：", ++count) + DateTime.Now.ToString());
                    await _hubProxy.StartAsync();
                };

                // The handlers and the Closed event are set up before the first start, so no push
                // or early close is missed.
                await _hubProxy.StartAsync();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "socket服务启动异常");
            }
        }

        /// <summary>
        /// Closes the hub connection of the user signed in until now (sign-out, or another sign-in).
        /// </summary>
        public static void StopSocketService()
        {
            // Clearing the field before stopping makes the Closed handler see a different
            // connection and skip its reconnect; StopAsync is not awaited.
            var connection = _hubProxy;
            _hubProxy = null;
            connection?.StopAsync();
        }

        /// <summary>
        /// 收到提问
        /// </summary>
        public static void ReceiveQuestion(CephQuestionData questionData)
        {
            try
            {
                // The pushed data is mapped and stored the same way as the bulk download.
                var question = Mapper.Map<OnlineQuestion>(questionData);
                DownloadOnlineQuestion(question);
                //推送消息
                string message = string.Format(QuanoVio.I18N.I18N._("收到{0}一条新的提问"), question.RefOnlineUser.RealName);
                CloudMessageAction?.Invoke(message, NotifyTypeEnum.CloudMessage, AnswerStateEnum.UnChecked, question.ID);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "socket下载提问异常");
            }
        }

        /// <summary>
        /// 收到回复
        /// </summary>
        public static void ReceiveReply(CephReplyData replyData)
        {
            try
            {
                var reply = Mapper.Map<OnlineReply>(replyData);
                DownloadOnlineReply(reply);
                // The sender's name comes from the local user store; an unknown sender gives an
                // empty name in the message.
                var user = userAdapter.GetOnlineUserById(reply.SenderID);
                string userName = user == null ? string.Empty : user.RealName;
                string message = string.Format(QuanoVio.I18N.I18N._("收到{0}一条新的回复"), userName);
                // The answer state passed with the notice is looked up for this question and the
                // reply's receiver.
                var answerState = questionAdapter.GetQuestionAnswerState(replyData.QuestionID, reply.ReceiverID);
                CloudMessageAction?.Invoke(message, NotifyTypeEnum.CloudMessage, answerState, replyData.QuestionID);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "socket下载回复异常");
            }
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="cephCertificate"></param>
        public static void UpdateOnlineUserInfo(CephCertificateStatusData cephCertificate)
        {
            // Needs a current user in config; there is no null check here, so a notice with no
            // current user throws on the handler's thread.
            if (cephCertificate.IsCertificated)
            {
                config.CurrentOnlineUser.UserState = UserStateEnum.Certified;
            }
            else
            {
                config.CurrentOnlineUser.UserState = UserStateEnum.Reject;
            }
            // The new state is written to the local store under the signed-in user id.
            userAdapter.UpateUserActiveStatus(config.OnlineUserId, config.CurrentOnlineUser.UserState);
            string message = config.CurrentOnlineUser.UserName;
            if (cephCertificate.IsCertificated)
            {
                message += QuanoVio.I18N.I18N._("审核通过！");
                //审核通过，合并在线列表
                Task.Run(() =>
                {
                    GetCloudExperts();
                });
            }
            else
            {
                message += QuanoVio.I18N.I18N._("审核未通过！");
            }
            // The user name followed by the approved or rejected text goes to the console notice.
            NotifyMessageAction?.Invoke(message, NotifyTypeEnum.CloudConsole);
        }

        /// <summary>
        /// Joins the parts under baseDir and throws if the result resolves outside it; the
        /// unnormalised combined path is returned.
        /// </summary>
        private static string CombineWithinBase(string baseDir, params string[] parts)
        {
            // An absolute part makes Path.Combine drop baseDir, so the check below then fails and
            // throws.
            string combined = Path.Combine(baseDir, Path.Combine(parts));
            // An empty baseDir falls back to the current directory; the trailing separator stops
            // D:\Cloud2 from passing as a child of D:\Cloud.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(combined);
            // The comparison ignores case; for example, base D:\Cloud with parts Ann007 and image
            // passes, while a part of ..\x resolves to D:\x and throws.
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Path is outside of the storage folder: " + combined);
            }
            return combined;
        }

        /// <summary>
        /// Examples: token "a b" with nothing appended gives "?enc_auth_token=a%20b"; no token with
        /// "x=1" gives "?x=1"; both give "?enc_auth_token=...&amp;x=1"; neither gives an empty
        /// string.
        /// </summary>
        private static string GetQueryString(string accessToken, string appendQueryString = "")
        {
            if (String.IsNullOrWhiteSpace(accessToken) && String.IsNullOrWhiteSpace(appendQueryString))
            {
                return String.Empty;
            }

            var queryString = @"?";

            if (!String.IsNullOrWhiteSpace(accessToken))
            {
                queryString += "enc_auth_token=" + UrlEncoder.Create().Encode(accessToken);
            }

            if (String.IsNullOrWhiteSpace(appendQueryString))
            {
                return queryString;
            }

            // A length of 1 means only "?" is present, so the extra text is added without an
            // ampersand.
            if (queryString.Length == 1)
            {
                queryString += appendQueryString;
            }
            else
            {
                queryString = queryString + "&" + appendQueryString;
            }

            return queryString;
        }

        /// <summary>
        /// Calls the hub method on the shared static connection; async void, so the caller cannot
        /// await it or see a failure.
        /// </summary>
        public async void SendQuestion(string question, long receiverId)
        {
            await _hubProxy.InvokeAsync<string>("QuestionChannel", "", receiverId);
        }

        /// <summary>
        /// Same pattern as SendQuestion, calling the reply hub method instead.
        /// </summary>
        public async void SendReply(string reply, long receiverId)
        {
            await _hubProxy.InvokeAsync<string>("ReplyChannel", "", receiverId);
        }
    }

    /// <summary>
    /// The status and text that Login and LoginSession return; Message stays null when a status is
    /// set without one.
    /// </summary>
    public class LoginResponse
    {
        public LoginStatusEnum LoginStatus { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Payload of the certificateStatusNotice push; only IsCertificated is read here.
    /// </summary>
    public class CephCertificateStatusData
    {
        public long ID { get; set; }
        public bool IsCertificated { get; set; }
    }
}
