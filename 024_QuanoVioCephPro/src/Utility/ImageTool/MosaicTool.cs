/*
 * Records a rectangular region from two clicks and draws it as a 3-pixel outline. Click handling
 * matches the arrow tool: the first MouseDown anchors both corners, and MouseMove drags the second
 * corner. A second MouseDown fixes that corner, finishes the tool and raises ToolFinishedEvent.
 * Corners are stored as clicked and normalized into top-left and bottom-right only when drawing,
 * so dragging in any direction works. Render maps corners to the screen with m_zoompara and the
 * Translate offsets. GetFinalRect and RenderToPicture map them into picture space with an offset
 * and ratio.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class MosaicTool : ToolActor
    {
        public MosaicTool()
        {
            m_pointnum = 2;
            m_toolType = ToolType.Arrow;
            m_urState = ArrowState.None;
            // Both corner slots are created here so the mouse handlers can write them by index.
            m_Points.Add(new Point(0, 0));
            m_Points.Add(new Point(0, 0));
        }
        private enum ArrowState
        {
            None = 0,
            FirstPointFinshed = 1,
            SecondPointFinished = 2,
        }

        /// <summary>
        /// Takes the smaller and larger coordinate on each axis, so the result never has negative
        /// size. Corners (50,10) and (20,40) with zero offset and ratio 2 give
        /// Rectangle(40,20,60,60). It does not check state, so before two clicks it returns the
        /// current or zero-sized corners.
        /// </summary>
        public Rectangle GetFinalRect(float ratio, float offsetx, float offsety)
        {
            float x1 = (m_Points[0].X < m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
            float y1 = (m_Points[0].Y < m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;
            float x2 = (m_Points[0].X > m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
            float y2 = (m_Points[0].Y > m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;

            x1 = (x1 - offsetx) * ratio;
            y1 = (y1 - offsety) * ratio;
            x2 = (x2 - offsetx) * ratio;
            y2 = (y2 - offsety) * ratio;
            // The int casts truncate toward zero, so fractional edges and sizes are cut, not
            // rounded; coincident corners give width and height 0.
            return new Rectangle((int)x1, (int)y1, (int)(x2 - x1), (int)(y2 - y1));
        }

        private ArrowState m_urState;
        private List<PointF> m_Points = new List<PointF>();


        /// <summary>
        /// Same two-click sequence as the arrow: the second click fixes the corner and fires
        /// ToolFinishedEvent after the state changes.
        /// </summary>
        public override void MouseDown(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    m_Points[0] = new PointF(mousex, mousey);
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = ArrowState.FirstPointFinshed;
                    break;
                case ArrowState.FirstPointFinshed:
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = ArrowState.SecondPointFinished;
                    if (ToolFinishedEvent != null)
                        ToolFinishedEvent(this);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The second corner follows the mouse only between the two clicks; once finished, the
        /// rectangle no longer moves.
        /// </summary>
        public override void MouseMove(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    break;
                case ArrowState.FirstPointFinshed:
                    m_Points[1] = new PointF(mousex, mousey);
                    break;
                default:
                    break;
            }
        }

        public override void Translate(int deltax, int deltay)
        {
            // Shifts only the on-screen drawing; stored corners and picture output stay unchanged.
            xoffset += deltax;
            yoffset += deltay;
        }

        /// <summary>
        /// Both in-progress and finished states draw the same outline; None draws nothing.
        /// </summary>
        public override void Render(Graphics g)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    break;
                case ArrowState.FirstPointFinshed:
                    {
                        float x1 = (m_Points[0].X < m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
                        float y1 = (m_Points[0].Y < m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;
                        float x2 = (m_Points[0].X > m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
                        float y2 = (m_Points[0].Y > m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;

                        // Corner 20 with m_zoompara 1.5 and xoffset 10 lands at 40 on screen.
                        x1 = x1 * m_zoompara + xoffset;
                        y1 = y1 * m_zoompara + yoffset;
                        x2 = x2 * m_zoompara + xoffset;
                        y2 = y2 * m_zoompara + yoffset;
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        Pen newpen = new Pen(m_toolColor, 3);
                        // Width and height are the truncated differences of already truncated-free
                        // floats, so each edge is cut independently here rather than via
                        // GetFinalRect.
                        g.DrawRectangle(newpen, new Rectangle((int)x1, (int)y1, (int)(x2 - x1), (int)(y2 - y1)));
                        newpen.Dispose();
                    }
                    break;
                case ArrowState.SecondPointFinished:
                    {
                        float x1 = (m_Points[0].X < m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
                        float y1 = (m_Points[0].Y < m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;
                        float x2 = (m_Points[0].X > m_Points[1].X) ? m_Points[0].X : m_Points[1].X;
                        float y2 = (m_Points[0].Y > m_Points[1].Y) ? m_Points[0].Y : m_Points[1].Y;

                        x1 = x1 * m_zoompara + xoffset;
                        y1 = y1 * m_zoompara + yoffset;
                        x2 = x2 * m_zoompara + xoffset;
                        y2 = y2 * m_zoompara + yoffset;
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        Pen newpen = new Pen(m_toolColor, 3);
                        g.DrawRectangle(newpen, new Rectangle((int)x1, (int)y1, (int)(x2 - x1), (int)(y2 - y1)));
                        newpen.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 渲染矩形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ratio">ratio 是按照所画矩形的比例尺渲染</param>
        /// <param name="offsetx"></param>
        /// <param name="offsety"></param>
        public override void RenderToPicture(Graphics g, float ratio, float offsetx, float offsety)
        {
            // Only a finished rectangle is written to the picture; a rectangle still being dragged
            // is skipped.
            if (m_urState != ArrowState.SecondPointFinished)
                return;

            Rectangle rect = GetFinalRect(ratio, offsetx, offsety);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Pen width follows ratio, like the picture-space rectangle from GetFinalRect.
            Pen newpen = new Pen(m_toolColor, 3 * ratio);
            g.DrawRectangle(newpen, rect);

            newpen.Dispose();
        }
    }
}
