/*
 * Draws the background of a transfer-function editor as a filled polygon built from a histogram.
 * The ArrayBackground setter stores the natural log of each nonzero count and tracks the largest
 * log. Render maps those values to screen points, scaled vertically by stretch and horizontally
 * either across all bins or only across the thresLeft..thresRight range when zoomed. When not
 * zoomed, gray rectangles cover the regions outside the thresholds. SetParams and the property
 * setters only store values, so the owner must provide the histogram, thresholds and render size
 * before Render is called.
 */
using System;
using System.Drawing;

namespace Transfer
{
    /// <summary>
    /// 表示透明度函数的背景
    /// </summary>
    public class TransBackground
    {
        /// <summary>
        /// 显示矩阵的大小
        /// </summary>
        private int[] size;

        /// <summary>
        /// 灰度矩阵的值中的最大值，默认为0
        /// </summary>
        private float maxValue = 0;

        /// <summary>
        /// Bin count from the last ArrayBackground assignment. It drives the non-zoomed x scale
        /// through arrayLength - 1.
        /// </summary>
        private int arrayLength;

        private System.Drawing.SolidBrush brushAxis = new SolidBrush(Color.LightGray);

        private System.Drawing.SolidBrush brushRect = new SolidBrush(Color.LightGray);

        private System.Drawing.SolidBrush brushBackground = new SolidBrush(colorBackground);
        /// <summary>
        /// Static fields are initialized before instance field initializers run, so brushBackground
        /// gets this color even though it is declared above it.
        /// </summary>
        private static Color colorBackground = Color.FromArgb(255, 150, 200);

        /// <summary>
        /// 根据直方图设置的背景数组，数组大小需要小于和背景矩形区域等宽
        /// </summary>
        private float[] arrayBackGround;

        /// <summary>
        /// Recomputed on every non-zoomed Render to cover bins left of thresLeft; rightRectangleF
        /// covers bins right of thresRight.
        /// </summary>
        System.Drawing.RectangleF leftRectangleF;

        System.Drawing.RectangleF rightRectangleF;

        /// <summary>
        /// 与屏幕边界的间距
        /// </summary>
        private int margin;

        /// <summary>
        /// 拉伸因子
        /// </summary>
        private float stretch;
        /// <summary>
        /// 背景线的点坐标，用数组表示
        /// </summary>
        private PointF[] screenPointF;

        private int thresLeft;

        private int thresRight;

        private bool isZoom;

        private int renderWidth;

        private int renderHeight;

        #region 属性

        /// <summary>
        /// 显示矩阵的大小
        /// </summary>
        public int[] Size
        {
            set { size = value; }
        }

        /// <summary>
        /// 拉伸因子
        /// </summary>
        public float Stretch
        {
            set { stretch = value; }
        }

        /// <summary>
        /// 根据直方图设置的背景数组，数组大小需要小于和背景矩形区域等宽
        /// </summary>
        public int[] ArrayBackground
        {
            // Example: counts {1, 10, 0, 100} give logs {0, 2.30, 0, 4.61}, and maxValue becomes
            // 4.61. A count of 1 gives log 0, which drawing treats the same as an empty bin.
            // maxValue is not reset here, so it keeps the largest log seen across all assignments.
            // Arrays of length 0 or 1 stay all zero.
            set 
            {
                this.arrayLength = value.Length;
                this.arrayBackGround = new float[value.Length];
                if(arrayBackGround.Length <= 1)
                    return;
                for (int i = 0; i < arrayBackGround.Length; i++)
                {
                    // Zero counts are skipped because the log of zero is negative infinity.
                    if (value[i] != 0)
                    {
                        arrayBackGround[i] = (float)Math.Log(value[i]);
                        if (Math.Log(value[i]) > maxValue)
                            maxValue = (float)Math.Log(value[i]);
                    }
                    else
                        arrayBackGround[i] = 0;
                }
            }
        }

        public int ThresLeft
        {
            set { thresLeft = value; }
        }

        public int ThresRight
        {
            set { thresRight = value; }
        }

        public bool IsZoom
        {
            set { isZoom = value; }
        }

        public int RenderWidth
        {
            set { renderWidth = value; }
        }

