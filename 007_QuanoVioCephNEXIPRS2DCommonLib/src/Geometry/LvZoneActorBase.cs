/*
 * Draws an editable zone curve over a cephalometric image and lets the user pick its helper points
 * with the mouse. Landmark positions are looked up by name from a shared point list, helper points
 * come from saved data, and a subclass merges both into the points a natural cubic B-spline is
 * interpolated through. Deserializer runs these steps in order and then clears IsCreating. Render
 * (OpenGL) and GetLineGraph (GDI+) draw the sampled spline and the helper points only after that.
 * Translate, Rotation and Scale build one extra matrix that drawing and both coordinate
 * conversions apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using QuanoVio.CephPro;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.Wrapper;
using TinySpline;


namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Geometry
{
    public class LvZoneActorBase : visGraphicActor
    {
        /// <summary>
        /// Raised by SynZoneHelpPoints with the point index, the zone type and the new x and y.
        /// </summary>
        public Action<int,ZoneType,float,float> SynZoneEvent;
        /// <summary>
        /// Set at the start of SetCephPointList, before the null check, so InitFlag reads true even
        /// when the list was rejected.
        /// </summary>
        private bool m_initflag = false;
        public Action HelperPointChangedEvent = null;
        public bool InitFlag { get { return m_initflag; } }
        protected bool DebugMode { get; set; }
        public QuanoVio.CephPro.Config.ZoneType CurZoneType { get { return m_zonegtype; } }
        public bool ColorState { set { m_colorState = value; } }
        public Color SetColor { set { m_setColor = value; } }
        public struct P
        {
            public float X, Y;
            public P(float x, float y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// The caller's landmark list, held by reference so names can be looked up in it.
        /// </summary>
        protected List<visCephPoint> refLandmarkPoints = null;
        /// <summary>
        /// The points the user can pick and drag; helper selection indices index into this array,
        /// and it must be set before drawing, bounding or picking.
        /// </summary>
        protected Vector2[] helperInterpolatePoints = null;
       
        /// <summary>
        /// The points the spline passes through; the base mergeInterpolatePoint leaves it as is, so
        /// an override must fill it before Deserializer builds the spline.
        /// </summary>
        protected Vector2[] interpolatePoints = null;

        protected QuanoVio.CephPro.Config.GlobalConfig config = QuanoVio.CephPro.Config.GlobalConfig.GetInstance(false);
        protected QuanoVio.CephPro.Config.ZoneType m_zonegtype = ZoneType.NoType;
       
        protected bool m_colorState = true;
        protected Color m_setColor = Color.Red;

        public int HelperControlPtsSize { get; set; } = 5;
        public int HelperControlPtsSelectedSize { get; set; } = 5;
        public Color HelperControlPtsColor { get; set; } = Color.WhiteSmoke;
        protected bool m_bShowPointFlag = true;
        /// <summary>
        /// Extra transform stacked by Translate, Rotation and Scale, applied after the base
        /// model-view matrix in Render and in both coordinate conversions.
        /// </summary>
        protected Matrix4 transMatrix = Matrix4.Identity;
        /// <summary>
        /// World position of the last left click, stored whether or not a helper point was hit.
        /// </summary>
        protected Vector2 lastPoint = new Vector2(0f);

        // 主关键点列表
        protected List<Vector2> landmarkPoints = new List<Vector2>();
        protected List<Vector2> baseLandmarkPts = new List<Vector2>();
        protected List<Vector2> baseHelperPts = new List<Vector2>();
        protected List<string> landmarkPtsName = new List<string>();

        /// <summary>
        /// Index into landmarkPtsName of the landmark last changed, or -1; mouse up resets it.
        /// </summary>
        protected int landmarkSelectedIndex = -1;
        protected int m_helperSelectedIndex = -1;
        protected int helperSelectedIndex { get { return m_helperSelectedIndex; } set { m_helperSelectedIndex = value; } }
        /// <summary>
        /// Holds the angle passed to FHRotate.
        /// </summary>
        protected double fhRotateAngle = 0d;

        /// <summary>
        /// Built by Deserializer; Render and GetLineGraph sample it, so it must exist before either
        /// runs.
        /// </summary>
        protected TinySpline.BSpline spline = null;
        public LvZoneActorBase()
        {

        }

        public virtual bool IsPointSelected()
        {
            if (m_helperSelectedIndex > -1)
            {
                return true;
            }
            return false;
        }
        public bool ShowPointFlag { set { m_bShowPointFlag = value; } }

        // 设置cephpoint集合
        // 初始化控制主关键点的列表

        public virtual void SetCephPointList(List<visCephPoint> landmarks)
        {
            // The flag is set before the null check, so InitFlag stays true even when the list is
            // rejected.
            m_initflag = true;
            if (landmarks != null)
            {
                this.refLandmarkPoints = landmarks;
            }
            else
            {
                logger.Error("landmarks is null.");
                return;
            }
            // Walks the required names in order, so landmarkPoints[i] belongs to
            // landmarkPtsName[i]; the first missing name stops the loop and leaves only the
            // earlier points added.
            for (int pind = 0; pind < this.landmarkPtsName.Count; pind++)
            {
                var pt = this.refLandmarkPoints.Find(s => s.PointName.Equals(this.landmarkPtsName[pind]));
                if (pt == null)
                {
                    logger.Error(this.landmarkPtsName[pind] + " can't find.");
                    return;
                }
                // The coordinates are copied into a new Vector2 now, and the point is appended, so
                // each call adds one more set after any already present.
                this.landmarkPoints.Add(new Vector2(pt.CoordX, pt.CoordY));
                // Each call subscribes another handler; the handler records where the changed
                // point sits in landmarkPtsName, giving -1 if its name is not among them.
                pt.OnChanged += (sender, args) =>
                {
                    this.landmarkSelectedIndex = this.landmarkPtsName.FindIndex(s => s.Equals((sender as visCephPoint).PointName));
                };

            }
        }
        protected virtual void InitializePtsName()
        {

        }

        protected virtual void mergeInterpolatePoint()
        {

        }

        public virtual System.Drawing.RectangleF GetBoundingBox()
        {
            // Starting from the float extremes lets the first point compared replace all four
            // bounds.
            float x_min = float.MaxValue;
            float y_min = float.MaxValue;
            float x_max = float.MinValue;
            float y_max = float.MinValue;

            // Helper and landmark points are combined in world space without transMatrix; e.g.
            // helpers (1,2), (4,0) and landmark (3,5) give x 1..4, y 0..5, so RectangleF(1, 0, 3,
            // 5).
            for (int i = 0; i < this.helperInterpolatePoints.Length; i++)
            {
                if (x_min > helperInterpolatePoints[i].X) x_min = helperInterpolatePoints[i].X;
                if (y_min > helperInterpolatePoints[i].Y) y_min = helperInterpolatePoints[i].Y;
                if (x_max < helperInterpolatePoints[i].X) x_max = helperInterpolatePoints[i].X;
                if (y_max < helperInterpolatePoints[i].Y) y_max = helperInterpolatePoints[i].Y;
            }
            for (int i = 0; i < this.landmarkPoints.Count; i++)
            {
                if (x_min > landmarkPoints[i].X) x_min = landmarkPoints[i].X;
                if (y_min > landmarkPoints[i].Y) y_min = landmarkPoints[i].Y;
                if (x_max < landmarkPoints[i].X) x_max = landmarkPoints[i].X;
                if (y_max < landmarkPoints[i].Y) y_max = landmarkPoints[i].Y;
            }
            // The third and fourth values are the width and height, as RectangleF expects. With
            // no points at all, the box is built from the float extreme values.
            return new RectangleF(x_min, y_min, x_max - x_min, y_max - y_min);
        }
        public virtual void SynZoneHelpPointsFunc(int pindex,ZoneType curtype, float nposx, float nposy)
        {

        }
        public virtual void SynZoneKeyPointsFunc(string pname, float nposx, float nposy, float lastposx, float lastposy)
        {
        }

        public void SynZoneHelpPoints(int pindex, ZoneType curtype, float nposx, float nposy)
        {
            // Does nothing when no handler is attached.
            this.SynZoneEvent?.Invoke(pindex, curtype, nposx, nposy);
        }
        public void FHRotate(double angle)
        {
            this.fhRotateAngle = angle;
        }

        protected void HelperPointChanged()
        {
            this.HelperPointChangedEvent?.Invoke();
        }

        public void Translate(Vector2 t)
        {
            // Post-multiplying with OpenTK's row-vector convention applies the new step after the
            // existing ones.
            this.transMatrix *= Matrix4.CreateTranslation(t.X, t.Y, 0.0f);
        }

        public void Rotation(Vector2 center, float angle)
        {
            // Move the center to the origin, rotate by angle in radians, then move back, so points
            // turn about center; e.g. after Translate(2,0), a quarter turn about the origin sends
            // (0,0) to (2,0) and then to (0,2).
            this.transMatrix *= Matrix4.CreateTranslation(-center.X, -center.Y, 0.0f);
            this.transMatrix *= Matrix4.CreateRotationZ(angle);
            this.transMatrix *= Matrix4.CreateTranslation(center.X, center.Y, 0.0f);
        }

        public void Scale(Vector2 center, float sx, float sy)
        {
            // The same move, transform, move back order as Rotation, so center stays fixed while
            // other points scale away from it.
            Translate(new Vector2(-center.X, -center.Y));
            this.transMatrix *= Matrix4.CreateScale(sx, sy, 1.0f);
            Translate(new Vector2(center.X, center.Y));
        }

        public Matrix4 TransMatrix { get { return this.transMatrix; } set { this.transMatrix = value; } }


        public virtual void GetLineGraph(ref Graphics gr)
        {
            // Nothing is drawn while hidden or still being created; the spline and helper array
            // are only ready after Deserializer.
            if (this.ShowFlag == false || this.landmarkPoints == null || this.IsCreating == true)
                return;
            // Each helper point becomes a 6-pixel disc centered on its projected position.
            using (SolidBrush brush = new SolidBrush(base.SelectedColor))
            {
            for (int i = 0; i < this.helperInterpolatePoints.Length; i++)
            {
                int x = 0, y = 0;
                CoordWorldToViewport(helperInterpolatePoints[i].X, helperInterpolatePoints[i].Y, ref x, ref y);
                // Viewport y counts up from the bottom while GDI+ counts down, so y is flipped
                // against the viewport height.
                y = base.m_nViewportRect[3] - y;
                gr.FillEllipse(brush, new RectangleF(x-3, y-3, 6,6));
            }
            }
            Color clg;
            if (this.m_colorState)
            {
                clg = config.IpsConfig.ColorZoneGraph;
            }
            else
            {
                clg = this.m_setColor;
            }
            using (Pen pen = new Pen(clg, 1.0f))
            {
            // Sample returns x,y pairs flattened into one list; 500 samples give 1000 values and
            // 499 segments joining each sample to the next.
            uint nsample = 500;
            var samples= this.spline.Sample(nsample);
            for (int i = 0; i < samples.Count/2-1; i++)
            {
                int x1 = 0, y1 = 0;
                this.CoordWorldToViewport((float)samples[2*i],(float)samples[2*i+1], ref x1, ref y1);
                y1 = base.m_nViewportRect[3] - y1;
                int x2 = 0, y2 = 0;
                this.CoordWorldToViewport((float)samples[2 * i+2], (float)samples[2 * i+3], ref x2, ref y2);
                y2 = base.m_nViewportRect[3] - y2;
                gr.DrawLine(pen,
                        new PointF(x1, y1),
                        new PointF(x2, y2));
            }
            }
        }
        public override void Render()
        {
            if (this.ShowFlag == false || this.landmarkPoints == null || this.IsCreating == true)
                return;

            // Saves the caller's model-view matrix so the transMatrix multiply below doesn't leak
            // into later drawing.
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();

            GL.LoadIdentity();
            GL.LoadMatrix(base.ModelViewMatrix);

            // Spline and helper points are drawn in the transformed space, matching the one the
            // coordinate conversions use.
            GL.MultMatrix(ref this.transMatrix);

            GL.Color4(base.PenColor);

            uint nsample = 500;
            var samples = this.spline.Sample(nsample);

            if (this.m_colorState)
            {
                GL.Color4(config.IpsConfig.ColorZoneGraph);
            }
            else
            {
                GL.Color4(this.m_setColor);
            }
            // Lines takes vertices in pairs, so each segment sends both ends and inner samples go
            // out twice.
            GL.Begin(PrimitiveType.Lines);
            for (int i = 0; i < samples.Count / 2 - 1; i++)
            {
                GL.Vertex2(samples[2*i],samples[2*i+1]);
                GL.Vertex2(samples[2*i+2],samples[2*i+3]);

            }
            GL.End();
            
            if(this.m_bShowPointFlag)
            {
            GL.PointSize(HelperControlPtsSize);
            GL.Begin(PrimitiveType.Points);
            GL.Color4(this.HelperControlPtsColor);
            for (int i = 0; i < this.helperInterpolatePoints.Length; i++)
            {
                GL.Vertex2(helperInterpolatePoints[i]);
            }
            GL.End();
            }

            // Drawn last, at its own size and color, so the selected point sits on top of the
            // plain helper dots.
            if (this.m_helperSelectedIndex > -1)
            {
                GL.PointSize(HelperControlPtsSelectedSize);
                GL.Begin(PrimitiveType.Points);
                GL.Color4(base.SelectedColor);
                GL.Vertex2(helperInterpolatePoints[this.m_helperSelectedIndex]);
                GL.End();
            }

            // Restores the matrix pushed at the start.
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();

        }

        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model, Keys key = Keys.None)
        {
            base.OnMouseDown(mouseButton, nMouseX, nMouseY, model, key);
            Vector2 mouseCoords = new Vector2();
            // The conversion includes transMatrix, so the click lands in the same space as
            // helperInterpolatePoints.
            CoordViewportToWorld(nMouseX, nMouseY, ref mouseCoords.X, ref mouseCoords.Y);
            if (base.IsCreating == false)
            {
                if (mouseButton == MouseButtons.Left)
                {
                    // A hit must fall within 0.01 world units of a helper point; otherwise the
                    // index becomes -1.
                    this.m_helperSelectedIndex = SelectedHelperInterpolatekPoint(mouseCoords, 0.01);
                    this.lastPoint = mouseCoords;
                }
            }
        }
        public bool IsHelperPointSelected()
        {
            if (this.m_helperSelectedIndex != -1) return true;
            return false;
        }

        public override void OnMouseUp(MouseButtons mouseButton, int nMouseX,  int nMouseY,visInteractModel model)
        {

            base.OnMouseUp(mouseButton, nMouseX, nMouseY,model);
            // Releasing any button ends both landmark and helper selection.
            this.landmarkSelectedIndex = -1;
            this.m_helperSelectedIndex = -1;
            if (this.helperInterpolatePoints == null || this.landmarkPoints == null)
                return;
        }
        protected int SelectedHelperInterpolatekPoint(Vector2 mouseCoords, double eps = 0.01)
        {
            // Linear scan in index order with a strict bound; the first point in range wins. With
            // eps 0.01, point (1,1) and a click at (1.005,1.005) are about 0.0071 apart, so it is
            // picked.
            for (int i = 0; i < this.helperInterpolatePoints.Length; i++)
            {
                if ((this.helperInterpolatePoints[i] - mouseCoords).Length < eps)
                {
                    return i;
                }
            }
            return -1;
        }
        public Vector2 LastPoint { set { this.lastPoint = value; } }
        public void CoordViewportToWorld(int nViewportCoordX, int nViewportCoordY, ref float fWorldCoordX, ref float fWorldCoordY)
        {
            double objCoordX = 0, objCoordY = 0, objCoordZ = 0;
            // Reads the stored model-view array element by element into a Matrix4.
            Matrix4 mat = new Matrix4((float)m_fModelViewMatrix[0], (float)m_fModelViewMatrix[1], (float)m_fModelViewMatrix[2], (float)m_fModelViewMatrix[3],
                    (float)m_fModelViewMatrix[4], (float)m_fModelViewMatrix[5], (float)m_fModelViewMatrix[6], (float)m_fModelViewMatrix[7],
                    (float)m_fModelViewMatrix[8], (float)m_fModelViewMatrix[9], (float)m_fModelViewMatrix[10], (float)m_fModelViewMatrix[11],
                    (float)m_fModelViewMatrix[12], (float)m_fModelViewMatrix[13], (float)m_fModelViewMatrix[14], (float)m_fModelViewMatrix[15]);
            // transMatrix comes first, just as Render loads the model-view matrix and then
            // multiplies by transMatrix, so unprojecting undoes the same transform used for
            // drawing.
            mat = this.transMatrix * mat;
            // Flattened back in the same element order it was read in, as the double array
            // gluUnProject takes.
            double[] modelViewMatrix = {
                        mat[0,0], mat[0,1], mat[0,2], mat[0,3],
                        mat[1,0], mat[1,1], mat[1,2], mat[1,3],
                        mat[2,0], mat[2,1], mat[2,2], mat[2,3],
                        mat[3,0], mat[3,1], mat[3,2], mat[3,3]
                          };
            double[] projMatrix = new double[16];
            for (int i = 0; i < 16; ++i)
            {
                projMatrix[i] = this.m_fProjectionMatrix[i];
            }

            // The viewport starts at 0,0; elements 2 and 3 give its width and height.
            int[] viewport = { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };

            // Unprojects at window depth 0.5; the returned z is dropped, so only x and y reach the
            // caller.
            GLU.gluUnProject(nViewportCoordX, nViewportCoordY, (double)0.5, modelViewMatrix, projMatrix, viewport, ref objCoordX, ref objCoordY, ref objCoordZ);

            fWorldCoordX = (float)objCoordX;
            fWorldCoordY = (float)objCoordY;
        }

        public void CoordWorldToViewport(float fWorldCoordX, float fWorldCoordY, ref int nViewportCoordX, ref int nViewportCoordY)
        {
           
            Matrix4 mat = new Matrix4((float)m_fModelViewMatrix[0], (float)m_fModelViewMatrix[1], (float)m_fModelViewMatrix[2], (float)m_fModelViewMatrix[3],
                    (float)m_fModelViewMatrix[4], (float)m_fModelViewMatrix[5], (float)m_fModelViewMatrix[6], (float)m_fModelViewMatrix[7],
                    (float)m_fModelViewMatrix[8], (float)m_fModelViewMatrix[9], (float)m_fModelViewMatrix[10], (float)m_fModelViewMatrix[11],
                    (float)m_fModelViewMatrix[12], (float)m_fModelViewMatrix[13], (float)m_fModelViewMatrix[14], (float)m_fModelViewMatrix[15]);
            // Same composite as CoordViewportToWorld, so converting one way and back lands on the
            // same world point, up to rounding.
            mat = this.transMatrix * mat;
            double[] modelViewMatrix = {
                        mat[0,0], mat[0,1], mat[0,2], mat[0,3],
                        mat[1,0], mat[1,1], mat[1,2], mat[1,3],
                        mat[2,0], mat[2,1], mat[2,2], mat[2,3],
                        mat[3,0], mat[3,1], mat[3,2], mat[3,3]
                          };
            double[] projMatrix = new double[16];
            for (int i = 0; i < 16; ++i)
            {
                projMatrix[i] = this.m_fProjectionMatrix[i];
            }

            // Every world point is projected with z fixed at 0.5.
            double objCoordX = fWorldCoordX, objCoordY = fWorldCoordY, objCoordZ = 0.5, 
                oCoordX = 0.0, oCoordY = 0.0, oCoordZ = 0.0;
            int[] viewport = { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };

            GLU.gluProject(objCoordX, objCoordY, objCoordZ, modelViewMatrix, projMatrix, viewport, 
                ref oCoordX, ref oCoordY, ref oCoordZ);

            // Casting truncates toward zero, e.g. 12.7 becomes 12; y stays bottom-up, so GDI+
            // callers flip it.
            nViewportCoordX = (int)(oCoordX);
            nViewportCoordY = (int)(oCoordY);
        }

        protected double[] Vector2Array2DoubleArray(Vector2[] pts)
        {
            // Interleaves coordinates, e.g. [(1,2),(3,4)] becomes [1,2,3,4], the flat layout a
            // two-dimensional BSpline interpolation reads.
            double[] doublepts = new double[pts.Length*2];
            for (int i = 0; i < pts.Length; i++)
            {
                doublepts[2*i] = pts[i].X;
                doublepts[2*i + 1] = pts[i].Y;
            }

            return doublepts;
        }

        // Rotate a point p by angle theta around point o
        protected Vector2 Rotate(Vector2 o, Vector2 p, double theta,float s=1.0f)
        {
            // Shifts p so o is the origin, applies the standard rotation by theta in radians with
            // scale s, then shifts back; e.g. o=(0,0), p=(1,0), theta=π/2, s=2 gives (0,2).
            p -= o;
            p = new Vector2((float)(Math.Cos(theta) * p.X - Math.Sin(theta) * p.Y)*s, (float)(Math.Cos(theta) * p.Y + Math.Sin(theta) * p.X)*s);
            p += o;
            return p;
        }

        public virtual void Serializer(out List<Vector2> helperPts)
        {
            // Copies the helper array into a new list.
            helperPts = new List<Vector2>(this.helperInterpolatePoints);
        }

        public virtual void Deserializer(List<visCephPoint> landmarks, List<Vector2> helperPts)
        {
            // Landmarks load first so mergeInterpolatePoint can combine them with the helper
            // points set next.
            this.SetCephPointList(landmarks);
            this.helperInterpolatePoints = helperPts.ToArray();
            // Must run before the spline is built, because it fills interpolatePoints.
            this.mergeInterpolatePoint();
            // A natural cubic interpolation in two dimensions, so the curve passes through every
            // point in interpolatePoints.
            this.spline = TinySpline.BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(this.interpolatePoints), 2);
            // Clearing IsCreating lets Render, GetLineGraph and helper picking run.
            base.IsCreating = false;

        }
    }
}
