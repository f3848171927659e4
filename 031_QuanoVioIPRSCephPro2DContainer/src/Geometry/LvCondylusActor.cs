/*
 * Builds and edits the condylus curve, a natural cubic B-spline through ten points made from six
 * landmarks and four helper points. SetCephPointList fits a four-point helper template onto the
 * placed landmarks by matching the template's two reference points to the first two landmarks.
 * mergeInterpolatePoint then lays helpers and landmarks out in curve order, and the spline is
 * rebuilt from them. OnMouseMove reuses this chain: hovering picks a helper, and a left-button
 * move drags it, or drags a landmark and, for the first two landmarks, turns the helpers around
 * the other one.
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
using System.Windows.Forms;
using TinySpline;



namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvCondylusActor : LvZoneActorBase
    {
        /// <summary>
        /// Four helpers plus the six landmarks named in InitializePtsName give the ten merged
        /// spline points. The template landmarks and helpers share one coordinate frame, so their
        /// relative layout is what generateHelperInterpolatePoints reproduces.
        /// </summary>
        public LvCondylusActor()
        {
            this.m_actorType = visActorType.visCondylusActor;
            this.m_zonegtype = ZoneType.zoneCondylus;
            this.helperInterpolatePoints = new Vector2[4];
            this.interpolatePoints = new Vector2[10];
            this.baseLandmarkPts.Add(new Vector2(0.4891f, -0.3566f));
            this.baseLandmarkPts.Add(new Vector2(0.4492f, -0.5776f));
            this.baseHelperPts.Add(new Vector2(0.4617f, -0.3911f));
            this.baseHelperPts.Add(new Vector2(0.4293f, -0.4437f));
            this.baseHelperPts.Add(new Vector2(0.4091f, -0.4929f));
            this.baseHelperPts.Add(new Vector2(0.4123f, -0.5421f));
            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("LG");
            this.landmarkPtsName.Add("Me");
            this.landmarkPtsName.Add("Gn");
            this.landmarkPtsName.Add("Po");
            this.landmarkPtsName.Add("B");
            this.landmarkPtsName.Add("Id");
        }

        /// <summary>
        /// Order matters: the base call fills landmarkPoints, the helpers are derived from it, and
        /// the spline can only be built once all ten points are merged; clearing IsCreating then
        /// enables mouse editing.
        /// </summary>
        public override void SetCephPointList(List<visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            generateHelperInterpolatePoints();
            mergeInterpolatePoint();
            
            spline = BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(interpolatePoints), 2);
            IsCreating = false;
        }


        /// <summary>
        /// Any count other than six is logged and ignored. The points are appended to
        /// landmarkPoints, and helper 2 is set from entries 3 and 4: 1.3 times their distance back
        /// from entry 4 along a 30° direction. With entry 4 at (0,0) and entry 3 one unit away, L =
        /// 1.3 and helper 2 lands at about (-1.126, -0.65).
        /// </summary>
        public void SetLandmarkPoints(List<Vector2> pts)
        {
            if (pts.Count != 6)
            {
                logger.Error("landmark points not equal 6.");
                return;
            }

            for (int i = 0; i < pts.Count; i++)
            {
                this.landmarkPoints.Add(pts[i]);
            }

            float angle = MathHelper.DegreesToRadians(30.0f);
            float L = 1.3f * Vector2.Distance(this.landmarkPoints[3], this.landmarkPoints[4]);
            helperInterpolatePoints[2] =
                new Vector2((float)(this.landmarkPoints[4].X - Math.Cos(angle) * L), (float)(this.landmarkPoints[4].Y - Math.Sin(angle) * L));
            logger.Debug("set landmark done.");
        }


		/// <summary>
		/// Shifts each template helper by the offset between the template and placed midpoints of
		/// the first two landmarks, then passes it to Rotate about the placed midpoint with the
		/// signed angle and the segment length ratio. The template segment is about 0.2246 long, so
		/// landmarks 0.449 apart give a scale of about 2.
		/// </summary>
		private void generateHelperInterpolatePoints()
        {
			Vector2 centerPoint1 = (this.baseLandmarkPts[0] + this.baseLandmarkPts[1]) / 2;
            Vector2 centerPoint2 = (this.landmarkPoints[0] + this.landmarkPoints[1]) / 2;
            Vector2 deltaPoint = centerPoint2 - centerPoint1;

			Vector2 v1 = this.baseLandmarkPts[1] - this.baseLandmarkPts[0];
			float m1 = v1.Length;
			Vector2 v2 = this.landmarkPoints[1] - this.landmarkPoints[0];
			float m2 = v2.Length;
			float scale = m2 / m1;

			v1 = Vector2.Normalize(v1);
			v2 = Vector2.Normalize(v2);
			// The angle is signed, from the template segment to the placed one. If the first two placed landmarks
			// coincide, the length is zero, scale is 0 and the normalized directions are NaN.
			double angle = LvMathBase.SignedAngleU2V(v1, v2);
            for (int i = 0; i < helperInterpolatePoints.Length; i++)
            {
                helperInterpolatePoints[i] = this.Rotate(centerPoint2, this.baseHelperPts[i] + deltaPoint, angle, scale);
            }
        }


        /// <summary>
        /// Flag 0 takes the next landmark and 1 the next helper, giving landmark 0, helpers 0 to 3,
        /// then landmarks 1 to 5. Fewer than six landmarks or four helpers makes an index go out of
        /// range.
        /// </summary>
        protected override void mergeInterpolatePoint()
        {
            int[] idxFlag = { 0, 1, 1, 1, 1, 0, 0, 0, 0, 0 };
            int index_L = 0;
            int index_H = 0;
            for (int i = 0; i < this.interpolatePoints.Length; i++)
            {
                if (idxFlag[i] == 0)
                {
                    this.interpolatePoints[i] = this.landmarkPoints[index_L++];
                }
                else if (idxFlag[i] == 1)
                {
                    this.interpolatePoints[i] = this.helperInterpolatePoints[index_H++];
                }
            }
        }


        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            Vector2 mousePoint = new Vector2();
            CoordViewportToWorld(nMouseX, nMouseY, ref mousePoint.X, ref mousePoint.Y);

            if (!this.IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.visNormal)
            {
                // While hovering with no button, m_helperSelectedIndex holds the helper under the pointer, or -1 for
                // none. It is then used by the left-button moves that follow.
                this.m_helperSelectedIndex = this.SelectedHelperInterpolatekPoint(mousePoint);

                if (m_helperSelectedIndex > -1 && m_bShowPointFlag)
                    m_cursorWantToSet = Cursors.Hand;
                else
                    m_cursorWantToSet = Cursors.Default;
            }
            else if (!this.IsCreating && mouseButton == MouseButtons.Left && model == visInteractModel.visNormal) //移动点完成.
            {
                // A hovered helper takes priority over a landmark; it goes straight to the pointer
                // and the spline is refitted.
                if (m_helperSelectedIndex > -1)
                {
                    this.helperInterpolatePoints[m_helperSelectedIndex] = mousePoint;
                    this.mergeInterpolatePoint();
                    spline = BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(interpolatePoints), 2);
                    if (m_bShowPointFlag)
                        m_cursorWantToSet = Cursors.Hand;
                    else
                        m_cursorWantToSet = Cursors.Default;
                }
                else if (this.landmarkSelectedIndex > -1)
                {
                    // The landmark is written first so the merge inside
                    // updateHelperInterpolatePoints sees its new position. Dragging landmark 0
                    // turns the helpers about landmark 1, and the reverse, so the helpers follow
                    // the moved end; other landmarks only need a merge.
                    landmarkPoints[this.landmarkSelectedIndex] = mousePoint;
                    if(landmarkSelectedIndex == 0)
                    {
                        this.updateHelperInterpolatePoints(1, new int[] { 0, 1, 2, 3 }, mousePoint);
                    }
                    else if(landmarkSelectedIndex == 1)
                    {
                        this.updateHelperInterpolatePoints(0, new int[] { 0, 1, 2, 3 }, mousePoint);
                    }
                    else
                    {
                        this.mergeInterpolatePoint();
                    }
                    // The selection is cleared after one applied move, so this landmark moves
                    // again only once landmarkSelectedIndex is set anew.
                    this.landmarkSelectedIndex = -1;
                    spline = BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(interpolatePoints), 2);
                }
                // Updated last, because updateHelperInterpolatePoints measures the pointer's turn
                // and stretch from the previous position held here.
                this.lastPoint = mousePoint;
            }
        }


        /// <summary>
        /// Passes each listed helper to Rotate about a fixed landmark with the angle and distance
        /// ratio of the pointer's move around that landmark. Pivot (0,0), lastPoint (1,0) and
        /// currentPos (0,2) give a quarter-turn angle and a scale of 2. If lastPoint lies on the
        /// pivot, the scale divides by zero.
        /// </summary>
        private void updateHelperInterpolatePoints(int centerIdx, int[] helperPtsIdx, Vector2 currentPos)
        {
            Vector2 centerPoint = this.landmarkPoints[centerIdx];
            Vector2 v1 = this.lastPoint - centerPoint;
            Vector2 v2 = currentPos - centerPoint;
            double angle = LvMathBase.SignedAngleU2V(v1, v2);
            float scale = Vector2.Distance(currentPos, centerPoint) / Vector2.Distance(this.lastPoint, centerPoint);
            for (int i = 0; i < helperPtsIdx.Length; i++)
            {
                this.helperInterpolatePoints[helperPtsIdx[i]] =
                    this.Rotate(centerPoint, this.helperInterpolatePoints[helperPtsIdx[i]], angle, scale);
            }
            this.mergeInterpolatePoint();
        }
    }
}
