/*
 * Records an arrow from two clicks and draws it both on screen and onto an output picture. The
 * first MouseDown puts both points at the click. MouseMove then drags the end point until a second
 * MouseDown fixes it, moves the tool to its finished state and raises ToolFinishedEvent. Clicks
 * after that are ignored. Render draws the stored points scaled by m_zoompara and shifted by the
 * offsets that Translate accumulates. RenderToPicture draws only a finished arrow, mapping points
 * by subtracting a given offset and multiplying by ratio.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class ArrowTool : ToolActor
    {
        public ArrowTool()
        {
            m_pointnum = 2;
            m_toolType = ToolType.Arrow;
            m_urState = ArrowState.None;
            // Both slots exist from construction, so MouseDown and MouseMove can assign indexes 0
            // and 1 directly instead of adding to the list.
            m_Points.Add(new Point(0, 0));
            m_Points.Add(new Point(0, 0));
        }

        /// <summary>
        /// Click progress only moves forward, None to FirstPointFinshed to SecondPointFinished; no
        /// member here resets it.
        /// </summary>
        private enum ArrowState
        {
            None = 0,
            FirstPointFinshed = 1,
            SecondPointFinished = 2,
        }

        private ArrowState m_urState;
        private List<PointF> m_Points = new List<PointF>();

        public override void MouseDown(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    // Both points start at the click, so a Render before any mouse move draws a
                    // zero-length arrow.
                    m_Points[0] = new PointF(mousex, mousey);
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = ArrowState.FirstPointFinshed;
                    break;
                case ArrowState.FirstPointFinshed:
                    m_Points[1] = new PointF(mousex, mousey);
                    // State is set before the event fires, so a handler already sees the arrow as
                    // finished and further clicks have no effect.
                    m_urState = ArrowState.SecondPointFinished;
                    if (ToolFinishedEvent != null)
                        ToolFinishedEvent(this);
                    break;
                default:
                    break;
            }
        }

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
            // Only the screen offset moves; the stored points stay put, so RenderToPicture, which
            // ignores xoffset and yoffset, is unaffected.
            xoffset += deltax;
            yoffset += deltay;
        }

        public override void Render(Graphics g)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    break;
                case ArrowState.FirstPointFinshed:
                case ArrowState.SecondPointFinished:
                    {
                        // Filled arrow head, sized relative to the pen width.
                        AdjustableArrowCap arrowCap = new AdjustableArrowCap(3, 4, true);
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        Pen newpen = new Pen(m_toolColor, 3);
                        newpen.StartCap = LineCap.Round;
                        newpen.EndCap = LineCap.ArrowAnchor;
                        newpen.CustomEndCap = arrowCap;
                        // Screen position is point times zoom plus offset: point (10,20),
                        // m_zoompara 2 and xoffset 5, yoffset 0 gives (25,40).
                        g.DrawLine(newpen, new PointF(m_Points[0].X * m_zoompara + xoffset,
                            m_Points[0].Y * m_zoompara + yoffset),
                            new PointF(m_Points[1].X * m_zoompara + xoffset,
                            m_Points[1].Y * m_zoompara + yoffset));
                        newpen.Dispose();

                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 渲染箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ratio">ratio 是按照所画箭头的比例尺渲染</param>
        /// <param name="offsetx"></param>
        /// <param name="offsety"></param>
        public override void RenderToPicture(Graphics g,float ratio,float offsetx,float offsety)
        {
            if (m_urState != ArrowState.SecondPointFinished)
                return;

            // Picture position subtracts the offset first and then scales: X 10 with offsetx 4 and
            // ratio 3 gives (10-4)*3 = 18.
            PointF start = new PointF((m_Points[0].X - offsetx) * ratio, (m_Points[0].Y - offsety) * ratio);
            PointF end = new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width scales with ratio so the line keeps its thickness relative to the geometry;
            // ratio 2 gives width 6.
            Pen newpen = new Pen(m_toolColor, 3*ratio);
            newpen.StartCap = LineCap.Round;
            newpen.EndCap = LineCap.ArrowAnchor;
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(3, 4, true);
            newpen.CustomEndCap = arrowCap;
            g.DrawLine(newpen, start, end);

            newpen.Dispose();
        }
    }
}
