/*
 * Builds preview bitmaps for single measurement points and for whole measurement items, and
 * provides the plane-geometry helpers that this drawing needs. Each image method first picks a
 * base bitmap from the application resources. The choice depends on the point names listed for
 * several teeth and on the business type. It then draws red dots, labels and arrowed leader lines
 * with GDI+. For a computed point, GetCalCulatePointImage builds a dashed rectangle from its four
 * parent points using GetPointForPara, GetFootPoint and GetLineIntersectPoint, and marks the
 * rectangle's centre. Items hand their extra drawing to a per-type ItemImageOperation taken from a
 * static dictionary, which InitilizeDict fills lazily at the start of GetItemImage.
 */
#region using
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephPro.Properties;
using QuanoVio.CephNex.EntityVO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.IO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.Common.Enumeration;
using NLog;
#endregion
namespace QuanoVio.CephPro.MeasurementMethods
{
    //分析方法绘图相关
    public class MeasurementMethodsImageHelper
    {        
        #region static method

        //单点绘制
        private static void DrawOnePoint(Graphics g, PointVO p, string title, int halfpointsize, int fontsize)
        {
            // Green dot centred on p: the square is 2·halfpointsize wide, so halfpointsize 6 gives
            // a 12×12 ellipse around (p.X, p.Y).
            g.FillEllipse(Brushes.Green, new Rectangle(p.X - halfpointsize, p.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

            //计算字符所占的大小
            Font f = new Font(SystemFonts.DefaultFont.Name, fontsize);
            // The text box and the arrow start are bounded by the newnavimage_HD resource's size
            // read here, not by the size of the bitmap that g draws on.
            int imagewidth = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;
            int imageheight = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;
            int fontwidth = 0;
            int fontheight = 0;
            StringFormat format = new StringFormat();
            // The label is the caller's prefix plus the point name, for example "p1:" plus
            // NameStr, drawn in red and clipped to the box from (TextX, TextY) to the bound.
            g.DrawString(title + p.NameStr, f, Brushes.Red, new Rectangle(p.TextX, p.TextY, imagewidth - p.TextX, imageheight - p.TextY), format);
            SizeF siz = g.MeasureString(title + p.NameStr, f);
            //如果要显示的位置的长度超出了范围的话
            if (p.TextX + siz.Width >= imagewidth)
            {
                // When the label would run past the bound, the arrow's right edge is pulled back
                // to the bound. For example, a bound of 1000, TextX 900 and a measured width of
                // 150 give fontwidth 100.
                fontwidth = imagewidth - p.TextX;
            }
            else
            {
                fontwidth = (int)(siz.Width);
            }
            //如果要显示的位置的高度超出了范围的话
            if (p.TextY + siz.Height >= imageheight)
            {
                fontheight = imageheight - p.TextY;
            }
            else
            {
                fontheight = (int)(siz.Height);
            }
            f.Dispose();


            // A 2-pixel green pen with a filled 6×6 arrow cap on its end point. Every line below
            // runs from the label to p, so the arrowhead lands on the point.
            Pen pen = new Pen(Color.Green, 2);
            AdjustableArrowCap cap = new AdjustableArrowCap(6, 6, true);
            pen.DashStyle = DashStyle.Solid;
            pen.CustomEndCap = cap;
            //关闭锯齿效果
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // PointTextLoc picks which corner of the label box the leader line starts from. Any
            // other value draws no line.
            switch ((TextLocation)p.PointTextLoc)
            {
                case TextLocation.LefTop:
                    g.DrawLine(pen, p.TextX, p.TextY, p.X, p.Y);
                    break;
                case TextLocation.RightTop:
                    g.DrawLine(pen, p.TextX + fontwidth, p.TextY, p.X, p.Y);
                    break;
                case TextLocation.LeftBottom:
                    g.DrawLine(pen, p.TextX, p.TextY + fontheight, p.X, p.Y);
                    break;
                case TextLocation.RightBottom:
                    g.DrawLine(pen, p.TextX + fontwidth, p.TextY + fontheight, p.X, p.Y);
                    break;
                default:
                    break;
            }

            // Smoothing is reset because g is shared with the caller and with later DrawOnePoint
            // calls.
            g.SmoothingMode = SmoothingMode.Default;
            pen.Dispose();

        }

        /// <summary>
        /// 求交点
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        internal static bool GetLineIntersectPoint(PointF a, PointF b, PointF c, PointF d, ref PointF IntersectPoint)
        {
            bool flag = false;
            //直线AB的方向向量
            if (a == b || c == d)
            {
                // Two equal points do not define a line, so there is nothing to intersect.
                // IntersectPoint is left as passed in.
                return false;
            }
            // m and n are the direction vectors of AB and CD. A zero cross product means the lines
            // are parallel or the same line, and the method returns false.
            float[] m = new float[2] { a.X - b.X, a.Y - b.Y };
            float[] n = new float[2] { c.X - d.X, c.Y - d.Y };

            //向量不能平行
            if (m[0] * n[1] - n[0] * m[1] == 0)
            {
                return flag;
            }
            //二元操作算子矩阵 之二
            float[,] MatrixTwo = new float[2, 2];
            // Each row holds the coefficients of one line written as (y2−y1)·x + (x1−x2)·y = y2·x1
            // − x2·y1. Solving this 2×2 system gives where the infinite lines meet, which may lie
            // outside both segments.
            MatrixTwo[0, 0] = b.Y - a.Y;
            MatrixTwo[0, 1] = a.X - b.X;
            MatrixTwo[1, 0] = d.Y - c.Y;
            MatrixTwo[1, 1] = c.X - d.X;

            //二元操作算子矩阵 之三
            float[,] MatrixThree = new float[2, 2];
            // This determinant works out to the same value as the cross product above, so it is
            // zero under the same condition.
            float matrixthreetwo = MatrixTwo[0, 0] * MatrixTwo[1, 1] - MatrixTwo[0, 1] * MatrixTwo[1, 0];
            if (matrixthreetwo == 0)
            {
                return flag;
            }
            // MatrixThree is the inverse of MatrixTwo: the adjugate divided by the determinant.
            MatrixThree[0, 0] = MatrixTwo[1, 1] / matrixthreetwo;
            MatrixThree[0, 1] = -1 * MatrixTwo[0, 1] / matrixthreetwo;
            MatrixThree[1, 0] = -1 * MatrixTwo[1, 0] / matrixthreetwo;
            MatrixThree[1, 1] = MatrixTwo[0, 0] / matrixthreetwo;
            //2. 相交点：

            float matrixend1 = -1 * (b.X * a.Y - b.Y * a.X);
            float matrixend2 = -1 * (d.X * c.Y - d.Y * c.X);
            // The inverse is multiplied by the right-hand sides. For a=(0,0), b=(2,2), c=(0,2),
            // d=(2,0): the determinant is −8, the sides are 0 and −4, and the result is (1,1).
            IntersectPoint.X = MatrixThree[0, 0] * matrixend1 + MatrixThree[0, 1] * matrixend2;
            IntersectPoint.Y = MatrixThree[1, 0] * matrixend1 + MatrixThree[1, 1] * matrixend2;
            flag = true;
            return flag;
        }

        /// <summary>
        /// 点到直线的垂足
        /// </summary>点到直线的垂足
        /// <param name="P1"></param>点
        /// <param name="P2"></param>直线的点
        /// <param name="P3"></param>直线的点
        /// <returns></returns>
        internal static PointF GetFootPoint(PointF P1, PointF P2, PointF P3)
        {
            float m, n, a, b, c, d, x, y;
            // Line P2P3 is taken as y = m·x + b, that is m·x - y + b = 0, which is why n = m and a
            // = -1 below. A vertical P2P3 has no slope, and the foot is straight across from P1.
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            // Standard foot-of-perpendicular for n·x + a·y + b = 0. For P2=(0,0), P3=(2,2),
            // P1=(2,0): m=1 and b=0, so x=(2+0−0)/2=1 and y=(2+0−0)/2=1, giving (1,1). A
            // horizontal line (m=0) reduces to (P1.X, b).
            m = ((float)(P3.Y - P2.Y)) / (float)(P3.X - P2.X);
            n = m;
            a = -1;
            b = P2.Y - m * P2.X;
            c = P1.X;
            d = P1.Y;
            x = (a * a * c - n * a * d - n * b) / (n * n + a * a);
            y = (-n * a * c + n * n * d - a * b) / (n * n + a * a);
            return new PointF(x, y);
        }

        /// <summary>
        /// Uses the same formula as GetFootPoint but has no vertical-line branch. Callers must pass
        /// P2 and P3 with different X values, because the slope divides by P3.X − P2.X.
        /// </summary>
        public static PointF GetFootPoint2(PointF P1, PointF P2, PointF P3)
        {
            float m, n, a, b, c, d, x, y;
            m = ((float)(P3.Y - P2.Y)) / (float)(P3.X - P2.X);
            n = m;
            a = -1;
            b = P2.Y - m * P2.X;
            c = P1.X;
            d = P1.Y;
            x = (a * a * c - n * a * d - n * b) / (n * n + a * a);
            y = (-n * a * c + n * n * d - a * b) / (n * n + a * a);
            return new PointF(x, y);
        }

        /// <summary>
        /// 求点和直线的交点
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        internal static bool GetPointForPara(PointF a, PointF b, PointF c, float x, ref PointF result)
        {
            bool flag = false;
            // result.X is set to x even when the method then returns false.
            result.X = x;
            //a 代表任一条平行线上面的点
            if (a.X == b.X)
            {
                // A vertical a–b direction has no slope for the two-point form below.
                return flag;
            }
            if (c.X == x)
            {
                // When x equals c.X the method returns false and result.Y keeps its incoming
                // value.
                return  flag;
            }
            else
            {
                PointF abvector = new PointF(a.X - b.X, a.Y - b.Y);
                //列两直线的两点式方程
                // (x-c.X)/(abvector.X)=(y-c.Y)/(abvector.Y)
                // 两点确定一条直线
                float y = (x - c.X) * abvector.Y / abvector.X + c.Y;

                result.X = x;
                result.Y = y;
                return true;
            }
        }

        /// <summary>
        /// 绘制一个点
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        /// <param name="halfpointsize"></param>
        /// <param name="fontsize"></param>
        /// <returns></returns>
        private static bool GetCalCulatePointImage(System.Drawing.Graphics g, PointVO p, int halfpointsize, int fontsize)
        {
            try
            {
                bool flag = false;
                //step 1 :找到方程的点
                List<PointVO> lstpoints = PointService.GetParentPoints(p.Id).ResultInfo;
                PointVO p1 = lstpoints[0];
                PointVO p2 = lstpoints[1];
                PointVO p3 = lstpoints[2];
                PointVO p4 = lstpoints[3];

                PointF p3f = new PointF(p3.X, p3.Y);
                PointF p1f = new PointF(p1.X, p1.Y);
                PointF p4f = new PointF(p4.X, p4.Y);
                PointF p2f = new PointF(p2.X, p2.Y);



                PointF pointresult1 = new PointF();
                // Finds a second point, at x=0, on the line through p4 that is parallel to p3→p1.
                // It returns false if p1 and p3 share an X, or if p4.X is 0.
                flag = GetPointForPara(p3f, p1f, p4f, 0, ref pointresult1);

                if (!flag)
                {
                    return flag;
                }

                PointF pointresult2 = new PointF();
                // The same construction for the parallel line through p2.
                flag = GetPointForPara(p3f, p1f, p2f, 0, ref pointresult2);

                // a1 and a3 are the feet of p1 and p3 on the p4 line, and a2 and a4 are their feet
                // on the p2 line. Together they form a rectangle whose sides lie on the two
                // parallels.
                PointF a1 = GetFootPoint(p1f, pointresult1, p4f);
                PointF a2 = GetFootPoint(p1f, pointresult2, p2f);

                PointF a3 = GetFootPoint(p3f, pointresult1, p4f);
                PointF a4 = GetFootPoint(p3f, pointresult2, p2f);

                // The six dashed blue segments are: the two sides on the parallels (a1–a3, a2–a4),
                // the two perpendiculars through p1 and p3 (a1–a2, a4–a3), and the two diagonals
                // (a1–a4, a3–a2).
                Pen p5 = new Pen(System.Drawing.Color.Blue, 2);
                p5.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawLine(p5, a1, a3);
                g.DrawLine(p5, a2, a4);
                g.DrawLine(p5, a1, a2);
                g.DrawLine(p5, a4, a3);
                g.DrawLine(p5, a1, a4);
                g.DrawLine(p5, a3, a2);



                Font f = new Font(SystemFonts.DefaultFont.Name, fontsize);
                SizeF sf = g.MeasureString(p.FullName, f);
                //绘制四个点
                DrawOnePoint(g, p1, "p1:", halfpointsize, fontsize);
                DrawOnePoint(g, p2, "p2:", halfpointsize, fontsize);
                DrawOnePoint(g, p3, "p3:", halfpointsize, fontsize);
                DrawOnePoint(g, p4, "p4:", halfpointsize, fontsize);



                int width = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;
                int height = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;
                PointF fend = new PointF();
                // The diagonals cross at the rectangle's centre, which is drawn as the computed
                // point. For example, p1=(2,0), p3=(12,0), p4=(5,8), p2=(5,−4) give corners (2,8),
                // (12,8), (2,−4), (12,−4) and a centre at (7,2).
                flag = GetLineIntersectPoint(a1, a4, a2, a3, ref fend);
                if (!flag)
                {
                    return false;
                }
                StringFormat format = new StringFormat();

                // The full name is offset by two dot radii to the lower right of the centre, and
                // clipped to the bound read from newnavimage_HD.
                g.DrawString(p.FullName, f, Brushes.Red, new RectangleF(fend.X + 2 * halfpointsize, fend.Y + 2 * halfpointsize, width - (fend.X + 2 * halfpointsize), height - (fend.Y + 2 * halfpointsize)), format);

                f.Dispose();
                // The red centre dot is drawn last, so it sits on top of the dashed diagonals.
                g.FillEllipse(Brushes.Red, new RectangleF(fend.X - halfpointsize, fend.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                flag = true;
                return flag;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "绘制点图失败");
                return false;
            }
        }
        #endregion
       

      
        #region static field
        /// <summary>
        /// Single instance created when the type initializes. The image methods are instance
        /// methods, while the helpers, the dictionary and its flag are static.
        /// </summary>
        static readonly MeasurementMethodsImageHelper instance = new MeasurementMethodsImageHelper();
        //静态工厂方法返回此类唯一实例
        public static MeasurementMethodsImageHelper Instance
        {
            get { return instance; }
        }
        /// <summary>
        /// Shared logger used by GetCalCulatePointImage and GetItemImage to record drawing
        /// failures.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region utility



        #region Point

        /// <summary>
        /// Returns the navigation image for one point. A null point returns the newnavimage_HD
        /// resource with nothing drawn on it. An exception in the outer block is caught silently,
        /// and whatever image holds at that moment is returned.
        /// </summary>
        public Bitmap GetPointImageForNav(QuanoVio.CephNex.EntityVO.PointVO p)
        {
            System.Drawing.Bitmap image = null;
            //点可以为空
            if (p == null)
            {
                return QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
            }
            try
            {
                // halfpointsize 6 gives a 12-pixel dot, larger than the 8-pixel dot that
                // GetPointImage uses.
                int halfpointsize = 6;
                //字体大小
                int fontsize = 18;
                if (p.HasImage)
                {
                    // 影像存在
                    if (!File.Exists(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath))
                    {
                        //影像文件丢失
                        image = QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                    }
                    else
                    {
                        // The bitmap is cloned from the one read from the stream, so the returned
                        // image no longer depends on the stream that the using block closes.
                        using (System.IO.FileStream fs = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, System.IO.FileMode.Open))
                        {
                            System.Drawing.Bitmap imagetemp = new System.Drawing.Bitmap(fs);
                            image = imagetemp.Clone() as Bitmap;
                            imagetemp.Dispose();
                        }
                    }
                }


                // NameStr must match one of these names exactly to select the
                // newnavimage_MoreTooth base image. All other names use newnavimage_HD.
                List<string> toothstring = new List<string>();
                toothstring.Add("U7d");
                toothstring.Add("U7r");

                //右”脸，左”脸，上”脸，下”脸：：上U45d底图
                toothstring.Add("U4d");
                toothstring.Add("U5d");

                if (toothstring.Contains(p.NameStr))
                {
                    image = QuanoVio.CephPro.Properties.Resources.newnavimage_MoreTooth;
                }
                else
                {
                    image = QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                }


                if (image == null)
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + p.ImagePath, System.IO.FileMode.Open))
                    {
                        System.Drawing.Bitmap imagetemp = new System.Drawing.Bitmap(fs);
                        image = imagetemp.Clone() as Bitmap;
                        imagetemp.Dispose();
                    }
                }

                if (image == null)
                {
                    return image;
                }

                // A computed point gets the full rectangle construction from
                // GetCalCulatePointImage. g is disposed afterwards, but the drawing stays on
                // image.
                if (p.IsCompute)
                {
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                    GetCalCulatePointImage(g, p, halfpointsize, fontsize);
                    g.Dispose();
                    return image;
                }
                else
                {
                    try
                    {
                        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                        // A directly placed point gets only a red dot here, with no label or
                        // leader line. A drawing error turns the result into null.
                        g.FillEllipse(Brushes.Red, new Rectangle(p.X - halfpointsize, p.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                        g.Dispose();
                    }
                    catch (Exception)
                    {
                        image = null;
                    }
                }
            }
            catch
            {

            }
            return image;
        }



        /// <summary>
        /// Returns the preview image for one point. Unlike GetPointImageForNav, it also draws the
        /// label, clamped inside the bound, and an arrow for plain points, and it uses the
        /// frontal-face base image for CephFace points.
        /// </summary>
        public Bitmap GetPointImage(PointVO point)
        {

            //绘制点的直径
            int halfpointsize = 4;
            //字体大小
            int fontsize = 18;
            // A null point returns the newnavimage_HD resource undrawn.
            if (point == null)
            {
                return QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
            }

            Bitmap image;
            if (point.HasImage)
            {
                // 影像存在
                if (!File.Exists(MethodBasicInfo.TraceImageFullDir + "\\" + point.ImagePath))
                {
                    //影像文件丢失
                    image = QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                }
                else
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + point.ImagePath, System.IO.FileMode.Open))
                    {
                        System.Drawing.Bitmap imagetemp = new System.Drawing.Bitmap(fs);
                        image = imagetemp.Clone() as Bitmap;
                        imagetemp.Dispose();
                    }
                }
            }