        public int RenderHeight
        {
            set { renderHeight = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 渲染显示
        /// </summary>
        /// <param name="grp">绘图对象</param>
        public void Render(System.Drawing.Graphics grp)
        {
            grp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            // Not zoomed: the full bin range spans the width. Example: width 300, margin 20 and
            // 256 bins give 260/255 ≈ 1.02 px per bin. thresLeft 50 makes a left rectangle about
            // 51 px wide starting at x = 20. thresRight 200 starts the right rectangle at about
            // 223.9, with width 300 - 20 - 223.9 ≈ 56.1.
            if(!isZoom)
            {
                leftRectangleF = new RectangleF(this.margin, this.margin,(float)(renderWidth - 2*this.margin)/(float)(this.arrayLength-1)*this.thresLeft,(float)(renderHeight - 2*this.margin));

                rightRectangleF = new RectangleF(this.margin + (float)(renderWidth - 2*this.margin)/(float)(this.arrayLength-1)* this.thresRight,this.margin, this.renderWidth - this.margin - (this.margin + (float)(renderWidth - 2 * this.margin) / (float)(this.arrayLength - 1) * this.thresRight), (float)(renderHeight - (margin+margin)));

                grp.FillRectangle(this.brushRect, leftRectangleF);
                grp.FillRectangle(this.brushRect, rightRectangleF);
            }
            // The polygon is rebuilt on every paint, so changes to stretch, thresholds or size
            // show on the next Render.
            this.screenPointF = TranslateArrayToScreen(this.arrayBackGround, this.maxValue);

            grp.FillPolygon(this.brushBackground, this.screenPointF);
        }

        /// <summary>
        /// 转换背景数组到屏幕点，数组大小不大于显示区域的宽，否则可能出错
        /// </summary>
        /// <param name="arrayBackGround">背景数组</param>
        /// <returns>屏幕的点坐标</returns>
        private PointF[] TranslateArrayToScreen(float[] arrayBackGround, float maxValue)
        {
            // A larger stretch lowers the vertical ceiling and makes the curve taller. Example:
            // maxValue 4.61 with stretch 3 gives max 4.61, so the peak touches the top margin.
            // Stretch 6 gives max 2.30, and logs above that land above the top margin.
            float max = maxValue * 3 / this.stretch;
            
            float x = 0.0f;
            float y = 0.0f;
            int nCount = 0, j = 0;
            if (!isZoom)
            {
                // Counts nonzero bins first so the point array fits them exactly, plus two closing
                // corner points.
                for (int i = 0; i < arrayLength; i++)
                {
                    if (arrayBackGround[i] != 0)
                        nCount++;
                }
                PointF[] pointF = new PointF[nCount + 2];

                float xFactor = (float)(this.renderWidth - 2 * this.margin) / (float)(this.arrayLength - 1);
                float yFactor = (this.renderHeight - 2 * this.margin) / max;
                for (int i = 0; i < this.arrayLength; i++)
                {
                    if (arrayBackGround[i] != 0)
                    {
                        x = xFactor * i;
                        // Screen y grows downward, so a larger log gives a smaller y and a higher
                        // point. A value equal to max sits on the top margin.
                        y = (max - arrayBackGround[i]) * yFactor;
                        pointF[j].X = x + this.margin;
                        pointF[j].Y = y + this.margin;
                        j++;
                    }
                }
                // Closes the shape through the bottom-right and then the bottom-left corner, so
                // the fill reaches down to the baseline.
                pointF[nCount].X = (float)this.renderWidth - this.margin;
                pointF[nCount].Y = (float)this.renderHeight - this.margin;
                pointF[nCount + 1].X = (float)this.margin;
                pointF[nCount + 1].Y = (float)this.renderHeight - this.margin;
                return pointF;
            }
            else
            {
                // Zoomed: only bins thresLeft through thresRight inclusive are drawn, so
                // thresRight must be a valid index into arrayBackGround.
                for (int i = this.thresLeft; i <= this.thresRight; i++)
                {
                    if (arrayBackGround[i] != 0)
                        nCount++;
                }
                PointF[] pointF = new PointF[nCount + 2];

                // Example: thresLeft 50, thresRight 200, width 300, margin 20 give 260/150 ≈ 1.733
                // px per bin, so bin 125 is drawn at x = 75 × 1.733 + 20 = 150.
                float xFactor = (float)(this.renderWidth - 2 * this.margin) / (float)(this.thresRight - this.thresLeft);
                float yFactor = (this.renderHeight - 2 * this.margin) / max;
                for (int i = this.thresLeft; i <= this.thresRight; i++)
                {
                    if (arrayBackGround[i] != 0)
                    {
                        x = xFactor * (i - this.thresLeft);
                        y = (max - arrayBackGround[i]) * yFactor;
                        pointF[j].X = x + this.margin;
                        pointF[j].Y = y + this.margin;
                        j++;
                    }
                }
                pointF[nCount].X = (float)this.renderWidth - this.margin;
                pointF[nCount].Y = (float)this.renderHeight - this.margin;
                pointF[nCount + 1].X = (float)this.margin;
                pointF[nCount + 1].Y = (float)this.renderHeight - this.margin;
                return pointF;
            }

        }
        #endregion

        /// <summary>
        /// 设置相关参数
        /// </summary>
        /// <param name="thresLeft">左阈值</param>
        /// <param name="thresRight">右阈值</param>
        /// <param name="stretch">拉伸系数</param>
        /// <param name="margin">边距</param>
        public void SetParams(int thresLeft,int thresRight, float stretch, int margin, bool isZoom)
        {
            // Stores values only. The histogram and render size are supplied separately through
            // ArrayBackground, RenderWidth and RenderHeight.
            this.thresLeft = thresLeft;
            this.thresRight = thresRight;
            this.stretch = stretch;
            this.margin = margin;
            this.isZoom = isZoom;
        }
    }
}
