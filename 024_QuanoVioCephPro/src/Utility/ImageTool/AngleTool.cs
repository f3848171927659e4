/*
 * Measures an angle from three clicks and draws it with its value in degrees. MouseDown moves a
 * private state machine from None through FirstPointFinshed and SecondPointFinished to
 * ThirdPointFinished, fixing one point per click and raising ToolFinishedEvent on the third, while
 * MouseMove drags the points not yet fixed. m_Points holds the first arm's end, the vertex and the
 * second arm's end. GetResult turns them into degrees, and two bisector helpers place the label.
 * Render draws into the view through m_zoompara and the offsets that Translate accumulates, and
 * RenderToPicture draws only the finished angle through an offset and ratio passed by the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class AngleTool : ToolActor
    {
        /// <summary>
        /// Label font; RenderToPicture builds a scaled copy from its name and size.
        /// </summary>
        private Font resultfont = new Font("微软雅黑", 9f);//字体
        /// <summary>
        /// Current placing stage; it decides which points mouse input may change and what Render
        /// draws.
        /// </summary>
        private AngleState m_urState;

        /// <summary>
        /// Index 0 is the end of the first arm, 1 the shared vertex and 2 the end of the second
        /// arm.
        /// </summary>
        private List<PointF> m_Points = new List<PointF>();

        public AngleTool()
        {
            this.m_pointnum = 3;
            this.m_toolType = ToolType.Arrow;
            m_urState = AngleState.None;

            // The list is filled with three entries up front because MouseDown and MouseMove
            // assign by index, and assigning a List index at or past Count throws
            // ArgumentOutOfRangeException.
            m_Points.Add(new PointF(0, 0));
            m_Points.Add(new PointF(0, 0));
            m_Points.Add(new PointF(0, 0));
        }
        public override void MouseDown(float mousex, float mousey)
        {
            switch (m_urState)
            {
                case AngleState.None:
                    // The first click puts all three points on the click, so both rubber-band arms
                    // start at zero length and then follow the mouse.
                    m_Points[0] = new PointF(mousex, mousey);
                    m_Points[1] = new PointF(mousex, mousey);
                    m_Points[2] = new PointF(mousex, mousey);
                    m_urState = AngleState.FirstPointFinshed;
                    break;
                case AngleState.FirstPointFinshed:
                    // The second click fixes the vertex, and the second arm restarts from it at
                    // zero length.
                    m_Points[1] = new PointF(mousex, mousey);
                    m_Points[2] = new PointF(mousex, mousey);
                    m_urState = AngleState.SecondPointFinished;
                    break;
                case AngleState.SecondPointFinished:
                    m_Points[2] = new PointF(mousex, mousey);
                    m_urState = AngleState.ThirdPointFinished;
                    // The event fires once, because in ThirdPointFinished later clicks fall to the
                    // default branch and change nothing.
                    if (ToolFinishedEvent != null)
                    {
                        ToolFinishedEvent(this);
                    }
                    break;
                default:
                    return;
            }
        }
        public override void MouseMove(float mousex, float mousey)
        {
            switch (m_urState)
            {
                // Until the vertex is fixed, points 1 and 2 move together, so the second arm stays
                // at zero length and GetResult returns 0.
                case AngleState.FirstPointFinshed:
                    m_Points[1] = new PointF(mousex, mousey);
                    m_Points[2] = new PointF(mousex, mousey);
                    break;
                case AngleState.SecondPointFinished:
                    m_Points[2] = new PointF(mousex, mousey);
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Only the view offsets change and m_Points keep their values, so Render shifts by the new
        /// offset while RenderToPicture, which takes its own offsets, is unaffected.
        /// </summary>
        public override void Translate(int deltax, int deltay)
        {
            this.xoffset += deltax;
            this.yoffset += deltay;
            return;
        }

        /// <summary>
        /// Returns the unsigned angle at the vertex in degrees, from 0 to 180, as the arccosine of
        /// the normalized dot product of the two arms. Example: ends (10,0) and (0,10) around
        /// vertex (0,0) give arms (10,0) and (0,10), dot product 0, cosine 0, arccosine π/2 and 90
        /// degrees. It reads the stored points, so zoom and offsets do not change it.
        /// </summary>
        private float GetResult()
        {
            float resultdegree = 0;
            PointF p1 = this.m_Points[0];
            PointF p2 = this.m_Points[1];
            PointF p3 = this.m_Points[2];
            PointF ptCross = this.m_Points[1];//p1 p2 和 p2 p3的交点
            float vectorx1 = p1.X - p2.X;
            float vectory1 = p1.Y - p2.Y;
            float vectorx2 = p3.X - ptCross.X;
            float vectory2 = p3.Y - ptCross.Y;
            float length1 = (float)Math.Sqrt(vectorx1 * vectorx1 + vectory1 * vectory1);
            float length2 = (float)Math.Sqrt(vectorx2 * vectorx2 + vectory2 * vectory2);
            // A zero-length arm has no direction; returning 0 avoids a division by zero and is the
            // value shown while the second arm is still collapsed.
            if (length1 == 0 || length2 == 0)
            {
                return 0;
            }
            float cosvalue = (vectorx1 * vectorx2 + vectory1 * vectory2) / (length1 * length2);
            // A cosine of exactly 1 means both arms point the same way, and it is mapped to 0
            // without calling Acos.
            if (cosvalue == 1)
                resultdegree = 0;
            else
                resultdegree = (float)(Math.Abs(Math.Acos((double)cosvalue)));
            // Converts radians to degrees.
            resultdegree = (float)(180.0 / Math.PI) * resultdegree;
            return resultdegree;
        }
        /// <summary>
        /// Finds the label position in view coordinates: a point on the angle's bisector, half the
        /// first arm's length from the vertex. Half of the first arm's vector is rotated about the
        /// vertex by half the signed angle.
        /// </summary>
        private PointF GetAnglePointLoc()
        {
            // Points are mapped with the same point × zoom + offset formula that Render uses, so
            // the label lines up with the drawn arms.
            PointF resultpoint = new PointF(m_Points[0].X * this.m_zoompara + this.xoffset, m_Points[0].Y * this.m_zoompara + this.yoffset);
            PointF result2 = new PointF(m_Points[1].X * this.m_zoompara + this.xoffset, m_Points[1].Y * this.m_zoompara + this.yoffset);
            PointF result3 = new PointF(m_Points[2].X * this.m_zoompara + this.xoffset, m_Points[2].Y * this.m_zoompara + this.yoffset);

            PointF p1 = new PointF(m_Points[1].X * this.m_zoompara + this.xoffset, m_Points[1].Y * this.m_zoompara + this.yoffset);
            PointF p2 = new PointF(0, 0);
            PointF p3 = new PointF(resultpoint.X - result2.X, resultpoint.Y - result2.Y);
            PointF p4 = new PointF(result3.X - p1.X, result3.Y - p1.Y);

            float length1 = (float)Math.Sqrt(p3.X * p3.X + p3.Y * p3.Y);
            float length2 = (float)Math.Sqrt(p4.X * p4.X + p4.Y * p4.Y);
            if (length1 == 0 || length2 == 0)
            {
                // With a degenerate arm there is no angle to halve, and the vertex in screen
                // space is returned directly.
                return p1;
            }
            float cosvalue = (p3.X * p4.X + p3.Y * p4.Y) / (length1 * length2);
            float resultdegree = (float)Math.Acos((double)cosvalue);
            if (cosvalue == 1)
                resultdegree = 0;
            // The sign of the 2D cross product of the first arm and the second arm sets the
            // rotation direction, so the half-angle turns the first arm toward the second rather
            // than away from it.
            if ((p3.X * p4.Y - p3.Y * p4.X) < 0)
            {
                resultdegree = resultdegree * (-1);
            }
            resultdegree = resultdegree / 2;
            // The matrix is applied as x' = x·cos − y·sin and y' = x·sin + y·cos. Example: first
            // end (20,10), vertex (10,10) and second end (10,20) give arms (10,0) and (0,10),
            // cross product 100, angle π/2 and half-angle π/4. The half-vector (5,0) rotates to
            // (3.54,3.54), and adding the vertex gives (13.54,13.54), midway between the arms.
            float[,] rotatematrix = new float[2, 2];
            rotatematrix[0, 0] = (float)Math.Cos((double)resultdegree);
            rotatematrix[0, 1] = (float)Math.Sin((double)resultdegree);
            rotatematrix[1, 0] = (-1) * (float)Math.Sin((double)resultdegree);
            rotatematrix[1, 1] = (float)Math.Cos((double)resultdegree);
            PointF p = new PointF((resultpoint.X - result2.X) / 2, (resultpoint.Y - result2.Y) / 2);
            p2.X = p.X * rotatematrix[0, 0] + p.Y * rotatematrix[1, 0] + p1.X;
            p2.Y = p.X * rotatematrix[0, 1] + p.Y * rotatematrix[1, 1] + p1.Y;

            return p2;
        }
        /// <summary>
        /// Uses the same bisector placement as GetAnglePointLoc, but maps points as (point −
        /// offset) × ratio to match RenderToPicture, and returns the mapped vertex when an arm has
        /// zero length.
        /// </summary>
        private PointF GetAnglePointLocForPicture(float offsetx, float offsety, float ratio)
        {
            PointF resultpoint = new PointF((m_Points[0].X - offsetx) * ratio, (m_Points[0].Y - offsety) * ratio);
            PointF result2 = new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio);
            PointF result3 = new PointF((m_Points[2].X - offsetx) * ratio, (m_Points[2].Y - offsety) * ratio);
            PointF p1 = new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio);
            PointF p2 = new PointF(0, 0);
            PointF p3 = new PointF(resultpoint.X - result2.X, resultpoint.Y - result2.Y);
            PointF p4 = new PointF(result3.X - p1.X, result3.Y - p1.Y);

            float length1 = (float)Math.Sqrt(p3.X * p3.X + p3.Y * p3.Y);
            float length2 = (float)Math.Sqrt(p4.X * p4.X + p4.Y * p4.Y);
            if (length1 == 0 || length2 == 0)
            {
                return p1;
            }

            float cosvalue = (p3.X * p4.X + p3.Y * p4.Y) / (length1 * length2);
            float resultdegree = (float)Math.Acos((double)cosvalue);
            if (cosvalue == 1)
                resultdegree = 0;
            if ((p3.X * p4.Y - p3.Y * p4.X) < 0)
            {
                resultdegree = resultdegree * (-1);
            }
            resultdegree = resultdegree / 2;
            float[,] rotatematrix = new float[2, 2];
            rotatematrix[0, 0] = (float)Math.Cos((double)resultdegree);
            rotatematrix[0, 1] = (float)Math.Sin((double)resultdegree);
            rotatematrix[1, 0] = (-1) * (float)Math.Sin((double)resultdegree);
            rotatematrix[1, 1] = (float)Math.Cos((double)resultdegree);
            PointF p = new PointF((resultpoint.X - result2.X) / 2, (resultpoint.Y - result2.Y) / 2);
            p2.X = p.X * rotatematrix[0, 0] + p.Y * rotatematrix[1, 0] + p1.X;
            p2.Y = p.X * rotatematrix[0, 1] + p.Y * rotatematrix[1, 1] + p1.Y;

            return p2;
        }

        /// <summary>
        /// True only when both arms have zero length, so all three points coincide, as right after
        /// the first click before the mouse moves. One collapsed arm on its own still gives false.
        /// </summary>
        private bool IsThreePointReclosing()
        {
            bool bResult = false;
            PointF p1 = this.m_Points[0];
            PointF p2 = this.m_Points[1];
            PointF p3 = this.m_Points[2];
            PointF ptCross = this.m_Points[1];//p1 p2 和 p2 p3的交点


            float vectorx1 = p1.X - p2.X;
            float vectory1 = p1.Y - p2.Y;
            float vectorx2 = p3.X - ptCross.X;
            float vectory2 = p3.Y - ptCross.Y;
            float length1 = (float)Math.Sqrt(vectorx1 * vectorx1 + vectory1 * vectory1);
            float length2 = (float)Math.Sqrt(vectorx2 * vectorx2 + vectory2 * vectory2);
            if (length1 == 0 && length2 == 0)
            {
                bResult = true;
            }

            return bResult;
        }


        /// <summary>
        /// Nothing is drawn in None. While placing and after completion, both arms are drawn as
        /// 3-pixel solid lines, and a 2-pixel dotted line runs from the vertex to the label point,
        /// where the angle is written with two decimals.
        /// </summary>
        public override void Render(Graphics g)
        {
            switch (this.m_urState)
            {
                case AngleState.FirstPointFinshed:
                case AngleState.SecondPointFinished:
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        Pen mypenline = new Pen(this.m_toolColor, 3);
                        Pen mypenline2 = new Pen(this.m_toolColor, 2);
                        mypenline2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        g.DrawLine(mypenline, new PointF(this.m_Points[0].X * this.m_zoompara + this.xoffset, this.m_Points[0].Y * this.m_zoompara + this.yoffset),
                            new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset));
                        g.DrawLine(mypenline, new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset),
                               new PointF(this.m_Points[2].X * this.m_zoompara + this.xoffset, this.m_Points[2].Y * this.m_zoompara + this.yoffset));
                        // During FirstPointFinshed the second arm is collapsed, so this returns
                        // the vertex, and the label reads 0.00 at the vertex once the mouse has
                        // left the first point.
                        PointF resultpoint = GetAnglePointLoc();
                        float result = GetResult();
                        g.DrawLine(mypenline2, new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset), resultpoint);

                        if( !IsThreePointReclosing() ) // 3 点重合不画角度结果 
                        {
                            g.DrawString(result.ToString("0.00"), resultfont, new SolidBrush(this.m_toolColor), resultpoint);
                        }
                        mypenline.Dispose();
                        mypenline2.Dispose();

                    }
                    break;
                case AngleState.ThirdPointFinished:
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        Pen mypenline = new Pen(this.m_toolColor, 3);
                        Pen mypenline2 = new Pen(this.m_toolColor, 2);
                        mypenline2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        g.DrawLine(mypenline, new PointF(this.m_Points[0].X * this.m_zoompara + this.xoffset, this.m_Points[0].Y * this.m_zoompara + this.yoffset),
                            new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset));
                        g.DrawLine(mypenline, new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset),
                            new PointF(this.m_Points[2].X * this.m_zoompara + this.xoffset, this.m_Points[2].Y * this.m_zoompara + this.yoffset));
                        PointF resultpoint = GetAnglePointLoc();
                        float result = GetResult();
                        // Here the label is drawn before the dotted line, so the line is painted
                        // over the text, the reverse of the order used while placing.
                        if( !IsThreePointReclosing() ) // 3 点重合不画角度结果 
                        {
                            g.DrawString(result.ToString("0.00"), resultfont, new SolidBrush(this.m_toolColor), resultpoint);
                        }
                        g.DrawLine(mypenline2, new PointF(this.m_Points[1].X * this.m_zoompara + this.xoffset, this.m_Points[1].Y * this.m_zoompara + this.yoffset), resultpoint);
                        mypenline.Dispose();
                        mypenline2.Dispose();

                    }
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Draws a finished angle onto an exported picture and nothing before that. Each point maps
        /// as (point − offset) × ratio, and pen widths and font size scale by the same ratio so the
        /// marking keeps its proportions. Translate's view offsets play no part.
        /// </summary>
        public override void RenderToPicture(Graphics g, float ratio, float offsetx, float offsety)
        {
            if (this.m_urState != AngleState.ThirdPointFinished)
            {
                return;
            }
            Pen mypenline = new Pen(this.m_toolColor, 3 * ratio);
            Pen mypenline2 = new Pen(this.m_toolColor, 2 * ratio);
            mypenline2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            g.DrawLine(mypenline, new PointF((m_Points[0].X - offsetx) * ratio, (m_Points[0].Y - offsety) * ratio), new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio));
            g.DrawLine(mypenline, new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio), new PointF((m_Points[2].X - offsetx) * ratio, (m_Points[2].Y - offsety) * ratio));
            PointF resultpoint = GetAnglePointLocForPicture(offsetx, offsety, ratio);
            // The value comes from the stored points, so the ratio and offsets move where it is
            // drawn but not the number.
            float result = GetResult();
            Font picturefont = new Font(this.resultfont.Name, this.resultfont.Size * ratio);
            if (!IsThreePointReclosing())
            {
                g.DrawString(result.ToString("0.00"), picturefont, new SolidBrush(this.m_toolColor), resultpoint);
            }
            g.DrawLine(mypenline2, new PointF((m_Points[1].X - offsetx) * ratio, (m_Points[1].Y - offsety) * ratio), resultpoint);
            mypenline.Dispose();
            mypenline2.Dispose();

        }

        /// <summary>
        /// Stages advance only in MouseDown, one per click, and nothing in this class moves them
        /// back.
        /// </summary>
        private enum AngleState
        {
            None,
            FirstPointFinshed,
            SecondPointFinished,
            ThirdPointFinished
        }
    }
}
