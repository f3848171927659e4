/*
 * Builds a closed rounded-rectangle GraphicsPath as an extension method on Rectangle; the caller
 * owns the returned path, which is disposable.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TaskCenter.Util
{
    public static class ControlHelper
    {
        /// <summary>
        /// 绘制矩形路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="cornerRadius">圆角半径</param>
        /// <returns></returns>
        public static GraphicsPath CreateRoundedRectanglePath(this Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            // Corners are quarter arcs in squares of side 2*cornerRadius, traced clockwise
            // starting at 180 degrees in the top-left corner; with rect (0, 0, 100, 50) and radius
            // 10, the first arc sits in (0, 0, 20, 20). GraphicsPath joins each segment to the
            // next, and CloseFigure links the end back to the start.
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);   //绘制左上角
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);   //绘制顶部直线
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);   //绘制右上角
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);  //绘制右边直线
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);  //绘制右下角
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);    //绘制底部直线
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);   //绘制左下角
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);    //绘制左边直线
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
