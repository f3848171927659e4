using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QuanoVio.CephPro.ReporterLib.Printer
{
    /// <summary>
    /// PDF转图片
    /// </summary>
    public class PDFTranImgHelp
    {
        /// <summary>
        /// 转换PDF为图片
        /// </summary>
        /// <param name="pdfInputPath"></param>
        /// <param name="imageOutputPath"></param>
        /// <param name="imageName"></param>
        /// <param name="startPageNum"></param>
        /// <param name="endPageNum"></param>
        /// <param name="imageFormat"></param>
        /// <param name="definition"></param>
        public static void ConvertPDF2Image(string pdfInputPath, string imageOutputPath, string imageName, int startPageNum, int endPageNum, ImageFormat imageFormat, Definition definition)
        {
            // The file handle is opened before the try block, so a failed open leaves nothing to
            // dispose; every later step is covered by the finally.
            PDFFile pdfFile = PDFFile.Open(pdfInputPath);
            try
            {
                if (!Directory.Exists(imageOutputPath))
                {
                    Directory.CreateDirectory(imageOutputPath);
                }
                // The page range is normalized in four steps: the start is clamped up to 1, the
                // end is clamped down to PageCount, a reversed range is swapped, and the end is
                // clamped again. For example, 0..99 on a 5-page file becomes 1..5.
                if (startPageNum <= 0)
                {
                    startPageNum = 1;
                }
                if (endPageNum > pdfFile.PageCount)
                {
                    endPageNum = pdfFile.PageCount;
                }
                // The swap runs after clamping, so the end is clamped again afterwards. For example,
                // a start of 8 on a 5-page file ends up as the range 5..5.
                if (startPageNum > endPageNum)
                {
                    int tempPageNum = startPageNum;
                    startPageNum = endPageNum;
                    endPageNum = tempPageNum;
                }
                if (endPageNum > pdfFile.PageCount)
                {
                    endPageNum = pdfFile.PageCount;
                }
                for (int i = startPageNum; i <= endPageNum; i++)
                {
                    // Page numbers here are 1-based, but the renderer takes a 0-based index. The
                    // resolution is 56 per Definition step, so Five renders at 280.
                    Image pageImage = pdfFile.GetPageImage(i - 1, 56 * (float)definition);
                    string imagePath;
                    // A single page keeps the bare name, like "scan.png". Multiple pages append
                    // the 1-based page number, like "scan3.png".
                    if (startPageNum == endPageNum)
                    {
                        imagePath = Path.Combine(imageOutputPath, imageName + GetImageExtension(imageFormat));
                    }
                    else
                    {
                        imagePath = Path.Combine(imageOutputPath, string.Format("{0}{1}{2}", imageName, i, GetImageExtension(imageFormat)));
                    }
                    pageImage.Save(imagePath, imageFormat);
                    // Each page bitmap is freed straight after saving, so only one page is held in
                    // memory at a time.
                    pageImage.Dispose();
                }
            }
            finally
            {
                pdfFile.Dispose();
            }
        }

        /// <summary>
        /// 获取PDF,指定页图片
        /// </summary>
        /// <param name="pdfInputPath"></param>
        /// <param name="pageNum"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static Bitmap GetImageByPDF(string pdfInputPath, int pageNum, Definition definition)
        {
            PDFFile pdfFile = PDFFile.Open(pdfInputPath);
            // An out-of-range page is clamped to the first or last page instead of failing.
            if (pageNum <= 0)
            {
                pageNum = 1;
            }
            if (pageNum > pdfFile.PageCount)
            {
                pageNum = pdfFile.PageCount;
            }
            Bitmap pageImage = pdfFile.GetPageImage(pageNum - 1, 56 * (float)definition);
            // The returned bitmap outlives the PDF file, and the caller must dispose it.
            pdfFile.Dispose();
            return pageImage;
        }

        /// <summary>
        /// 获取PDF,全部页面图片
        /// </summary>
        /// <param name="pdfInputPath"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        public static List<Bitmap> GetImagesByPDF(string pdfInputPath, Definition definition) 
        {
            // All pages are held in memory together, and the caller must dispose every bitmap in
            // the list.
            List<Bitmap> lstImages = new List<Bitmap>();
            PDFFile pdfFile = PDFFile.Open(pdfInputPath);
            for (int i = 0; i < pdfFile.PageCount; i++)
            {
                Bitmap pageImage = pdfFile.GetPageImage(i, 56 * (float)definition);
                lstImages.Add(pageImage);
            }
            pdfFile.Dispose();
            return lstImages;
        }

        private static string GetImageExtension(ImageFormat imageFormat)
        {
            // JPEG gets ".jpg" rather than the ".jpeg" its name would give. Every other format
            // uses its lower-cased name.
            if (imageFormat == ImageFormat.Jpeg)
            {
                return ".jpg";
            }
            return "." + imageFormat.ToString().ToLower();
        }
    }
}
