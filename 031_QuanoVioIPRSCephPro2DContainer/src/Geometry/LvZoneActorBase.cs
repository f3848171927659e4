/*
 * Draws a zone curve as a cubic spline through draggable helper points and named cephalometric
 * landmarks, and lets a mouse pick those helper points. Deserializer drives setup:
 * SetCephPointList binds each name in landmarkPtsName to a landmark, the helper points are stored,
 * mergeInterpolatePoint builds interpolatePoints, and the spline is fitted through them. Only
 * after IsCreating turns false do Render (OpenGL, under transMatrix) and GetLineGraph (GDI+, in
 * flipped viewport pixels) draw anything. Translate, Rotation and Scale accumulate into
 * transMatrix, which CoordViewportToWorld also applies, so mouse picking and drawing share the
 * same local coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.Wrapper;
using QuanoVio.CephPro.MethodDataSet;
using System.Windows.Forms;
using System.Drawing;
using TinySpline;
using QuanoVio.CephPro.Config;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    /// <summary>
    /// Zone base
    /// </summary>
    public class LvZoneActorBase : visGraphicActor
    {
        #region Field

        /// <summary>
        /// Set to true at the start of SetCephPointList, before the null check, so it shows that a
        /// bind was attempted, not that every landmark was found.
        /// </summary>
        private bool m_initflag = false;
        #endregion

        #region Publick properties

        protected GlobalConfig config = GlobalConfig.GetInstance();
        /// <summary>
        /// Starts as the cast of -1; nothing in this class assigns it, so CurZoneType returns that
        /// value unless a derived class sets the field.
        /// </summary>
        protected ZoneType m_zonegtype = (ZoneType)(-1);
        /// <summary>
        /// Whether the line color is the system default
        /// </summary>
        protected bool m_colorState = true;
        /// <summary>
        /// The customize line color.
        /// </summary>
        protected Color m_setColor = Color.Red;
        /// <summary>
        /// Only Render checks this flag; GetLineGraph draws the helper points whatever its value.
        /// </summary>
        protected bool m_bShowPointFlag = true;
        /// <summary>
        /// Accumulated by Translate, Rotation and Scale; Render multiplies it onto the model-view
        /// matrix and CoordViewportToWorld folds it in, so both work in the actor's untransformed
        /// coordinates.
        /// </summary>
        protected Matrix4 transMatrix = Matrix4.Identity;
        /// <summary>
        /// Recorded in world coordinates on each left mouse down that is not during creation.
        /// </summary>
        protected Vector2 lastPoint = new Vector2(0f);
        /// <summary>
        /// Used as the OpenGL point size for unselected helper points in Render.
        /// </summary>
        public int HelperControlPtsSize { get; set; } = 5;

        /// <summary>
        /// Point size for the single selected helper point, drawn after the others so it sits on
        /// top.
        /// </summary>
        public int HelperControlPtsSelectedSize { get; set; } = 5;

        public Color HelperControlPtsColor { get; set; } = Color.WhiteSmoke;


        #endregion
        #region Attribute

        public bool InitFlag
        {
            get { return m_initflag; }
        }
        public ZoneType CurZoneType
        {
            get { return this.m_zonegtype; }
        }
        public bool ColorState
        {
            set { m_colorState = value; }
        }
        /// <summary>
        /// Get or set the current actor color.
        /// </summary>
        /// <value>The set color.</value>
        public Color SetColor
        {
            set { m_setColor = value; }
        }

        public bool ShowPointFlag
        {
            set { m_bShowPointFlag = value; }
        }
        #endregion
        #region Landmarks

        /// <summary>
        /// Landmark positions copied at bind time in landmarkPtsName order; later landmark moves
        /// only update landmarkSelectedIndex, not these coordinates.
        /// </summary>
        protected List<Vector2> landmarkPoints = new List<Vector2>();
        protected List<Vector2> baseLandmarkPts = new List<Vector2>();
        protected List<Vector2> baseHelperPts = new List<Vector2>();
        /// <summary>
        /// Names that SetCephPointList looks up in the landmark list; this class never fills it.
        /// </summary>
        protected List<string> landmarkPtsName = new List<string>();
        protected List<visCephPoint> refLandmarkPoints;
        /// <summary>
        /// Index into landmarkPtsName of the last landmark that raised OnChanged; -1 means none,
        /// and OnMouseUp resets it.
        /// </summary>
        protected int landmarkSelectedIndex = -1;
        #endregion
        #region 

        /// <summary>
        /// Draggable points the spline passes through, together with the landmarks merged in by
        /// mergeInterpolatePoint. Index m_helperSelectedIndex refers into this array.
        /// </summary>
        protected Vector2[] helperInterpolatePoints;


        /// <summary>
        /// Points the spline is fitted through; built by mergeInterpolatePoint and read only in
        /// Deserializer.
        /// </summary>
        protected Vector2[] interpolatePoints;

        /// <summary>
        /// Stored by FHRotate; nothing in this class reads it.
        /// </summary>
        protected double fhRotateAngle;

        /// <summary>
        /// Index into helperInterpolatePoints of the picked point; -1 means none.
        /// </summary>
        protected int m_helperSelectedIndex = -1;
        #endregion

        public LvZoneActorBase()
        {

        }

        #region Public methods
        /// <summary>
        /// True only between a left mouse down that hit a helper point and the next mouse up.
        /// </summary>
        public virtual bool IsPointSelected()
        {
            if (m_helperSelectedIndex > -1)
            {
                return true;
            }
            return false;
        }


        #region Set approriate landmark points

        public virtual void SetCephPointList(List<visCephPoint> landmarks)
        {
            m_initflag = true;
            if (landmarks != null)
            {
                refLandmarkPoints = landmarks;
            }
            else
            {
                logger.Error("landmarks is null.");
                return;
            }

            for (int i = 0; i < landmarkPtsName.Count; i++)
            {
                // Matches by exact string equality and takes the first landmark with that name.
                visCephPoint ceph = refLandmarkPoints.Find(s => { return s.PointName.Equals(landmarkPtsName[i]); });
                if (ceph == null)
                {
                    logger.Error(landmarkPtsName[i] + " can't find.");
                    // Binding stops at the first missing name: points already added stay, and
                    // later names are never bound.
                    return;
                }
                landmarkPoints.Add(new Vector2(ceph.CoordX, ceph.CoordY));

                // The handler stores the position of the changed landmark's name in
                // landmarkPtsName; for names ["A","B"], a change to B sets landmarkSelectedIndex
                // to 1.
                ceph.OnChanged += delegate (object sender, EventArgs args)
                {
                    landmarkSelectedIndex = landmarkPtsName.FindIndex(s => { return s.Equals((sender as visCephPoint).PointName); });
                };
            }
        }

        #endregion

        /// <summary>
        /// Initializes the pts name.
        /// Override this method Set the control point.
        /// </summary>
        protected virtual void InitializePtsName()
        {

        }

        /// <summary>
        /// Hook for derived classes; the base does nothing, so interpolatePoints stays unset and
        /// Deserializer cannot fit a spline unless an override fills it.
        /// </summary>
        protected virtual void mergeInterpolatePoint()
        {
        }

        /// <summary>
        /// Takes the min and max over helper points and then landmarks, in untransformed
        /// coordinates. Helper (1,2),(4,0) and landmark (3,5) give left 1, top 0, right 4, bottom
        /// 5. With no points at all the edges keep their float.MaxValue/MinValue seeds, so left
        /// exceeds right.
        /// </summary>
        public virtual RectangleF GetBoundingBox()
        {
            float minx = float.MaxValue;
            float miny = float.MaxValue;
            float maxx = float.MinValue;
            float maxy = float.MinValue;

            // helper points
            for (int i = 0; i < helperInterpolatePoints.Length; i++)
            {
                if (minx > helperInterpolatePoints[i].X)
                {
                    minx = helperInterpolatePoints[i].X;
                }
                if (miny > helperInterpolatePoints[i].Y)
                {
                    miny = helperInterpolatePoints[i].Y;
                }
                if (maxx < helperInterpolatePoints[i].X)
                {
                    maxx = helperInterpolatePoints[i].X;
                }
                if (maxy < helperInterpolatePoints[i].Y)
                {
                    maxy = helperInterpolatePoints[i].Y;
                }
            }

            //landmar points
            for (int i = 0; i < landmarkPoints.Count; i++)
            {
                if (minx > landmarkPoints[i].X)
                {
                    minx = landmarkPoints[i].X;
                }
                if (miny > landmarkPoints[i].Y)
                {
                    miny = landmarkPoints[i].Y;
                }
                if (maxx < landmarkPoints[i].X)
                {
                    maxx = landmarkPoints[i].X;
                }
                if (maxy < landmarkPoints[i].Y)
                {
                    maxy = landmarkPoints[i].Y;
                }
            }
            // Built from the four edges, so the result's Right is maxx and its Bottom is maxy.
            return RectangleF.FromLTRB(minx, miny, maxx, maxy);
        }

        /// <summary>
        /// Only stores the angle; drawing and picking do not use it here.
        /// </summary>
        public void FHRotate(double angle)
        {
            fhRotateAngle = angle;
        }

        public void Translate(Vector2 t)
        {
            // OpenTK multiplies row vectors on the left, so post-multiplying applies the new
            // translation after all earlier transforms.
            transMatrix *= Matrix4.CreateTranslation(t.X, t.Y, 0);
        }
        /// <summary>
        /// Angle is in radians. Moving the center to the origin, rotating and moving back rotates
        /// about center: with center (10,0) and angle π/2, point (11,0) goes to (1,0), then (0,1),
        /// then (10,1).
        /// </summary>
        public void Rotation(Vector2 center, float angle)
        {
            transMatrix *= Matrix4.CreateTranslation(-center.X, -center.Y, 0);
            transMatrix *= Matrix4.CreateRotationZ(angle);
            transMatrix *= Matrix4.CreateTranslation(center.X, center.Y, 0);
        }

        /// <summary>
        /// Scales obj from center with (sx,sy) on x-axis and y-axis
        /// </summary>
        /// <param name="center">center of the object</param>
        /// <param name="sx">scale factor on x-axis</param>
        /// <param name="sy">scale factor on y-axis</param>
        public void Scale(Vector2 center, float sx, float sy)
        {
            // Same sandwich as Rotation: with center (2,2) and sx 2, point (3,2) becomes (1,0),
            // then (2,0), then (4,2).
            Translate(new Vector2(-center.X, -center.Y));
            transMatrix *= Matrix4.CreateScale(sx, sy, 1);
            Translate(new Vector2(center.X, center.Y));
        }


        #endregion

        #region paint

        //override this

        public virtual void GetLineGraph(ref System.Drawing.Graphics gr)
        {

            // GDI+ counterpart of Render; it returns early while hidden or still being created,
            // before the helper array or spline are touched.
            if (!m_bShowFlag || landmarkPoints == null || m_bCreating)
            {
                return;
            }

            #region Draw Helper Points

            // Helper points are drawn as 6-pixel discs in the selected color, centered by the -3
            // offsets.
            using (SolidBrush brush = new SolidBrush(m_SelectedColor))
            {
            for (int i = 0; i < helperInterpolatePoints.Length; i++)
            {
                int centerScreenX = 0;
                int centerScreenY = 0;
                CoordWorldToViewport(helperInterpolatePoints[i].X, helperInterpolatePoints[i].Y, ref centerScreenX, ref centerScreenY);
                // Flips the row so the bottom-up viewport coordinate suits the top-down GDI+
                // surface: with height 600, a viewport y of 100 becomes 500.
                centerScreenY = m_nViewportRect[3] - centerScreenY;
                gr.FillEllipse(brush, new RectangleF(centerScreenX - 3, centerScreenY - 3, 6, 6));

            }
            }
            #endregion
            uint n = 500;
            // Sample returns the 500 points flattened as x,y pairs, so samples holds 1000 values.
            var samples = spline.Sample(n);

            Color col;
            if (m_colorState)
            {
                col = config.IpsConfig.ColorZoneGraph;
            }
            else
            {
                col = m_setColor;
            }

            using (Pen pen = new Pen(col, 1.0f))
            {
            // Runs i from 0 to 498, joining point i to point i+1, giving 499 segments that connect
            // all 500 samples.
            for (int i = 0; i < samples.Count / 2 - 1; i++)
            {
                int x1 = 0;
                int y1 = 0;


                CoordWorldToViewport((float)samples[2 * i], (float)samples[2 * i + 1],
                   ref x1, ref y1);

                y1 = m_nViewportRect[3] - y1;

                int x2 = 0;
                int y2 = 0;
                CoordWorldToViewport((float)samples[2 * i + 2], (float)samples[2 * i + 3],
                   ref x2, ref y2);
                y2 = m_nViewportRect[3] - y2;

                gr.DrawLine(
                    pen,
                    new PointF(x1, y1),
                    new PointF(x2, y2));
            }
            }

        }

        public override void Render()
        {
            // Skips drawing while hidden or creating; spline and helper points are only ready once
            // Deserializer has run.
            if (!ShowFlag || landmarkPoints == null || IsCreating)
            {
                return;
            }
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            // Loading the base model-view and then multiplying transMatrix draws the curve and
            // points with the actor's own transform; PopMatrix at the end restores the caller's
            // matrix.
            GL.LoadMatrix(ModelViewMatrix);
            GL.MultMatrix(ref transMatrix);

            GL.Color4(PenColor);

            #region Draw Interpolate points

            uint n = 500;
            var samples = spline.Sample(n);

            if (m_colorState)
            {
                // The zone color replaces the PenColor set just above for both the curve and later
                // primitives until changed.
                GL.Color4(config.IpsConfig.ColorZoneGraph);
            }
            else
            {
                GL.Color4(m_setColor);
            }

            // Lines treats each vertex pair as its own segment, so every interior sample is sent
            // twice to join neighbours.
            GL.Begin(PrimitiveType.Lines);
            for (int i = 0; i < samples.Count / 2 - 1; i++)
            {
                GL.Vertex2(samples[2 * i], samples[2 * i + 1]);
                GL.Vertex2(samples[2 * i + 2], samples[2 * i + 3]);
            }
            GL.End();

            //helper control pts
            if (m_bShowPointFlag)
            {
                GL.PointSize(HelperControlPtsSize);
                GL.Begin(PrimitiveType.Points);
                GL.Color4(HelperControlPtsColor);
                for (int i = 0; i < helperInterpolatePoints.Length; i++)
                {
                    GL.Vertex2(helperInterpolatePoints[i]);
                }
                GL.End();
            }


            #region Draw selected point
            // Drawn last with the selected size and color so it shows over the normal helper
            // point.
            if (m_helperSelectedIndex > -1)
            {
                GL.PointSize(HelperControlPtsSelectedSize);
                GL.Begin(PrimitiveType.Points);
                GL.Color4(SelectedColor);
                GL.Vertex2(helperInterpolatePoints[m_helperSelectedIndex]);
                GL.End();

            }
            #endregion

            #endregion

            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();
        }

        public override void OnMouseDown(System.Windows.Forms.MouseButtons mouseButton, int nMouseX, int nMouseY, QuanoVio.SmartVPro.IPRS.Basic.visInteractModel model, Keys key = Keys.None)
        {
            base.OnMouseDown(mouseButton, nMouseX, nMouseY, model, key);

            Vector2 pt = new Vector2();
            // Converting through CoordViewportToWorld, which includes transMatrix, puts the mouse
            // in the same local space as helperInterpolatePoints.
            CoordViewportToWorld(nMouseX, nMouseY, ref pt.X, ref pt.Y);
            if (!IsCreating && mouseButton == MouseButtons.Left)
            {
                // A miss yields -1, which clears any earlier selection.
                m_helperSelectedIndex = SelectedHelperInterpolatekPoint(pt);
                lastPoint = pt;
            }
        }

        public override void OnMouseUp(System.Windows.Forms.MouseButtons mouseButton, int nMouseX, int nMouseY, QuanoVio.SmartVPro.IPRS.Basic.visInteractModel model)
        {
            base.OnMouseUp(mouseButton, nMouseX, nMouseY, model);
            // Mouse up ends any drag: both selections are cleared before anything else.
            landmarkSelectedIndex = -1;
            m_helperSelectedIndex = -1;

            if (helperInterpolatePoints == null || landmarkPoints == null)
            {
                return;
            }
            List<P> basePoints = new List<P>();
            for (int j = 0; j < helperInterpolatePoints.Length; j++)
            {
                basePoints.Add(new P(helperInterpolatePoints[j].X, helperInterpolatePoints[j].Y));
            }


            basePoints.Clear();
            for (int j = 0; j < landmarkPoints.Count; j++)
            {
                basePoints.Add(new P(landmarkPoints[j].X, landmarkPoints[j].Y));
            }
        }
        /// <summary>
        /// Selecteds the k point.
        /// </summary>
        /// <returns>return index.</returns>
        protected int SelectedHelperInterpolatekPoint(Vector2 mouseCoords, double eps = 0.01)
        {

            // Returns the first helper point strictly closer than eps in world units, not pixels;
            // with the 0.01 default the click must land almost exactly on the point.
            for (int i = 0; i < helperInterpolatePoints.Length; i++)
            {
                if (Vector2.Distance(helperInterpolatePoints[i], mouseCoords) < eps)
                {
                    return i;
                }
            }
            return -1;
        }
        public struct P
        {
            public P(float x, float y)
            {
                X = x; Y = y;
            }
            public float X;
            public float Y;
        }

        //debug
        protected bool DebugMode
        {
            get;
            set;
        }

        #endregion

        #region Addintional methods

        /// <summary>
        /// Builds a matrix from the 16 stored model-view values, unprojects the viewport point with
        /// GLU and keeps only x and y.
        /// </summary>
        public void CoordViewportToWorld(int nViewportCoordX, int nViewportCoordY, ref float fWorldCoordX, ref float fWorldCoordY)
        {
            double ps1 = 0;
            double ps2 = 0;
            double ps3 = 0;

            Matrix4 tempMatrix = new Matrix4((float)m_fModelViewMatrix[0]
            , (float)m_fModelViewMatrix[1]
            , (float)m_fModelViewMatrix[2]
            , (float)m_fModelViewMatrix[3]
            , (float)m_fModelViewMatrix[4]
            , (float)m_fModelViewMatrix[5]
            , (float)m_fModelViewMatrix[6]
            , (float)m_fModelViewMatrix[7]
            , (float)m_fModelViewMatrix[8]
            , (float)m_fModelViewMatrix[9]
            , (float)m_fModelViewMatrix[10]
            , (float)m_fModelViewMatrix[11]
            , (float)m_fModelViewMatrix[12]
            , (float)m_fModelViewMatrix[13]
            , (float)m_fModelViewMatrix[14]
            , (float)m_fModelViewMatrix[15]);

            // Composes transMatrix before the model-view in OpenTK's row order, matching Render's
            // load-then-multiply, so the result is in the actor's untransformed space.
            tempMatrix = transMatrix * tempMatrix;

            double[] model = new double[]{tempMatrix[0, 0],tempMatrix[0, 1],tempMatrix[0, 2],tempMatrix[0, 3],
                tempMatrix[1, 0],tempMatrix[1, 1],tempMatrix[1, 2],tempMatrix[1, 3],
                tempMatrix[2, 0],tempMatrix[2, 1],tempMatrix[2, 2],tempMatrix[2, 3],
                tempMatrix[3, 0],tempMatrix[3, 1],tempMatrix[3, 2],tempMatrix[3, 3]};

            double[] proj = new double[16];
            for (int i = 0; i < 16; i++)
            {
                proj[i] = (double)m_fProjectionMatrix[i];
            }

            // The viewport passed to GLU has origin (0,0) and takes only width and height from
            // m_nViewportRect.
            int[] view = new int[] { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };
            // Unprojects at depth 0.5; the z result in ps3 is discarded.
            GLU.gluUnProject(nViewportCoordX, nViewportCoordY, 0.5, model, proj, view, ref ps1, ref ps2, ref ps3);
            fWorldCoordX = (float)ps1;
            fWorldCoordY = (float)ps2;

            model = null;
            proj = null;
        }

        /// <summary>
        /// Vectors to double array.
        /// </summary>
        /// <returns>The to double array.</returns>
        /// <param name="pts">Points.</param>
        protected double[] Vector2Array2DoubleArray(Vector2[] pts)
        {
            // Flattens points to alternating x,y values, the layout the dimension-2 spline fit
            // reads: (1,2),(3,4) becomes [1,2,3,4].
            double[] arr = new double[pts.Length * 2];
            for (int i = 0; i < pts.Length; i++)
            {
                arr[2 * i] = pts[i].X;
                arr[2 * i + 1] = pts[i].Y;
            }
            return arr;
        }

        /// <summary>
        /// Rotate the point p from o with specified theta,scalars applied at reurned coordinates.
        /// </summary>
        /// <returns>The rotate.</returns>
        /// <param name="o">O.</param>
        /// <param name="p">P.</param>
        /// <param name="theta">Theta.</param>
        /// <param name="s">S.</param>
        protected Vector2 Rotate(Vector2 o, Vector2 p, double theta, float s = 1.0f)
        {
            // Rotates p counterclockwise by theta radians about o and scales the rotated offset by
            // s: o (0,0), p (1,0), theta π/2, s 2 gives (0,2).
            p = p - o;
            p = new Vector2((float)(Math.Cos(theta) * p.X - Math.Sin(theta) * p.Y) * s,
                            (float)(Math.Cos(theta) * p.Y + Math.Sin(theta) * p.X) * s);
            p = p + o;
            return p;
        }
        #endregion

        #region Implement of IPRSZoneVisual

        public virtual void Serializer(out List<Vector2> helperPts)
        {
            // Copies the array into a new list, so later edits to the list do not change the
            // actor; landmarks are not saved because Deserializer rebinds them by name.
            helperPts = new List<Vector2>(helperInterpolatePoints);
        }

        public virtual void Deserializer(List<visCephPoint> landmarks, List<Vector2> helperPts)
        {
            // Landmarks must be bound first so mergeInterpolatePoint can combine them with the
            // helper points.
            this.SetCephPointList(landmarks);

            this.helperInterpolatePoints = helperPts.ToArray();

            mergeInterpolatePoint();

            // A natural cubic interpolating spline of dimension 2 passes through every point in
            // interpolatePoints in order.
            spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);

            // Clearing IsCreating enables Render, GetLineGraph and helper-point picking.
            this.IsCreating = false;
        }

        #endregion

        /// <summary>
        /// Stays null until Deserializer fits it; Render and GetLineGraph sample it for drawing.
        /// </summary>
        protected TinySpline.BSpline spline;
    }
}
