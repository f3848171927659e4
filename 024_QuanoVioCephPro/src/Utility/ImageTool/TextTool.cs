/*
 * Places a text block with two clicks and draws the string supplied through SetText. The first
 * click sets the anchor point and the rectangle's position. The second click repeats that,
 * finishes the tool and raises ToolFinishedEvent; its own point is stored but not used for
 * drawing. Nothing is drawn until the tool is finished. Render then places the text at the first
 * point, scaled by m_zoompara and shifted by the Translate offsets. RenderToPicture places it at
 * the rectangle's X and Y, mapped by an offset and ratio.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class TextTool : ToolActor
    {
        public TextTool()
        {
            m_pointnum = 2;
            m_toolType = ToolType.Arrow;
            m_urState = ArrowState.None;
            m_Points.Add(new Point(0, 0));
            m_Points.Add(new Point(0, 0));
        }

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
                    // The anchor is copied into curtextrect so RenderToPicture, which reads the
                    // rectangle rather than m_Points, uses the clicked position.
                    m_Points[0] = new PointF(mousex, mousey);
                    curtextrect.X = m_Points[0].X;
                    curtextrect.Y = m_Points[0].Y;
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = ArrowState.FirstPointFinshed;
                    break;
                case ArrowState.FirstPointFinshed:
                    m_Points[1] = new PointF(mousex, mousey);
                    m_urState = ArrowState.SecondPointFinished;
                    // Re-copies the anchor, overriding any X and Y a SetText call put into
                    // curtextrect between the two clicks.
                    curtextrect.X = m_Points[0].X;
                    curtextrect.Y = m_Points[0].Y;
                    if (ToolFinishedEvent != null)
                        ToolFinishedEvent(this);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// No state changes position here, so the second point is only ever set by the second
        /// click.
        /// </summary>
        public override void MouseMove(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case ArrowState.None:
                    break;
                default:
                    break;
            }
        }

        private string curtext="";
        private Font curtextfont;
        private Color curtextcolor;
        private RectangleF curtextrect;
        /// <summary>
        /// Replaces the whole rectangle including X and Y; a call after the second click moves the
        /// picture output but not the on-screen text, which uses m_Points[0].
        /// </summary>
        public void SetText(string text, Font curfont, Color textcolor,RectangleF textrect)
        {
            curtext = text;
            curtextfont = curfont;
            curtextcolor = textcolor;
            curtextrect = textrect;
        }

        public override void Translate(int deltax, int deltay)
        {
            xoffset += deltax;
            yoffset += deltay;
        }

        /// <summary>
        /// Requires SetText to have supplied a font first; curtextfont starts null.
        /// </summary>
        public override void Render(Graphics g)
        {
            switch (m_urState)
            {
                case ArrowState.SecondPointFinished:
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // Font size scales with zoom: size 12 at m_zoompara 1.5 is drawn at 18.
                        // Only the name and size carry over, not the style.
                        Font newfont = new Font(curtextfont.Name, curtextfont.Size * m_zoompara);
                        g.DrawString(curtext, newfont, new SolidBrush(curtextcolor),
                            new RectangleF(m_Points[0].X * m_zoompara + xoffset,
                                m_Points[0].Y * m_zoompara + yoffset,
                                curtextrect.Width * m_zoompara, curtextrect.Height * m_zoompara));
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Draws at curtextrect position: X 100, offsetx 20 and ratio 2 gives 160, with the font
        /// size and box also doubled.
        /// </summary>
        public override void RenderToPicture(Graphics g, float ratio, float offsetx, float offsety)
        {
            if (m_urState != ArrowState.SecondPointFinished)
                return;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font newfont = new Font(curtextfont.Name, curtextfont.Size * ratio);
            g.DrawString(curtext, newfont, new SolidBrush(curtextcolor),
                new RectangleF((curtextrect.X - offsetx) * ratio,
                    (curtextrect.Y - offsety) * ratio,
                    curtextrect.Width * ratio, curtextrect.Height * ratio));
        }
    }
}