            List<string> toothstring = new List<string>();
            toothstring.Add("U7d");
            toothstring.Add("U7r");

            //右”脸，左”脸，上”脸，下”脸：：上U45d底图
            toothstring.Add("U4d");
            toothstring.Add("U5d");

            // Tooth names take priority over the business type when the base image is chosen.
            if (toothstring.Contains(point.NameStr))
            {
                image = QuanoVio.CephPro.Properties.Resources.newnavimage_MoreTooth;
            }
            else
            {
                //前面像
                if (point.BusinessType == (int)IprsBusinessType.CephFace)
                {
                    // A CephFace point whose name is not one of the listed teeth gets the frontal
                    // face base image.
                    image = QuanoVio.CephPro.Properties.Resources.frontfacenavimage;
                }
                else
                {
                    image = QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                }
            }

            if (image == null)
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(MethodBasicInfo.TraceImageFullDir + "\\" + point.ImagePath, System.IO.FileMode.Open))
                {
                    System.Drawing.Bitmap imagetemp = new System.Drawing.Bitmap(fs);
                    image = imagetemp.Clone() as Bitmap;
                    imagetemp.Dispose();
                }
                return null;
            }

            // Computed points are drawn by GetCalCulatePointImage with a 4-pixel radius here.
            if (point.IsCompute)
            {
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                GetCalCulatePointImage(g, point, halfpointsize, fontsize);
                g.Dispose();
                return image;
            }
            else
            {
                try
                {
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);
                    Pen p1 = new Pen(Color.Green, 2);
                    AdjustableArrowCap cap = new AdjustableArrowCap(6, 6, true);
                    Font f = new Font(SystemFonts.DefaultFont.Name, fontsize);
                    SolidBrush drawBrush = new SolidBrush(Color.Red);
                    StringFormat format = new StringFormat();
                    SizeF siz = g.MeasureString(point.NameStr, f);

                    // The clamping below uses the newnavimage_HD resource's size, whichever base
                    // image was chosen.
                    int imagewidth = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;
                    int imageheight = QuanoVio.CephPro.Properties.Resources.newnavimage_HD.Width;


                    // The label starts at (TextX, TextY) and is moved back inside the bound.
                    Point resultpoint = new Point(point.TextX, point.TextY);

                    //如果要显示的位置的长度超出了范围的话
                    if (resultpoint.X + siz.Width >= imagewidth)
                    {
                        // For example, a bound of 1000, TextX 950 and a measured width of 120 move
                        // the label to X=880, so it ends at the edge. The check below then pins it
                        // at 0 if it is wider than the bound.
                        resultpoint.X = imagewidth - (int)siz.Width;
                    }

                    //在负方向上面,将其变动到 原点
                    if (resultpoint.X < 0)
                    {
                        resultpoint.X = 0;
                    }

                    // 如果要显示的位置的高度超出了位图的位置
                    if (resultpoint.Y + siz.Height >= imageheight)
                    {
                        resultpoint.Y = imageheight - (int)siz.Height;
                    }

                    //在负方向上面,将其变动到 原点
                    if (resultpoint.Y < 0)
                    {
                        resultpoint.Y = 0;
                    }



                    // The layout box runs from the clamped start to the bound, so a long name
                    // wraps or is clipped inside it.
                    System.Drawing.Rectangle rect1 = new Rectangle(resultpoint.X, resultpoint.Y, imagewidth - resultpoint.X, imageheight - resultpoint.Y);

                    g.DrawString(point.NameStr, f, drawBrush, rect1, format);
                    p1.DashStyle = DashStyle.Solid;
                    p1.CustomEndCap = cap;
                    int fontwidth = 0;
                    int fontheight = 0;

                    // After clamping, the right edge of the label still meets the bound. In the
                    // example above, fontwidth becomes 1000−880=120.
                    if (resultpoint.X + siz.Width >= imagewidth)
                    {
                        fontwidth = imagewidth - resultpoint.X;
                    }
                    else
                    {
                        fontwidth = (int)(siz.Width);
                    }

                    //如果要显示的位置的高度超出了范围的话
                    if (resultpoint.Y + siz.Height >= imageheight)
                    {
                        fontheight = imageheight - resultpoint.Y;
                    }
                    else
                    {
                        fontheight = (int)(siz.Height);
                    }
                    //关闭锯齿效果
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The arrow starts from the chosen corner of the clamped label box. Unknown
                    // PointTextLoc values draw no arrow.
                    switch ((TextLocation)point.PointTextLoc)
                    {
                        case TextLocation.LefTop:
                            g.DrawLine(p1, resultpoint.X, resultpoint.Y, point.X, point.Y);
                            break;
                        case TextLocation.RightTop:
                            g.DrawLine(p1, resultpoint.X + fontwidth, resultpoint.Y, point.X, point.Y);
                            break;
                        case TextLocation.LeftBottom:
                            g.DrawLine(p1, resultpoint.X, resultpoint.Y + fontheight, point.X, point.Y);
                            break;
                        case TextLocation.RightBottom:
                            g.DrawLine(p1, resultpoint.X + fontwidth, resultpoint.Y + fontheight, point.X, point.Y);
                            break;
                        default:
                            break;
                    }
                    //使用锯齿效果
                    g.SmoothingMode = SmoothingMode.Default;
                    p1.Dispose();

                    // The dot is drawn after the arrow so it covers the arrowhead at the point.
                    g.FillEllipse(Brushes.Red, new Rectangle(point.X - halfpointsize, point.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                    g.Dispose();
                    return image;
                }
                catch (Exception)
                {
                    // Any GDI+ or font error while drawing makes this method return null.
                    return null;
                }
            }

        }
        #endregion

        #region item

        /// <summary>
        /// Returns the preview image for a measurement item. Every point of the item is drawn, and
        /// then the per-type operation registered for item.ItemType adds the item's own lines. Any
        /// exception is logged and gives null.
        /// </summary>
        public Bitmap GetItemImage(QuanoVio.CephNex.EntityVO.ItemVO item)
        {
            // The dictionary must be filled before the lookup further down.
            InitilizeDict();
            //绘制点的直径
            int halfpointsize = 4;
            //字体大小
            int fontsize = 15;


            try
            {
                if (item == null)
                {
                    return QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                }

                Bitmap image;
                List<string> toothstring = new List<string>();
                toothstring.Add("U7d");
                toothstring.Add("U7r");

                //右”脸，左”脸，上”脸，下”脸：：上U45d底图
                toothstring.Add("U4d");
                toothstring.Add("U5d");

                bool flag = false;
                // All of the item's points are fetched once to pick the base image. A single
                // tooth-named point among them selects newnavimage_MoreTooth.
                List<PointVO> lstpoint = QuanoVio.CephNex.Service.ItemService.GetPointsList(item.Id).ResultInfo;

                foreach (PointVO point in lstpoint)
                {
                    if (toothstring.Contains(point.NameStr))
                    {
                        flag = true;
                        break;
                    }
                }

                if (flag)
                {
                    image = QuanoVio.CephPro.Properties.Resources.newnavimage_MoreTooth;
                }
                else
                {
                    //前面像
                    if (item.BusinessType == (int)IprsBusinessType.CephFace)
                    {
                        image = QuanoVio.CephPro.Properties.Resources.frontfacenavimage;
                    }
                    else
                    {
                        image = QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
                    }

                }



                if (image == null)
                {
                    return image;
                }

                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image);

                foreach (var point in lstpoint)
                {
                    // Parent points are fetched for each point but are used only in the computed
                    // branch.
                    List<PointVO> lstpoints = QuanoVio.CephNex.Service.PointService.GetParentPoints(point.Id).ResultInfo;
                    //如果点是可以直接给出的
                    if (!point.IsCompute)
                    {
                        // A directly placed point gets a red dot, and a label at (TextX, TextY)
                        // with no clamping, unlike GetPointImage.
                        g.FillEllipse(Brushes.Red, new Rectangle(point.X - halfpointsize, point.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));



                        // Create font and brush.
                        Font f = new Font(SystemFonts.DefaultFont.Name, fontsize);
                        SolidBrush drawBrush = new SolidBrush(Color.Red);

                        g.DrawString(point.NameStr, f, drawBrush, point.TextX, point.TextY);
                        SizeF siz = g.MeasureString(point.NameStr, f);
                        f.Dispose();
                        Pen p1 = new Pen(Color.Red, 2);
                        AdjustableArrowCap cap = new AdjustableArrowCap(6, 6, true);
                        p1.DashStyle = DashStyle.Solid;
                        p1.CustomEndCap = cap;

                        //关闭锯齿效果
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        switch ((TextLocation)point.PointTextLoc)
                        {
                            case TextLocation.LefTop:
                                g.DrawLine(p1, point.TextX, point.TextY, point.X, point.Y);
                                break;
                            case TextLocation.RightTop:
                                // The arrow start comes from the measured label size at the corner
                                // that PointTextLoc selects.
                                g.DrawLine(p1, point.TextX + siz.Width, point.TextY, point.X, point.Y);
                                break;
                            case TextLocation.LeftBottom:
                                g.DrawLine(p1, point.TextX, point.TextY + siz.Height, point.X, point.Y);
                                break;
                            case TextLocation.RightBottom:
                                g.DrawLine(p1, point.TextX + siz.Width, point.TextY + siz.Height, point.X, point.Y);
                                break;
                            default:
                                break;
                        }
                        //使用锯齿效果
                        g.SmoothingMode = SmoothingMode.Default;
                        p1.Dispose();
                    }

                    //计算得到的点可计算
                    else if (point.IsCompute)
                    {
                        // A computed point needs four parents. Fewer makes the indexing throw, and
                        // the method returns null.
                        PointVO p1 = lstpoints[0];
                        PointVO p2 = lstpoints[1];
                        PointVO p3 = lstpoints[2];
                        PointVO p4 = lstpoints[3];

                        //求出第5个点的位置
                        int Xpoint5 = ((p2.X + p4.X) / 2);
                        int Ypoint5 = ((p1.Y + p3.Y) / 2);

                        g.FillEllipse(Brushes.Red, new Rectangle(Xpoint5 - halfpointsize, Ypoint5 - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));



                        // Create font and brush.
                        Font f = new Font(SystemFonts.DefaultFont.Name, fontsize);
                        SolidBrush drawBrush = new SolidBrush(Color.Red);

                        // The label is offset 10 pixels right and down, and a short arrow runs
                        // from (+20,+20) back to the marker.
                        g.DrawString(point.NameStr, f, drawBrush, Xpoint5 + 10, Ypoint5 + 10);
                        SizeF siz = g.MeasureString(point.NameStr, f);
                        f.Dispose();

                        Pen p5 = new Pen(Color.Red, 2);
                        AdjustableArrowCap cap = new AdjustableArrowCap(6, 6, true);
                        p5.DashStyle = DashStyle.Solid;
                        p5.CustomEndCap = cap;


                        //关闭锯齿效果
                        g.SmoothingMode = SmoothingMode.AntiAlias;


                        g.DrawLine(p5, Xpoint5 + 20, Ypoint5 + 20, Xpoint5, Ypoint5);



                        //使用锯齿效果
                        g.SmoothingMode = SmoothingMode.Default;
                    }
                }

                //打开锯齿效果
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // These static sizes are set before DrawItem so that each operation can read the
                // size of the current image. They are shared by all ItemImageOperation instances.
                ItemImageOperation.ImgHeight = image.Height;
                ItemImageOperation.ImgWidth = image.Width;
                // Item types with no registered operation get only their points, plus a console
                // message.
                if (m_ItemImageDict.ContainsKey((CephNex.Common.Enumeration.CephItemType)item.ItemType))
                {
                    CephNex.Common.Enumeration.CephItemType key = (CephNex.Common.Enumeration.CephItemType)item.ItemType;
                    // The points are fetched again for the operation, and DrawItem runs only when
                    // the list is not empty. g is passed by ref.
                    List<PointVO> lstpoint1 = ItemService.GetPointsList(item.Id).ResultInfo;
                    ItemImageOperation imageOp = m_ItemImageDict[key];
                    if (lstpoint1.Any())
                    {
                        imageOp.DrawItem(ref g, lstpoint1);
                    }
                }
                else
                {
                    Console.WriteLine(" has not containt this kind of item,this item's type is :{0}", item.ItemType);
                }

                g.Dispose();

                return image;
            }
            catch (Exception ex)
            {
                // Any failure in fetching or drawing is logged and null is returned. Part of the
                // drawing may already be on the base image by then.
                logger.Error(ex, "记录点日志失败");
                return null;
            }
        }

        /// <summary>
        /// Set once InitilizeDict has filled m_ItemImageDict, so later calls return at once.
        /// </summary>
        private static bool m_initializeflag = false;
        /// <summary>
        /// Maps each item type to the operation that draws it. Each operation instance is reused
        /// for every item of its type.
        /// </summary>
        private static Dictionary<CephItemType, ItemImageOperation> m_ItemImageDict = new Dictionary<CephItemType, ItemImageOperation>();
        /// <summary>
        /// 实例化
        /// </summary>
        private static void InitilizeDict()
        {
            // Dictionary.Add throws on a duplicate key, so filling the dictionary a second time
            // would throw without this guard.
            if (m_initializeflag)
            {
                return;
            }
            m_ItemImageDict.Add(CephItemType.PointToPointDistance, new PointToPointDistanceImageOperation());
            m_ItemImageDict.Add(CephItemType.PointToVerticalDistance, new PointVerticalDistanceImageOperation());
            m_ItemImageDict.Add(CephItemType.Angle4P, new Angle4PImageOperation());
            m_ItemImageDict.Add(CephItemType.Angle4PII, new Angle4PIIImageOperation());
            m_ItemImageDict.Add(CephItemType.Angle3P, new Angle3PImageOperation());
            m_ItemImageDict.Add(CephItemType.Angle3PII, new Angle3PIIImageOperation());

            m_ItemImageDict.Add(CephItemType.PointToLineDistance, new PointToLineDistanceImageOperation());
            m_ItemImageDict.Add(CephItemType.FootDistance, new FootDistanceImageOperation());
            m_ItemImageDict.Add(CephItemType.FootDistanceII, new FootDistanceIIImageOperation());
            m_ItemImageDict.Add(CephItemType.FootDistanceIII, new FootDistanceIIIImageOperation());
            m_ItemImageDict.Add(CephItemType.PointToLineDistanceII, new PointToLineDistanceIIImageOperation());
            m_ItemImageDict.Add(CephItemType.Ratio4P, new Ratio4PImageOperation());

            m_ItemImageDict.Add(CephItemType.Angle5P, new Angle5PImageOperation());
            m_ItemImageDict.Add(CephItemType.Angle5PII, new Angle5PImageOperation());
            m_ItemImageDict.Add(CephItemType.Ratio8P, new Ratio8PImageOperation());

            m_ItemImageDict.Add(CephItemType.AngleDifference, new AngleDifferenceImageOperation());


            m_ItemImageDict.Add(CephItemType.APDI, new APDIImageOperation());
            m_ItemImageDict.Add(CephItemType.EI, new EIImageOperation());
            m_ItemImageDict.Add(CephItemType.ODI, new ODIImageOperation());
            m_ItemImageDict.Add(CephItemType.CF, new CFImageOperation());
            // The flag is raised only after every entry has been added.
            m_initializeflag = true;


        }



        #endregion

        //求角度
        public static float[] GetAngle(System.Drawing.PointF p1, System.Drawing.PointF p2, System.Drawing.PointF p3)
        {
            //求两个向量的夹角

            System.Drawing.PointF firstend = new System.Drawing.PointF(p1.X, p1.Y);
            System.Drawing.PointF secondend = new System.Drawing.PointF(p2.X, p2.Y);
            System.Drawing.PointF Compareend = new System.Drawing.PointF(p3.X, p3.Y);
            // The reference vector (20,0) points along +X. Its length cancels out in the cosine,
            // so only its direction counts.
            float xjunit = 20;
            float yjunit = 0;
            //p2 分别是起始点与X轴，Y轴的单位向量
            float xshang = (secondend.X - firstend.X) * xjunit + (secondend.Y - firstend.Y) * yjunit;
            // xvalue is the angle of p1→p2 from +X, between 0 and 180 degrees, so directions
            // mirrored across the X axis give the same value. If p2 equals p1, the divisor is zero
            // and the angle becomes NaN.
            double xxia = Math.Sqrt(((secondend.X - firstend.X) * (secondend.X - firstend.X) + (secondend.Y - firstend.Y) * (secondend.Y - firstend.Y))) * Math.Sqrt(xjunit * xjunit + yjunit * yjunit);
            double xvalue = Math.Acos(xshang / xxia) * 180 / Math.PI;


            // mvalue is the angle at p1 between p1→p3 and p1→p2, also between 0 and 180.
            float mshang = (Compareend.X - firstend.X) * (secondend.X - firstend.X) + (Compareend.Y - firstend.Y) * (secondend.Y - firstend.Y);
            double mxia = Math.Sqrt(((Compareend.X - firstend.X) * (Compareend.X - firstend.X) + (Compareend.Y - firstend.Y) * (Compareend.Y - firstend.Y))) * Math.Sqrt(((secondend.X - firstend.X) * (secondend.X - firstend.X) + (secondend.Y - firstend.Y) * (secondend.Y - firstend.Y)));
            double mvalue = Math.Acos(mshang / mxia) * 180 / Math.PI;
            mvalue = Math.Abs(mvalue);
            float[] result = new float[2];
            // For p1=(0,0), p2=(0,10), p3=(10,0), both dot products are 0, so the result is {−90,
            // 90}. The first entry is always the negated X-axis angle.
            result[0] = -(float)xvalue;
            result[1] = (float)mvalue;
            return result;
        }

        /// <summary>
        /// Returns the signed angle in degrees from vector1 to vector2, in the range −180 to 180.
        /// If either vector has zero length, the division gives NaN.
        /// </summary>
        public static double AngleBetween(PointF vector1, PointF vector2)
        {

            //sign = -1 if (x1,y1,x2,y2,x3,y3) is clockwise 
            float sign;

            float len1 = (float)Math.Sqrt(vector1.X * vector1.X + vector1.Y * vector1.Y);
            float len2 = (float)Math.Sqrt(vector2.X * vector2.X + vector2.Y * vector2.Y);

            float angle1;
            // Acos of the normalised dot product gives the unsigned angle in radians, from 0 to π.
            angle1 = (float)Math.Acos((vector1.X * vector2.X + vector1.Y * vector2.Y) / (len1 * len2));


            // When the normalised dot product is exactly 1, the angle is set to 0.
            if ((vector1.X * vector2.X + vector1.Y * vector2.Y) / (len1 * len2) == 1)
            {
                angle1 = 0;
            }


            //判断两个向量的方向，以偏X轴为基准，顺时针为负，逆时针为正
            if ((vector1.X * vector2.Y - vector1.Y * vector2.X) > 0)
                sign = -1;
            else
                sign = 1;

            // The sign comes from the cross product. For v1=(1,0) and v2=(0,1), the cross product
            // is 1>0, so the result is −90. With image Y pointing down, that turn looks clockwise
            // on screen.
            return sign * angle1 * 180 / Math.PI;

        }
        #endregion
    }
}
