/*
 * Stateless helpers for cephalometric views: localized phase labels and colors, the signed angle
 * between two segments, hit-testing a mouse position against landmarks, building and applying a
 * world-to-pixel matrix, and copying packed pixel bytes into a GDI+ Bitmap.
 * ComputeWorldToPixelMatrix produces the 16-float, row-by-row array that CoordWorldToPixel takes.
 * DetectWhichPointIsSelected depends on a caller-supplied world-to-viewport delegate for its
 * screen positions. Apart from that pairing, the methods share no state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using QuanoVio.CephPro.Entity.PatientManage;
using OpenTK;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.CGL;

namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public static class UtilityOperationClass
    {
        /// <summary>
        /// 根据阶段获取中文
        /// </summary>
        /// <param name="phase"></param>
        /// <returns></returns>
        public static string GetPhaseString(PhaseEnum phase)
        {
            // Starts empty, so PhaseEnum.Other and any value not listed below return an empty
            // string rather than a label.
            string result = string.Empty;
            switch (phase)
            {
                case PhaseEnum.Pre:
                    result = QuanoVio.I18N.I18N._("治疗前");
                    break;
                case PhaseEnum.In:
                    result = QuanoVio.I18N.I18N._("治疗中");
                    break;
                case PhaseEnum.After:
                    result = QuanoVio.I18N.I18N._("治疗后");
                    break;
            }
            return result;
        }

        /// <summary>
        /// 计算旋转角度
        /// </summary>
        /// <returns></returns>
        public static double ComputeRotateAngle(Vector2 vec1, Vector2 vec2, Vector2 basevec1, Vector2 basevec2)
        {
            // Returns, in radians, the angle between direction vec1→vec2 and direction
            // basevec1→basevec2, in the range -π to π. Shifting both vec1 and vec2 by the same
            // amount leaves their difference unchanged.
            float movex = vec1.X - basevec1.X;
            float movey = vec1.Y - basevec1.Y;
            vec1 = new Vector2(vec1.X - movex, vec1.Y - movey);
            vec2 = new Vector2(vec2.X - movex, vec2.Y - movey);
            Vector2 newVec = vec2 - vec1;
            Vector2 baseVec = basevec2 - basevec1;
            // Two-dimensional cross product of newVec and baseVec, whose sign tells which side of
            // baseVec newVec lies on. Example: newVec (1,0) and baseVec (0,1) give z = 1; Acos
            // gives π/2, and the result is -π/2. Swapping them gives +π/2.
            float z = (newVec.X) * (baseVec.Y) - (newVec.Y) * (baseVec.X);
            double ang = 0;
            // If either segment has zero length this divides zero by zero, and the NaN passes
            // through Acos to the returned angle.
            double temp = Vector2.Dot(newVec, baseVec) / (newVec.Length * baseVec.Length);
            // Rounding can push the cosine of parallel directions slightly above 1, where
            // Math.Acos returns NaN. Values within 1e-6 of 1 are therefore taken as an exact zero
            // angle.
            if (temp > 0 && Math.Abs(temp - 1) < 0.000001)
            {
                ang = 0;
            }
            else
            {
                ang = Math.Acos(Vector2.Dot(newVec, baseVec) / (newVec.Length * baseVec.Length));
            }
            // A z of 0, meaning parallel or opposite directions, keeps the positive Acos result,
            // so opposite directions give +π.
            if (z > 0) { ang *= -1; }
            return ang;
        }

        /// <summary>
        /// 确定当前用户选择的是哪一个点返回点的下标
        /// </summary>
        /// <param name="nViewportY">当前鼠标按下鼠标的Y坐标</param>
        /// <param name="nViewportX">当前鼠标按下鼠标的X坐标</param>
        public static int DetectWhichPointIsSelected(int nViewportX, int nViewportY, List<visCephPoint> listMethodPoints, int sensibility, CoordWorldToViewportDele CoordWorldToViewport)
        {
            #region  计算listMethodPoints中对应的屏幕坐标
            // Every landmark is first mapped to viewport pixels, with one delegate call per point,
            // so the hit test compares screen pixels. A null listMethodPoints throws, while a null
            // delegate throws only when the list is non-empty.
            List<Point> listMouseScrPoints = new List<Point>();
            foreach (var MethodPoint in listMethodPoints)
            {
                Point MouseScrPoint = new Point(0, 0);
                int pixelX = 0;
                int pixelY = 0;
                CoordWorldToViewport(MethodPoint.CoordX, MethodPoint.CoordY, ref pixelX, ref pixelY);
                MouseScrPoint.X = pixelX;
                MouseScrPoint.Y = pixelY;
                listMouseScrPoints.Add(MouseScrPoint);
            }
            #endregion
            //鼠标灵敏度像素
            double sensiVal = sensibility;
            //记录离鼠标距离在灵敏度像素以内的项的索引值
            int selectField = -1;
            // The first point within sensibility pixels wins, not the nearest one, so list order
            // settles overlaps. Returns -1 when nothing is that close or the list is empty. Example:
            // with sensibility 3, a point 3 px away counts as a hit, one 3.1 px away does not.
            for (int i = 0; i <= listMouseScrPoints.Count - 1; i++)
            {
                //listMouseScrPoints中的特定点和当前鼠标坐标的距离
                double dis = Math.Sqrt(Math.Pow(nViewportX - listMouseScrPoints[i].X, 2) + Math.Pow(nViewportY - listMouseScrPoints[i].Y, 2));
                if (dis < sensiVal || dis == sensiVal)
                {
                    selectField = i;
                    break;
                }
            }
            return selectField;
        }
        /// <summary>
        /// 计算变化矩阵
        /// </summary>
        /// <param name="ImageWidth">图像宽度</param>
        /// <param name="ImageHeight">图像高度</param>
        /// <param name="SpacingX">x方向上的实际距离，单位：mm</param>
        /// <param name="SpacingY">y方向上的实际距离，单位：mm</param>
        /// <returns></returns>
        public static float[] ComputeWorldToPixelMatrix(int ImageWidth, int ImageHeight, float SpacingX, float SpacingY)
        {
            //计算长度宽度
            float width = ImageWidth * SpacingX;
            // width and height are the physical extent in mm. The matrix maps world coordinates
            // onto pixels from 0 to the image size: the longer image side spans -1 to 1, and the
            // shorter side spans minus to plus its ratio to the longer.
            float height = ImageHeight * SpacingY;
            //计算偏移
            float offsetX = width >= height ? 1 : width / height;
            // When the sides are equal, both offsets become 1. Example: 2000×1000 px at 0.1 mm
            // gives width 200, height 100, offsetX 1, offsetY 0.5, scaleBase 100 and scales of 10.
            float offsetY = height > width ? 1 : height / width;
            float scaleBase = width >= height ? width / 2f : height / 2f;
            // A spacing of 0 makes the matching scale infinite.
            float scaleX = 1f / SpacingX;
            float scaleY = 1f / SpacingY;
            Matrix4 m1 = Matrix4.Identity;
            // OpenTK multiplies row vectors on the left, so m4 applies the translation first, then
            // scaleBase, then 1/spacing: pixelX = (x + offsetX) · scaleBase / SpacingX. Continuing
            // the example, world (-1, -0.5) lands on pixel (0, 0), (0, 0) on (1000, 500) and (1,
            // 0.5) on (2000, 1000).
            Matrix4 m2 = Matrix4.CreateScale(scaleX, scaleY, 1f) * m1;
            Matrix4 m3 = Matrix4.CreateScale(scaleBase, scaleBase, 1f) * m2;
            Matrix4 m4 = new Matrix4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, offsetX, offsetY, 0, 1) * m3;
            // Flattened row by row, so elements 0 and 5 hold the combined scales and elements 12
            // and 13 hold the translation terms: 1000, 1000, 1000 and 500 in the example.
            return new float[] { m4.Row0.X, m4.Row0.Y, m4.Row0.Z, m4.Row0.W, m4.Row1.X, m4.Row1.Y, m4.Row1.Z, m4.Row1.W, m4.Row2.X, m4.Row2.Y, m4.Row2.Z, m4.Row2.W, m4.Row3.X, m4.Row3.Y, m4.Row3.Z, m4.Row3.W, };
        }



        /// <summary>
        /// 坐标转换：世界坐标->像素
        /// </summary>
        /// <param name="fWorldX">世界坐标X</param>
        /// <param name="fWorldY">世界坐标Y</param>
        /// <param name="fPixelX">像素坐标X</param>
        /// <param name="fPixelY">像素坐标Y</param>
        public static void CoordWorldToPixel(float[] m_fWorldToPixelMatrix, float fWorldX, float fWorldY, ref float fPixelX, ref float fPixelY)
        {
            // The matrix comes as 16 floats, like the array ComputeWorldToPixelMatrix returns. w
            // is 1 so the matrix's translation terms take effect, and only the first two
            // components of the product are kept.
            float[] fWorldVer = { fWorldX, fWorldY, 0, 1.000f };// 把世界坐标该成向量
            float[] fPixelVer = new float[4];
            visMat4f.RightMultiplyPointArray(m_fWorldToPixelMatrix, fWorldVer, fPixelVer);//把世界坐标向量乘以转换矩阵，得到的就是像素坐标向量
            fPixelX = fPixelVer[0];
            fPixelY = fPixelVer[1];
        }

        /// <summary>
        /// 将RGB数据转为Bitmap
        /// </summary>
        /// <param name="bytes">RGB数据</param>
        /// <param name="width">图像宽</param>
        /// <param name="height">图像高</param>
        /// <returns>位图图像</returns>
        public static Bitmap ArrayToBitmap(byte[] bytes, int width, int height, PixelFormat pixelFormat)
        {
            // Expects tightly packed source rows of width*3 bytes, one after another. The row size
            // is fixed at 3 bytes per pixel whatever pixelFormat says, so a 24-bit format such as
            // Format24bppRgb is needed, whose bytes GDI+ reads as blue, green, red.
            Bitmap bitmap = new Bitmap(width, height, pixelFormat);
            BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.WriteOnly, pixelFormat);
            try
            {
                // GDI+ pads each bitmap row up to Stride bytes, so each source row is copied to
                // its padded position. Example: width 5 gives 15 bytes per row, a Stride of 16 and
                // an offset of 1, so row i lands at i*16.
                var offset = bmpData.Stride - width * 3;
                // Equals Stride*height when bytes holds exactly width*3*height bytes. A shorter
                // input makes BlockCopy throw ArgumentException, and extra trailing bytes are
                // never copied into the bitmap.
                byte[] data = new byte[bytes.Length + offset * height];
                for (int i = 0; i < height; i++)
                {
                    Buffer.BlockCopy(bytes, i * width * 3, data, i * (width * 3 + offset), width * 3);
                }

                Marshal.Copy(data, 0, bmpData.Scan0, bmpData.Stride * height);
            }
            finally
            {
                // Unlocking in finally releases the bits even when a copy throws. The caller owns
                // the returned Bitmap and must dispose it.
                bitmap.UnlockBits(bmpData);
            }

            return bitmap;
        }

        /// <summary>
        /// 将RGBA数据转为Bitmap
        /// </summary>
        /// <param name="bytes">RGB数据</param>
        /// <param name="width">图像宽</param>
        /// <param name="height">图像高</param>
        /// <returns>位图图像</returns>
        public static Bitmap ArrayToBitmap4(byte[] bytes, int width, int height, PixelFormat pixelFormat)
        {
            Bitmap bitmap = new Bitmap(width, height, pixelFormat);
            BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.WriteOnly, pixelFormat);
            try
            {
                // Same layout rule with 4 bytes per pixel. For 32-bit formats Stride already
                // equals width*4, so offset is 0; Format32bppArgb bytes are read as blue, green,
                // red, alpha.
                var offset = bmpData.Stride - width * 4;
                byte[] data = new byte[bytes.Length + offset * height];
                for (int i = 0; i < height; i++)
                {
                    Buffer.BlockCopy(bytes, i * width * 4, data, i * (width * 4 + offset), width * 4);
                }

                Marshal.Copy(data, 0, bmpData.Scan0, bmpData.Stride * height);
            }
            finally
            {
                bitmap.UnlockBits(bmpData);
            }
            return bitmap;
        }

        /// <summary>
        /// 获得讲义期的初始化颜色
        /// </summary>
        /// <param name="phase"></param>
        /// <returns></returns>
        public static Color GetHistoryInitialColor(PhaseEnum phase)
        {
            // Color.Red is only the fallback for a phase value not handled below; each of the four
            // listed phases gets its own fixed RGB color.
            Color c = Color.Red;
            switch (phase)
            {
                case PhaseEnum.Pre:
                    c = Color.FromArgb(0, 0, 0);
                    break;
                case PhaseEnum.In:
                    c = Color.FromArgb(32, 178, 170);
                    break;
                case PhaseEnum.After:
                    c = Color.FromArgb(255, 0, 0);
                    break;
                case PhaseEnum.Other:
                    c = Color.FromArgb(0, 127, 255);
                    break;
            }
            return c;
        }
    }
}
