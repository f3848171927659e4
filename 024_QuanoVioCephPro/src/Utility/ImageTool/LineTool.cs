/*
 * Draws a two-point line locked to the horizontal or vertical axis, built up from mouse input. The
 * first MouseDown anchors both points and MouseMove then drags the second point along the chosen
 * axis. The second MouseDown fixes that point, moves to the finished state and raises
 * ToolFinishedEvent; later clicks are ignored. Render draws on screen with the inherited zoom and
 * offset. RenderToPicture draws only a finished line into an image, using the caller's ratio and
 * offset.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class LineTool : ToolActor
    {

        /// <summary>
        /// States of the two-click drawing; each MouseDown advances one step until
        /// SecondPointFinished.
        /// </summary>
        enum LineState
        {
            None,
            FirstPointFinshed,
            SecondPointFinished
        }

        LineState m_urState;

        /// <summary>
        /// Horizontal by default. With any LineType other than HorizonTal or Vertical, the second
        /// point is not updated by MouseMove or by the second click.
        /// </summary>
        LineType m_curType = LineType.HorizonTal;

        /// <summary>
        /// Always holds exactly two points: index 0 is the anchor and index 1 is the moving end.
        /// </summary>
        List<PointF> m_Points = new List<PointF>();

        public LineTool()
        {
            m_pointnum = 2;
            m_toolType = ToolType.Arrow;
            m_urState = LineState.None;
            // Both slots are filled up front because MouseDown assigns by index rather than
            // adding.
            m_Points.Add(new System.Drawing.Point(0, 0));
            m_Points.Add(new System.Drawing.Point(0, 0));
        }

        public LineTool(LineType linetype)
        {
            m_pointnum = 2;
            m_toolType = ToolType.Arrow;
            m_urState = LineState.None;
            m_Points.Add(new System.Drawing.Point(0, 0));
            m_Points.Add(new System.Drawing.Point(0, 0));
            m_curType = linetype;
        }

        /// <summary>
        /// Changing the type after the first click affects only later moves and the second click,
        /// never the anchor.
        /// </summary>
        public void SetLineType(LineType linetype)
        {
            m_curType = linetype;
        }

        public override void MouseDown(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case LineState.None:
                    // Both points start at the click, so the line shown while dragging begins with
                    // zero length.
                    m_Points[0] = new PointF(mousex, mousey);
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = LineState.FirstPointFinshed;
                    break;
                case LineState.FirstPointFinshed:
                    if (m_curType == LineType.HorizonTal)
                    {
                        // A horizontal line keeps the anchor's Y. For example, anchor (10,20) and
                        // click (50,80) give (50,20).
                        m_Points[1] = new PointF(mousex, m_Points[0].Y);
                    }
                    else if (m_curType == LineType.Vertical)
                    {
                        // A vertical line keeps the anchor's X, so the same click gives (10,80).
                        m_Points[1] = new PointF(m_Points[0].X, mousey);
                    }
                    m_urState = LineState.SecondPointFinished;
                    // Listeners are told the line is complete; the event fires only on this second
                    // click.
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

                // Only the in-progress state follows the mouse; moves before the first click or
                // after the second are ignored.
                case LineState.FirstPointFinshed:
                    if (m_curType == LineType.HorizonTal)
                    {
                        m_Points[1] = new PointF(mousex, m_Points[0].Y);
                    }
                    else if (m_curType == LineType.Vertical)
                    {
                        m_Points[1] = new PointF(m_Points[0].X, mousey);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Translate only shifts the on-screen offsets used by Render; the stored points and the
        /// RenderToPicture output are unchanged.
        /// </summary>
        public override void Translate(int deltax, int deltay)
        {
            this.xoffset += deltax;
            this.yoffset += deltay;
        }

        public override void Render(Graphics g)
        {
            switch (m_urState)
            {

                // The line is also drawn while it is still being dragged.
                case LineState.FirstPointFinshed:
                case LineState.SecondPointFinished:
                    g.SmoothingMode= System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    Pen mypen = new Pen(m_toolColor, 3);
                    // Points are scaled by m_zoompara and then shifted by the offsets. For
                    // example, (100,50) at zoom 0.5 with offset (10,20) draws at (60,45).
                    g.DrawLine(mypen, new PointF(m_Points[0].X* m_zoompara + this.xoffset, m_Points[0].Y* m_zoompara + this.yoffset), new PointF(m_Points[1].X* m_zoompara + this.xoffset, m_Points[1].Y* m_zoompara + this.yoffset));
                    mypen.Dispose();
                    break;
                default:
                    break;
            }
        }

        public override void RenderToPicture(Graphics g, float ratio, float offsetx, float offsety)
        {
            // Unfinished lines are left out of the exported picture.
            if (m_urState != LineState.SecondPointFinished)
            {
                return;
            }
            // Here the offset is subtracted before scaling, the reverse of Render. For example,
            // (100,50) with offset (20,10) and ratio 2 maps to (160,80).
            PointF pft = new PointF((m_Points[0].X - offsetx) * ratio, (m_Points[0].Y - offsety) * ratio);
            PointF pfb = new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The pen width scales with ratio, so the exported stroke keeps its 3-unit width
            // relative to the image.
            Pen mypen = new Pen(m_toolColor, 3 * ratio);
            g.DrawLine(mypen, pft, pfb);
            mypen.Dispose();
        }
    }
}
