/*
 * Draws and edits the ear contour as a circle whose diameter runs from the single landmark to one
 * helper point. The helper starts as a template helper shifted by the landmark's offset from its
 * template position. Center and radius are recomputed from these two points after every change.
 * The circle is drawn with OpenGL for the view and as a 200-point polyline on a GDI+ Graphics.
 * Mouse down hit-tests the helper and records lastPoint; left-button moves then drag the helper
 * about the fixed landmark, or drag the landmark with the helper shifted along.
 */
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.CGL;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using TinySpline;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvEarContourActor : LvZoneActorBase
    {
        /// <summary>
        /// Other end of the diameter from landmarkPoints[0]; center and radius must be recomputed
        /// whenever either endpoint moves.
        /// </summary>
        Vector2 helperPoint;

        Vector2 center;
        float radius;

        /// <summary>
        /// True while the pointer is within hit distance of helperPoint; set on hover and mouse
        /// down, and read by the drag and render code.
        /// </summary>
        bool helperSelectedIndex = false;

        /// <summary>
        /// The template helper sits about 0.0531 below the template landmark in Y, so a newly
        /// placed circle has a radius of about 0.0266 world units.
        /// </summary>
        public LvEarContourActor()
        {
            this.m_zonegtype = ZoneType.zoneEarContour;
            this.m_actorType = visActorType.visEarContourActor;
            this.baseLandmarkPts.Add(new Vector2(-0.0987f,0.15463503f));
            this.baseHelperPts.Add(new Vector2(-0.0987f, 0.1015f));
            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("P");
        }

        /// <summary>
        /// Only the helper flag counts here; a selected landmark is not reported.
        /// </summary>
        public override bool IsPointSelected()
        {
            if (helperSelectedIndex == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// No interpolation points or spline are built; the circle comes from the landmark and
        /// helper alone.
        /// </summary>
        public override void SetCephPointList(List<visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            this.generateHelperInterpolatePoints();

            this.IsCreating = false;
        }

        /// <summary>
        /// A pure translation, so the circle keeps the template's diameter length and direction
        /// wherever the landmark is placed.
        /// </summary>
        private void generateHelperInterpolatePoints()
        {
            Vector2 deltaPoint = this.landmarkPoints[0] - this.baseLandmarkPts[0];
            helperPoint = this.baseHelperPts[0] + deltaPoint;

            this.center = (landmarkPoints[0] + helperPoint) / 2;
            this.radius = Vector2.Distance(landmarkPoints[0], helperPoint) / 2;
        }

        /// <summary>
        /// The corners of the square enclosing the circle give x = center.X - radius and width 2 ×
        /// radius, and the same for Y. For center (1,1) and radius 0.5, the result is (0.5, 0.5, 1,
        /// 1).
        /// </summary>
        public override System.Drawing.RectangleF GetBoundingBox()
        {
            float xMin = float.MaxValue;
            float yMin = float.MaxValue;
            float xMax = float.MinValue;
            float yMax = float.MinValue;

            List<Vector2> ps = new List<Vector2>();
            ps.Add(new Vector2(center.X - radius, center.Y - radius));
            ps.Add(new Vector2(center.X + radius, center.Y + radius));
            ps.Add(new Vector2(center.X + radius, center.Y - radius));
            ps.Add(new Vector2(center.X - radius, center.Y + radius));

            for (int i = 0; i < ps.Count; i++)
            {
                if (xMin > ps[i].X) xMin = ps[i].X;
                if (yMin > ps[i].Y) yMin = ps[i].Y;
                if (xMax < ps[i].X) xMax = ps[i].X;
                if (yMax < ps[i].Y) yMax = ps[i].Y;
            }

            return new RectangleF(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        /// <summary>
        /// t runs from -π to just under π in pointNumber steps, with sine on X and cosine on Y, so
        /// the first vertex is at (center.X, center.Y - radius). LineLoop joins the last vertex
        /// back to the first.
        /// </summary>
        private void DrawCircle(int pointNumber)
        {
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < pointNumber; i++)
            {
                float t = i * 1.0f / pointNumber;
                t = (float)((2 * t - 1) * Math.PI);
                GL.Vertex2(new Vector2((float)(center.X + radius * Math.Sin(t)), (float)(center.Y + radius * Math.Cos(t))));
            }
            GL.End();
        }

        public override void GetLineGraph(ref Graphics gr)
        {
            if (!this.ShowFlag || this.landmarkPoints == null || IsCreating) return;

            int pointNumber = 200;
            List<PointF> points = new List<PointF>();

            // Same sampling as DrawCircle, but DrawLines leaves the path open, so the short span
            // from the last sample back to the first is not drawn.
            for (int i = 0; i < pointNumber; i++)
            {
                float t = i * 1.0f / pointNumber;
                t = (float)((2 * t - 1) * Math.PI);
                Vector2 p = new Vector2((float)(center.X + radius * Math.Sin(t)), (float)(center.Y + radius * Math.Cos(t)));
                points.Add(new PointF(p.X, p.Y));
            }

            Color drawColor;
            // m_colorState selects the configured zone colour; otherwise the actor's own colour is
            // used, as in Render.
            if (m_colorState)
            {
                drawColor = config.IpsConfig.ColorZoneGraph;
            }
            else
            {
                drawColor = m_setColor;
            }
            // The pen is disposed when the using block ends; the Graphics stays owned by the
            // caller.
            using (Pen pen = new Pen(drawColor, 1f))
            {
                gr.DrawLines(pen, points.ToArray());
            }
        }


        public override void Render()
        {
            if (!this.ShowFlag || this.landmarkPoints == null || IsCreating) return;

            // The helper is drawn larger and in the selection colour while it is hovered or
            // grabbed.
            if (helperSelectedIndex == true)
            {
                GL.PointSize(this.HelperControlPtsSelectedSize);
                GL.Color4(this.SelectedColor);
            }
            else
            {
                GL.PointSize(this.HelperControlPtsSize);
                GL.Color4(this.HelperControlPtsColor);
            }

            // The model-view matrix is saved, replaced by the actor's view matrix times
            // transMatrix, and restored by the PopMatrix at the end, so the caller's matrix is
            // back in place afterwards.
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.LoadMatrix(this.ModelViewMatrix);
            GL.MultMatrix(ref transMatrix);

            /* pts */
            GL.Begin(PrimitiveType.Points);
            GL.Vertex2(helperPoint);
            GL.End();

            GL.Color4(this.PenColor);
            if (m_colorState)
            {
                GL.Color4(config.IpsConfig.ColorZoneGraph);
            }
            else
            {
                GL.Color4(this.m_setColor);
            }
            DrawCircle(200);
            GL.End();

            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();
        }

        /// <summary>
        /// The base handler is not called. This only hit-tests the helper and stores the press
        /// position in lastPoint, which the landmark drag in OnMouseMove measures from.
        /// </summary>
        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model, Keys key = Keys.None)
        {
            Vector2 mousePoint = new Vector2();
            CoordViewportToWorld(nMouseX, nMouseY, ref mousePoint.X, ref mousePoint.Y);

            if (!IsCreating && mouseButton == MouseButtons.Left)
            {
                this.helperSelectedIndex = this.SelectedHelperInterpolatekPoint(mousePoint);
                this.lastPoint = mousePoint;
            }
        }

        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            Vector2 mousePoint = new Vector2();
            CoordViewportToWorld(nMouseX, nMouseY, ref mousePoint.X, ref mousePoint.Y);

            // Hover updates the helper hit flag, which switches the cursor to a hand over the
            // helper.
            if (!IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.visNormal)
            {
                this.helperSelectedIndex = this.SelectedHelperInterpolatekPoint(mousePoint);
                if (model == visInteractModel.visNormal)
                {
                    if (this.helperSelectedIndex == false)
                        m_cursorWantToSet = Cursors.Default;
                    else
                        m_cursorWantToSet = Cursors.Hand;
                }
                else
                    m_cursorWantToSet = Cursors.Default;
            }
            else if (!IsCreating && mouseButton == MouseButtons.Left && model == visInteractModel.visNormal) //移动点完成.
            {
                // The landmark stays fixed, so moving the helper turns and resizes the circle
                // about it.
                if (helperSelectedIndex == true)
                {
                    this.updateHelperInterpolatePoints(mousePoint);
                    if (m_bShowPointFlag)
                        m_cursorWantToSet = Cursors.Hand;
                    else
                        m_cursorWantToSet = Cursors.Default;
                }
                else if (this.landmarkSelectedIndex > -1)
                {
                    // The landmark jumps to the pointer, while the helper moves by the pointer's
                    // travel since lastPoint. With lastPoint on the landmark, the whole circle
                    // shifts without changing size.
                    this.landmarkPoints[this.landmarkSelectedIndex] = mousePoint;
                    if (landmarkSelectedIndex == 0)
                    {
                        Vector2 deltaPoint = mousePoint - this.lastPoint;
                        this.helperPoint = this.helperPoint + deltaPoint;
                        this.center = (landmarkPoints[0] + helperPoint) / 2;
                        this.radius = Vector2.Distance(landmarkPoints[0], helperPoint) / 2;
                    }
                    // Clearing the index means a landmark is moved once per selection here.
                    this.landmarkSelectedIndex = -1;
                }
                this.lastPoint = mousePoint;
            }
        }

        /// <summary>
        /// Hit test by a strict world-space distance below eps, which defaults to 0.01.
        /// </summary>
        bool SelectedHelperInterpolatekPoint(Vector2 mouseCoords, double eps = 0.01)
        {
            if (Vector2.Distance(helperPoint, mouseCoords) < eps)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// With the landmark at (0,0) and the helper moved to (0,-0.1), the center becomes
        /// (0,-0.05) and the radius 0.05.
        /// </summary>
        void updateHelperInterpolatePoints(Vector2 currentPos)
        {
            this.helperPoint = currentPos;

            this.center = (landmarkPoints[0] + helperPoint) / 2;
            this.radius = Vector2.Distance(landmarkPoints[0], helperPoint) / 2;
        }

        /// <summary>
        /// Only the helper is written; Deserializer restores the landmark from the ceph point list.
        /// </summary>
        public override void Serializer(out List<Vector2> helperPts)
        {
            helperPts = new List<Vector2>();
            helperPts.Add(helperPoint);
        }

        /// <summary>
        /// Calls the base SetCephPointList, not this class's override, so the template helper is
        /// not regenerated and the saved one is used instead. helperPts needs at least one entry.
        /// </summary>
        public override void Deserializer(List<visCephPoint> landmarks, List<Vector2> helperPts)
        {
            base.SetCephPointList(landmarks);
            this.helperPoint = helperPts[0];
            this.center = (landmarkPoints[0] + helperPoint) / 2;
            this.radius = Vector2.Distance(landmarkPoints[0], helperPoint) / 2;
            this.IsCreating = false;
        }
    }
}
