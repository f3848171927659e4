/*
 * Builds DevExpress context-menu entries for changing a file's type or treatment stage, applies
 * the result of an AI classification callback to a stored file record, and makes size-capped
 * thumbnails. OperSignalRCallBackHandle parses the callback JSON, maps its numeric type to
 * ImageTypeEnum, loads the record named by the recId in the query string, can flip the image and
 * thumbnail files in place, and then saves the type, hash and rotate flag through FileInfoService.
 * The two Init...Popup methods follow one pattern: remove any earlier submenu with the same
 * translated caption, build a fresh BarSubItem of BarButtonItems wired to the caller's click
 * handler, and put it at the top of the menu. GetPhaseString supplies the stage caption prefixes,
 * and GetImageTypes gathers type keys from the dictionary list.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using TordaVan.Common.Result;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace QuanoVio.CephNex.Components
{
    /// <summary>
    /// 类型设置
    /// </summary>
    public class FileInfoGeneral
    {
        /// <summary>
        /// Shared by every static method in this class; it is used for the failed-lookup message
        /// and for exceptions swallowed in the callback handler.
        /// </summary>
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// SignalR回调处理
        /// </summary>
        /// <param name="resultData"></param>
        /// <param name="flipFlag"></param>
        /// <returns></returns>
        public static FileInfoVO OperSignalRCallBackHandle(string resultData, out bool flipFlag)
        {
            // Every path assigns the out flag, as C# requires. Any exception, including malformed
            // JSON or a failed file rotation, ends in the catch block, which logs it and returns
            // null with flipFlag false.
            try
            {
                // This becomes true only after both files have been flipped and the hash
                // recomputed. It drives the out parameter and the FileRotate value that is saved.
                bool isFlipFlag = false;

                AiResult aiData = JsonConvert.DeserializeObject<AiResult>(resultData);
                // The "type" test is a plain substring check on the raw Result text, not a lookup
                // of a JSON key. A result without that text is treated as "no classification" and
                // gives null.
                if (aiData == null || aiData.Result == null || !aiData.Result.Contains("type"))
                {
                    //表示一键没有结果
                    flipFlag = false;
                    return null;
                }
                // The record id comes from the query string carried inside the callback, not from
                // the JSON result body.
                NameValueCollection param = HttpUtility.ParseQueryString(aiData.QueryString);
                string recId = param["recId"];

                // Any code the switch does not list (for example 7 or 19) leaves this at Unknown.
                // Further down, Unknown is stored as UNKNOWN_RIGHT.
                ImageTypeEnum imgType = ImageTypeEnum.Unknown;
                JObject partData = JObject.Parse(aiData.Result);
                // Convert.ToInt32 on the JSON token accepts either a number or a numeric string.
                // Example: a result of {"type":14} selects CEPH.
                switch (Convert.ToInt32(partData["type"]))
                {
                    case -1:
                        imgType = ImageTypeEnum.UNKNOWN_RIGHT;
                        break;
                    case 1:
                        imgType = ImageTypeEnum.EFP;
                        break;
                    case 2:
                        imgType = ImageTypeEnum.EFWF;
                        break;
                    case 3:
                        imgType = ImageTypeEnum.Pan1;
                        break;
                    case 4:
                        imgType = ImageTypeEnum.Pan2;
                        break;
                    case 5:
                        imgType = ImageTypeEnum.Pan3;
                        break;
                    case 6:
                        imgType = ImageTypeEnum.Pan4;
                        break;
                    case 8:
                        imgType = ImageTypeEnum.N90Right;
                        break;
                    case 9:
                        imgType = ImageTypeEnum.N0Front;
                        break;
                    case 10:
                        imgType = ImageTypeEnum.N90Left;
                        break;
                    case 11:
                        imgType = ImageTypeEnum.P90Left;
                        break;
                    case 12:
                        imgType = ImageTypeEnum.P0Back;
                        break;
                    case 13:
                        imgType = ImageTypeEnum.P90Right;
                        break;
                    case 14:
                        imgType = ImageTypeEnum.CEPH;
                        break;
                    case 15:
                        imgType = ImageTypeEnum.CEPH_RIGHT;
                        break;
                    case 16:
                        imgType = ImageTypeEnum.CEPH_LEFT;
                        break;
                    case 17:
                        imgType = ImageTypeEnum.CEPH_AIRWAY;
                        break;
                    case 18:
                        imgType = ImageTypeEnum.CEPH_BACK;
                        break;
                    case 25:
                        imgType = ImageTypeEnum.CEPH_MULTI;
                        break;
                    case 26:
                        imgType = ImageTypeEnum.CEPH_OLD;
                        break;
                    case 27:
                        imgType = ImageTypeEnum.CEPH_OLD_RIGHT;
                        break;
                    case 28:
                        imgType = ImageTypeEnum.CEPH_OLD_BACK;
                        break;
                }

                Result<FileInfoVO> res = FileInfoService.GetImageById(recId);
                // A failed lookup is logged and shown to the user but does not stop the method.
                // The null check below then decides whether the method goes on.
                if (!res.Success)
                {
                    logger.Error("一键整理后回调出现异常，具体信息为：" + res.Error.message);
                    XtraMessageBox.Show(I18N.I18N._(res.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                var model = res.ResultInfo;
                if (model == null)
                {
                    flipFlag = false;
                    return null;
                }
                // GetHashCode on the enum yields its integer code, which is the form the record's
                // Type field and the dictionary keys use throughout this class.
                model.Type = imgType.GetHashCode();
                // Unlisted codes are folded into UNKNOWN_RIGHT. Both -1 and, for example, 7
                // therefore end up saved as UNKNOWN_RIGHT.
                if (model.Type == ImageTypeEnum.Unknown.GetHashCode())
                {
                    model.Type = ImageTypeEnum.UNKNOWN_RIGHT.GetHashCode();
                }
                var path = model.Path;
                var thumbnailPath = model.Thumbnail;
                // A missing FlipFlag token converts to false, so no flip takes place.
                if (Convert.ToBoolean(partData["FlipFlag"]))
                {
                    // Only these five ceph types are mirrored left to right. Every other type,
                    // including CEPH_MULTI and the CEPH_OLD variants, takes the other branch.
                    var flipXList = new List<int>
                    {
                        ImageTypeEnum.CEPH_BACK.GetHashCode(),
                        ImageTypeEnum.CEPH_LEFT.GetHashCode(),
                        ImageTypeEnum.CEPH.GetHashCode(),
                        ImageTypeEnum.CEPH_RIGHT.GetHashCode(),
                        ImageTypeEnum.CEPH_AIRWAY.GetHashCode(),
                    };
                    if (flipXList.Contains(model.Type))
                    {
                        // Each file is overwritten in place, with the same path given as both
                        // source and destination. The main image and its thumbnail are both
                        // changed so they stay consistent.
                        ImageUtils.ImageRotate(path, path, RotateFlipType.RotateNoneFlipX);
                        ImageUtils.ImageRotate(thumbnailPath, thumbnailPath, RotateFlipType.RotateNoneFlipX);
                    }
                    else
                    {
                        // In GDI+, Rotate180FlipX gives the same result as a top-to-bottom mirror
                        // (RotateNoneFlipY).
                        ImageUtils.ImageRotate(path, path, RotateFlipType.Rotate180FlipX);
                        ImageUtils.ImageRotate(thumbnailPath, thumbnailPath, RotateFlipType.Rotate180FlipX);
                    }
                    // The hash is recomputed from the main image only, because its bytes changed.
                    // The thumbnail's hash is not tracked here.
                    model.Md5 = ImageUtils.GetHashString(path);
                    isFlipFlag = true;
                }
                // "1" marks a record whose files were flipped by this call. Otherwise the value is
                // set to null, which replaces any earlier value.
                model.FileRotate = isFlipFlag ? "1" : null;
                // The type, Md5 and FileRotate set above are saved in one call. A failure only
                // shows a message, and the changed model is still returned.
                var updateRes = FileInfoService.UpdateFileTypeAndMd5(model);
                if (!updateRes.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(updateRes.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                flipFlag = isFlipFlag;
                return model;
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex.Message);
                flipFlag = false;
                return null;
            }
        }

        /// <summary>
        /// 类型修改
        /// </summary>
        /// <param name="font"></param>
        /// <param name="popupMenu"></param>
        /// <param name="barManager"></param>
        /// <param name="dicTypesList">字典列表</param>
        /// <param name="filePath"></param>
        public static void InitFileTypeChangePopup(Font font, PopupMenu popupMenu, BarManager barManager, List<DictTypeVO> dicTypesList, int? fileGroup, int type, string filePath, ItemClickEventHandler dataCallBackEvent, bool showIcon = false)
        {
            // The existing entry is found by its translated caption, and only the first match is
            // removed. Without this, each right-click would add another "修改类型" submenu.
            BarItemLink chatChangeItemLink = null;
            foreach (BarItemLink itemLink in popupMenu.ItemLinks)
            {
                if (itemLink.Item.Caption == I18N.I18N._("修改类型"))
                {
                    chatChangeItemLink = itemLink;
                    break;
                }
            }
            if (chatChangeItemLink != null)
            {
                popupMenu.ItemLinks.Remove(chatChangeItemLink);
            }

            // The submenu is built and inserted even if the filtering below leaves it with no
            // child items.
            BarSubItem chatChange_BarSubItem = new BarSubItem(barManager, I18N.I18N._("修改类型"));
            chatChange_BarSubItem.ItemAppearance.Normal.Font = font;
            chatChange_BarSubItem.ItemAppearance.Normal.Options.UseFont = true;
            chatChange_BarSubItem.ItemAppearance.Pressed.Font = font;
            chatChange_BarSubItem.ItemAppearance.Pressed.Options.UseFont = true;
            if (showIcon)
            {
                chatChange_BarSubItem.ImageOptions.SvgImage = Properties.Resources.修改类型;
                chatChange_BarSubItem.ImageOptions.SvgImageSize = new Size(15, 15);
            }

            List<string> imgType = new List<string>();
            imgType.Add("jpeg");
            imgType.Add(".jpg");
            imgType.Add(".png");
            imgType.Add(".bmp");
            imgType.Add(".tif");

            var videoType = new List<string>
            {
                ".stl",
            };

            var filteredDictList = new List<DictTypeVO>();
            // Path.GetExtension keeps the leading dot and the value is lower-cased, so "scan.JPG"
            // gives ".jpg" and matches the image list.
            var ext = Path.GetExtension(filePath).ToLower();
            // The branches are tested in order, so an image extension takes priority over
            // fileGroup. Image files may pick any non-document type except CEPH_BACK, Doc and
            // Prescription files are limited to the Cache and Others groups, .stl files get the
            // Document and Others groups without Prescription, and every other file sees the full
            // list.
            if (imgType.Contains(ext))
            {
                filteredDictList = dicTypesList.FindAll(p => p.Group != ImageTypeGroupEnum.Document.GetHashCode() && p.Key != ImageTypeEnum.CEPH_BACK.GetHashCode());
            }
            else if (fileGroup == FileGroup.Doc.GetHashCode() || fileGroup == FileGroup.Prescription.GetHashCode())
            {
                filteredDictList = dicTypesList.FindAll(p => p.Group == ImageTypeGroupEnum.Cache.GetHashCode() || p.Group == ImageTypeGroupEnum.Others.GetHashCode());
            }
            else if (videoType.Contains(ext))
            {
                filteredDictList = dicTypesList.FindAll(p => p.Group == ImageTypeGroupEnum.Document.GetHashCode() || p.Group == ImageTypeGroupEnum.Others.GetHashCode());
                filteredDictList = filteredDictList.FindAll(p => p.Key != ImageTypeEnum.Prescription.GetHashCode());
            }
            else
            {
                filteredDictList = dicTypesList;
            }

            // These keys never appear as choices, whatever the filtered list contains.
            var invalidTypeKeyList = new List<int>
            {
                ImageTypeEnum.BaiDu.GetHashCode(),
                ImageTypeEnum.UNKNOWN_RIGHT.GetHashCode(),
                ImageTypeEnum.Unknown.GetHashCode(),
                ImageTypeEnum.RULER_1.GetHashCode(),
                ImageTypeEnum.RULER_2.GetHashCode(),
                ImageTypeEnum.CEPH_RIGHT_78.GetHashCode(),
                ImageTypeEnum.Reserved1.GetHashCode(),
                ImageTypeEnum.Reserved2.GetHashCode(),
                ImageTypeEnum.Reserved3.GetHashCode(),
            };
            // For .stl files CEPH_RIGHT_78 becomes selectable. UNKNOWN_RIGHT is already in the
            // list, so adding it again only creates a duplicate and it stays excluded.
            if (videoType.Contains(ext))
            {
                invalidTypeKeyList.Remove(ImageTypeEnum.CEPH_RIGHT_78.GetHashCode());
                invalidTypeKeyList.Add(ImageTypeEnum.UNKNOWN_RIGHT.GetHashCode());
            }
            if (fileGroup == FileGroup.Prescription.GetHashCode())
            {
                // The Prescription entry is looked up in the full dictionary, so it is offered
                // even when the branch above filtered it out. It is added only if its Id is not
                // already present, which prevents a duplicate menu item.
                DictTypeVO dictType = dicTypesList.Find(p => p.Key == ImageTypeEnum.Prescription.GetHashCode());
                if (!(filteredDictList.Exists(p => p.Id == dictType.Id)))
                {
                    filteredDictList.Add(dictType);
                }
            }

            // Items are ordered by group and then by index inside the group. The file's current
            // type is skipped so the menu offers only real changes.
            foreach (var fileType in filteredDictList.OrderBy(p => p.Group).ThenBy(p => p.Index).ToList())
            {
                if (fileType.Key == type || invalidTypeKeyList.Contains(fileType.Key)) continue;
                BarButtonItem chatChangeDetailItem = new BarButtonItem();
                chatChangeDetailItem.Caption = I18N.I18N._(fileType.Value);
                // The click handler can identify the chosen type from the key string in Name or
                // from the full DictTypeVO in Tag.
                chatChangeDetailItem.Name = fileType.Key.ToString();
                chatChangeDetailItem.Tag = fileType;
                chatChangeDetailItem.ItemClick += dataCallBackEvent;
                chatChangeDetailItem.ItemAppearance.Normal.Font = font;
                chatChangeDetailItem.ItemAppearance.Normal.Options.UseFont = true;
                chatChangeDetailItem.ItemAppearance.Pressed.Font = font;
                chatChangeDetailItem.ItemAppearance.Pressed.Options.UseFont = true;
                chatChange_BarSubItem.AddItem(chatChangeDetailItem);
            }

            // The submenu is placed above the first existing link so it appears at the top. An
            // empty menu just receives it as its only item.
            if (popupMenu.ItemLinks.Count > 0)
            {
                popupMenu.InsertItem(popupMenu.ItemLinks[0], chatChange_BarSubItem);
            }
            else
            {
                popupMenu.AddItem(chatChange_BarSubItem);
            }
        }

        /// <summary>
        /// 修改阶段
        /// </summary>
        /// <param name="font"></param>
        /// <param name="popupMenu"></param>
        /// <param name="barManager"></param>
        /// <param name="fileInfo"></param>
        /// <param name="ptId"></param>
        /// <param name="dataCallBackEvent"></param>
        public static void InitFileStageChangePopup(Font font, PopupMenu popupMenu, BarManager barManager, FileInfoVO fileInfo, string ptId, ItemClickEventHandler dataCallBackEvent, bool showIcon = false)
        {
            // Same removal by translated caption as in the type popup. It runs before any early
            // return, so a stale "修改阶段" entry is removed even when no new submenu is built.
            BarItemLink chatChangeItemLink = null;
            foreach (BarItemLink itemLink in popupMenu.ItemLinks)
            {
                if (itemLink.Item.Caption == I18N.I18N._("修改阶段"))
                {
                    chatChangeItemLink = itemLink;
                    break;
                }
            }
            if (chatChangeItemLink != null)
            {
                popupMenu.ItemLinks.Remove(chatChangeItemLink);
            }

            // Only ResultInfo is checked, not Success. A null or empty stage list returns without
            // adding a submenu.
            var res = StageService.GetRecords(ptId);
            var stageList = res.ResultInfo;
            if (stageList == null || !stageList.Any()) return;

            // A file with no StageId keeps every stage as a choice.
            if (!string.IsNullOrEmpty(fileInfo.StageId))
            {
                //如果绑定了阶段,阶段列表排除之前绑定的
                stageList = stageList.FindAll(p => p.Id != fileInfo.StageId);
            }

            // If the only stage was the one already bound, nothing is left to offer, so no submenu
            // is shown.
            if (!stageList.Any()) return;
            BarSubItem chatChange_BarSubItem = new BarSubItem(barManager, I18N.I18N._("修改阶段"));
            chatChange_BarSubItem.ItemAppearance.Normal.Font = font;
            chatChange_BarSubItem.ItemAppearance.Normal.Options.UseFont = true;
            chatChange_BarSubItem.ItemAppearance.Pressed.Font = font;
            chatChange_BarSubItem.ItemAppearance.Pressed.Options.UseFont = true;
            if (showIcon)
            {
                chatChange_BarSubItem.ImageOptions.SvgImage = Properties.Resources.选择治疗阶段;
                chatChange_BarSubItem.ImageOptions.SvgImageSize = new Size(15, 15);
            }

            foreach (var stage in stageList)
            {
                // The caption joins the translated phase label and the stage name, for example
                // "治疗中-<stage name>". The whole string is then passed through translation again.
                string name = GetPhaseString((PhaseEnum)stage.StageType) + "-" + stage.Name;

                BarButtonItem chatChangeDetailItem = new BarButtonItem();
                chatChangeDetailItem.Caption = I18N.I18N._(name);
                // Here Name holds the chosen stage id and Tag holds the file, which is the reverse
                // of the type popup's use of these fields. The shared click handler has to read
                // them this way.
                chatChangeDetailItem.Name = stage.Id;
                chatChangeDetailItem.Tag = fileInfo;
                chatChangeDetailItem.ItemClick += dataCallBackEvent;
                chatChangeDetailItem.ItemAppearance.Normal.Font = font;
                chatChangeDetailItem.ItemAppearance.Normal.Options.UseFont = true;
                chatChangeDetailItem.ItemAppearance.Pressed.Font = font;
                chatChangeDetailItem.ItemAppearance.Pressed.Options.UseFont = true;
                chatChange_BarSubItem.AddItem(chatChangeDetailItem);
            }

            if (popupMenu.ItemLinks.Count > 0)
            {
                popupMenu.InsertItem(popupMenu.ItemLinks[0], chatChange_BarSubItem);
            }
            else
            {
                popupMenu.AddItem(chatChange_BarSubItem);
            }
        }

        /// <summary>
        /// 获取治疗阶段
        /// </summary>
        /// <param name="phase"></param>
        /// <returns></returns>
        public static string GetPhaseString(PhaseEnum phase)
        {
            // A phase not listed below returns an empty string, which leaves a stage caption
            // starting with "-".
            string name = string.Empty;
            switch (phase)
            {
                case PhaseEnum.None:
                    name = I18N.I18N._("治疗前");
                    break;
                case PhaseEnum.Middle:
                    name = I18N.I18N._("治疗中");
                    break;
                case PhaseEnum.After:
                    name = I18N.I18N._("治疗后");
                    break;
                case PhaseEnum.More:
                    name = I18N.I18N._("保持");
                    break;
            }
            return name;
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Image FixOrientationToThumbnail(string path, int max = 200)
        {
            try
            {
                // Image.FromFile keeps the file open until the image is disposed, which happens
                // only after the thumbnail has been made.
                Image myimg = Image.FromFile(path);
                foreach (PropertyItem p in myimg.PropertyItems)
                {
                    // Only the property with id 0x0112 is read, as a 16-bit value taken from its
                    // first two bytes. Each value from 2 to 8 selects one RotateFlip, and 1 and
                    // unlisted values leave the image as it is.
                    if (p.Id == 0x0112)
                    {
                        int orientationValue = System.BitConverter.ToInt16(p.Value, 0);

                        switch (orientationValue)
                        {
                            case 1: //如果是第1种情况，图片恢复原位，不予理会
                                break;
                            case 2:
                                myimg.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                break;
                            case 3:
                                myimg.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case 4:
                                myimg.RotateFlip(RotateFlipType.Rotate180FlipX);
                                break;
                            case 5:
                                myimg.RotateFlip(RotateFlipType.Rotate90FlipX);
                                break;
                            case 6:
                                myimg.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            case 7:
                                myimg.RotateFlip(RotateFlipType.Rotate270FlipX);
                                break;
                            case 8:
                                myimg.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                        }
                    }
                }

                //计算图片缩放的宽高
                var newHeight = 0;
                var newWidth = 0;

                // This runs after rotation, so width and height describe the upright image. The
                // longer side is capped at max and the other side is scaled to keep the aspect
                // ratio, using integer division. Example: 3000×2000 with max 200 gives 200×133,
                // and portrait 1000×1500 gives 133×200. Square images use the else branch. Images
                // already within max keep their size, and a very thin image can have its short
                // side rounded down to 0.
                if (myimg.Height > myimg.Width)
                {
                    newHeight = myimg.Height > max ? max : myimg.Height;
                    newWidth = myimg.Width * newHeight / myimg.Height;
                }
                else
                {
                    newWidth = myimg.Width > max ? max : myimg.Width;
                    newHeight = myimg.Height * newWidth / myimg.Width;
                }

                //生成缩略图
                Image smallImg = myimg.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);

                //释放内存
                myimg.Dispose();
                return smallImg;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static MemoryStream FixOrientationToThumbnail2(string path, int min = 256)
        {
            try
            {
                // The size is always 256×256, whatever value min has. The cast requires the helper
                // to return a MemoryStream, and any other stream type would throw
                // InvalidCastException.
                return (MemoryStream)ImageSixLaborsHelper.RoteResizeImageToStream(path, 256, 256);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //获取所有影像类型
        public static List<int> GetImageTypes(List<DictTypeVO> dicTypesList)
        {
            var ecepTypes = new List<int>();
            // The list holds the keys of all dictionary entries in the PanoX or Ceph groups.
            ecepTypes = dicTypesList.FindAll(p => p.Group == ImageTypeGroupEnum.PanoX.GetHashCode() || p.Group == ImageTypeGroupEnum.Ceph.GetHashCode())
                                                            .Select(p => p.Key)
                                                            .ToList();
            // The three extra keys are added without checking for duplicates, so a key can appear
            // twice if the dictionary already lists it in one of those groups. This matters only
            // to callers that count entries rather than test membership.
            ecepTypes.Add(ImageTypeEnum.Unknown.GetHashCode());
            ecepTypes.Add(ImageTypeEnum.RULER_1.GetHashCode());
            ecepTypes.Add(ImageTypeEnum.UNKNOWN_RIGHT.GetHashCode());
            return ecepTypes;
        }
    }
}
