/*
 * Provides an interactive, rotatable rectangle drawn with OpenGL. Its corner, edge-midpoint and
 * rotation handles can be dragged with the left mouse button to scale, move or rotate it.
 * InitBoundingBox must run first: it fits a padded box around a point list, stores nine handles in
 * a frame centered on the box (m_srcPointDic), copies them to m_destPointDic and puts the center
 * into m_trans. While no button is down, OnMouseMove hit-tests the pointer against the handles and
 * remembers the part; with the left button down it turns the pointer motion into world units and
 * passes it to ScaleAsWhole, TransformAsWhole or RotateWholeGrpah. Those update the handles,
 * m_trans and the two matrices, then raise ScaleEvent, TransformEvent or RotateEvent; Render and
 * the hit test place every handle at its m_destPointDic value plus m_trans plus CenterVec.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using QuanoVio.CephPro.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Color = System.Drawing.Color;


namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class ActorBoundingBox : QuanoVio.SmartVPro.IPRS.Geometry.visActor
    {
        /// <summary>
        /// Set only by InitBoundingBox; InitWithRotation does nothing while it is false.
        /// </summary>
        bool m_initflag = false;
        /// <summary>
        /// Shared configuration instance; Render reads the outline color ColorSpinTool from it.
        /// </summary>
        QuanoVio.CephPro.Config.GlobalConfig config = QuanoVio.CephPro.Config.GlobalConfig.GetInstance();


        /// <summary>
        /// Handle positions in the unscaled, unrotated frame whose origin is the box center, with W
        /// = 1 so a 4x4 matrix can act on them. InitBoundingBox fills it once and nothing changes
        /// it afterwards; RotateWholeGrpah and InitWithRotation rebuild the displayed handles from
        /// it.
        /// </summary>
        Dictionary<BoundingBoxSelectPart, Vector4> m_srcPointDic = new Dictionary<BoundingBoxSelectPart, Vector4>();
        /// <summary>
        /// Displayed handle positions, relative to m_trans + CenterVec: a handle's world position
        /// is its value here plus both. Hit testing, rendering and ScaleAsWhole read it;
        /// ScaleAsWhole, RotateWholeGrpah and InitWithRotation overwrite it.
        /// </summary>
        Dictionary<BoundingBoxSelectPart, Vector2> m_destPointDic = new Dictionary<BoundingBoxSelectPart, Vector2>();
        Vector4 m_centerVec = new Vector4(0, 0, 0, 0);
        RectangleF m_boundingBox = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// Current width and height divided by the size measured in InitBoundingBox, written by
        /// ScaleAsWhole; a top edge dragged from 2.02 to 4.04 gives RatioX = 2.
        /// </summary>
        public double RatioX = 1;
        public double RatioY = 1;
        public PointF m_rotcontrolpoint = new PointF(0, 0);
        public PointF m_toppoint = new PointF(0, 0);
        public PointF m_bottompoint = new PointF(0, 0);
        public PointF m_leftpoint = new PointF(0, 0);
        public PointF m_rightpoint = new PointF(0, 0);
        public PointF m_tlpoint = new PointF(0, 0);
        public PointF m_trpoint = new PointF(0, 0);
        public PointF m_blpoint = new PointF(0, 0);
        public PointF m_brpoint = new PointF(0, 0);
        PointF m_centerPoint = new PointF(0, 0);
        public List<PointF> m_pointlist = new List<PointF>();
        /// <summary>
        /// Part found under the pointer by the last button-free mouse move. It is not detected
        /// again while a button is held, so a drag keeps acting on the part it started on.
        /// </summary>
        protected BoundingBoxSelectPart m_boundingBoxSelectPart = BoundingBoxSelectPart.None;
        /// <summary>
        /// Holds only the scale: ScaleAsWhole writes M11 and M22, and everything else stays at the
        /// identity set in InitBoundingBox.
        /// </summary>
        private Matrix4 m_transMat;
        /// <summary>
        /// Rotation accumulated over every RotateWholeGrpah step, or replaced through RotateMatrix.
        /// </summary>
        private Matrix4 m_rotMat;
        /// <summary>
        /// World position of the box center, not counting CenterVec; TransformAsWhole and the
        /// center shift in ScaleAsWhole move it.
        /// </summary>
        private Vector2 m_trans = new Vector2(0, 0);
        /// <summary>
        /// Extra offset added together with m_trans to every handle when drawing, hit testing,
        /// scaling and picking the rotation center.
        /// </summary>
        public Vector2 CenterVec = new Vector2(0, 0);
        /// <summary>
        /// Center shift produced by the latest ScaleAsWhole or TransformAsWhole call; rotation
        /// leaves it unchanged.
        /// </summary>
        public Vector2 OffsetTransVec;

        /// <summary>
        /// Both dictionaries stay empty here, so Top, Left and Render with the actor shown would
        /// throw KeyNotFoundException until InitBoundingBox has run.
        /// </summary>
        public ActorBoundingBox()
        {
            m_initflag = false;
        }

        /// <summary>
        /// whether it's init before
        /// </summary>
        public bool IsInit
        {
            get
            {
                return m_initflag;
            }
        }

        /// <summary>
        /// the current part of selected
        /// </summary>
        public BoundingBoxSelectPart CurSelectedPart
        {
            get
            {
                return m_boundingBoxSelectPart;
            }
        }

        /// <summary>
        /// The box center in world units without CenterVec; because handles are stored relative to
        /// it, a new value moves the whole box on the next Render.
        /// </summary>
        public Vector2 TransVector
        {
            get
            {
                return m_trans;
            }
            set
            {
                m_trans = value;
            }
        }

        /// <summary>
        /// get the transform matrix
        /// </summary>
        public Matrix4 TransMatrix//only support scale transform
        {
            get
            {
                // Scale matrix carrying the ratios from the last ScaleAsWhole in M11 and M22.
                return m_transMat;
            }
        }

        /// <summary>
        /// gets the rotation matrix
        /// </summary>
        public Matrix4 RotateMatrix
        {
            get
            {
                return m_rotMat;
            }
            // A new matrix reaches the displayed handles only after InitWithRotation recomputes
            // them from m_srcPointDic.
            set
            {
                m_rotMat = value;
            }
        }


        /// <summary>
        /// Init the bounding box, according the range of the m_pointList
        /// </summary>
        /// <param name="m_pointList"></param>
        public void InitBoundingBox(List<Vector2> m_pointList)
        {
            // Call once per instance: the Add calls below throw ArgumentException on a second
            // call, because the keys are already present.
            m_initflag = true;
            // Min and max start at the opposite float extremes, so the first point replaces both.
            // With an empty list they stay there, and the derived sizes overflow to infinity.
            float minX = float.MaxValue;
            float minY = float.MaxValue;

            float maxX = float.MinValue;
            float maxY = float.MinValue;

            foreach (var item in m_pointList)
            {
                minX = item.X < minX ? item.X : minX;
                minY = item.Y < minY ? item.Y : minY;
                maxX = item.X > maxX ? item.X : maxX;
                maxY = item.Y > maxY ? item.Y : maxY;
            }
            // Center is the middle of the extent; for example, points (0,0) and (2,1) give (1,
            // 0.5).
            float centerX = (maxX - minX) / 2 + minX;
            float centerY = (maxY - minY) / 2 + minY;
            //暂时特殊处理
            m_boundingBox = new RectangleF(minX - 0.01f, minY - 0.01f, maxX - minX + 0.02f, maxY - minY + 0.02f);
            // Handles are stored around the origin, not at the box's real position: with width
            // 2.02 and height 1.02, TLPoint is (-1.01, 0.51), TopLine (0, 0.51) and RightLine
            // (1.01, 0). Positive Y is treated as the top side.
            m_srcPointDic.Add(BoundingBoxSelectPart.TLPoint, new Vector4(-1f * m_boundingBox.Width / 2, m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.TRPoint, new Vector4(m_boundingBox.Width / 2, m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.BLPoint, new Vector4(-1f * m_boundingBox.Width / 2, -1f * m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.BRPoint, new Vector4(m_boundingBox.Width / 2, -1f * m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.TopLine, new Vector4(0, m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.LeftLine, new Vector4(-1f * m_boundingBox.Width / 2, 0, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.BottomLine, new Vector4(0, -1f * m_boundingBox.Height / 2, 0, 1));
            m_srcPointDic.Add(BoundingBoxSelectPart.RightLine, new Vector4(m_boundingBox.Width / 2, 0, 0, 1));
            // The rotation handle sits above the top edge by a quarter of the box height, for
            // example (0, 0.765) for height 1.02.
            var tmppoint = getRotatePoint(new Vector2(m_srcPointDic[BoundingBoxSelectPart.TopLine].X, m_srcPointDic[BoundingBoxSelectPart.TopLine].Y)
                , new Vector2(m_srcPointDic[BoundingBoxSelectPart.BottomLine].X, m_srcPointDic[BoundingBoxSelectPart.BottomLine].Y));
            m_srcPointDic.Add(BoundingBoxSelectPart.RotateControlPoint, new Vector4(tmppoint.X, tmppoint.Y, 0, 1));
            // The box's real position lives only in m_trans, so moving the box never touches the
            // handle coordinates.
            m_trans = new Vector2(centerX, centerY);

            // Both matrices start as identity, so the displayed handles equal the stored ones
            // until a drag changes them.
            m_transMat = new Matrix4(1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);


            m_rotMat = new Matrix4(1, 0, 0, 0,
                0, 1, 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);

            // Copies X and Y only; later interactions edit this copy, while m_srcPointDic stays as
            // the reference shape.
            foreach (var item in m_srcPointDic)
            {
                m_destPointDic.Add(item.Key, new Vector2(item.Value.X, item.Value.Y));
            }

            // Initial width and height, measured between the padded corners (2.02 and 1.02 in the
            // example). ScaleAsWhole divides by these to get its ratios, and Width and Height keep
            // returning them.
            srcwidth = GetLineLength(m_destPointDic[BoundingBoxSelectPart.TLPoint],
                    m_destPointDic[BoundingBoxSelectPart.TRPoint]);
            srcheight = GetLineLength(m_destPointDic[BoundingBoxSelectPart.TLPoint],
                    m_destPointDic[BoundingBoxSelectPart.BLPoint]);
        }

        /// <summary>
        /// Rebuilds the displayed handles by applying m_rotMat alone to the stored reference
        /// points; the scale in m_transMat is not applied here. Any translation held in M14/M24
        /// would be added through W = 1.
        /// </summary>
        public void InitWithRotation()
        {
            if (m_initflag == false)
                return;
            foreach (var item in m_srcPointDic)
            {
                var value = item.Value;
                // Each output coordinate is a matrix row dotted with (X, Y, Z, W), so the point is
                // treated as a column vector.
                float tmpx = m_rotMat.M11 * value.X + m_rotMat.M12 * value.Y + m_rotMat.M13 * value.Z + m_rotMat.M14 * value.W;
                float tmpy = m_rotMat.M21 * value.X + m_rotMat.M22 * value.Y + m_rotMat.M23 * value.Z + m_rotMat.M24 * value.W;
                m_destPointDic[item.Key] = new Vector2(tmpx, tmpy);
            }
        }



        /// <summary>
        /// detect which line is selected by current position of mouse
        /// </summary>
        /// <param name="nViewportX"></param>
        /// <param name="nViewportY"></param>
        /// <param name="brect"></param>
        /// <returns></returns>
        public BoundingBoxSelectPart DetectWhichLineIsSelected(int nViewportX, int nViewportY, RectangleF brect)
        {
            BoundingBoxSelectPart retpart = BoundingBoxSelectPart.None;
            // A hidden box never reports a hit.
            if (m_bShowFlag == false)
            {
                return retpart;
            }

            // Hit radius in viewport pixels, compared inclusively. A handle at (100,100) is hit
            // from (102,102), a distance of about 2.83, but not from (103,102), a distance of
            // about 3.61.
            double tolerance = 3.0;
            // Handles are tested before the body, and the first handle within range in the
            // dictionary's enumeration ends the loop, so where handles overlap only one of them is
            // reported.
            foreach (var item in m_destPointDic)
            {
                // World position is the stored offset plus m_trans plus CenterVec. It is handed to
                // CoordWorldToViewport, whose outputs are compared with the pointer coordinates.
                float x = item.Value.X + m_trans.X + CenterVec.X;
                float y = item.Value.Y + m_trans.Y + CenterVec.Y;
                int viewx = 0;
                int viewy = 0;
                CoordWorldToViewport(x, y,  ref viewx,  ref viewy);
                double distance = Math.Sqrt(Math.Pow(nViewportX - viewx, 2) + Math.Pow(nViewportY - viewy, 2));
                if (distance < tolerance || distance == tolerance)
                {
                    retpart = item.Key;
                    break;
                }
            }

            // Reached only when no handle is hit. The four corners are projected the same way and
            // joined in TL, TR, BR, BL order into a closed outline that follows the box when
            // rotated; a pointer inside it counts as Body.
            if (retpart == BoundingBoxSelectPart.None)
            {
                int tlx = 0;
                int tly = 0;
                int brx = 0;
                int bry = 0;
                int trx = 0;
                int @try = 0;
                int blx = 0;
                int bly = 0;
                CoordWorldToViewport(m_destPointDic[BoundingBoxSelectPart.TRPoint].X + m_trans.X + CenterVec.X, 
                    m_destPointDic[BoundingBoxSelectPart.TRPoint].Y + m_trans.Y + CenterVec.Y,  ref trx,  ref @try);
                CoordWorldToViewport(m_destPointDic[BoundingBoxSelectPart.BLPoint].X + m_trans.X + CenterVec.X, 
                    m_destPointDic[BoundingBoxSelectPart.BLPoint].Y + m_trans.Y + CenterVec.Y,  ref blx,  ref bly);
                CoordWorldToViewport(m_destPointDic[BoundingBoxSelectPart.TLPoint].X + m_trans.X + CenterVec.X, 
                    m_destPointDic[BoundingBoxSelectPart.TLPoint].Y + m_trans.Y + CenterVec.Y,  ref tlx,  ref tly);
                CoordWorldToViewport(m_destPointDic[BoundingBoxSelectPart.BRPoint].X + m_trans.X + CenterVec.X, 
                    m_destPointDic[BoundingBoxSelectPart.BRPoint].Y + m_trans.Y + CenterVec.Y,  ref brx,  ref bry);

                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddLine(new Point(tlx, tly), new Point(trx, @try));
                path.AddLine(new Point(trx, @try), new Point(brx, bry));
                path.AddLine(new Point(brx, bry), new Point(blx, bly));
                path.AddLine(new Point(blx, bly), new Point(tlx, tly));
                System.Drawing.Region vis = new System.Drawing.Region(path);
                // The test runs against the region built from the outline, so only points inside
                // the rotated quadrilateral itself, not its axis-aligned extent, return Body.
                if (vis.IsVisible((float)nViewportX, (float)nViewportY))
                {
                    retpart = BoundingBoxSelectPart.Body;
                }
            }
            return retpart;
        }


        /// <summary>
        /// handling mouse down messages
        /// </summary>
        /// <param name="nMouseX"></param>
        /// <param name="nMouseY"></param>
        /// <param name="mouseButton"></param>
        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, QuanoVio.SmartVPro.IPRS.Basic.visInteractModel model, Keys key = Keys.None)
        {
            // Records the press position as the point from which the first drag step in
            // OnMouseMove measures its offset; the part to act on was already chosen by the
            // preceding hover.
            m_interactModel = model;
            m_lastMousePos = new PointF(nMouseX, nMouseY);
        }

        public bool IsAnyPartSelected(MouseButtons mouseButton, int nMouseX, int nMouseY)
        {
            // Runs the same hit test as hovering but does not store the result, so CurSelectedPart
            // and the cursor stay unchanged.
            if (DetectWhichLineIsSelected(nMouseX, nMouseY, m_boundingBox) != BoundingBoxSelectPart.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// handling mouse move messages
        /// </summary>
        /// <param name="nMouseX"></param>
        /// <param name="nMouseY"></param>
        /// <param name="mouseButton"></param>
        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, QuanoVio.SmartVPro.IPRS.Basic.visInteractModel model)
        {
            m_interactModel = model;
            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);
            if (m_bShowFlag)
            {
                // Hover branch: with no button down, the last position is refreshed on every move,
                // so a drag that starts later measures from the latest pointer location.
                if (MouseButtons.None == mouseButton)
                {
                    m_lastMousePos = new PointF(nMouseX, nMouseY);
                    if (model == QuanoVio.SmartVPro.IPRS.Basic.visInteractModel.ModelDefault)
                    {
                        m_boundingBoxSelectPart = DetectWhichLineIsSelected(nMouseX, nMouseY, m_boundingBox);
                        // Cursor choice: Hand over any corner or edge handle, SizeAll over the
                        // body, Default over nothing. Over the rotation handle the cursor is left
                        // as it was.
                        switch (m_boundingBoxSelectPart)
                        {
                            case BoundingBoxSelectPart.RotateControlPoint:
                                break;
                            case BoundingBoxSelectPart.None:
                                this.m_cursorWantToSet = Cursors.Default;
                                break;
                            case BoundingBoxSelectPart.TopLine:
                            case BoundingBoxSelectPart.BottomLine:
                            case BoundingBoxSelectPart.LeftLine:
                            case BoundingBoxSelectPart.RightLine:
                            case BoundingBoxSelectPart.TLPoint:
                            case BoundingBoxSelectPart.TRPoint:
                            case BoundingBoxSelectPart.BLPoint:
                            case BoundingBoxSelectPart.BRPoint:
                                this.m_cursorWantToSet = Cursors.Hand;
                                break;
                            case BoundingBoxSelectPart.Body:
                                this.m_cursorWantToSet = Cursors.SizeAll;
                                break;
                            default: break;
                        }
                    }
                }

                // Drag branch: requires the left button, the default interaction model and a part
                // picked by an earlier hover.
                if (mouseButton == MouseButtons.Left 
                    && model == QuanoVio.SmartVPro.IPRS.Basic.visInteractModel.ModelDefault
                    && m_boundingBoxSelectPart!= BoundingBoxSelectPart.None)
                {
                    float xstart = 0;
                    float ystart = 0;
                    // Both the previous and the current pointer positions are turned into world
                    // units, so the offset is in world units rather than pixels. For example, a
                    // start of (1.0, 2.0) and an end of (1.5, 1.8) give offsets 0.5 and -0.2.
                    CoordViewportToWorld((int)m_lastMousePos.X, (int)m_lastMousePos.Y, ref xstart, ref ystart);
                    float xend = 0;
                    float yend = 0;
                    CoordViewportToWorld(nMouseX, nMouseY, ref xend, ref yend);
                    float xoffset = xend - xstart;
                    float yoffset = yend - ystart;
                    // Updating the last position here makes each move event apply only its own
                    // increment, not the total since the press.
                    m_lastMousePos = new PointF(nMouseX, nMouseY);

                    m_xoffset = xoffset;
                    m_yoffset = yoffset;

                    // Rotation uses the two absolute world positions, translation uses the
                    // offsets, and every remaining handle goes to scaling.
                    if (m_boundingBoxSelectPart == BoundingBoxSelectPart.RotateControlPoint)
                    {//rotate the whole graph
                        RotateWholeGrpah(new PointF(xstart, ystart), new PointF(xend, yend));
                        return;
                    }
                    if (m_boundingBoxSelectPart == BoundingBoxSelectPart.Body)
                    {//transform the whole graph
                        TransformAsWhole(xoffset, yoffset);
                        return;
                    }
                    //ok,scale as a whole...
                    ScaleAsWhole(new PointF(xstart, ystart), new PointF(xend, yend));

                }
            }
        }

        /// <summary>
        /// World X offset of the most recent left-button drag step, recorded for every drag type,
        /// including rotation and scaling.
        /// </summary>
        public float CurXOffset
        {
            get
            {
                return m_xoffset;
            }
        }

        public float CurYOffset
        {
            get
            {
                return m_yoffset;
            }
        }



        /// <summary>
        /// Width and height from InitBoundingBox. They never change afterwards, so Width and Height
        /// report the initial size rather than the scaled one.
        /// </summary>
        double srcwidth, srcheight;
        PointF m_lastMousePos = new PointF();//last mouse click position
        /// <summary>
        /// Offsets of the most recent drag step, exposed through CurXOffset and CurYOffset.
        /// </summary>
        float m_xoffset = 0.0f, m_yoffset = 0.0f;
        double m_angle = 0.0;


        public double Height
        {
            get
            {
                return srcheight;
            }
        }

        public double Width
        {
            get
            {
                return srcwidth;
            }
        }

        /// <summary>
        /// Y of the top-left handle relative to the box center, without m_trans or CenterVec; right
        /// after InitBoundingBox this is half the padded height.
        /// </summary>
        public double Top
        {
            get
            {
                return m_destPointDic[BoundingBoxSelectPart.TLPoint].Y;
            }
        }

        /// <summary>
        /// X of the top-left handle relative to the box center; right after InitBoundingBox this is
        /// minus half the padded width.
        /// </summary>
        public double Left
        {
            get
            {
                return m_destPointDic[BoundingBoxSelectPart.TLPoint].X;
            }
        }

        /// <summary>
        /// Projects (x1, y1) onto the line A·x + B·y + C = 0 and writes the foot into x and y. It
        /// returns false and leaves x and y untouched when A and B are both about zero, because no
        /// line is then defined. Example: the line y = 0 (A 0, B 1, C 0) and the point (3, 4) give
        /// (3, 0).
        /// </summary>
        static public bool footOfPerpendicular(double x1, double y1,
                                    double A, double B, double C,
                                    ref double x, ref double y)
        {
            if (A * A + B * B < 1e-13)
            {
                return false;
            }
            // A point already on the line, within 1e-13, is returned as it is.
            if (Math.Abs(A * x1 + B * y1 + C) < 1e-13)
            {
                x = x1;
                y = y1;
            }
            else
            {
                x = (B * B * x1 - A * B * y1 - A * C) / (A * A + B * B);
                y = (-A * B * x1 + A * A * y1 - B * C) / (A * A + B * B);
            }
            return true;
        }

        /// <summary>
        /// Builds A, B and C for the line through p1 and p2 so that both points satisfy A·x + B·y +
        /// C = 0, then projects singlepoint onto it. If p1 and p2 coincide, X and Y keep their
        /// initial 0, and (0, 0) is returned.
        /// </summary>
        private OpenTK.Vector2 GetFootPoint(OpenTK.Vector2 p1, OpenTK.Vector2 p2, OpenTK.Vector2 singlepoint)
        {
            double A = p2.Y - p1.Y;
            double B = p1.X - p2.X;
            double C = (p1.Y - p2.Y) * p1.X - p1.Y * (p1.X - p2.X);
            double X = 0f, Y = 0f;
            footOfPerpendicular(singlepoint.X, singlepoint.Y, A, B, C, ref X, ref Y);
            return new OpenTK.Vector2((float)X, (float)Y);
        }

        /// <summary>
        /// 获取两点的中心
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private OpenTK.Vector2 GetCenterPointOfSegment(OpenTK.Vector2 p1, OpenTK.Vector2 p2)
        {
            // ScaleAsWhole uses this to keep each edge handle at the middle of its side after
            // every change.
            return new OpenTK.Vector2((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
        }

        /// <summary>
        /// get the distance of start to end
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private double GetLineLength(OpenTK.Vector2 start, OpenTK.Vector2 end)
        {
            return Math.Sqrt(Math.Pow(start.X - end.X, 2) + Math.Pow(start.Y - end.Y, 2));
        }

        /// <summary>
        /// 获得一个点 使  topline->newpoint满足给定区分
        /// </summary>
        /// <param name="topline"></param>
        /// <param name="bottonline"></param>
        /// <returns></returns>
        private Vector2 getRotatePoint(OpenTK.Vector2 topline, Vector2 bottonline)
        {
            // mid lies a quarter of the way from topline to bottonline, and reflecting it through
            // topline gives a point the same distance beyond the top. For top (0, 0.51) and bottom
            // (0, -0.51), mid is (0, 0.255) and the result is (0, 0.765). Because it is derived
            // from the two midpoints, the handle keeps pointing away from the box after rotation
            // or scaling.
            Vector2 mid = new Vector2(topline.X + (bottonline.X - topline.X) / 4, topline.Y + (bottonline.Y - topline.Y) / 4);
            return new Vector2(topline.X * 2 - mid.X, topline.Y * 2 - mid.Y);

        }



        /// <summary>
        /// Moves the dragged handle to the absolute pointer position fpoint and refits the
        /// rectangle so that its sides keep their directions, then derives the new center, scale
        /// ratios and local handle offsets.
        /// </summary>
        private void ScaleAsWhole(PointF flastpoint, PointF fpoint)
        {
            // Both dictionaries start with the handles in world coordinates: newpoints is edited,
            // while srcpoints keeps the pre-drag shape for the center comparison below.
            Dictionary<BoundingBoxSelectPart, OpenTK.Vector2> newpoints = new Dictionary<BoundingBoxSelectPart, OpenTK.Vector2>();
            Dictionary<BoundingBoxSelectPart, OpenTK.Vector2> srcpoints = new Dictionary<BoundingBoxSelectPart, OpenTK.Vector2>();
            foreach (var item in m_destPointDic)
            {
                newpoints.Add(item.Key, new OpenTK.Vector2(item.Value.X + m_trans.X + CenterVec.X, item.Value.Y + m_trans.Y + CenterVec.Y));
                srcpoints.Add(item.Key, new OpenTK.Vector2(item.Value.X + m_trans.X + CenterVec.X, item.Value.Y + m_trans.Y + CenterVec.Y));
            }
            switch (m_boundingBoxSelectPart)
            {
                // Corner drag: the opposite corner (BR here) stays put. The two neighbouring
                // corners become the feet of the new corner on the two sides through BR, which
                // keeps right angles and orientation, and all four edge midpoints are recomputed.
                // For example, an axis-aligned box with BR (1,-0.5) and TL dragged to (-2,1) gets
                // TR (1,1) and BL (-2,-0.5).
                case BoundingBoxSelectPart.TLPoint:
                    newpoints[BoundingBoxSelectPart.TLPoint] = new OpenTK.Vector2(fpoint.X, fpoint.Y);
                    var trpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BRPoint],
                                newpoints[BoundingBoxSelectPart.TRPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint]);
                    newpoints[BoundingBoxSelectPart.TRPoint] = new OpenTK.Vector2(trpoint.X, trpoint.Y);

                    var blpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BRPoint],
                                newpoints[BoundingBoxSelectPart.BLPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint]);
                    newpoints[BoundingBoxSelectPart.BLPoint] = new OpenTK.Vector2(blpoint.X, blpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);


                    break;
                // Same scheme as TLPoint, with BL as the fixed corner.
                case BoundingBoxSelectPart.TRPoint:
                    newpoints[BoundingBoxSelectPart.TRPoint] = new OpenTK.Vector2(fpoint.X, fpoint.Y);
                    var tlpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint],
                                newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.TLPoint] = new OpenTK.Vector2(tlpoint.X, tlpoint.Y);

                    var brpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BRPoint],
                                newpoints[BoundingBoxSelectPart.BLPoint],
                                newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BRPoint] = new OpenTK.Vector2(brpoint.X, brpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);

                    break;
                // Same scheme, with TR as the fixed corner: the new BL is projected onto the top
                // side and the right side.
                case BoundingBoxSelectPart.BLPoint:
                    newpoints[BoundingBoxSelectPart.BLPoint] = new OpenTK.Vector2(fpoint.X, fpoint.Y);
                    var blltpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TLPoint],
                                newpoints[BoundingBoxSelectPart.TRPoint],
                                newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.TLPoint] = new OpenTK.Vector2(blltpoint.X, blltpoint.Y);

                    var blrpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BRPoint],
                                newpoints[BoundingBoxSelectPart.TRPoint],
                                newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.BRPoint] = new OpenTK.Vector2(blrpoint.X, blrpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);

                    break;
                // Same scheme, with TL as the fixed corner: the new BR is projected onto the top
                // side and the left side.
                case BoundingBoxSelectPart.BRPoint:
                    newpoints[BoundingBoxSelectPart.BRPoint] = new OpenTK.Vector2(fpoint.X, fpoint.Y);
                    var brtrpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TRPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint],
                                newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.TRPoint] = new OpenTK.Vector2(brtrpoint.X, brtrpoint.Y);

                    var brblpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint],
                                newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.BLPoint] = new OpenTK.Vector2(brblpoint.X, brblpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);

                    break;
                // Edge drag: the pointer is projected onto the right side (through TR and BR) and
                // the left side (through BL and TL), and those feet become TR and TL. Only the top
                // edge moves, along the box's own vertical direction, while the bottom corners and
                // BottomLine stay.
                case BoundingBoxSelectPart.TopLine:
                    OpenTK.Vector2 toptrpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TRPoint]
                        , newpoints[BoundingBoxSelectPart.BRPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.TRPoint] = new OpenTK.Vector2(toptrpoint.X, toptrpoint.Y);
                    OpenTK.Vector2 topblpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint]
                        , newpoints[BoundingBoxSelectPart.TLPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.TLPoint] = new OpenTK.Vector2(topblpoint.X, topblpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);

                    break;
                // Mirror of TopLine: BR and BL move to the pointer's feet on the right and left
                // sides, while the top edge and TopLine stay.
                case BoundingBoxSelectPart.BottomLine:
                    OpenTK.Vector2 bottomtrpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TRPoint],
                                newpoints[BoundingBoxSelectPart.BRPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.BRPoint] = new OpenTK.Vector2(bottomtrpoint.X, bottomtrpoint.Y);
                    OpenTK.Vector2 bottomblpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint],
                                newpoints[BoundingBoxSelectPart.TLPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.BLPoint] = new OpenTK.Vector2(bottomblpoint.X, bottomblpoint.Y);

                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    break;
                // TL and BL move to the pointer's feet on the top and bottom sides, so only the
                // left edge moves and RightLine stays.
                case BoundingBoxSelectPart.LeftLine:
                    OpenTK.Vector2 leftbottompoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.TLPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.TLPoint] = new OpenTK.Vector2(leftbottompoint.X, leftbottompoint.Y);
                    OpenTK.Vector2 leftblpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.BLPoint] = new OpenTK.Vector2(leftblpoint.X, leftblpoint.Y);

                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.LeftLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);

                    break;
                // TR and BR move to the pointer's feet on the top and bottom sides, so only the
                // right edge moves and LeftLine stays.
                case BoundingBoxSelectPart.RightLine:
                    OpenTK.Vector2 rightbottompoint = GetFootPoint(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.TLPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.TRPoint] = new OpenTK.Vector2(rightbottompoint.X, rightbottompoint.Y);
                    OpenTK.Vector2 rightblpoint = GetFootPoint(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint], new OpenTK.Vector2(fpoint.X, fpoint.Y));
                    newpoints[BoundingBoxSelectPart.BRPoint] = new OpenTK.Vector2(rightblpoint.X, rightblpoint.Y);

                    newpoints[BoundingBoxSelectPart.RightLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TRPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    newpoints[BoundingBoxSelectPart.TopLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
                    newpoints[BoundingBoxSelectPart.BottomLine] = GetCenterPointOfSegment(newpoints[BoundingBoxSelectPart.BLPoint], newpoints[BoundingBoxSelectPart.BRPoint]);
                    break;
                case BoundingBoxSelectPart.None:
                    break;
                case BoundingBoxSelectPart.Body:
                    break;
            }
            // GetCenter takes the middle of the axis-aligned extent. A rectangle and its edge
            // midpoints are point-symmetric, so that is the true center even when the box is
            // rotated.
            OpenTK.Vector2 srccenter = GetCenter(srcpoints);
            OpenTK.Vector2 newcenter = GetCenter(newpoints);
            // Shifting m_trans by the center change keeps the handles stored around the origin.
            // For example, TL moved from (-1,0.5) to (-2,1) with BR fixed at (1,-0.5) moves the
            // center from (0,0) to (-0.5,0.25).
            m_trans.X += newcenter.X - srccenter.X;
            m_trans.Y += newcenter.Y - srccenter.Y;
            OffsetTransVec.X = newcenter.X - srccenter.X;
            OffsetTransVec.Y = newcenter.Y - srccenter.Y;
            double inscaley = 1;
            double inscalex = 1;
            // Ratios compare the current top and left edge lengths with the initial width and
            // height. Since they are relative to the unrotated reference shape, RotateWholeGrpah
            // can rebuild the scaled box from m_srcPointDic with them.
            double toplinelen = GetLineLength(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.TRPoint]);
            double leftlinelen = GetLineLength(newpoints[BoundingBoxSelectPart.TLPoint], newpoints[BoundingBoxSelectPart.BLPoint]);
            inscalex = toplinelen / srcwidth;
            inscaley = leftlinelen / srcheight;
            m_transMat.M11 = (float)(inscalex);
            m_transMat.M22 = (float)(inscaley);
            RatioX = inscalex;
            RatioY = inscaley;
            if (inscalex > 1)
            {
                inscalex = (inscalex - 1) * 2 + inscalex;
            }
            if (inscaley > 1)
            {
                inscaley = (inscaley - 1) * 2 + inscaley;
            }

            // Handles go back to offsets from the updated m_trans + CenterVec, which after the
            // center shift puts the rectangle's center at the origin again.
            foreach (var item in newpoints)
            {
                m_destPointDic[item.Key] = new OpenTK.Vector2(item.Value.X - m_trans.X - CenterVec.X, item.Value.Y - m_trans.Y - CenterVec.Y);
            }
            // The switch did not move the rotation handle, so it is rebuilt here from the new top
            // and bottom midpoints.
            var rotatepoint = getRotatePoint(m_destPointDic[BoundingBoxSelectPart.TopLine], m_destPointDic[BoundingBoxSelectPart.BottomLine]);
            m_destPointDic[BoundingBoxSelectPart.RotateControlPoint] = new Vector2(rotatepoint.X, rotatepoint.Y);

            //通知外部显示方向方框
            if (ScaleEvent != null)
                ScaleEvent(null, null);
        }

        /// <summary>
        /// Middle of the axis-aligned extent of every point except the rotation handle, which would
        /// otherwise stretch the extent upward.
        /// </summary>
        protected OpenTK.Vector2 GetCenter(Dictionary<BoundingBoxSelectPart, Vector4> plist)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;

            float maxX = float.MinValue;
            float maxY = float.MinValue;

            foreach (var item in plist)
            {
                if (item.Key == BoundingBoxSelectPart.RotateControlPoint)
                    continue;
                minX = item.Value.X < minX ? item.Value.X : minX;
                minY = item.Value.Y < minY ? item.Value.Y : minY;
                maxX = item.Value.X > maxX ? item.Value.X : maxX;
                maxY = item.Value.Y > maxY ? item.Value.Y : maxY;
            }
            float centerX = (maxX - minX) / 2 + minX;
            float centerY = (maxY - minY) / 2 + minY;
            return new Vector2(centerX, centerY);
        }

        /// <summary>
        /// Same computation for 2D points; this is the overload ScaleAsWhole calls.
        /// </summary>
        protected OpenTK.Vector2 GetCenter(Dictionary<BoundingBoxSelectPart, Vector2> plist)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;

            float maxX = float.MinValue;
            float maxY = float.MinValue;
            foreach (var item in plist)
            {
                if (item.Key == BoundingBoxSelectPart.RotateControlPoint)
                    continue;
                minX = item.Value.X < minX ? item.Value.X : minX;
                minY = item.Value.Y < minY ? item.Value.Y : minY;
                maxX = item.Value.X > maxX ? item.Value.X : maxX;
                maxY = item.Value.Y > maxY ? item.Value.Y : maxY;
            }
            float centerX = (maxX - minX) / 2 + minX;
            float centerY = (maxY - minY) / 2 + minY;
            return new Vector2(centerX, centerY);
        }

        /// <summary>
        /// Translation changes only m_trans; the handle offsets stay as they are, so hit testing
        /// and Render pick up the move through the shared m_trans.
        /// </summary>
        private void TransformAsWhole(float xoffset, float yoffset)
        {
            m_trans.X += xoffset;
            m_trans.Y += yoffset;
            OffsetTransVec.X = xoffset;
            OffsetTransVec.Y = yoffset;
            //通知外部显示方向方框
            if (TransformEvent != null)
                TransformEvent(null, null);
        }

        /// <summary>
        /// Raised after scaling, rotation and translation respectively, with null sender and
        /// arguments.
        /// </summary>
        public EventHandler ScaleEvent, RotateEvent, TransformEvent;
        private void RotateWholeGrpah(PointF flastpoint, PointF fpoint)
        {
            // The rotation turns about the current box center in world space.
            PointF objectcenter = new PointF(m_trans.X + CenterVec.X, m_trans.Y + CenterVec.Y);

            var vector12 = new Vector2(flastpoint.X - objectcenter.X, flastpoint.Y - objectcenter.Y);
            var vector22 = new Vector2(fpoint.X - objectcenter.X, fpoint.Y - objectcenter.Y);
            // Z component of the cross product of the two pointer vectors; its sign tells which
            // way the pointer turned around the center.
            float lastcross = vector12.X * vector22.Y - vector12.Y * vector22.X;
            double angle = 0;
            // When the cosine is within 1e-6 of 1, the angle is forced to 0, so Acos is never
            // given a value rounded just above 1 in that case.
            double cosdu = Vector2.Dot(vector12, vector22) / (vector12.Length * vector22.Length);
            if (cosdu > 0 && Math.Abs(cosdu - 1) < 1e-6)
                angle = 0;
            else
                angle = Math.Acos(Vector2.Dot(vector12, vector22) / (vector12.Length * vector22.Length));
            // The matrix below turns points clockwise for a positive angle in a Y-up frame, so a
            // counter-clockwise sweep (positive cross) needs the negated angle. Example: from
            // (1,0) to (0,1) the cross is 1 and Acos gives π/2; the angle becomes -π/2, and the
            // matrix maps (1,0) to (0,1).
            if (lastcross > 0)
            {
                angle = -1 * angle;
            }
            OpenTK.Matrix4 rotMat = new OpenTK.Matrix4((float)Math.Cos(angle), (float)Math.Sin(angle), 0, 0,
                -1f * (float)Math.Sin(angle), (float)Math.Cos(angle), 0, 0,
                0, 0, 1, 0,
                0, 0, 0, 1);
            // Accumulates this step into the stored rotation. Rotations about the origin commute,
            // so the multiplication order does not change the result.
            m_rotMat = OpenTK.Matrix4.Mult(m_rotMat, rotMat);
            // Points are multiplied as column vectors, so the scale in m_transMat acts first along
            // the box's own axes and the rotation second. This lets a scaled box turn without
            // shearing.
            var trans = OpenTK.Matrix4.Mult(m_rotMat, m_transMat);

            // Every handle, the rotation handle included, is rebuilt from the unchanged reference
            // shape, so repeated rotations do not build up rounding in the stored handles.
            foreach (var item in m_srcPointDic)
            {
                var value = item.Value;
                float tmpx = trans.M11 * value.X + trans.M12 * value.Y + trans.M13 * value.Z + trans.M14 * value.W;
                float tmpy = trans.M21 * value.X + trans.M22 * value.Y + trans.M23 * value.Z + trans.M24 * value.W;

                m_destPointDic[item.Key] = new Vector2(tmpx, tmpy);
            }

            //通知外部显示方向方框
            if (RotateEvent != null)
                RotateEvent(null, null);
        }

        #region Property
        float[] m_fLineColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.FromArgb(25, 74, 186));

        float[] m_fLineSelectedColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.Yellow);

        /// <summary>
        /// Last interaction model passed to the mouse handlers.
        /// </summary>
        QuanoVio.SmartVPro.IPRS.Basic.visInteractModel m_interactModel = QuanoVio.SmartVPro.IPRS.Basic.visInteractModel.ModelNull;
        /// <summary>
        /// Base line width: Render draws outlines 1 or 2 pixels above it and handle dots 4 above
        /// it.
        /// </summary>
        int m_nLineWidth = 1;

        float[] m_fEndPointColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.Yellow);
        #endregion

        /// <summary>
        /// Draws nothing while hidden. Otherwise it draws the outline, the stem to the rotation
        /// handle and a square dot at every handle, each at its stored offset plus m_trans plus
        /// CenterVec.
        /// </summary>
        public override void Render()
        {
            if (m_bShowFlag == false)
                return;

            GL.Color4(config.IpsConfig.ColorSpinTool);
            if (m_bIsSelected)
            {
                GL.LineWidth(m_nLineWidth + 1);
            }
            else
            {
                GL.LineWidth(m_nLineWidth);
            }

            // The lines below use this width: with m_nLineWidth 1 it is 2 pixels while a part is
            // under the pointer and 3 otherwise.
            if (m_boundingBoxSelectPart != BoundingBoxSelectPart.None)
            {
                GL.LineWidth(m_nLineWidth + 1);
            }
            else
            {
                GL.LineWidth(m_nLineWidth + 2);
            }

            GL.Color4(config.IpsConfig.ColorSpinTool);
            // Corners are given in TL, TR, BR, BL order so the loop traces the perimeter instead
            // of crossing a diagonal.
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.TLPoint].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.TLPoint].Y + m_trans.Y + CenterVec.Y);
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.TRPoint].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.TRPoint].Y + m_trans.Y + CenterVec.Y);
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.BRPoint].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.BRPoint].Y + m_trans.Y + CenterVec.Y);
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.BLPoint].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.BLPoint].Y + m_trans.Y + CenterVec.Y);
            GL.End();

            //绘制旋转线
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
            // Stem from the top edge midpoint to the rotation handle.
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.TopLine].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.TopLine].Y + m_trans.Y + CenterVec.Y);
            GL.Vertex2(m_destPointDic[BoundingBoxSelectPart.RotateControlPoint].X + m_trans.X + CenterVec.X, m_destPointDic[BoundingBoxSelectPart.RotateControlPoint].Y + m_trans.Y + CenterVec.Y);
            GL.End();

            // Point smoothing is switched off so the handles are drawn as squares of m_nLineWidth
            // + 4 pixels, and it is switched on again after the dots.
            GL.Disable(EnableCap.PointSmooth);
            GL.PointSize(m_nLineWidth + 4f);
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Points);
            // Covers all nine handles, including the rotation handle.
            foreach (var item in m_destPointDic)
            {
                GL.Vertex2(item.Value.X + m_trans.X + CenterVec.X, item.Value.Y + m_trans.Y + CenterVec.Y);
            }
            GL.End();
            GL.Enable(EnableCap.PointSmooth);

        }
    }
}
