/*
 * Builds the pictures and slides of a patient summary export for Word and for PowerPoint. The Word
 * methods read a slot width and height from a template position, load each stage's image file or a
 * placeholder from the application's CephSummary folder, shrink any image wider or taller than
 * 1000 pixels to a 960-pixel long side, fit it to the slot while keeping its aspect ratio,
 * optionally apply mosaic and watermark, and pass it to wordOperater.AddPicture. The PPT methods
 * create a PPtOperater, fill patient text through ReplaceText, insert or replace pictures, and
 * collect slide numbers to drop, which are deleted in descending order at the end. State shared
 * between calls lives in fields: toBeInserted and paragraphs queue placeholder pictures until a
 * real image supplies a size, and pptPatientInfoDic, pptImagesPairs and currentWatermark carry
 * text, pictures and the watermark.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.I18N;
using System.Xml.Linq;
using QuanoVio.ImageUtility;

#endregion

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class SummaryExportForm : XtraForm
    {
        #region Word,PPt操作者main函数逻辑

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="backgroundPosition">模板大图里的最大边界，决定插入的图片的长宽</param>
        /// <param name="isHorizontal">横着插入还是竖着插</param>
        /// <param name="recordIds">当前病例中的所有阶段的ID</param>
        /// <param name="paragraph">插入图片到第几段落</param>
        /// <param name="imageType">什么类型的Image</param>
        /// <param name="cephImages">病人的所有cif的照片信息</param>

        private void InsertWordImage(ImagePosition backgroundPosition, bool isHorizontal,
            List<string> recordIds, int paragraph, ImageTypeEnum imageType, List<FileInfoVO> cephImages,
            ref float imageHeight, ref float imageWidth)
        {
            // With an empty recordIds the loop below never runs, so nothing is inserted and the
            // ref sizes keep the caller's values.
            int count = recordIds.Count;
            float imageWAverageWidth;
            if (isHorizontal)
            {
                // In a horizontal layout all stages share one paragraph and split the slot width
                // equally, e.g. width 600 with 3 stages gives each picture at most 200.
                imageWAverageWidth = backgroundPosition.Width / count;
            }
            else
            {
                imageWAverageWidth = backgroundPosition.Width;
            }

            float imageWAverageHight = backgroundPosition.Height;

            // This slot ratio is compared with each image's own ratio further down to decide
            // whether width or height is the limiting side.
            float imageAveragePercent = imageWAverageWidth / imageWAverageHight; // 准备分配的位置的长宽比
            //初始化当前水印
            bool hasWatermark = chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text);
            // The field is reset to an empty string whenever watermarking is off, so a watermark
            // from an earlier export is not carried over.
            this.currentWatermark = hasWatermark ? txtWatermark.Text.Trim() : string.Empty;

            // i is the stage's position in recordIds and is the key under which a missing picture
            // is queued in toBeInserted.
            int i = 0;
            foreach (string recordId in recordIds)
            {
                // Only the first image whose StageId matches is used; when none matches, path
                // stays empty, File.Exists is false and the placeholder branch runs.
                FileInfoVO cif = cephImages.FirstOrDefault(m => m.StageId == recordId);

                string path = "";

                if (cif != null)
                {
                    // GetHashCode on an enum yields its underlying value, so this compares the
                    // stored integer group with the Data member. Data files use the stored mosaic
                    // file when flagged and present, else the full path; any other group uses the
                    // thumbnail.
                    if (cif.FileGroup == FileGroup.Data.GetHashCode())
                    {
                        if (cif.IsMosaic == true && !string.IsNullOrEmpty(cif.LocalMosaicPath))
                            //马赛克图像
                        {
                            path = cif.LocalMosaicPath;
                        }
                        else
                        {
                            path = cif.Path;
                        }
                    }
                    else
                    {
                        path = cif.Thumbnail;
                    }
                }

                if (File.Exists(path))
                {
                    Image image;
                    // The resized or copied Bitmap is built inside the using block so the result
                    // survives after image1 is disposed at the block's end.
                    using (Image image1 = ImageUtils.OrientationImage(Image.FromFile(path)))
                    {
                        //临时修改，对超大图像针对性处理
                        if (image1.Height > 1000 ||
                            image1.Width > 1000)
                        {
                            // The longer side becomes 960 and the other scales by the same factor,
                            // e.g. 3000x2000 becomes 960x640 and 1500x2400 becomes 600x960.
                            int newHeight, newWidth;
                            if (image1.Height > image1.Width)
                            {
                                newHeight = 960;
                                newWidth = Convert.ToInt32(image1.Width * (960f / image1.Height));
                            }
                            else
                            {
                                newWidth = 960;
                                newHeight = Convert.ToInt32(image1.Height * (960f / image1.Width));
                            }

                            image = new Bitmap(image1, new Size(newWidth, newHeight));
                        }
                        else
                        {
                            image = new Bitmap(image1);
                        }
                    }

                    //获取马赛克图像
                    if (chkMosaic.Checked && faceImages.Contains((ImageTypeEnum)cif.Type))
                    {
                        // cif cannot be null here, because a non-empty path is assigned only when
                        // cif was found. Index 0 prefers a stored mosaic file and otherwise
                        // computes EyeMosaic; index 1 uses FaceMosaic; any other index leaves the
                        // image untouched.
                        switch (rdgMosaic.SelectedIndex)
                        {
                            case 0:
                                if (!string.IsNullOrWhiteSpace(cif.LocalMosaicPath) && File.Exists(cif.LocalMosaicPath))
                                {
                                    image = ImageUtils.ReadImageFile(cif.LocalMosaicPath);
                                }
                                else
                                {
                                    image = EyeMosaic(image,
                                        Path.GetExtension(cif.Path), cif.Md5);
                                }
                                break;
                            case 1:
                                image = FaceMosaic(image,
                                    Path.GetExtension(cif.Path));
                                break;
                        }
                    }

                    // Fitting example: a 200x300 slot has ratio 0.667; a 960x640 image has ratio
                    // 1.5, which is larger, so width is 200 and height is 200 / 1.5 = 133.3. A
                    // taller image instead fills the full 300 height.
                    var percent = image.Width / (float)image.Height;

                    if (percent > imageAveragePercent)
                    {
                        // The fitted size is written to the ref parameters, so it is returned to
                        // the caller and is reused for placeholders of later stages and later
                        // calls.
                        imageHeight = imageWAverageWidth / percent;
                        imageWidth = imageWAverageWidth;
                    }
                    else
                    {
                        imageHeight = imageWAverageHight;
                        imageWidth = imageWAverageHight * percent;
                    }

                    //解析以往未插入的图片
                    if (toBeInserted.Count > 0)
                    {
                        // paragraphs holds one entry per queued placeholder path, added in the
                        // same order as the paths, so a running offset across all keys selects
                        // each path's paragraph. Every queued placeholder is given the size of the
                        // current image, then both collections are emptied.
                        int currentParagraph = 0;
                        foreach (var kvp in toBeInserted)
                        {
                            int index = 0;
                            foreach (string imagePath in kvp.Value)
                            {
                                // The file image is copied into a Bitmap and disposed at once so
                                // the placeholder file is not held open.
                                Image img = Image.FromFile(imagePath);
                                Bitmap toBeInsertedImage = new Bitmap(img);
                                img.Dispose();

                                wordOperater.AddPicture(paragraphs[currentParagraph + index],
                                    imageWidth,
                                    imageHeight,
                                    toBeInsertedImage);
                                index++;
                            }

                            currentParagraph += index;
                        }

                        toBeInserted.Clear();
                        paragraphs.Clear();
                    }

                    // hasWatermark was computed before the loop, so every stage in one call is
                    // treated the same way.
                    if (hasWatermark)
                    {
                        Image imgwater = ImageUtils.SetImageWaterMark(image, txtWatermark.Text.Trim(), watermarkColor, 18,
                            true);
                        wordOperater.AddPicture(paragraph,
                            imageWidth,
                            imageHeight,
                            imgwater);
                    }
                    else
                    {
                        wordOperater.AddPicture(paragraph,
                            imageWidth,
                            imageHeight,
                            image);
                    }
                }
                else
                {
                    // The placeholder file is named after the image type's enum name with a .png
                    // extension; when that file is absent the generic temp.png is used instead,
                    // and Image.FromFile throws if that is missing too.
                    path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory
                        , "CephSummary", string.Format("{0}.png", imageType));
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory
                        , "CephSummary", "temp.png");
                    }

                    // A size is known once an earlier image in this call, or the caller's ref
                    // values, has set it; only then can the placeholder be inserted at once.
                    // Otherwise it waits for the next real image.
                    if (imageHeight > 0 && imageWidth > 0)
                    {
                        Image img = Image.FromFile(path);
                        Bitmap image = new Bitmap(img);
                        img.Dispose();
                        wordOperater.AddPicture(paragraph,
                            imageWidth,
                            imageHeight,
                            image);
                    }
                    else
                    {
                        //缺少图片，需添加“无图像”图片直接置入
                        if (toBeInserted.ContainsKey(i))
                        {
                            // Several placeholders under one stage index are kept together in the
                            // list for that key.
                            toBeInserted[i].Add(path);
                        }
                        else
                        {
                            toBeInserted.Add(i, new List<string> { path });
                        }

                        //确定段落
                        paragraphs.Add(paragraph);
                    }
                }

                // Only a vertical layout moves to the next paragraph per stage; a horizontal
                // layout keeps every stage in the same paragraph.
                i++;
                if (!isHorizontal)
                    paragraph++;
            }
        }

        /// <summary>
        /// 插入测量图像
        /// </summary>
        /// <param name="pargraph">位置</param>
        /// <param name="historyImage">测量历史图像</param>
        private void InsertWordMeasurementImage(XElement pargraph, FileInfoVO historyImage)
        {
            // Width and Height come from each Position child; a missing attribute makes .Value
            // throw. Every picture from this method is inserted at paragraph 49, whatever the
            // position element holds.
            foreach (XElement pargraphChild in pargraph.Elements("Position"))
            {
                ImagePosition position = new ImagePosition();
                position.Width = Convert.ToSingle(pargraphChild.Attribute("Width").Value);
                position.Height = Convert.ToSingle(pargraphChild.Attribute("Height").Value);

                if (historyImage != null)
                {
                    var imageWidth = position.Width;
                    var imageHeight = position.Height;

                    var imageAveragePercent = imageWidth / imageHeight;
                    float height;
                    float width;

                    Image image;
                    // A ScreenCapture position loads the method screenshot file if it exists;
                    // otherwise image is null and nothing is inserted for that position.
                    if (pargraphChild.Attribute("ImageType").Value == "ScreenCapture")
                    {
                        image =
                            File.Exists(historyImage.FileIpsExpansionVO.MethodScreenshotPath)
                                ? Image.FromFile(
                                    historyImage.FileIpsExpansionVO.MethodScreenshotPath)
                                : null;
                    }
                    else
                    {
                        // A patient with no recorded sex is passed as 0.
                        int sex = !currentPatient.Sex.HasValue ? 0 : Convert.ToInt32(currentPatient.Sex);

                        //DentalAge为空时默认为1
                        if (!currentPatient.DentalAge.HasValue)
                        {
                            // The default is written into currentPatient itself, so DentalAge
                            // stays 1 for all later uses of that patient object.
                            currentPatient.DentalAge = 1;
                        }

                        // The label is the stage's phase description followed by its visit time
                        // formatted as yyyy-MM-dd in parentheses.
                        string recordDataWithDescription = string.Format("{0}({1:yyyy-MM-dd})",
                            ((PhaseEnum)historyImage.RefRecord.StageType).GetPhaseDescription(),
                            historyImage.RefRecord.VisitTime);

                        // The null-conditional call returns null when no handler is attached, in
                        // which case nothing is inserted for this position.
                        image = GetMeasurementImageEvenHandler?.Invoke(recordDataWithDescription,
                            historyImage.FileIpsExpansionVO.LastMethodId,
                            historyImage.FileIpsExpansionVO.HistoryPath,
                            Convert.ToInt32(currentPatient.DentalAge), sex, true);
                    }

                    if (image != null)
                    {
                        Image newImage;
                        if (image.Height > 1000 ||
                            image.Width > 1000)
                        {
                            // The original is disposed only after the smaller copy is made; an
                            // image within 1000 pixels is used as loaded, without a copy.
                            using (image)
                            {
                                int newHeight, newWidth;
                                if (image.Height > image.Width)
                                {
                                    newHeight = 960;
                                    newWidth = Convert.ToInt32(image.Width * (960f / image.Height));
                                }
                                else
                                {
                                    newWidth = 960;
                                    newHeight = Convert.ToInt32(image.Height * (960f / image.Width));
                                }

                                newImage = new Bitmap(image, new Size(newWidth, newHeight));
                            }
                        }
                        else
                        {
                            newImage = image;
                        }

                        // Here orientation is applied after resizing, whereas InsertWordImage
                        // applies it to the loaded image before resizing.
                        newImage = ImageUtils.OrientationImage(newImage);

                        // Same fitting rule as in InsertWordImage: the picture fills the slot
                        // width when it is relatively wider than the slot, otherwise it fills the
                        // height.
                        var percent = newImage.Width / (float)newImage.Height;
                        if (percent > imageAveragePercent)
                        {
                            height = imageWidth / percent;
                            width = imageWidth;
                        }
                        else
                        {
                            height = imageHeight;
                            width = imageHeight * percent;
                        }

                        if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                        {
                            Image newImg = ImageUtils.SetImageWaterMark(newImage, txtWatermark.Text.Trim(),
                                watermarkColor, 18, true);

                            wordOperater.AddPicture(49,
                                width,
                                height,
                                newImg);
                        }
                        else
                        {
                            wordOperater.AddPicture(49,
                                width,
                                height,
                                newImage);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 术前术后叠加图
        /// </summary>
        /// <param name="pargraph">位置</param>
        /// <param name="overlayImage">叠加图像</param>
        /// <param name="addParagraph">增加段落数（病人资料和九张照片占据段落2，补充照片有增加）</param>
        private void InsertWordOverlayImage(XElement pargraph, FileInfoVO overlayImage, int addParagraph)
        {
            // The template paragraph number is shifted by addParagraph, so extra content placed
            // earlier in the document moves the overlay down by that many paragraphs.
            int paragraph = Convert.ToInt32(pargraph.Attribute("Paragraph").Value) + addParagraph;

            foreach (XElement pargraphChild in pargraph.Elements("Position"))
            {
                ImagePosition position = new ImagePosition();
                position.Width = Convert.ToSingle(pargraphChild.Attribute("Width").Value);
                position.Height = Convert.ToSingle(pargraphChild.Attribute("Height").Value);

                if (overlayImage != null)
                {
                    var imageWidth = position.Width;
                    var imageHeight = position.Height;

                    var imageAveragePercent = imageWidth / imageHeight;
                    float height;
                    float width;

                    Image image = null;
                    // A missing overlay file leaves image null, and that position is skipped
                    // without a placeholder.
                    if (File.Exists(overlayImage.Path))
                    {
                        image = Image.FromFile(overlayImage.Path);
                    }

                    if (image != null)
                    {
                        Image newImage;
                        if (image.Height > 1000 ||
                            image.Width > 1000)
                        {
                            using (image)
                            {
                                int imageHeight1, imageWidth1;
                                if (image.Height > image.Width)
                                {
                                    imageHeight1 = 960;
                                    imageWidth1 = Convert.ToInt32(image.Width * (960f / image.Height));
                                }
                                else
                                {
                                    imageWidth1 = 960;
                                    imageHeight1 = Convert.ToInt32(image.Height * (960f / image.Width));
                                }

                                // Same 960-pixel long-side reduction as in the other methods, e.g.
                                // 2000x1200 becomes 960x576.
                                newImage = new Bitmap(image, new Size(imageWidth1, imageHeight1));
                            }
                        }
                        else
                        {
                            newImage = image;
                        }

                        newImage = ImageUtils.OrientationImage(newImage);

                        var percent = newImage.Width / (float)newImage.Height;
                        if (percent > imageAveragePercent)
                        {
                            height = imageWidth / percent;
                            width = imageWidth;
                        }
                        else
                        {
                            height = imageHeight;
                            width = imageHeight * percent;
                        }

                        if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                        {
                            Image newImg = ImageUtils.SetImageWaterMark(newImage, txtWatermark.Text.Trim(),
                                watermarkColor, 18, true);

                            wordOperater.AddPicture(paragraph,
                                width,
                                height,
                                newImg);
                        }
                        else
                        {
                            wordOperater.AddPicture(paragraph,
                                width,
                                height,
                                newImage);
                        }
                    }
                }
            }
        }

        #endregion

        #region PPT main函数逻辑

        /// <summary>
        /// Builds the presentation when no stage images are used: patient text goes onto slide 2,
        /// and slide 3 either takes the check information or is deleted; slides 4 through 39 are
        /// always removed.
        /// </summary>
        private void Generate0()
        {
            pptOperater = new PPtOperater(false);

            List<int> slides = new List<int>();

            string checkInfo = "";

            // When the check-info rows plus medicalRows exceed 12, the check information is moved
            // to slide 3 and its label and placeholder on slide 2 are mapped to empty text.
            if (GetMedicalRow(checkInfo) + medicalRows > 12)
            {
                pptPatientInfoDic["检查信息：\r"] = "";
                pptPatientInfoDic["{checkinfo}"] = "";

                pptOperater.ReplaceText(2, pptPatientInfoDic);
                pptOperater.ReplaceText(3,
                    new Dictionary<string, string>
                    {
                        { "{checkinfo}", checkInfo.Trim('\r') }
                    });
            }
            else
            {
                pptPatientInfoDic["{checkinfo}"] = checkInfo.Trim('\r');

                pptOperater.ReplaceText(2, pptPatientInfoDic);
                slides.Add(3);
            }

            //删除无用的页
            for (int i = 4; i <= 39; i++)
            {
                slides.Add(i);
            }

            // Deleting from the highest number down keeps the numbers of slides still waiting for
            // deletion unchanged when positions shift.
            slides.OrderByDescending(p => p).ToList()
                .ForEach(p => pptOperater.DeleteSlide(p));
        }

        /// <summary>
        /// Builds the multi-stage presentation: stages are sorted, their check information is put
        /// on slide 2, images for all stages are fetched once, each template page is filled or
        /// marked for deletion, and marked slides are removed at the end.
        /// </summary>
        private void Generate1(List<object> objs)
        {
            List<string> recordIds = new List<string>();
            List<int> slides = new List<int>();

            pptOperater = new PPtOperater(true);
            string checkInfo = "";
            // Sorting by StageType and then VisitTime fixes the order of recordIds, which is the
            // order pictures are placed in and the order of the check-info lines.
            List<StageVO> stagevos = objs.Cast<StageVO>()
                .OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();

            //获取所有阶段的ID列表
            foreach (StageVO stagevo in stagevos)
            {
                recordIds.Add(stagevo.Id);
                // Each stage adds one line of phase description, visit date as yyyy/MM/dd, a colon
                // and its check text, ended by \r; the last \r is trimmed before use.
                checkInfo += string.Format("{0}{1:yyyy/MM/dd}:{2}\r",
                           ((PhaseEnum)stagevo.StageType).GetPhaseDescription(), stagevo.VisitTime,
                           stagevo.CheckInfo);
            }

            // When patient information is not wanted, slide 2 is deleted instead of filled.
            if (chkInformation.Checked)
            {
                pptPatientInfoDic["{checkinfo}"] = checkInfo.Trim('\r');

                pptOperater.ReplaceText(2, pptPatientInfoDic);
            }
            else
            {
                slides.Add(2);
            }

            List<FileInfoVO> cephImages = new List<FileInfoVO>();
            var result = FileInfoService.GetImagesByStageIds(recordIds);
            if (result.Success)
            {
                // A successful query with a null result is treated as an empty list, so every
                // image page then finds no match and is deleted.
                cephImages = result.ResultInfo ?? new List<FileInfoVO>();
            }
            else
            {
                // On a failed query the method returns here, before any slide is deleted, so
                // slides marked so far stay in the presentation.
                XtraMessageBox.Show(I18N.I18N._("根据阶段批量查询图像信息失败，具体为：" + result.Error.message),
                    I18N.I18N._("提示"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            //末班关键点位置 
            //这里规定图片插入从左上角开始顺时针插入
            IEnumerable<XElement> imgs = positionDocument.Element("Summary").Element("PPT").Element("Single")
                .Elements("Item");
            // Template items come from the Summary/PPT/Single/Item elements of positionDocument,
            // and each item's Page attribute selects the slide it describes.
            if (chkCompare.Checked)
            {
                foreach (XElement img0 in imgs)
                {
                    // Pages below 8 hold image grids, page 8 holds the measurement picture, and
                    // items with any other page number are ignored.
                    int key0 = Convert.ToInt32(img0.Attribute("Page").Value);
                    
                    //前8页是3*3的图片插入，最后一页是测量图
                    if (key0 < 8)
                    {
                        //如果当前阶段的没有上传片子，就直接删除这一页
                        bool hasNoImageForAllPhase = true;
                        
                        foreach (XElement img in img0.Elements("Position"))
                        {
                            // Enum.Parse throws if a Position names an ImageType that is not a
                            // member of ImageTypeEnum.
                            ImageTypeEnum imageType =
                                (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), img.Attribute("ImageType").Value);
                            List<FileInfoVO> cephImagesCache = cephImages.FindAll(p => p.Type == imageType.GetHashCode());
                            if (cephImagesCache != null && cephImagesCache.Count > 0)
                            {
                                ImagePosition position =
                                    new ImagePosition
                                    {
                                        X = Convert.ToSingle(img.Attribute("X").Value),
                                        Y = Convert.ToSingle(img.Attribute("Y").Value),
                                        Width = Convert.ToSingle(img.Attribute("Width").Value),
                                        Height = Convert.ToSingle(img.Attribute("Height").Value)
                                    };

                                // The page number is passed as the target, and only images of this
                                // position's type are passed.
                                InsertImage(position,
                                    img.Attribute("IsHorizontal").Value == "true",
                                    recordIds,
                                    key0,
                                    imageType,
                                    cephImagesCache);

                                hasNoImageForAllPhase = false;
                            }
                        }

                        // A grid page is deleted only when none of its positions found an image of
                        // its type in any stage.
                        if (hasNoImageForAllPhase)
                        {
                            slides.Add(key0);
                        }
                    }//测量图
                    else if (key0 == 8)
                    {
                        if (chkMeasuring.Checked)
                        {
                            //不排除当前记录没有侧貌正貌图像情况
                            FileInfoVO image =
                                GetMeasurementImage(stagevos, ImageTypeEnum.AnalyseMeasureImages);
                            // A null result means no stage has a measurement image, so the
                            // measurement slide is deleted.
                            if (image == null)
                            {
                                slides.Add(key0);
                            }
                            else
                            {
                                InsertMeasurementImage(img0, image);
                            }
                        }
                        else
                        {
                            slides.Add(key0);
                        }
                    }
                }
            }
            else
            {
                // Without comparison, grid pages 3 to 7 are always deleted and only the
                // measurement page can remain.
                List<int> pages = new List<int> { 3, 4, 5, 6, 7 };
                slides.AddRange(pages);
                //插入一张测量图即可
                if (chkMeasuring.Checked)
                {
                    // First throws when the template has no item with Page 8.
                    XElement img0 = imgs.First(p => p.Attribute("Page").Value == "8");

                    //不排除当前记录没有侧貌正貌图像情况
                    FileInfoVO image =
                        GetMeasurementImage(stagevos, ImageTypeEnum.AnalyseMeasureImages);
                    if (image == null)
                    {
                        slides.Add(8);
                    }
                    else
                    {
                        InsertMeasurementImage(img0, image);
                    }
                }
                else
                {
                    slides.Add(8);
                }
            }

            // The slide list is sorted in descending order before deletion, as in Generate0.
            if (slides.Count > 0)
            {
                slides.OrderByDescending(p => p).ToList().ForEach(p => pptOperater.DeleteSlide(p));
            }
        }

        /// <summary>
        /// Builds the presentation from the first stage's images: pictures are keyed by image type
        /// and passed to ReplaceImage in one call, and the measurement picture goes onto slide 6,
        /// with unused slides deleted at the end.
        /// </summary>
        private void Generate1New(List<object> objs)
        {
            List<string> recordIds = new List<string>();
            List<int> slides = new List<int>();

            pptOperater = new PPtOperater(true);
            string checkInfo = "";
            // The sort decides which stage comes first, and only that stage's record is queried
            // for images below.
            List<StageVO> stagevos = objs.Cast<StageVO>()
                .OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();

            //获取所有阶段的ID列表
            foreach (StageVO stagevo in stagevos)
            {
                recordIds.Add(stagevo.Id);
                checkInfo += string.Format("{0}{1:yyyy/MM/dd}:{2}\r",
                           ((PhaseEnum)stagevo.StageType).GetPhaseDescription(), stagevo.VisitTime,
                           stagevo.CheckInfo);
            }

            if (chkInformation.Checked)
            {
                pptPatientInfoDic["{checkinfo}"] = checkInfo.Trim('\r');

                pptOperater.ReplaceText(2, pptPatientInfoDic);
            }
            else
            {
                slides.Add(2);
            }

            if (chkCompare.Checked)
            {
                // FirstOrDefault gives null when objs is empty, and that null is passed as the
                // record ID.
                var result = FileInfoService.GetImagesByRecordID(recordIds.FirstOrDefault());
                List<FileInfoVO> cephImages =
                    (result.Success ? result.ResultInfo : null) ?? new List<FileInfoVO>();

                // A new dictionary is made on each call, so pictures from an earlier export are
                // not reused.
                pptImagesPairs = new Dictionary<string, Image>();
                foreach (FileInfoVO cif in cephImages)
                {
                    // The key is the image type's enum name in lower case; only the first image of
                    // each type is kept and later duplicates are skipped.
                    if (!pptImagesPairs.Keys.Contains(((ImageTypeEnum)cif.Type).ToString().ToLower()))
                    {
                        Image newImage = GetNewImage(cif,
                                (FileGroup)cif.FileGroup,
                                cif.Path,
                                cif.Thumbnail);

                        //图像打马赛克
                        if (chkMosaic.Checked &&
                            faceImages.Contains((ImageTypeEnum)cif.Type))
                        {
                            // Unlike InsertWordImage, index 0 always computes EyeMosaic and does
                            // not look for a stored mosaic file.
                            switch (rdgMosaic.SelectedIndex)
                            {
                                case 0:
                                    newImage = EyeMosaic(newImage,
                                        Path.GetExtension(cif.Path), cif.Md5);
                                    break;
                                case 1:
                                    newImage = FaceMosaic(newImage,
                                        Path.GetExtension(cif.Path));
                                    break;
                            }
                        }

                        //图像是否打水印
                        if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                        {
                            // The watermark is drawn onto each picture before it is stored, so
                            // ReplaceImage receives finished pictures.
                            newImage = ImageUtils.SetImageWaterMark(newImage, txtWatermark.Text.Trim(),
                                watermarkColor, 18, true);
                        }

                        //将图像添加到列表中，若是使用马赛克图像则读取本地马赛克图像
                        pptImagesPairs.Add(((ImageTypeEnum)cif.Type).ToString().ToLower(),
                            newImage);
                    }
                }

                // All collected pictures are handed over in one call after the loop.
                pptOperater.ReplaceImage(pptImagesPairs);
            }
            else
            {
                // Without comparison, slides 3 to 5 are deleted.
                List<int> pages = new List<int> { 3, 4, 5 };
                slides.AddRange(pages);
            }

            //插入一张测量图即可
            if (chkMeasuring.Checked)
            {
                // When no stage has a measurement image, slide 6 is deleted instead of filled.
                FileInfoVO image = GetMeasurementImage(stagevos, ImageTypeEnum.AnalyseMeasureImages);
                if (image == null)
                {
                    slides.Add(6);
                }
                else
                {
                    InsertMeasurementImageSingle(image);
                }
            }
            else
            {
                slides.Add(6);
            }


            // The list is empty only when every slide is kept, in which case nothing is deleted.
            if (slides.Count > 0)
            {
                slides.OrderByDescending(p => p).ToList().ForEach(p => pptOperater.DeleteSlide(p));
            }
        }

        /// <summary>
        /// 返回一张新的图片
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <param name="DataType"></param>
        /// <param name="imagePath"></param>
        /// <param name="thumbnailPath"></param>
        /// <returns></returns>
        public Image GetNewImage(FileInfoVO fileInfoVO, FileGroup DataType,
            string imagePath, string thumbnailPath)
        {
            // Loads the picture to show for one file record by its group. The Thumbnail group
            // reads thumbnailPath and the Data group reads imagePath; a record flagged as mosaic
            // with a non-empty LocalMosaicThumbnail loads LocalMosaicPath instead. The Measurement
            // group builds a bitmap from the item path derived from imagePath, any other group
            // returns null at once, and the loaded picture passes through
            // ImageUtils.OrientationImage.
            Image newImage = null;
            string imgPath = imagePath;
            //缩略图
            if (DataType == FileGroup.Thumbnail)
            {
                imgPath = thumbnailPath;
            }

            //数据类型
            if (DataType == FileGroup.Data || DataType == FileGroup.Thumbnail)
            {
                // When the mosaic branch is taken but LocalMosaicPath does not exist, no fallback
                // to imgPath happens and newImage stays null.
                if (fileInfoVO.IsMosaic == true && !string.IsNullOrEmpty(fileInfoVO.LocalMosaicThumbnail))
                {
                    if (File.Exists(fileInfoVO.LocalMosaicPath))
                        newImage = Image.FromFile(fileInfoVO.LocalMosaicPath);
                }
                else if (File.Exists(imgPath))
                {
                    newImage = Image.FromFile(imgPath);
                }
            }//测量类型
            else if (DataType == FileGroup.Measurement)
            {
                newImage = ThumbnailHelper.GenBitmap(QuanoVio.Interface.FilePath.ItemPath.ImageItemPath.GetImagePathFrom(imagePath));
            }
            else
            {
                // Only this path skips OrientationImage; for Data and Thumbnail records with
                // missing files, null is passed to OrientationImage.
                return null;
            }

            newImage = ImageUtils.OrientationImage(newImage);
            return newImage;
        }



        #endregion
    }
}
