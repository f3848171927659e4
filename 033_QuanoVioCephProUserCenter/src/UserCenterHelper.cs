/*
 * Wraps the user-center web API for membership. It loads the member's enabled permissions,
 * permission icons, buyable member products and doctor profile into instance fields and static
 * caches, and answers permission checks from them. Init runs GetJurisdictionList, GetMemberList
 * and GetDoctorInfo in that order. The public CheckJurisdiction overloads then read IsMember,
 * Doctor and the static DoctorJurisdictions set, and after a failed check they reload the list
 * once and retry. Quota questions go through GetSurplus to GetUserStorageAllowance, which fetches
 * member info again on each call. Order, payment and renewal methods post to or query the same API
 * and turn its JSON success flag into booleans or fallback values, while several calls return
 * early when the configured management mode is 关闭.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.UserCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IdentityModel.Client;
using System.Net.Http;
using QuanoVio.CephPro.CloudStore;
using System.Drawing;

namespace QuanoVio.CephPro.UserCenter
{
    /// <summary>
    /// Singleton: the constructor is private, so callers go through Instance, and the caches below
    /// live on that one object or in static fields.
    /// </summary>
    public class UserCenterHelper
    {
        /// <summary>
        /// Static, assigned by the constructor and read only by GetDoctorInfo, to download the
        /// certificate from the 麓影存储 library.
        /// </summary>
        private static CloudFileTransfer cloudFileTransfer = null;
        /// <summary>
        /// Read once when the type loads. The AuthorityManagement checks, the current user id and
        /// the file library settings all come from this object.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private UserCenterHelper()
        {
            // Because the field is static, each construction would replace it; Instance constructs
            // only while _Instance is still null.
            cloudFileTransfer = new CloudFileTransfer();

        }

        private static UserCenterHelper _Instance { get; set; }

        public static UserCenterHelper Instance
        {
            get
            {
                // Created lazily on first access, and later reads return the same object, so Init
                // only needs to run once on it.
                if (_Instance == null)
                {
                    _Instance = new UserCenterHelper();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 用户权限列表
        /// </summary>
        public List<PermissionInfoVO> Jurisdictions = new List<PermissionInfoVO>();

        /// <summary>
        /// 权限图标列表
        /// </summary>
        public List<GetIconResult> IconResults = new List<GetIconResult>();

        /// <summary>
        /// 会员价格列表
        /// </summary>
        public List<MemberInfoVO> MemberProductInfos = new List<MemberInfoVO>();

        /// <summary>
        /// 医生信息
        /// </summary>
        public DoctorInfo Doctor = new DoctorInfo();

        /// <summary>
        /// 是否开通会员
        /// </summary>
        public bool IsMember = false;

        /// <summary>
        /// 当前用户已启用的权限
        /// </summary>
        public static HashSet<JurisdictionEnum> DoctorJurisdictions = new HashSet<JurisdictionEnum>();

        /// <summary>
        /// 存储权限、图标与会员
        /// </summary>
        public void Init()
        {
            // Must run before any CheckJurisdiction call, because it fills IsMember and
            // DoctorJurisdictions, and it also seeds the cached 影像传输 quota that the offline check
            // reads.
            GetJurisdictionList();
            GetMemberList();
            // Called without downFile, so the certificate image is not fetched during Init.
            GetDoctorInfo(); 
        }


        /// <summary>
        /// 会员权限管理模式
        /// </summary>
        public static AuthorityManagementType jurisdictionManagementType = config.AuthorityManagement;

        /// <summary>
        /// 【会员-激活使用功能】读取接口获取权限列表 做缓存
        /// </summary>
        public List<PermissionInfoVO> GetJurisdictionList()
        {
            // With management off, the cached Jurisdictions, IsMember and DoctorJurisdictions are
            // left as they were, and a new empty list is returned instead of them.
            if (config.AuthorityManagement == AuthorityManagementType.关闭)
                return new List<PermissionInfoVO>();
            try
            {
                HashSet<JurisdictionEnum> doctorJurisdictions = new HashSet<JurisdictionEnum>();//当前用户权限
                // Called without parameters, unlike GetUserStorageAllowance and UpdateSurplus,
                // which pass UserId to the same endpoint. A reply that is not JSON makes
                // JObject.Parse throw into the outer catch.
                string strMemberInfo = WebApi.HttpHelper.Instance.Get(WebApi.HttpHelper.GetMemberInfo);
                JObject joMemberInfo = JObject.Parse(strMemberInfo);
                if ((bool)joMemberInfo["success"])
                {
                    // Reset first, so a member with an empty resultInfo, or whose ExpirationTime
                    // is before now (e.g. yesterday), ends up as a non-member.
                    IsMember = false;
                    if (!string.IsNullOrEmpty(joMemberInfo["resultInfo"].ToString()))
                    {
                        var memberInfo = JsonConvert.DeserializeObject<MemberInfoVO>(joMemberInfo["resultInfo"].ToString());
                        //判断会员是否到期
                        if (memberInfo.ExpirationTime >= DateTime.Now)
                            IsMember = true;
                    }

                    // Permissions load only when both resultInfo and its permissionInfoVOs text
                    // are non-empty; otherwise the else branch clears the set the checks read.
                    if (!string.IsNullOrEmpty(joMemberInfo["resultInfo"].ToString()) && !string.IsNullOrEmpty(joMemberInfo["resultInfo"]["permissionInfoVOs"].ToString()))
                    {
                        Jurisdictions = JsonConvert.DeserializeObject<List<PermissionInfoVO>>(joMemberInfo["resultInfo"]["permissionInfoVOs"].ToString());
                        // Only enabled permissions reach DoctorJurisdictions; the full list,
                        // disabled entries included, stays in Jurisdictions.
                        foreach (var item in Jurisdictions.FindAll(p => p.IsEnable))
                        {
                            try
                            {
                                // A permission whose key conversion throws is logged and skipped,
                                // and the remaining keys are still added.
                                JurisdictionEnum jurisdictionEnum = (JurisdictionEnum)item.Key;
                                if (!doctorJurisdictions.Contains(jurisdictionEnum))
                                {
                                    doctorJurisdictions.Add(jurisdictionEnum);
                                }
                            }
                            catch (Exception)
                            {
                                logger.Error(item.ToString(), "用户权限枚举转换异常");
                            }
                        }
                        // The set is built locally and then assigned in one step. Keys from a
                        // previous load that are now missing or disabled drop out, and the old set
                        // stays in place until the new one is complete.
                        DoctorJurisdictions = doctorJurisdictions;

                        // Caches the image transfer quota for the offline branch of the
                        // cache-aware private check. A null result from GetSurplus is stored as 0,
                        // which that branch treats as used up.
                        var en=  this.GetSurplus(JurisdictionEnum.影像传输);
                        if (!JurisdictionSurplus.ContainsKey(JurisdictionEnum.影像传输))
                        {
                            JurisdictionSurplus.Add(JurisdictionEnum.影像传输, en != null ? (long)en.Surplus : 0);
                        }
                        else
                        {
                            JurisdictionSurplus[JurisdictionEnum.影像传输] = en != null ? (long)en.Surplus : 0;
                        }

                        // The offline usage counter is created at 0 on the first load only; later
                        // loads do not reset it.
                        if (!JurisdictionUsageNotNetWork.ContainsKey(JurisdictionEnum.影像传输))
                        {
                            JurisdictionUsageNotNetWork.Add(JurisdictionEnum.影像传输, 0);
                        }

                    }
                    else
                    {
                        // Jurisdictions keeps its old contents here; only the set the checks read
                        // and the member flag are cleared.
                        logger.Info("DoctorJurisdictions为空，清空权限列表");
                        DoctorJurisdictions.Clear();
                        IsMember = false;
                    }

                   
                }
                else
                {
                    // On a failed call the set is cleared, but IsMember keeps whatever an earlier
                    // load left, and a dialog shows the server's error.
                    logger.Info("GetJurisdictionList调用失败，清空权限列表" + strMemberInfo);
                    DoctorJurisdictions.Clear();
                    XtraMessageBox.Show("获取权限列表失败" + joMemberInfo["error"], I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The icon list is requested whatever the member-info call returned, but it is
                // skipped when anything above threw.
                var strGetIconResultList = HttpHelper.Instance.Get(HttpHelper.GetIconResultList);

                JObject joIconResult = JObject.Parse(strGetIconResultList);
                if ((bool)joIconResult["success"])
                {
                    // A null deserialization result is replaced with an empty list, so the loop
                    // below and later readers need no null check.
                    this.IconResults = JsonConvert.DeserializeObject<List<GetIconResult>>(joIconResult["resultInfo"].ToString());
                    if (this.IconResults == null)
                        this.IconResults = new List<GetIconResult>();
                    // Each icon's Base64 PermissionIcon text is decoded into an image and stored
                    // on the same item.
                    foreach (var item in this.IconResults)
                    {
                        //解析为图片文件
                        item.IconImage = CommonHelper.GetImageByBase64(item.PermissionIcon);
                    }

                }
                else
                {
                    logger.Info("获取权限图标列表失败" + joIconResult["error"]);
                    XtraMessageBox.Show("获取权限图标列表失败" + joIconResult["error"], I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // An exception from either request or parse is logged and shown. The method still
                // returns the current Jurisdictions, which may come from an earlier load.
                logger.Error(ex);
                XtraMessageBox.Show("获取权限图标列表失败:" + Environment.NewLine + ex.Message, I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return this.Jurisdictions;
        }

        /// <summary>
        /// 【会员购物】获取可购买的会员信息
        /// </summary>
        public List<MemberInfoVO> GetMemberList()
        {
            try
            {
                // This check sits inside the try, and in off mode it returns a new empty list
                // without touching MemberProductInfos.
                if (config.AuthorityManagement == AuthorityManagementType.关闭)
                    return new List<MemberInfoVO>();
                //子类产品列表
                var strList = WebApi.HttpHelper.Instance.Get(WebApi.HttpHelper.GetCanBuyMemberInfoList);

                JObject joStrList = JObject.Parse(strList);
                if ((bool)joStrList["success"])
                {
                    // An empty resultInfo keeps the previous MemberProductInfos; otherwise the
                    // list is replaced and then narrowed to products with CanBuy set.
                    if (!string.IsNullOrEmpty(joStrList["resultInfo"].ToString()))
                    {
                        MemberProductInfos = JsonConvert.DeserializeObject<List<MemberInfoVO>>(joStrList["resultInfo"].ToString());
                        //仅获取可购买会员
                        MemberProductInfos = MemberProductInfos.FindAll(p => p.CanBuy);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the list cached by an earlier call is returned
                // unchanged.
                logger.Error(ex);
            }
            return MemberProductInfos;
        }

        /// <summary>
        /// 【会员购物】获取可选会员权益列表
        /// </summary>
        public List<PermissionInfoVO> GetMemberJurisdictionList(string memberId)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("memberId", memberId);
                // memberId is sent as the only query parameter; the result is not cached on this
                // object.
                string strMemberJurisdictionList = WebApi.HttpHelper.Instance.Get(HttpHelper.GetMemberJurisdictionList, dic);

                JObject joString = JObject.Parse(strMemberJurisdictionList);
                if ((bool)joString["success"])
                {
                    var jurisdictions = JsonConvert.DeserializeObject<List<PermissionInfoVO>>(joString["resultInfo"].ToString());
                    return jurisdictions;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            // Returns null, not an empty list, on a false success flag or any exception, so
            // callers must check for null.
            return null;
        }

        /// <summary>
        /// 获取云空间余量信息 
        /// </summary>
        /// <returns></returns>
        public SurplusInfo GetSurplus(JurisdictionEnum jurisdictionEnum)
        {
            if (config.AuthorityManagement == AuthorityManagementType.关闭)
                return null;
            logger.Info("获取云空间余量信息");

            // The enum's hash code is used as the id and compared with PermissionKey in
            // GetUserStorageAllowance, the same way UpdateSurplus matches permission keys.
            var expansionId = jurisdictionEnum.GetHashCode();
            SurplusInfo surplusInfo = null;
            try
            {
                surplusInfo = GetUserStorageAllowance(expansionId);
            }
            catch (Exception ex)
            {
                // The exception that GetUserStorageAllowance rethrows is logged and swallowed
                // here, so a failed request reaches callers as null, the same as no matching
                // enabled permission.
                logger.Error(ex);
            }
            return surplusInfo;
        }

        /// <summary>
        /// Last known image transfer quota, keyed by feature. GetJurisdictionList writes its 影像传输
        /// entry (0 when unknown), and the cache-aware private check reads it while offline.
        /// </summary>
        public static Dictionary<JurisdictionEnum, long> JurisdictionSurplus = new Dictionary<JurisdictionEnum, long>();

        /// <summary>
        /// 试用时 - 离线时使用的试用次数
        /// </summary>
        public static Dictionary<JurisdictionEnum, long> JurisdictionUsageNotNetWork = new Dictionary<JurisdictionEnum, long>();

        /// <summary>
        /// Maps each expansion kind to the Id of the first expansion entry of the matching enabled
        /// permission; UpdateSurplus fills it and reads it to build the update body.
        /// </summary>
        public static Dictionary<ExpansionType, string> ExpansionTypeToIdDic = new Dictionary<ExpansionType, string>();

        /// <summary>
        /// 保存扩容余量 忽略余量判断
        /// </summary>
        /// <returns></returns>
        public bool UpdateSurplus(int expansionId, float usage)
        {
            if (config.AuthorityManagement == AuthorityManagementType.关闭)
                return false;
            // The map loads only while it is empty. Once any entry exists it is never reloaded, so
            // a kind missing from the first load keeps returning false.
            if (ExpansionTypeToIdDic == null || ExpansionTypeToIdDic.Count <= 0)
            {
                // These lines run before the try below. A failed request, a bad reply or a null
                // ResultInfo throws straight to the caller instead of returning false.
                ResponseResult<MemberVO> rr = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<MemberVO>>(WebApi.HttpHelper.Instance.Get(HttpHelper.GetMemberInfo, new Dictionary<string, string>() { { "UserId", config.CurrentNexUser.UserId } }));
                if (!rr.Success || rr.ResultInfo.PermissionInfoVOs == null || rr.ResultInfo.PermissionInfoVOs.Count == 0)
                {
                    return false;
                }

                // For 扩容空间, 标注预览 and 影像传输 in turn, the first enabled permission with that key
                // contributes the Id of its first expansion entry; a feature without one gets no
                // map entry.
                var vo = rr.ResultInfo.PermissionInfoVOs.Where(a => a.PermissionKey == JurisdictionEnum.扩容空间.GetHashCode() && a.IsEnable)?.FirstOrDefault();
                if (vo != null)
                {
                    var list = vo.ExpansionInfoVOs;
                    if (list != null && list.Count > 0)
                    {
                        ExpansionTypeToIdDic.Add(ExpansionType.数据盘扩容, list.FirstOrDefault().Id);
                    }
                }
                var vo1 = rr.ResultInfo.PermissionInfoVOs.Where(a => a.PermissionKey == JurisdictionEnum.标注预览.GetHashCode() && a.IsEnable)?.FirstOrDefault();
                if (vo1 != null)
                {
                    var list = vo1.ExpansionInfoVOs;
                    if (list != null && list.Count > 0)
                    {
                        ExpansionTypeToIdDic.Add(ExpansionType.标注预览扩容, list.FirstOrDefault().Id);
                    }
                }
                var vo2 = rr.ResultInfo.PermissionInfoVOs.Where(a => a.PermissionKey == JurisdictionEnum.影像传输.GetHashCode() && a.IsEnable)?.FirstOrDefault();
                if (vo2 != null)
                {
                    var list = vo2.ExpansionInfoVOs;
                    if (list != null && list.Count > 0)
                    {
                        ExpansionTypeToIdDic.Add(ExpansionType.影像传输扩容, list.FirstOrDefault().Id);
                    }
                }
            }

            // The int argument is read as an ExpansionType value; a value with no map entry
            // returns false without sending any request.
            var expansionType = (ExpansionType)expansionId;
            if (!ExpansionTypeToIdDic.ContainsKey(expansionType))
            {
                return false;
            }
            // The body is {Id, Usage}. For example, usage 1.5 for the data-disk kind sends that
            // kind's cached Id with Usage 1.5, using method PUT to PostSaveSurplus.
            var idUsage = new { Id = ExpansionTypeToIdDic[expansionType], Usage = usage };
            try
            {
                var jsonToPost = JsonConvert.SerializeObject(idUsage);
                string strReceiveResult = null;

                strReceiveResult = WebApi.HttpHelper.Instance.Post(jsonToPost, WebApi.HttpHelper.PostSaveSurplus, true, "PUT");

                JObject joReceiveResult = JObject.Parse(strReceiveResult);
                // True only when the reply's success flag is true; a false flag, a parse error or
                // a failed request all give false.
                if ((bool)joReceiveResult["success"])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 获取会员信息 - 包含医生头像
        /// </summary>
        public DoctorInfo GetDoctorInfo(bool downFile = false)
        {
            try
            {
                // Profile and certificate id come from the same endpoint, and the image download
                // below depends on the configured library type.
                var strDoctorInfo = WebApi.HttpHelper.Instance.Get(HttpHelper.GetDoctorInfo);

                JObject jsonDoctorInfo = JObject.Parse(strDoctorInfo);
                if ((bool)jsonDoctorInfo["success"])
                {
                    // Doctor is replaced before any download starts, so a later download failure
                    // still leaves the new profile in place.
                    Doctor = JsonConvert.DeserializeObject<DoctorInfo>(jsonDoctorInfo["resultInfo"].ToString());
                    // The certificate is fetched only when the caller asks for it and a
                    // certificate id exists; otherwise CertificateImage is whatever
                    // deserialization produced.
                    if (downFile && !string.IsNullOrEmpty(Doctor.Certificate))
                    {
                        var libraryType = (CloudStoreServiceType)config.FileLibraryConfig.LibraryType.Value;

                        // With 融云存储 the image comes back directly from the download endpoint,
                        // keyed by fileId.
                        if (libraryType == CloudStoreServiceType.融云存储)
                        {
                            var paras = new Dictionary<string, string>();
                            paras.Add("fileId", Doctor.Certificate);

                            Doctor.CertificateImage = HttpHelper.Instance.GetImage(HttpHelper.GetDownLoad, paras);
                        }
                        else if (libraryType == CloudStoreServiceType.麓影存储)
                        {
                            //麓影存储不允许图片存储 从网盘下载
                            Doctor.CertificateImage = null;

                            // Target is CertificateImage\<user id>\image.jpg under the
                            // application's base folder, so each user has one fixed file path.
                            var filePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CertificateImage\\" + GlobalVariable.CerphNexUserId + "\\image.jpg");
                            //从原文存储获取Token
                            var Token = WebApi.HttpHelper.Instance.GetToken();
                            // Passes the configured bucket, the target path, the certificate id
                            // and the token. A false result leaves CertificateImage at the null
                            // set above.
                            var downloaded = cloudFileTransfer.DownLoadFile(config.FileLibraryConfig.LibraryBucket, filePath, Doctor.Certificate,false,"",Token,false);
                            if (downloaded)
                            {
                                // The stream is disposed after reading, so the image is copied into
                                // a Bitmap that does not depend on the stream.
                                using (StreamReader sr = new StreamReader(filePath))
                                {
                                    using (var img = System.Drawing.Image.FromStream(sr.BaseStream))
                                    {
                                        Doctor.CertificateImage = new Bitmap(img);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the current Doctor is returned; it may still be
                // the one from an earlier call.
                logger.Error(ex);
            }
            return Doctor;
        }

        /// <summary>
        /// 【充值续费-点击提交订单接口】获取会员转化时间
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public DateTime GetMemberConversion(string memberId)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("memberId", memberId);
            try
            {
                var strMemberConversion = WebApi.HttpHelper.Instance.Get(HttpHelper.GetMemberConversion, dic);

                JObject joMemberConversion = JObject.Parse(strMemberConversion);
                if ((bool)joMemberConversion["success"])
                {
                    // resultInfo is parsed with DateTime.Parse, so its text must be in a format
                    // the current culture accepts, or the catch takes over.
                    return DateTime.Parse(joMemberConversion["resultInfo"].ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            // Any failure returns the current time, so callers cannot tell a failed call from a
            // real conversion time.
            return DateTime.Now;
        }

        /// <summary>
        /// 【开通领取会员】
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public bool ReceiveMember(string memberId)
        {
            Dictionary<string, string> dicParas = new Dictionary<string, string>();
            dicParas.Add("memberId", memberId);
            try
            {
                // The body is a JSON object whose single property is memberId.
                var jsonString = JsonConvert.SerializeObject(dicParas);
                var strReceiveResult = WebApi.HttpHelper.Instance.Post(jsonString,
                        HttpHelper.PostReceiveMember, true, "POST");

                JObject joPayResult = JObject.Parse(strReceiveResult);
                // True only when the reply's top-level success flag is true; parse or request
                // failures are logged and give false.
                if ((bool)joPayResult["success"])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 【充值续费 创建订单】
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="quantity"></param>
        /// <param name="payType">支付方式：0，支付宝；1，微信</param>
        /// <returns></returns>
        public Order CreateOrder(string memberId, int quantity = 1, int payType = 1)
        {
            // Built locally and returned unchanged on failure. Status is set to true only on the
            // order deserialized from a successful reply, so callers can tell the two cases apart
            // by Status.
            var order = new Order()
            {
                MemberId = memberId,
                Quantity = quantity,
                PayType = payType
            };
            try
            {
                var jsonString = JsonConvert.SerializeObject(order);
                var strCreateOrder = WebApi.HttpHelper.Instance.Post(jsonString,
                        HttpHelper.PostCreateOrder, true, "POST");

                JObject joCreateOrder = JObject.Parse(strCreateOrder);
                if ((bool)joCreateOrder["success"])
                {
                    var orderInfo = JsonConvert.DeserializeObject<Order>(joCreateOrder["resultInfo"].ToString());
                    orderInfo.Status = true;
                    return orderInfo;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return order;
        }

        /// <summary>
        /// 【充值续费 查询订单支付状态】
        /// </summary>
        /// <param name="tradeNo"></param>
        /// <returns></returns>
        public bool GetQueryByOutTradeNo(string tradeNo)
        {
            try
            {
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("outTradeNo", tradeNo);
                string strQueryByOutTradeNo = WebApi.HttpHelper.Instance.Get(HttpHelper.GetQueryByOutTradeNo, dicParas);
                // The raw reply is logged before parsing, which keeps it available when the parse
                // below fails.
                logger.Info(strQueryByOutTradeNo);
                JObject joQueryByOutTradeNo = JObject.Parse(strQueryByOutTradeNo);
                // Payment state is read from the nested resultInfo.success, not the top-level
                // flag. A reply without resultInfo throws, and the catch turns that into false.
                if ((bool)joQueryByOutTradeNo["resultInfo"]["success"])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return false;
        }


        #region 权限验证

        /// <summary>
        /// 调用接口检测
        /// </summary>
        /// <param name="jurisdiction"></param>
        /// <returns></returns>
        public bool CheckJurisdiction(JurisdictionEnum jurisdiction, bool showMessage = true)
        {
            // Uses the mode captured when the type loaded, unlike the methods above, which read
            // config.AuthorityManagement on each call. Off means every feature is allowed.
            if (jurisdictionManagementType == AuthorityManagementType.关闭)
                return true;
            // The network check only blocks when a message may be shown. With showMessage false,
            // an offline call goes on to the membership and quota checks.
            if (!GlobalConfig.GetInstance(false).NetworkAvailable && showMessage)
            {
                XtraMessageBox.Show("当前网络不可用，请检查网络状态后重试！", I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool blnCheckResult = true;
            string message = string.Empty;

            // Expiry counts only for a doctor with a MemberId. For example, a set MemberId with
            // ExpirationTime yesterday gives the expiry message without looking at permissions.
            if (!string.IsNullOrEmpty(UserCenterHelper.Instance.Doctor.MemberId) && UserCenterHelper.Instance.Doctor.ExpirationTime < DateTime.Now)
            {
                blnCheckResult = false;
                message = string.Format("尊敬的用户您好！您的会员服务已于{0:yyyy-MM-dd}到期，除免费功能外，其他服务已停止，为更好体验，请充值续费。", UserCenterHelper.Instance.Doctor.ExpirationTime);
            }
            else
            {
                // IsMember is the value left by the last GetJurisdictionList.
                if (!IsMember)
                {
                    blnCheckResult = false;
                    message = "尊敬的用户您好！您还未开通会员服务，除免费功能外，其他服务暂时无法使用。";
                }
                else
                {
                    // On failure the list is reloaded once and checked again; a pass after the
                    // reload is logged as an error, because the cached set had been out of date.
                    blnCheckResult = CheckJurisdiction(jurisdiction, ref message);

                    if (!blnCheckResult)
                    {
                        UserCenterHelper.Instance.GetJurisdictionList();
                        blnCheckResult = CheckJurisdiction(jurisdiction, ref message);
                        if (blnCheckResult)
                        {
                            logger.Error("捕获到缓存失效");
                        }
                    }
                }
            }

            if (!blnCheckResult && showMessage)
            {
                // Modal reminder showing whichever message the failing step set.
                PayCenter.FrmRenewalReminder frmMessage = new PayCenter.FrmRenewalReminder(message);
                frmMessage.ShowDialog();
            }

            return blnCheckResult;
        }

        /// <summary>
        /// 调用接口检测，网络断开时可使用缓存的权限
        /// </summary>
        /// <param name="isUseCacheJurisdiction"></param>
        /// <param name="jurisdiction"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public bool CheckJurisdiction(bool isUseCacheJurisdiction, JurisdictionEnum jurisdiction, bool showMessage = true)
        {
            if (jurisdictionManagementType == AuthorityManagementType.关闭)
                return true;
            // Offline, the call stops here only when cached permissions are not allowed and a
            // message may be shown.
            if (!GlobalConfig.GetInstance(false).NetworkAvailable && !isUseCacheJurisdiction && showMessage)
            {
                XtraMessageBox.Show("当前网络不可用，请检查网络状态后重试！", I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool blnCheckResult = true;
            string message = string.Empty;

            if (!string.IsNullOrEmpty(Doctor.MemberId) && Doctor.ExpirationTime < DateTime.Now)
            {
                blnCheckResult = false;
                message = string.Format("尊敬的用户您好！您的会员服务已于{0:yyyy-MM-dd}到期，除免费功能外，其他服务已停止，为更好体验，请充值续费。", Doctor.ExpirationTime);
            }
            else
            {
                if (!IsMember)
                {
                    blnCheckResult = false;
                    message = "尊敬的用户您好！您还未开通会员服务，除免费功能外，其他服务暂时无法使用。";
                }
                else
                {
                    // The private check always gets its cache flag as true here, so offline it
                    // applies the cached rules whatever isUseCacheJurisdiction was.
                    blnCheckResult = CheckJurisdiction(jurisdiction, ref message, true);

                    // Reloading needs the network, so offline a failed cached check is final.
                    if (!blnCheckResult && GlobalConfig.GetInstance(false).NetworkAvailable)
                    {
                        GetJurisdictionList();
                        // The retry uses the private overload without the cache flag, whose quota
                        // checks always call the API.
                        blnCheckResult = CheckJurisdiction(jurisdiction, ref message);
                        if (blnCheckResult)
                        {
                            logger.Error("捕获到缓存失效");
                        }
                    }
                }
            }

            if (!blnCheckResult && showMessage)
            {
                using (PayCenter.FrmRenewalReminder frmMessage = new PayCenter.FrmRenewalReminder(message))
                {
                    frmMessage.ShowDialog();
                }
            }

            return blnCheckResult;
        }

        /// <summary>
        /// 调用接口检测，返回检测结果类型与提示信息
        /// </summary>
        /// <param name="jurisdiction"></param>
        /// <param name="jurisdictionResultEnum"></param>
        /// <param name="message"></param>
        /// <param name="showMessage"></param>
        /// <returns></returns>
        public bool CheckJurisdiction(JurisdictionEnum jurisdiction, out CheckJurisdictionResultEnum jurisdictionResultEnum, out string message, bool showMessage = true)
        {
            message = string.Empty;
            // Starts as the all-pass result, which is also what off mode returns.
            jurisdictionResultEnum = CheckJurisdictionResultEnum.管理权限全部通过;
            if (jurisdictionManagementType == AuthorityManagementType.关闭)
                return true;
            if (!GlobalConfig.GetInstance(false).NetworkAvailable && showMessage)
            {
                jurisdictionResultEnum = CheckJurisdictionResultEnum.网络不可用不通过;
                XtraMessageBox.Show("当前网络不可用，请检查网络状态后重试！", I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool blnCheckResult = true;

            // Unlike the other two overloads, this tests Doctor != null instead of a non-empty
            // MemberId, so any Doctor whose ExpirationTime is before now is reported as 会员已到期不通过.
            if (Doctor != null && Doctor.ExpirationTime < DateTime.Now)
            {
                blnCheckResult = false;
                message = string.Format("尊敬的用户您好！您的会员服务已于{0:yyyy-MM-dd}到期，除免费功能外，其他服务已停止，为更好体验，请充值续费。", Doctor.ExpirationTime);
                jurisdictionResultEnum = CheckJurisdictionResultEnum.会员已到期不通过;
            }
            else
            {
                if (!IsMember)
                {
                    blnCheckResult = false;
                    message = "尊敬的用户您好！您还未开通会员服务，除免费功能外，其他服务暂时无法使用。";
                    jurisdictionResultEnum = CheckJurisdictionResultEnum.未开通会员不通过;
                }
                else
                {
                    // The retry below overwrites the out result, so the caller sees the outcome of
                    // the last check made.
                    blnCheckResult = CheckJurisdiction(jurisdiction, ref message, out jurisdictionResultEnum);

                    if (!blnCheckResult)
                    {
                        GetJurisdictionList();
                        blnCheckResult = CheckJurisdiction(jurisdiction, ref message, out jurisdictionResultEnum);
                        if (blnCheckResult)
                        {
                            logger.Error("捕获到缓存失效");
                        }
                    }
                }
            }

            if (!blnCheckResult && showMessage)
            {
                using (PayCenter.FrmRenewalReminder frmMessage = new PayCenter.FrmRenewalReminder(message))
                {
                    frmMessage.ShowDialog();
                }
            }

            return blnCheckResult;
        }

        /// <summary>
        /// 获取会员天数
        /// </summary>
        /// <param name="DurationType">0：月，1：年，2：天，3：时</param>
        /// <returns></returns>
        public string GetTimeStr(int DurationType)
        {
            // Unknown codes fall back to 月; e.g. 2 gives 天 and 5 gives 月.
            string retString = "月";
            switch (DurationType)
            {
                case 0:
                    retString = "月";
                    break;
                case 1:
                    retString = "年";
                    break;
                case 2:
                    retString = "天";
                    break;
                case 3:
                    retString = "时";
                    break;
                default:
                    break;
            }
            return retString;
        }

        private bool CheckJurisdiction(JurisdictionEnum jurisdiction, ref string message)
        {
            bool result = true;
            // Membership in the enabled set is checked first; the quota checks below run only for
            // a feature the member has.
            if (!DoctorJurisdictions.Contains(jurisdiction))
            {
                result = false;
                message = "尊敬的用户您好！您的会员不包含" + jurisdiction.GetJurisdictionDescription() + "功能。";
            }
            else if (jurisdiction == JurisdictionEnum.患者共享)
            {
                // 验证云存储空间是否可用
                var surplusInfo = GetSurplus(JurisdictionEnum.患者共享);
                // The storage check fails only when a quota is known, is not -1 and is at most 0.
                // A null quota or a Surplus of -1 passes; e.g. Surplus 0 fails and Surplus 5
                // passes.
                if (surplusInfo != null && surplusInfo.Surplus != -1 && (surplusInfo == null || surplusInfo.Surplus <= 0))
                {
                    result = false;
                    message = "尊敬的用户您好！您的存储空间已满，为更好体验，请充值续费。";
                }
            }
            else if (jurisdiction == JurisdictionEnum.标注预览)
            {
                // 验证标注预览次数是否可用
                var surplusInfo = GetSurplus(JurisdictionEnum.标注预览);
                // For the two counted features a null quota fails as well as 0. E.g. Surplus 3 or
                // -1 passes, while 0 fails.
                if (surplusInfo == null || surplusInfo.Surplus == 0)
                {
                    result = false;
                    message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                }
            }
            else if (jurisdiction == JurisdictionEnum.影像传输)
            {
                // 验证影像传输次数是否可用
                var surplusInfo = GetSurplus(JurisdictionEnum.影像传输);
                if (surplusInfo == null || surplusInfo.Surplus == 0)
                {
                    result = false;
                    message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                }
            }

            return result;
        }

        private bool CheckJurisdiction(JurisdictionEnum jurisdiction, ref string message,bool isUseCacheJurisdiction)
        {
            bool result = true;
            // Unlike the other private overloads, this does not stop after a missing permission.
            // The checks below still run; they can replace the message but never set the result
            // back to true.
            if (!DoctorJurisdictions.Contains(jurisdiction))
            {
                result = false;
                message = "尊敬的用户您好！您的会员不包含" + jurisdiction.GetJurisdictionDescription() + "功能。";
            }

            // With the network up, the quota rules of the first private overload are repeated
            // here.
            if (GlobalConfig.GetInstance(false).NetworkAvailable)
            { 
                 if (jurisdiction == JurisdictionEnum.患者共享)
                {
                    // 验证云存储空间是否可用
                    var surplusInfo = GetSurplus(JurisdictionEnum.患者共享);
                    if (surplusInfo!=null &&  surplusInfo.Surplus!=-1 && (surplusInfo == null || surplusInfo.Surplus <= 0))
                    {
                        result = false;
                        message = "尊敬的用户您好！您的存储空间已满，为更好体验，请充值续费。";
                    }
                }
                else if (jurisdiction == JurisdictionEnum.标注预览)
                {
                    // 验证标注预览次数是否可用
                    var surplusInfo = GetSurplus(JurisdictionEnum.标注预览);
                    if (surplusInfo == null || surplusInfo.Surplus == 0)
                    {
                        result = false;
                        message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                    }
                }
                else if (jurisdiction == JurisdictionEnum.影像传输)
                {
                    // 验证影像传输次数是否可用
                    var surplusInfo = GetSurplus(JurisdictionEnum.影像传输);
                    if (surplusInfo == null || surplusInfo.Surplus == 0)
                    {
                        result = false;
                        message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                    }
                }
            }
            else if(isUseCacheJurisdiction)
            {
                // 验证云存储空间是否可用
                if (jurisdiction == JurisdictionEnum.患者共享)
                {
                    // Offline, 患者共享 and 标注预览 always fail with the network-off message; their
                    // quotas are not read.
                    message = "尊敬的用户您好！当前网络断开，请连接网络后重新操作。";
                    result = false;
                }
                else if (jurisdiction == JurisdictionEnum.标注预览)
                {
                    message = "尊敬的用户您好！当前网络断开，请连接网络后重新操作。";
                    result = false;
                }
                else if (jurisdiction == JurisdictionEnum.影像传输 && JurisdictionSurplus[JurisdictionEnum.影像传输] == 0)
                {
                    // Offline image transfer uses the quota cached by the last
                    // GetJurisdictionList. The 影像传输 key must already exist, because the indexer
                    // throws KeyNotFoundException otherwise; any other feature in the set passes
                    // offline.
                    result = false;
                    message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                }
            }
            else
            {
                // Offline without the cache, every feature fails, and message keeps any text set
                // above, which may be empty.
                result = false;
            }

            return result;
        }

        private bool CheckJurisdiction(JurisdictionEnum jurisdiction, ref string message, out CheckJurisdictionResultEnum jurisdictionResultEnum)
        {
            bool result = true;
            jurisdictionResultEnum = CheckJurisdictionResultEnum.管理权限全部通过;
            if (!DoctorJurisdictions.Contains(jurisdiction))
            {
                result = false;
                jurisdictionResultEnum = CheckJurisdictionResultEnum.管理权限不含有对应权限不通过;
                message = "尊敬的用户您好！您的会员不包含" + jurisdiction.GetJurisdictionDescription() + "功能。";
            }
            else if (jurisdiction == JurisdictionEnum.患者共享)
            {
                // 验证云存储空间是否可用
                var surplusInfo = GetSurplus(jurisdiction);
                // Same pass and fail rules as the first private overload; each failure also names
                // its reason through the out result.
                if (surplusInfo != null && surplusInfo.Surplus != -1 && (surplusInfo == null || surplusInfo.Surplus <= 0))
                {
                    result = false;
                    jurisdictionResultEnum = CheckJurisdictionResultEnum.云存储空间不足不通过;
                    message = "尊敬的用户您好！您的存储空间已满，为更好体验，请充值续费。";
                }
            }
            else if (jurisdiction == JurisdictionEnum.标注预览)
            {
                // 验证标注预览次数是否可用
                var surplusInfo = GetSurplus(JurisdictionEnum.标注预览);
                if (surplusInfo == null  || surplusInfo.Surplus == 0)
                {
                    result = false;
                    jurisdictionResultEnum = CheckJurisdictionResultEnum.影像标注次数不足不通过;
                    message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                }
            }
            else if (jurisdiction == JurisdictionEnum.影像传输)
            {
                // 验证影像传输次数是否可用
                var surplusInfo = GetSurplus(JurisdictionEnum.影像传输);
                if (surplusInfo == null || surplusInfo.Surplus == 0)
                {
                    result = false;
                    jurisdictionResultEnum = CheckJurisdictionResultEnum.影像传输次数不足不通过;
                    message = "尊敬的用户您好！您的试用次数已用完，为更好体验，请充值续费。";
                }
            }
            return result;
        }

        /// <summary>
        /// 根据扩容id查询doctor对应的扩容、
        /// 方法名这样写本身有问题，GetUserStorageAllowance不一定是存储
        /// </summary>
        /// <returns></returns>
        public SurplusInfo GetUserStorageAllowance(int expansionId)
        {
            SurplusInfo surplusInfo = null;
            try
            {
                logger.Info("获取用户会员存储空间方法为：GetUserStorageAllowance");
                // Member info is fetched again for the current UserId on every call; nothing is
                // cached here.
                string jsonStr = WebApi.HttpHelper.Instance.Get(HttpHelper.GetMemberInfo, new Dictionary<string, string>() { { "UserId", config.CurrentNexUser.UserId } });
                if (string.IsNullOrEmpty(jsonStr))
                {
                    return surplusInfo;
                }

                var result = JsonConvert.DeserializeObject<ResponseResult<MemberVO>>(jsonStr);
                if (result.ResultInfo == null)
                { 
                    return surplusInfo;
                }

                if (!result.Success || result.ResultInfo.PermissionInfoVOs == null || result.ResultInfo.PermissionInfoVOs.Count == 0)
                {
                    return surplusInfo;
                }
                // The id is compared with PermissionKey, so callers pass a feature's enum value,
                // as GetSurplus does. No enabled match returns null.
                var vo = result.ResultInfo.PermissionInfoVOs.Where(a => a.PermissionKey == expansionId && a.IsEnable)?.FirstOrDefault();
                if (vo == null)
                {
                    return surplusInfo;
                }
                surplusInfo = new SurplusInfo();
                // Only the first expansion entry is read. A null or empty ExpansionInfoVOs throws,
                // and that exception is logged and rethrown below.
                surplusInfo.Total = vo.ExpansionInfoVOs[0].Total;
                surplusInfo.Usage = vo.ExpansionInfoVOs[0].Usage;
            }
            catch (System.Exception ex)
            {
                logger.Error(ex);
                // Rethrown, unlike the other methods here; GetSurplus catches it and returns null.
                throw;
            }
            return surplusInfo;
        }

        #endregion

        #region 最低续费方式相关
        /// <summary>
        /// 計算會員排序權重屬性 
        /// </summary>
        /// <param name="memberInfoVOs"></param>
        /// <returns></returns>
        public List<MemberInfoVO> GetMemberRankOrder(List<MemberInfoVO> memberInfoVOs)
        {
            if (memberInfoVOs == null || memberInfoVOs.Count <= 0)
            {
                return memberInfoVOs;
            }
            // Keyed by product Id, then sorted by per-day weight from highest to lowest, e.g.
            // monthly 60 (2 a day) before yearly 360 (1 a day). Each key maps back to the first
            // product with that Id.
            Dictionary<string, decimal> iteliList = new Dictionary<string, decimal>();

            //使用每年360天計算權重
            foreach (MemberInfoVO t in memberInfoVOs)
            {
                // A year counts as 12×30 days, so yearly 360 weighs 360/12/30 = 1; monthly divides
                // by 30, and other duration types keep the raw price.
                if (t.DurationType == 1)
                {
                    decimal iteli = t.Price / 12 / 30;
                    // Dictionary.Add throws on a repeated Id, and nothing in this method catches
                    // it.
                    iteliList.Add(t.Id, iteli);
                }
                else if (t.DurationType == 0)
                {
                    decimal iteli = t.Price / 30;
                    iteliList.Add(t.Id, iteli);
                }
                else
                {
                    iteliList.Add(t.Id, t.Price);
                }
            }

            //根據相關值進行排序輸出
            return iteliList.OrderByDescending(t => t.Value).Select(t => memberInfoVOs.Find(m => m.Id == t.Key)).ToList();
        }


        /// <summary>
        /// 根據比對會員ID 輸出會員最低價格或者最低天數的方式
        /// </summary>
        /// <param name="memberInfoVOs"></param>
        /// <param name="compareMemberId"></param>
        /// <returns></returns>
        public List<MemberInfoVO> FilterMemberLowRank(List<MemberInfoVO> memberInfoVOs, string compareMemberId)
        {

            // A null or empty input is returned as is, without ranking.
            if (memberInfoVOs == null || memberInfoVOs.Count <= 0)
            {
                return memberInfoVOs;
            }
            List<MemberInfoVO> result = new List<MemberInfoVO>();
            // Keeps ranked products up to and including compareMemberId; if that Id is absent, the
            // whole ranked list is returned. E.g. a ranking A, B, C compared with B gives A, B.
            foreach (var item in GetMemberRankOrder(memberInfoVOs))
            {
                result.Add(item);
                if (item.Id == compareMemberId)
                {
                    break;
                }
            }

            return result;
        }

        public void ShowMemberRenewalReminder(string message)
        {
            // The sync threads call this: the dialog is shown on the thread of the program's
            // windows, and the caller waits until it is closed.
            if (Application.OpenForms.Count > 0 && Application.OpenForms[0].InvokeRequired)
            {
                // Invoke re-enters this method on the first open form's thread, where
                // InvokeRequired is false, so that call shows the dialog; the return stops a
                // second dialog on this thread.
                Application.OpenForms[0].Invoke(new Action(() => ShowMemberRenewalReminder(message)));
                return;
            }
            // With no open forms, the dialog is shown on the calling thread; it is disposed when
            // closed.
            using (PayCenter.FrmRenewalReminder frmRenewal = new PayCenter.FrmRenewalReminder(message))
            {
                frmRenewal.ShowDialog();
            }
        }
        #endregion
    }
}
