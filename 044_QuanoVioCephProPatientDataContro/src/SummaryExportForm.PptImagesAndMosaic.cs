/*
 * Builds the summary PowerPoint for the selected stages. Patient and check information go on the
 * leading slides, comparison images go into frames read from an XML position template, and the
 * latest measurement image goes on the last slide. Slides left empty are deleted last, in
 * descending order. Each image is fitted into its cell by aspect ratio, downscaled, optionally
 * mosaicked and watermarked, then added to the slide. Missing images get placeholder pictures. The
 * slide groups are recorded in a SummaryInfo appended to valuePairs. The two mosaic helpers call
 * network services and cache their results on disk, keyed by an MD5.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.CephPro.Utility;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.I18N;
using Newtonsoft.Json;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 总结导出窗体
    /// </summary>
    public partial class SummaryExportForm : XtraForm
    {
        /// <summary>
        /// Rebuilds pptOperater from a fresh template, fills the slides and then deletes unused
        /// ones. All insertions use template slide numbers, which only stay valid because every
        /// deletion waits until the end.
        /// </summary>
        private void GenerateFullPPT(string key)
        {
            // Collects the slide numbers of each section under the keys Information, Measuring and
            // Compare. It is added to valuePairs only when the method runs to its end.
            SummaryInfo info = new SummaryInfo { Key = key };
            // Releases the previous document before a new one replaces it.
            if (pptOperater != null)
            {
                pptOperater.Dispose();
            }

            pptOperater = new PPtOperater(false);
            List<string> records = new List<string>();
            List<int> deleteSlide = new List<int>();

            //检查信息
            string information = "";
            // The selected stages come from the checked combo box. With none selected, only the
            // information slides are kept (see the else branch).
            List<object> items = ccbStage.EditValue as List<object>;
            if (items != null && items.Count > 0)
            {
                // Sorted by stage type, then visit time. This order fixes both the check-info text
                // and the left-to-right (or top-to-bottom) order of images in every frame, because
                // InsertImage walks records in this order.
                List<StageVO> phases = items.Cast<StageVO>().OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();
                foreach (StageVO phase in phases)
                {
                    records.Add(phase.Id);
                    // One line per stage, separated by carriage returns. The trailing one is
                    // trimmed when the text is substituted.
                    information += string.Format("{0}{1:yyyy/MM/dd}:{2}\r", PhaseExtend.GetPhaseDescription((PhaseEnum)phase.StageType), phase.VisitTime, phase.CheckInfo);
                }

                //基本信息和检查信息默认放置一行,当检查信息行数过多时,重新替换原来ppt
                int lastslideNum = 3;
                // Counts slides that will be removed ahead of the measurement slide, starting at 1
                // for slide 15. It is used to shift the later slide numbers. lastslideNum is the
                // first comparison slide.
                int addSlideNum = 1;
                // When the check text's estimated rows plus medicalRows exceed 12, slide 2 keeps
                // only basic info and slide 3 takes the check info. For example, 100 characters
                // give 3 rows, so with medicalRows = 10 the total of 13 splits the slides.
                if (GetMedicalRow(information) + medicalRows > 12)//将基本信息单独显示一页
                {
                    // Blanking the label and placeholder removes the check-info heading from slide
                    // 2. The rest of pptPatientInfoDic is still substituted there.
                    pptPatientInfoDic["检查信息：\r"] = "";
                    pptPatientInfoDic["{checkinfo}"] = "";
                    pptOperater.ReplaceText(2, pptPatientInfoDic);

                    // Slide 3 has its own {checkinfo} placeholder for the full text.
                    pptOperater.ReplaceText(3, new Dictionary<string, string>() { { "{checkinfo}", information.Trim('\r') } });
                    // Both slides belong to the information group, and comparison slides then
                    // start at 4.
                    info.ValuePairs["Information"].AddRange(new List<int> { 2, 3 });
                    lastslideNum = 4;
                }
                else
                {
                    pptPatientInfoDic["{checkinfo}"] = information.Trim('\r');
                    pptOperater.ReplaceText(2, pptPatientInfoDic);
                    // Slide 3 is unused when the info fits on slide 2. Its removal shifts every
                    // later slide down by one, hence addSlideNum++.
                    deleteSlide.Add(3);
                    info.ValuePairs["Information"].Add(2);
                    addSlideNum++;
                }

                //所有胶片
                List<FileInfoVO> cephImages = new List<FileInfoVO>();
                // Fetches all image records of the selected stages in one call. On failure the
                // user is told and the whole export stops, so valuePairs gets no entry.
                Result<List<FileInfoVO>> imagesResult = FileInfoService.GetImagesByStageIds(records);
                if (imagesResult.Success)
                {
                    cephImages = imagesResult.ResultInfo ?? new List<FileInfoVO>();
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("根据阶段批量查询图像信息失败，具体为：" + imagesResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Positions come from the template's Multiple PPT entry. Each Item names a slide
                // and its Position frames. Slide 15 is always deleted in this branch.
                IEnumerable<XElement> pPageItems = positionDocument.Element("Summary").Elements("PPT")
                    .First(m => m.Attribute("Type").Value == "Multiple").Elements("Item");
                //最后两页放表格
                deleteSlide.Add(15);
                foreach (XElement pItem in pPageItems)
                {
                    // Template pages below 15 are comparison slides. Page 16 is the measurement
                    // slide, and other pages are ignored.
                    int page = Convert.ToInt32(pItem.Attribute("Page").Value);
                    if (page < 15)
                    {
                        //如果是Multiple的模板
                        bool noPictureInserted = true;
                        foreach (XElement position in pItem.Elements("Position"))
                        {
                            // The ImageType attribute must parse as an ImageTypeEnum name, or
                            // Enum.Parse throws. Images are matched on the enum's hash code, which
                            // for an enum is its underlying integer value.
                            var imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), position.Attribute("ImageType").Value);
                            List<FileInfoVO> currentImages = cephImages.FindAll(p => p.Type == imageType.GetHashCode());
                            if (currentImages != null && currentImages.Count > 0)
                            {
                                ImagePosition imagePosition = new ImagePosition
                                {
                                    X = Convert.ToSingle(position.Attribute("X").Value),
                                    Y = Convert.ToSingle(position.Attribute("Y").Value),
                                    Width = Convert.ToSingle(position.Attribute("Width").Value),
                                    Height = Convert.ToSingle(position.Attribute("Height").Value),
                                };
                                // The frame is split among all selected stages, not just those
                                // with images. Stages lacking this image type get a placeholder.
                                InsertImage(imagePosition, position.Attribute("IsHorizontal").Value == "true",
                                    records, page, imageType, currentImages); //统一处理图像，过程中若出现找不到图像会结束整个流程，无任何修改。
                                noPictureInserted = false;
                            }
                        }

                        // A page with no image of any of its types is deleted, and counts toward
                        // the shift of later slide numbers.
                        if (noPictureInserted)
                        {
                            addSlideNum++;
                            deleteSlide.Add(page);
                        }
                    }
                    else
                    {
                        switch (page)
                        {
                            case 16:
                                // Picks the method screenshot record of the latest stage that has
                                // one.
                                var historyImage = GetMeasurementImage(phases, ImageTypeEnum.MethodScreenshot);
                                if (historyImage == null)
                                {
                                    deleteSlide.Add(page);
                                }
                                else
                                {
                                    InsertMeasurementImage(pItem, historyImage);
                                    // Stored after shifting for deleted slides. For example, with
                                    // slide 15 and slide 3 both removed, addSlideNum is 2 and
                                    // template slide 16 is recorded as 14.
                                    info.ValuePairs["Measuring"].Add(page - addSlideNum);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Comparison slides run from the first slide after the info group up to the one
                // before the measurement slide, in final numbering. For example, with split info
                // (start 4) and no empty pages, addSlideNum = 1 gives slides 4 through 14.
                for (int i = lastslideNum; i < 16 - addSlideNum; i++)
                {
                    info.ValuePairs["Compare"].Add(i);
                }

                if (deleteSlide.Count > 0)
                {
                    // Deleting from the highest number down keeps the numbers still waiting for
                    // deletion valid, because removing a slide only shifts the slides after it.
                    deleteSlide.OrderByDescending(p => p).ToList().ForEach(p =>
                    {
                        pptOperater.DeleteSlide(p);
                    });
                }
            }
            else
            {
                // No stages, so information is empty and counts as one row. The split happens only
                // if medicalRows alone exceeds 11.
                if (GetMedicalRow(information) + medicalRows > 12)//将基本信息单独显示一页
                {
                    pptPatientInfoDic["检查信息：\r"] = "";
                    pptPatientInfoDic["{checkinfo}"] = "";
                    pptOperater.ReplaceText(2, pptPatientInfoDic);

                    pptOperater.ReplaceText(3, new Dictionary<string, string>() { { "{checkinfo}", information.Trim('\r') } });
                    info.ValuePairs["Information"].AddRange(new List<int> { 2, 3 });
                }
                else
                {
                    pptPatientInfoDic["{checkinfo}"] = information.Trim('\r');
                    pptOperater.ReplaceText(2, pptPatientInfoDic);
                    deleteSlide.Add(3);
                    info.ValuePairs["Information"].Add(2);
                }

                // Without stages, every image and measurement slide from 4 to 16 is removed,
                // leaving only the information slides.
                List<int> others = new List<int> { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
                deleteSlide.AddRange(others);
                deleteSlide.OrderByDescending(p => p).ToList().ForEach(p =>
                {
                    pptOperater.DeleteSlide(p);
                });
            }

            // Reached only when no earlier return fired.
            valuePairs.Add(info);
        }

        /// <summary>
        /// Places one picture per stage in the frame backgroundPosition, dividing it into equal
        /// cells side by side (isHorizontal) or stacked. Each cell gets that stage's first image of
        /// cephImages. Some cases return early: an image file that cannot be found shows a notice,
        /// and an unhandled FileGroup returns silently. Pictures already placed stay on the slide
        /// in both cases, and the caller carries on.
        /// </summary>
        private void InsertImage(ImagePosition backgroundPosition, bool isHorizontal, List<string> recordIds, int page,
            ImageTypeEnum imageType, List<FileInfoVO> cephImages)
        {
            // One cell per selected stage, so the cell count does not depend on how many images
            // exist.
            int copies = recordIds.Count;

            float unitWidth, unitHeight;
            // Gaps are 12 units between horizontal cells and 9 between vertical ones. For example,
            // a 600-wide frame with 3 copies gives cells (600 - 24) / 3 = 192 wide.
            if (isHorizontal)
            {
                //获取每张图片的尺寸
                unitWidth = (backgroundPosition.Width - 12 * (copies - 1)) / copies;
                unitHeight = backgroundPosition.Height;
            }
            else
            {
                unitWidth = backgroundPosition.Width;
                unitHeight = (backgroundPosition.Height - 9 * (copies - 1)) / copies;
            }
            // Compared with each image's ratio to decide whether width or height limits the fitted
            // size.
            float unitAspectRatio = unitWidth / unitHeight;

            float imageWidth = 0;
            float imageHeight = 0;
            float x, y;
            // Holds placeholders met before any real picture has set imageWidth and imageHeight.
            // The key is the cell index, used to place the placeholder later.
            Dictionary<int, string> cacheImages = new Dictionary<int, string>();
            // The index advances for real and placeholder cells alike, so each stage keeps its own
            // cell position.
            int index = 0;
            foreach (string recordId in recordIds)
            {
                // With no image for this stage, historyImage stays null and the path stays empty.
                // File.Exists then fails and the placeholder branch is taken.
                FileInfoVO historyImage = cephImages.FirstOrDefault(m => m.StageId == recordId);
                string historyImagePath = string.Empty;

                if (historyImage != null)
                {
                    // A directory path means the record is a folder, so its Thumbnail file is used
                    // instead.
                    if (Directory.Exists(historyImage.Path))
                    {
                        historyImagePath = historyImage.Thumbnail;
                    }
                    else if (System.IO.File.Exists(historyImage.Path))
                    {
                        historyImagePath = historyImage.Path;
                    }
                    else
                    {
                        XtraMessageBox.Show(I18N.I18N._("数据生成总结时，未找到图像信息，请检查。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Thumbnail or path may still be missing on disk, and that also falls through to a
                // placeholder.
                if (System.IO.File.Exists(historyImagePath))
                {
                    Image image = null;

                    // How the bitmap is loaded depends on FileGroup. Imported files prefer the
                    // locally stored mosaic version when the flag, thumbnail and mosaic file are
                    // all present.
                    if (historyImage.FileGroup == FileGroup.Imported.GetHashCode())
                    {
                        if (historyImage.IsMosaic == true && !string.IsNullOrEmpty(historyImage.LocalMosaicThumbnail))
                        {
                            if (File.Exists(historyImage.LocalMosaicPath))
                            {
                                image = Image.FromFile(historyImage.LocalMosaicPath);
                            }
                            else
                            {
                                image = Image.FromFile(historyImagePath);
                            }
                        }
                        else
                        {
                            image = Image.FromFile(historyImagePath);
                        }
                    }
                    else if (historyImage.FileGroup == FileGroup.MosaicImage.GetHashCode())
                    {
                        image = Image.FromFile(historyImagePath);
                    }
                    else if (historyImage.FileGroup == FileGroup.DicomForm.GetHashCode())
                    {
                        // DICOM entries are rendered from the image path derived from the file's
                        // directory.
                        image = ThumbnailHelper.GenBitmap(ImageItemPath.GetImagePathFrom(Path.GetDirectoryName(historyImagePath)));
                    }
                    else
                    {
                        // Any other group stops the loop, so later stages get neither an image nor
                        // a placeholder.
                        return;
                    }

                    // Corrects orientation before sizing, so the aspect ratio used below matches
                    // what is shown.
                    image = ImageUtils.OrientationImage(image);//调整图像角度

                    Image previewImage;
                    using (image)
                    {
                        // Images whose width or height exceeds 1000 are scaled so the longer side
                        // is 960. For example, 3000×2000 becomes 960×640. Smaller images are
                        // copied at full size. The copy lets the source image be disposed at once.
                        previewImage = image.Height > 1000 || image.Width > 1000
                            ? image.Height > image.Width
                                ? new Bitmap(image, new Size(Convert.ToInt32(image.Width * (960 / (float)image.Height)), 960))
                                : new Bitmap(image, new Size(960, Convert.ToInt32(image.Height * (960 / (float)image.Width))))
                            : new Bitmap(image);
                    }

                    using (previewImage)
                    {
                        // image now points at the preview or at a mosaic result. Only previewImage
                        // is disposed by the using block.
                        image = previewImage;
                        //图像打码
                        if (chkMosaic.Checked && faceImages.Contains(imageType))
                        {
                            // Mosaic applies only to image types in faceImages. Option 0 masks the
                            // eyes, using a stored local mosaic file when one exists. Option 1
                            // keeps the lower face crop.
                            switch (rdgMosaic.SelectedIndex)
                            {
                                case 0:
                                    if (!string.IsNullOrWhiteSpace(historyImage.LocalMosaicPath) && File.Exists(historyImage.LocalMosaicPath))
                                    {
                                        image = ImageUtils.ReadImageFile(historyImage.LocalMosaicPath);
                                    }
                                    else
                                    {
                                        image = EyeMosaic(previewImage, Path.GetExtension(historyImage.Path), historyImage.Md5);
                                    }
                                    break;
                                case 1:
                                    image = FaceMosaic(previewImage, Path.GetExtension(historyImage.Path));
                                    break;
                            }
                        }

                        // The size is fitted after mosaicking, because the face crop changes the
                        // aspect ratio.
                        float previewImageAspectRatio = (float)image.Width / image.Height;
                        // A wider-than-cell image fills the cell width and is centered vertically.
                        // Otherwise it fills the height and is centered horizontally. For example,
                        // a cell of 192×300 (ratio 0.64) with a 4:3 image gives 192×144 at y
                        // offset (300 - 144) / 2 = 78.
                        if (previewImageAspectRatio > unitAspectRatio)
                        {
                            imageWidth = unitWidth;
                            imageHeight = unitWidth / previewImageAspectRatio;
                            if (isHorizontal)
                            {
                                // The cell offset is index × (cell size + gap), matching the gap
                                // used when dividing the frame.
                                x = backgroundPosition.X + index * (unitWidth + 12);
                                y = (unitHeight - imageHeight) / 2 + backgroundPosition.Y;
                            }
                            else
                            {
                                x = backgroundPosition.X;
                                y = (unitHeight - imageHeight) / 2 + backgroundPosition.Y + index * (unitHeight + 9);
                            }
                        }
                        else
                        {
                            imageHeight = unitHeight;
                            imageWidth = unitHeight * previewImageAspectRatio;
                            if (isHorizontal)
                            {
                                x = (unitWidth - imageWidth) / 2 + backgroundPosition.X + index * (unitWidth + 12);
                                y = backgroundPosition.Y;
                            }
                            else
                            {
                                x = (unitWidth - imageWidth) / 2 + backgroundPosition.X;
                                y = backgroundPosition.Y + index * (unitHeight + 9);
                            }
                        }

                        // The watermark is applied only to the inserted copy, and only when the
                        // box is checked and the text is non-empty.
                        if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                        {
                            Image waterImage = ImageUtils.SetImageWaterMark(image, txtWatermark.Text.Trim(), watermarkColor);
                            pptOperater.AddPicture(page, x, y, imageWidth, imageHeight, waterImage);
                        }
                        else
                        {
                            pptOperater.AddPicture(page, x, y, imageWidth, imageHeight, image);
                        }

                        // Flushes placeholders that were waiting for a real size. They reuse this
                        // picture's width and height at their own cell index.
                        if (cacheImages.Count > 0)
                        {
                            foreach (var cacheImage in cacheImages)
                            {
                                UsePlaceholderImage(backgroundPosition, isHorizontal, page, cacheImage.Value,
                                    imageWidth, imageHeight, unitAspectRatio, unitWidth, unitHeight, cacheImage.Key);
                            }
                            cacheImages.Clear();
                        }
                    }
                }
                else
                {
                    // The fallback is CephSummary/<image type>.png under the application folder,
                    // or CephSummary/temp.png when no type-specific file exists.
                    historyImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CephSummary",
                        $"{imageType}.png");

                    if (!System.IO.File.Exists(historyImagePath))
                    {
                        historyImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CephSummary", "temp.png");
                    }

                    // Placeholders take the size of the most recently placed real picture. Before
                    // any exists, they are deferred. If the frame gets no real picture, deferred
                    // placeholders are never added.
                    if (imageWidth > 0 && imageHeight > 0)
                    {
                        UsePlaceholderImage(backgroundPosition, isHorizontal, page, historyImagePath, imageWidth,
                            imageHeight, unitAspectRatio, unitWidth, unitHeight, index);
                    }
                    else
                    {
                        cacheImages.Add(index, historyImagePath);
                    }
                }

                index++;
            }
        }

        /// <summary>
        /// Adds the picture file imagePath stretched to imageWidth × imageHeight in cell n. The
        /// position is chosen with the same width-bound or height-bound formulas as InsertImage, so
        /// the placeholder lines up with real pictures of that size.
        /// </summary>
        private void UsePlaceholderImage(ImagePosition backgroundPosition, bool isHorizontal, int page, string imagePath,
            float imageWidth, float imageHeight, float unitAspectRatio, float unitWidth, float unitHeight, int n)
        {
            float x, y;
            //没有找到图像使用默认图像
            using (Image image = Image.FromFile(imagePath))
            {
                // The decision uses the size passed in, not the placeholder file's own ratio.
                if (imageWidth / imageHeight > unitAspectRatio)
                {
                    if (isHorizontal)
                    {
                        x = backgroundPosition.X + n * (unitWidth + 12);
                        y = (unitHeight - imageHeight) / 2 + backgroundPosition.Y;
                    }
                    else
                    {
                        x = backgroundPosition.X;
                        y = (unitHeight - imageHeight) / 2 + backgroundPosition.Y + n * (unitHeight + 9);
                    }
                }
                else
                {
                    if (isHorizontal)
                    {
                        x = (unitWidth - imageWidth) / 2 + backgroundPosition.X + n * (unitWidth + 12);
                        y = backgroundPosition.Y;
                    }
                    else
                    {
                        x = (unitWidth - imageWidth) / 2 + backgroundPosition.X;
                        y = backgroundPosition.Y + n * (unitHeight + 9);
                    }
                }

                // The using block disposes the file image after insertion.
                pptOperater.AddPicture(page, x, y, imageWidth, imageHeight, image);
            }
        }

        /// <summary>
        /// Fills the measurement slide's frames with the stage record found by GetMeasurementImage.
        /// It uses the template slide number, which is valid because deletions happen later. Frames
        /// whose image cannot be produced are left empty.
        /// </summary>
        private void InsertMeasurementImage(XElement page, FileInfoVO historyImage)
        {
            int pageIndex = int.Parse(page.Attribute("Page").Value);
            foreach (XElement position in page.Elements("Position"))
            {
                ImagePosition imagePosition = new ImagePosition
                {
                    X = Convert.ToSingle(position.Attribute("X").Value),
                    Y = Convert.ToSingle(position.Attribute("Y").Value),
                    Width = Convert.ToSingle(position.Attribute("Width").Value),
                    Height = Convert.ToSingle(position.Attribute("Height").Value),
                };

                //需要插入历史对比图
                if (historyImage != null)
                {
                    float pictureUnitWidth = imagePosition.Width;
                    float pictureUnitHeight = imagePosition.Height;
                    float pictureUnitAspectRatio = pictureUnitWidth / pictureUnitHeight;
                    float pictureWidth, pictureHeight, pictureX, pictureY;

                    Image image;
                    // ScreenCapture frames take the saved method screenshot. Every other frame
                    // asks GetMeasurementImageEvenHandler to render an analysis image, and gets
                    // null if no handler is attached.
                    if (position.Attribute("ImageType").Value == "ScreenCapture")
                    {
                        //历史对比截图，直接读取
                        if (File.Exists(historyImage.FileIpsExpansionVO.MethodScreenshotPath))
                        {
                            image = Image.FromFile(historyImage.FileIpsExpansionVO.MethodScreenshotPath);
                        }
                        else
                        {
                            image = null;
                        }
                    }
                    else
                    {
                        // A null sex is passed as 0. A missing dental age is written back as 1 on
                        // currentPatient itself.
                        int sex = currentPatient.Sex == null ? 0 : Convert.ToInt32(currentPatient.Sex);
                        //如果患者实体牙龄为null则取默认值1
                        if (currentPatient.DentalAge == null) currentPatient.DentalAge = 1;
                        // The label reads like "stage description(yyyy-MM-dd)" and relies on
                        // RefRecord being set by GetMeasurementImage.
                        string phaseDes = string.Format("{0}({1:yyyy-MM-dd})", PhaseExtend.GetPhaseDescription((PhaseEnum)historyImage.RefRecord.StageType.Value), historyImage.RefRecord.VisitTime);
                        image = GetMeasurementImageEvenHandler?.Invoke(phaseDes, historyImage.FileIpsExpansionVO.LastMethodId, historyImage.FileIpsExpansionVO.HistoryPath, Convert.ToInt32(currentPatient.DentalAge), sex, true);
                    }

                    if (image != null)
                    {
                        image = ImageUtils.OrientationImage(image);//调整图像角度

                        float imageAspectRatio = (float)image.Width / image.Height;
                        // Same fit rule as InsertImage, except the picture is always top-aligned
                        // and is centered horizontally only when height-bound.
                        if (imageAspectRatio > pictureUnitAspectRatio)
                        {
                            pictureHeight = pictureUnitWidth / imageAspectRatio;
                            pictureWidth = pictureUnitWidth;
                            pictureX = imagePosition.X;
                        }
                        else
                        {
                            pictureHeight = pictureUnitHeight;
                            pictureWidth = pictureUnitHeight * imageAspectRatio;
                            pictureX = (pictureUnitWidth - pictureWidth) / 2 + imagePosition.X;
                        }
                        pictureY = imagePosition.Y;

                        if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                        {
                            Image waterImage = ImageUtils.SetImageWaterMark(image, txtWatermark.Text.Trim(), watermarkColor);
                            pptOperater.AddPicture(pageIndex, pictureX, pictureY, pictureWidth, pictureHeight, waterImage);
                        }
                        else
                        {
                            pptOperater.AddPicture(pageIndex, pictureX, pictureY, pictureWidth, pictureHeight, image);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the named shapes OldPicture and Analysis on slide 6 with the method screenshot and
        /// the rendered analysis image. RefRecord must already be set on historyImage.
        /// </summary>
        private void InsertMeasurementImageSingle(FileInfoVO historyImage)
        {
            //如果需要插入历史对比图
            Image image = null;
            Image image2 = null;
            // When the screenshot file is missing, image stays null and is passed on as-is.
            if (File.Exists(historyImage.FileIpsExpansionVO.MethodScreenshotPath))
            {
                image = ImageUtils.OrientationImage(
                       Image.FromFile(historyImage.FileIpsExpansionVO.MethodScreenshotPath));
            }

            int sex = currentPatient.Sex == null ? 0 : Convert.ToInt32(currentPatient.Sex);
            //如果患者实体牙龄为null则取默认值1
            if (currentPatient.DentalAge == null) currentPatient.DentalAge = 1;
            string phaseDes = String.Format("{0}({1:yyyy-MM-dd})", PhaseExtend.GetPhaseDescription((PhaseEnum)historyImage.RefRecord.StageType.Value), historyImage.RefRecord.VisitTime);
            // The handler's result is orientation-corrected, and a null handler yields null.
            image2 = ImageUtils.OrientationImage(GetMeasurementImageEvenHandler?.Invoke(phaseDes, historyImage.FileIpsExpansionVO.LastMethodId, historyImage.FileIpsExpansionVO.HistoryPath, Convert.ToInt32(currentPatient.DentalAge), sex, true)); ;

            if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
            {
                Image waterImage = ImageUtils.SetImageWaterMark(image, txtWatermark.Text.Trim(), watermarkColor);
                // Shapes are found by name on slide 6, and each gets its own watermarked copy.
                pptOperater.ReplaceImage("OldPicture", waterImage, 6);
                Image waterImage2 = ImageUtils.SetImageWaterMark(image2, txtWatermark.Text.Trim(), watermarkColor);
                pptOperater.ReplaceImage("Analysis", waterImage2, 6);
            }
            else
            {
                pptOperater.ReplaceImage("OldPicture", image, 6);
                pptOperater.ReplaceImage("Analysis", image2, 6);
            }
        }

        /// <summary>
        /// Like InsertMeasurementImage, but for one overlay file on a template page shifted by
        /// addSlideNum. It does nothing for a null record or a missing file.
        /// </summary>
        private void InsertOverlayImage(XElement page, FileInfoVO overlayImage, int addSlideNum)
        {
            if (overlayImage == null)
            {
                return;
            }

            // The template page plus addSlideNum gives the slide number used here.
            int pageIndex = int.Parse(page.Attribute("Page").Value) + addSlideNum;
            foreach (XElement position in page.Elements("Position"))
            {
                ImagePosition imagePosition = new ImagePosition
                {
                    X = Convert.ToSingle(position.Attribute("X").Value),
                    Y = Convert.ToSingle(position.Attribute("Y").Value),
                    Width = Convert.ToSingle(position.Attribute("Width").Value),
                    Height = Convert.ToSingle(position.Attribute("Height").Value),
                };

                //需要插入历史对比图
                float pictureUnitWidth = imagePosition.Width;
                float pictureUnitHeight = imagePosition.Height;
                float pictureUnitAspectRatio = pictureUnitWidth / pictureUnitHeight;
                float pictureWidth, pictureHeight, pictureX, pictureY;

                Image image = null;
                // Loaded once per frame from the overlay path. Each position gets its own copy.
                if (File.Exists(overlayImage.Path))
                {
                    image = Image.FromFile(overlayImage.Path);
                }

                if (image != null)
                {
                    image = ImageUtils.OrientationImage(image);//调整图像角度

                    float imageAspectRatio = (float)image.Width / image.Height;
                    // Width-bound images are left-aligned. Height-bound ones are centered
                    // horizontally, and all are top-aligned.
                    if (imageAspectRatio > pictureUnitAspectRatio)
                    {
                        pictureHeight = pictureUnitWidth / imageAspectRatio;
                        pictureWidth = pictureUnitWidth;
                        pictureX = imagePosition.X;
                    }
                    else
                    {
                        pictureHeight = pictureUnitHeight;
                        pictureWidth = pictureUnitHeight * imageAspectRatio;
                        pictureX = (pictureUnitWidth - pictureWidth) / 2 + imagePosition.X;
                    }
                    pictureY = imagePosition.Y;

                    if (chkWatermark.Checked && !string.IsNullOrEmpty(txtWatermark.Text))
                    {
                        Image waterImage = ImageUtils.SetImageWaterMark(image, txtWatermark.Text.Trim(), watermarkColor);
                        pptOperater.AddPicture(pageIndex, pictureX, pictureY, pictureWidth, pictureHeight, waterImage);
                    }
                    else
                    {
                        pptOperater.AddPicture(pageIndex, pictureX, pictureY, pictureWidth, pictureHeight, image);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the stages from highest stage type and latest visit downward, calling the
        /// history service for each. It returns the first record of imageType, or null if none has
        /// one.
        /// </summary>
        private FileInfoVO GetMeasurementImage(List<StageVO> records, ImageTypeEnum imageType)
        {
            FileInfoVO result = null;
            foreach (StageVO record in records.OrderByDescending(r => r.StageType).ThenByDescending(r => r.VisitTime).ToList())
            {
                // A failed or empty service result gives null through ?. and moves on to the next
                // stage.
                FileInfoVO historyImage = FileInfoService.GetHistoryImage(record.Id).ResultInfo?.Find(p => p.Type == imageType.GetHashCode());
                if (historyImage != null)
                {
                    // Links the stage so callers can build the phase label from its type and visit
                    // time.
                    historyImage.RefRecord = record;
                    result = historyImage;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Estimates the printed rows of the check text by length. Up to 44 characters is one row,
        /// 45 to 91 is two, 92 to 138 is three, and anything longer is four. Empty or null counts
        /// as one row.
        /// </summary>
        private int GetMedicalRow(string medical)
        {
            if (string.IsNullOrEmpty(medical))
            {
                return 1;
            }

            int lenth = medical.Length;
            if (lenth < 45) return 1;
            if (lenth < 92) return 2;
            if (lenth < 139) return 3;
            return 4;
        }
        #region 打码处理
        /// <summary>
        /// 眼部打码（矫正工具）
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Image EyeMosaic(Image image, string extension, string md5)
        {
            // Any failure is logged, and the unmasked image is returned.
            try
            {
                // Offline, the image comes back unchanged.
                if (config.NetworkAvailable)
                {
                    // Results are cached per source MD5, so repeated exports reuse the masked
                    // image without another service call.
                    var eyeImagePath = Path.Combine(CacheMosaicImagePath, "eyeMosaic_" + md5 + ".jpg");
                    if (System.IO.File.Exists(eyeImagePath))
                    {
                        image = ImageUtils.ReadImageFile(eyeImagePath);
                    }
                    else
                    {
                        // A null result from the service leaves the image unmasked and caches
                        // nothing.
                        Image imageResult = new QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm.CloudQuestionDataHelper().MosaicProcess(image, extension, md5);
                        if (imageResult == null)
                        {
                            return image;
                        }
                        else
                        {
                            // Saved as JPEG to the cache before being returned.
                            imageResult.Save(eyeImagePath, ImageFormat.Jpeg);
                            return imageResult;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "眼部打码失败");
            }

            return image;
        }

        /// <summary>
        /// 面部打码（新版矫正，获取人脸下2/3）
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Image FaceMosaic(Image sourceImage, string extension)
        {
            // Offline, the source image is returned as-is.
            if (!config.NetworkAvailable)
            {
                return sourceImage;
            }
            // A GUID file name keeps concurrent calls from sharing a temp file.
            string sourceImagepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp", Guid.NewGuid().ToString() + extension);//确保文件唯一性,该方法确保唯一性)
            try
            {
                sourceImage.Save(sourceImagepath, ImageFormat.Jpeg);
                // The MD5 of the saved JPEG keys both the cache file and the algorithm's working
                // folder.
                string sourceMD5 = MD5Helper.MD5File(sourceImagepath);
                string faceImagePath = Path.Combine(CacheMosaicImagePath, "faceMosaic_" + sourceMD5 + ".jpg");
                if (System.IO.File.Exists(faceImagePath))
                {
                    return ImageUtils.ReadImageFile(faceImagePath);
                }

                string datasetName = "faceanalyseautopoint";
                string datasetType = "FaceAnalyseAutoPoint";
                string serviceaddress = faceAnalyseServiceAddress;
                FaceAnalyseAiResult analyseresult = null;
                string algoParamPath = Path.Combine(datasetName, sourceMD5, Path.GetFileName(sourceImagepath));//算法交互目录
                long teethID = 123456;
                // A synchronous call to the face analysis service. The JSON result is parsed only
                // on success, and a failure returns the source image.
                Result<string> result = this.algorithmDispatchHelper.SyncCallAlgorithmNoSingR(serviceaddress, sourceImagepath, algoParamPath, sourceMD5.ToLower(), datasetName, datasetType, ref teethID);
                if (result.Success)
                {
                    analyseresult = JsonConvert.DeserializeObject<FaceAnalyseAiResult>(result.ResultInfo);
                }
                if (analyseresult != null)
                {
                    // Takes the landmark points keyed "6" and "32", where index 1 of each is the y
                    // coordinate.
                    List<float> LandmarkAlar6 = analyseresult.points["6"];
                    List<float> LandmarkAlar8 = analyseresult.points["32"];
                    // The crop starts one pixel below the lower of the two points. For example, y
                    // values 410.4 and 415.7 give 416, and a 960-high image keeps rows 416 to 959
                    // (544 rows).
                    int Alar = (int)(LandmarkAlar6[1] > LandmarkAlar8[1] ? LandmarkAlar6[1] : LandmarkAlar8[1]) + 1;
                    // The full width is kept. Only the part above the cut line is dropped.
                    Rectangle cloneRect = new Rectangle(0, Alar, sourceImage.Width, sourceImage.Height - Alar);
                    Bitmap cloneBitmap = new Bitmap(cloneRect.Width, cloneRect.Height);
                    using (Graphics drawCopyResult = Graphics.FromImage(cloneBitmap))
                    {
                        //从原始图像的指定区域创建图像
                        drawCopyResult.DrawImage(sourceImage, new Rectangle(0, 0, cloneRect.Width, cloneRect.Height), cloneRect, GraphicsUnit.Pixel);
                    }
                    // The temp file is removed before the crop is cached and returned.
                    System.IO.File.Delete(sourceImagepath);
                    cloneBitmap.Save(faceImagePath, ImageFormat.Jpeg);
                    return cloneBitmap;
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "面下2/3图异常");
            }
            // Reached when analysis failed or threw. The temp copy is deleted and the source image
            // is returned.
            System.IO.File.Delete(sourceImagepath);
            return sourceImage;
        }
        #endregion
    }
}
