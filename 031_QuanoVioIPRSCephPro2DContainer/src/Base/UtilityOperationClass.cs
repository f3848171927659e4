/*
 * Static helpers for the 2D view: a localized label for a treatment phase, hit-testing of
 * landmarks in viewport pixels, a world-to-pixel transform and its use on one point, and copying
 * raw pixel bytes into a Bitmap. Hit-testing does not convert coordinates itself; it calls the
 * caller's world-to-viewport delegate for each landmark and compares the results with the click in
 * pixels. ComputeWorldToPixelMatrix returns a flat 16-float array that CoordWorldToPixel takes as
 * its first argument, so the two are meant to be used together.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using OpenTK;
using QuanoVio.CephPro;
using MethodDataSet = QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.SmartVPro.IPRS.CGL;
namespace  QuanoVio.IPRS.CephPro2DContainer.Base
{
    using I18N = global::QuanoVio.I18N.I18N;

    public static class UtilityOperationClass
    {
        #region 时相

        /// <summary>
        /// Returns an empty string for any PhaseEnum value other than the three handled cases.
        /// </summary>
        public static string GetPhaseString(PhaseEnum phase)
        {
            string phaseName = string.Empty;
            switch (phase)
            {
               case  PhaseEnum.BeforeTreatment:
                   phaseName = I18N._(@"治疗前");
                    break;
                case PhaseEnum.Treatment:
                   phaseName = I18N._(@"治疗中");
                    break;
                case PhaseEnum.AfterTreatment:
                    phaseName = I18N._(@"治疗后");
                    break;
            }
            return phaseName;
        }

        #endregion

        #region 坐标换换
        /// <summary>
        /// 测试点是否被选中
        /// </summary>
        /// <param name="nViewportX">测试点的X坐标 像素坐标</param>
        /// <param name="nViewportY">测试点的Y坐标 像素坐标</param>
        /// <param name="listMethodPoints">所有关键点</param>
        /// <param name="sensibility">灵敏度</param>
        /// <param name="CoordWorldToViewport">坐标转换函数</param>
        /// <returns></returns>
        public static int DetectWhichPointIsSelected(int nViewportX, int nViewportY, List<MethodDataSet.visCephPoint> listMethodPoints, int sensibility, CoordWorldToViewportDele CoordWorldToViewport)
        {
            //将被检测的点集转换成视点坐标
            List<Point> ptViewPointList = new List<Point>();
            // Converts the points in list order, so an index into ptViewPointList is also an index
            // into listMethodPoints.
            foreach (MethodDataSet.visCephPoint ThisPoint in listMethodPoints)
            {
                Point ptViewPoint = new Point(0, 0);

                int nPointX = 0;
                int nPointY = 0;
                CoordWorldToViewport(ThisPoint.CoordX, ThisPoint.CoordY, ref nPointX, ref nPointY);
                ptViewPoint.X = nPointX;
                ptViewPoint.Y = nPointY;
                ptViewPointList.Add(ptViewPoint);
            }

            //灵敏度：检测点击的点是否与当前点集中的某点相近
            double sen = sensibility;
            // Stays -1 when no point is close enough, including when the list is empty.
            int PointIndex = -1;
            for (int i = 0; i < ptViewPointList.Count; i++)
            {
                // Euclidean distance in viewport pixels; for a click at (10,10) and a point at
                // (13,14) it is 5, so a sensibility of 5 selects it.
                double dist = System.Math.Sqrt(System.Math.Pow(nViewportX - ptViewPointList[i].X, 2) + System.Math.Pow(nViewportY - ptViewPointList[i].Y, 2));
                // Inclusive radius of sensibility pixels. The first point within range wins, so when
                // points overlap, the one earlier in the list is selected.
                if (dist < sen||dist==sen)
                {
                    PointIndex = i;
                    break;
                }
            }
            return PointIndex;
        }

        /// <summary>
        /// 求映射矩阵
        /// </summary>
        /// <param name="ImageWidth">图像的宽度</param>
        /// <param name="ImageHeight">图像的高度</param>
        /// <param name="SpacingX">X方向的分辨率 单位cm</param>
        /// <param name="SpacingY">Y方向的分辨率 单位cm</param>
        /// <returns></returns>
        public static float[] ComputeWorldToPixelMatrix(int ImageWidth, int ImageHeight, float SpacingX, float SpacingY)
        {
            
            // Size of the image in world units; e.g. 2000 by 1000 pixels at spacing 0.01 gives 20
            // by 10.
            float fWorldTotalWidth = ImageWidth * SpacingX;
            float fWorldTotalHeight = ImageHeight * SpacingY;
            // With 20 by 10, the wider side gives fBackgroundYOffset = 1 and fBackgroundXOffset =
            // 10/20 = 0.5, and fBackgroundScale = 20/2 = 10.
            float fBackgroundYOffset = (fWorldTotalWidth >= fWorldTotalHeight) ? (1.0f) : (fWorldTotalWidth / fWorldTotalHeight);
            float fBackgroundXOffset = (fWorldTotalHeight > fWorldTotalWidth) ? (1.0f) : (fWorldTotalHeight / fWorldTotalWidth);
            float fBackgroundScale = (fWorldTotalWidth >= fWorldTotalHeight) ? (fWorldTotalWidth / 2.0f) : (fWorldTotalHeight / 2.0f);

            // Pixels per world unit; spacing 0.01 gives 100.
            float fScaleX = 1.0f / SpacingX;
            float fScaleY = 1.0f / SpacingY;

            Matrix4 matrixIdentity = Matrix4.Identity;
            Matrix4 matrixScale = Matrix4.CreateScale(fScaleX, fScaleY, 1);
            Matrix4 matrixSoScale = matrixScale * matrixIdentity;
            Matrix4 matrixPadScale = Matrix4.CreateScale(fBackgroundScale, fBackgroundScale, 1);
            // Scale matrices multiply into one diagonal scale; in the example both axes get 10 ×
            // 100 = 1000.
            Matrix4 matrixWorldToPixel = matrixPadScale * matrixSoScale;
            // OpenTK keeps translation in Row3, and multiplying it on the left of the scale puts
            // the scaled offsets in Row3: fBackgroundYOffset goes to the X slot and
            // fBackgroundXOffset to the Y slot, giving (1000, 500) in the example.
            Matrix4 matrixTranslation = new Matrix4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0,
                fBackgroundYOffset, fBackgroundXOffset, 0f, 1) * matrixWorldToPixel;

            //需要转换OpenTK矩阵类型为OpenGL矩阵类型
            float[] fWorldToPixelMatrix = { matrixTranslation.Row0.X, matrixTranslation.Row0.Y, matrixTranslation.Row0.Z, matrixTranslation.Row0.W,
                                  matrixTranslation.Row1.X,matrixTranslation.Row1.Y,matrixTranslation.Row1.Z,matrixTranslation.Row1.W,
                                  matrixTranslation.Row2.X,matrixTranslation.Row2.Y,matrixTranslation.Row2.Z,matrixTranslation.Row2.W,
                                  matrixTranslation.Row3.X,matrixTranslation.Row3.Y,matrixTranslation.Row3.Z,matrixTranslation.Row3.W};
            // Rows are written one after another, so Row3, the translation, ends up at elements 12
            // to 14.
            return fWorldToPixelMatrix;
        }

        /// <summary>
        /// 世界转像素坐标
        /// </summary>
        /// <param name="fWorldX">世界坐标x 单位 cm</param>
        /// <param name="fWorldY">世界坐标y 单位 cm</param>
        /// <param name="fPixelX">像素坐标x</param>
        /// <param name="fPixelY">像素坐标y</param>
        public static void CoordWorldToPixel(float[] m_fWorldToPixelMatrix, float fWorldX, float fWorldY, ref float fPixelX, ref float fPixelY)
        {
            // W is 1 so the translation in the matrix is applied; Z is 0 and the Z and W of the
            // result are not read back.
            float[] fWorldPoint = new float[] { fWorldX, fWorldY, 0, 1 };
            float[] fPixelPoint = new float[4];
            visMat4f.RightMultiplyPointArray(m_fWorldToPixelMatrix, fWorldPoint, fPixelPoint);
            fPixelX = fPixelPoint[0];
            fPixelY = fPixelPoint[1];
        }
        #endregion

      

        #region 字节数组转成bitmap
        /// <summary>
        /// The source is read as packed rows of width × 3 bytes, whatever pixelFormat says, and the
        /// bitmap is created and locked with that pixelFormat.
        /// </summary>
        public static Bitmap ArrayToBitmap(System.Byte[] bytes, int width, int height, PixelFormat pixelFormat)
        {
            Bitmap bitmap = new Bitmap(width, height, pixelFormat);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, pixelFormat);
            try
            {
                int extra = bitmapData.Stride - width * 3;//行对齐
                // Example: width 5 gives 15 bytes per row; if Stride is 16, extra is 1 and each
                // destination row gets one padding byte after its pixels.
                System.Byte[] bytesExtra = new byte[bytes.Length + extra * height];

                // Each row is copied on its own because the source has no padding while the
                // destination row starts every Stride bytes.
                for (int row = 0; row < height; ++row)
                {
                    //不能漏了row*width
                    System.Buffer.BlockCopy(bytes, row * width * 3, bytesExtra, row * (width * 3 + extra), width * 3);
                }

                // Copies stride * height bytes, as much as the locked bitmap holds.
                Marshal.Copy(bytesExtra, 0, bitmapData.Scan0, bitmapData.Stride * height);
            }
            finally
            {
                // Runs in finally so the bitmap is unlocked even if a copy throws.
                bitmap.UnlockBits(bitmapData);
            }
            return bitmap;
        }

        #endregion
    }
}
