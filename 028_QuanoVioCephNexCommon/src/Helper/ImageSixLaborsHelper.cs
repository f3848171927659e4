/*
 * Loads an image file with ImageSharp and resizes it to an exact width and height, then either
 * saves it to another path or returns it as JPEG data in a new MemoryStream.
 * RoteResizeImageToStream first applies the EXIF orientation tag by rotating and flipping the
 * pixels, so the resize works on the upright picture. A blank or missing source path makes each
 * method return without doing anything, or return null, and any other failure is rethrown to the
 * caller.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Metadata.Profiles.Exif;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

using System;
using System.Collections.Generic;
using System.IO;


namespace QuanoVio.CephNex.Common.Helper;

/// <summary>
/// 图像缩放和保存
/// </summary>
public class ImageSixLaborsHelper
{
    /// <summary>
    /// 图像缩放
    /// </summary>
    /// <param name="sourceImagePath"></param>
    /// <param name="destImagePath"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public static void ResizeImage(string sourceImagePath, string destImagePath, int width, int height)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(sourceImagePath) == true || File.Exists(sourceImagePath) == false)
                return;

            using var cephImage = SixLabors.ImageSharp.Image.Load(sourceImagePath);
            cephImage.Mutate(x => x.Resize(width, height));
            // The encoder is chosen from the extension of the destination path.
            cephImage.Save(destImagePath);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 图像缩放
    /// </summary>
    /// <param name="sourceImagePath"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public static Stream? ResizeImageToStream(string sourceImagePath, int width, int height)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(sourceImagePath) == true || File.Exists(sourceImagePath) == false)
                return null;

            using var cephImage = SixLabors.ImageSharp.Image.Load(sourceImagePath);
            cephImage.Mutate(x => x.Resize(width, height));
            // The stream is returned undisposed, with its position at the end of the written data.
            // A caller has to seek back to 0 before reading and is responsible for disposing it.
            MemoryStream ms = new MemoryStream();
            cephImage.Save(ms, new JpegEncoder());
            return ms;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 图像缩放
    /// </summary>
    /// <param name="sourceImagePath"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public static Stream? RoteResizeImageToStream(string sourceImagePath, int width, int height)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(sourceImagePath) == true || File.Exists(sourceImagePath) == false)
                return null;

            MemoryStream ms = new MemoryStream();
            using var cephImage = SixLabors.ImageSharp.Image.Load(sourceImagePath);
            ExifProfile exifProfile = cephImage.Metadata.ExifProfile;

            // With no orientation tag, the image is resized without any rotation or flip.
            if (exifProfile == null || exifProfile.GetValue(ExifTag.Orientation) == null)//无方向信息则不需预调整方向
            {
                cephImage.Mutate(x => x.Resize(width, height));
                cephImage.Save(ms, new JpegEncoder());
                return ms;
            }

            //先调转图像，再resize，否则会将方向信息清除，并且会挤压图像
            int exifOrientation = (int)exifProfile.GetValue(ExifTag.Orientation)!.Value;

            // EXIF orientations 2, 5 and 7 are mirrored left to right, and orientation 4 top to
            // bottom, after any rotation. Orientation 1 or an unknown value leaves the pixels as
            // they are.
            HashSet<int> filpHorizontalOrientation = new() { 2, 5, 7 };
            HashSet<int> filpVerticalOrientation = new() { 4 };

            bool flipHorizontal = filpHorizontalOrientation.Contains(exifOrientation);
            bool flipVertical = filpVerticalOrientation.Contains(exifOrientation);

            int rotationAngleInDegrees = 0;
            // Only orientations 3, 5, 6, 7 and 8 rotate. Every other value keeps an angle of 0.
            switch (exifOrientation)
            {
                case 3:
                    rotationAngleInDegrees = 180;
                    break;
                case 5:
                case 6:
                    rotationAngleInDegrees = 90;
                    break;
                case 7:
                case 8:
                    rotationAngleInDegrees = 270;
                    break;
            }

            // Inside one Mutate call, rotation runs before the flips. For orientation 6, a stored
            // 4000×3000 image is rotated 90 degrees to 3000×4000 and only then resized, so the
            // requested width and height apply to the upright shape.
            if (rotationAngleInDegrees > 0 || flipHorizontal || flipVertical)
            {
                cephImage.Mutate(x =>
                {
                    if (rotationAngleInDegrees > 0)
                        x.Rotate(rotationAngleInDegrees);
                    if (flipHorizontal)
                        x.Flip(SixLabors.ImageSharp.Processing.FlipMode.Horizontal);
                    if (flipVertical)
                        x.Flip(SixLabors.ImageSharp.Processing.FlipMode.Vertical);
                });

                //调整后设置为正常
                cephImage.Metadata.ExifProfile.SetValue(ExifTag.Orientation, (ushort)1);//此处若不重置，保存图片后，软件打开时（windows10）或经过Image.load加载后可能会使该值无效，存在二次调整的情况，会产生错误结果
            }
            // The resize stretches the image to exactly width by height, so an aspect ratio that
            // differs from the upright image distorts it.
            cephImage.Mutate(x => x.Resize(width, height));
            cephImage.Save(ms, new JpegEncoder());
            return ms;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
