/*
 * Builds an editable curve for a zone with landmarks Ba and S and seventeen helper points. The
 * helpers come from a fixed template fitted by a similarity transform: the template is shifted so
 * the Ba–S midpoints coincide, then turned and scaled about the measured midpoint to match the
 * measured Ba–S segment. The helpers and Ba are merged into a fixed order, and a natural cubic
 * spline is interpolated through them. During editing, a single helper can be dragged to the
 * cursor. Dragging Ba or S instead translates the group of helpers tied to that landmark by the
 * cursor step.
 */
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.CGL;
using QuanoVio.SmartVPro.IPRS.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephNEX.IPRS2D.Common;
using QuanoVio.SmartVPro.IPRS.Basic;
using OpenTK;
using OpenTK.Graphics;
using QuanoVio.SmartVPro.IPRS.Geometry.IndividualTooth;
using System.Diagnostics;
using QuanoVio.SmartVPro.IPRS.CgLib;

using QuanoVio.CephPro.Config;
using QuanoVio.SmartVPro.IPRS.Geometry;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvPFActor : LvZoneActorBase
    {
        /// <summary>
        /// The template has 2 landmarks and 17 helpers. The arrays are sized 17 and 19 and are
        /// later overwritten in place.
        /// </summary>
        public LvPFActor()
        {
            this.m_zonegtype = ZoneType.ZONE_PF;
            this.m_actorType = visActorType.ACTOR_TYPE_PF;

            this.baseLandmarkPts.Add(new Vector2(-0.28132f, -0.085894f));
            this.baseLandmarkPts.Add(new Vector2(-0.095861f, 0.25272f));

            this.baseHelperPts.Add(new Vector2(0.09337f, 0.401492f));
            this.baseHelperPts.Add(new Vector2(0.10738f, 0.339253f));
            this.baseHelperPts.Add(new Vector2(0.11204f, 0.31902f));
            this.baseHelperPts.Add(new Vector2(0.10271f, 0.23498f));
            this.baseHelperPts.Add(new Vector2(-0.0018945f, 0.13072f));

	        this.baseHelperPts.Add(new Vector2(-0.1136f, 0.034236f));
	        this.baseHelperPts.Add(new Vector2(-0.25765f, 0.04167f));
	        this.baseHelperPts.Add(new Vector2(-0.19324f, 0.16293f));
	        this.baseHelperPts.Add(new Vector2(-0.1425f, 0.2791f));
	        this.baseHelperPts.Add(new Vector2(-0.11746f, 0.29175f));

	        this.baseHelperPts.Add(new Vector2(-0.13451f, 0.24818f));
	        this.baseHelperPts.Add(new Vector2(-0.094724f, 0.22734f));
	        this.baseHelperPts.Add(new Vector2(-0.049256f, 0.25954f));
	        this.baseHelperPts.Add(new Vector2(-0.028417f, 0.29743f));
	        this.baseHelperPts.Add(new Vector2(0.014006f, 0.31746f));
	        this.baseHelperPts.Add(new Vector2(0.056022f, 0.317463f));
	        this.baseHelperPts.Add(new Vector2(0.19608f, 0.334588f));

            this.helperInterpolatePoints = new Vector2[this.baseHelperPts.Count]; 
            this.interpolatePoints = new Vector2[this.baseHelperPts.Count + this.baseLandmarkPts.Count];

            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("Ba");
            this.landmarkPtsName.Add("S");
        }

        /// <summary>
        /// Helper fitting needs both measured landmarks from the base call, and the spline needs
        /// the merged array. IsCreating is cleared only after both are ready, which enables mouse
        /// editing.
        /// </summary>
        public override void SetCephPointList(List<visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            this.generateHelperInterpolatePoints();
            this.mergeInterpolatePoint();

            this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                       Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);

            this.IsCreating = false;
        }

        private void generateHelperInterpolatePoints()
        {
            // t maps the template Ba–S midpoint onto the measured one, and s is the ratio of the
            // measured to the template Ba–S distance. The template span is (0.185459, 0.338614),
            // about 0.386 long, so a measured distance of 0.772 gives s ≈ 2.
            Vector2 baseMid = (this.baseLandmarkPts[0] + this.baseLandmarkPts[1]) / 2;

            Vector2 mainLandmarkBaseMid = (this.landmarkPoints[0] + this.landmarkPoints[1]) / 2;

            Vector2 t = mainLandmarkBaseMid - baseMid;

            Vector2 baseDiff = this.baseLandmarkPts[1] - this.baseLandmarkPts[0];
            float baseDist = baseDiff.Length;

            Vector2 landMarkDiff = this.landmarkPoints[1] - this.landmarkPoints[0];
            float s = landMarkDiff.Length / baseDist;

            baseDiff = Vector2.Normalize(baseDiff);
            landMarkDiff = Vector2.Normalize(landMarkDiff);
            // theta is the signed angle from the measured direction back to the template
            // direction, so -theta turns the template onto the measured direction. Normalize of a
            // zero-length difference (Ba equal to S) yields NaN.
            double theta = LvMathBase.SignedAngleU2V(landMarkDiff, baseDiff);

            this.logger.Debug(string.Format("t {0}, s {1}, theta {2}", t, s, theta));

            for (int idx = 0; idx < this.helperInterpolatePoints.Length; ++idx)
            {
                // Each helper is translated by t first. Rotate then works about the measured
                // midpoint with -theta and s, so the template keeps its shape relative to Ba and
                // S.
                this.helperInterpolatePoints[idx] = Rotate(mainLandmarkBaseMid, (this.baseHelperPts[idx] + t), -theta, s);
            }
        }

        /// <summary>
        /// The curve order is helpers 0 to 5, Ba, helpers 6 to 15, then helper 2 again and helper
        /// 16 in the last two slots, which fills all 19 slots. Of the two landmarks, only Ba is
        /// placed in the curve.
        /// </summary>
        protected override void mergeInterpolatePoint()
        {
            for (int indx = 0; indx < 6; ++indx)
            {
                this.interpolatePoints[indx] = this.helperInterpolatePoints[indx];
            }

            this.interpolatePoints[6] = this.landmarkPoints[0];

            // Slot indx + 7 takes helper indx + 6, so slots 7 to 16 hold helpers 6 to 15.
            for (int indx = 0; indx < 10; ++indx)
            {
                this.interpolatePoints[indx + 7] = this.helperInterpolatePoints[indx + 6];
            }

            this.interpolatePoints[17] = this.helperInterpolatePoints[2];
            this.interpolatePoints[18] = this.helperInterpolatePoints[16];
        }

        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            if (this.IsCreating || !this.ShowFlag)
            {
                return;
            }

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            Vector2 currentPos = new Vector2();
            this.CoordViewportToWorld(nMouseX, nMouseY, ref currentPos.X, ref currentPos.Y);

            // Hovering only updates the picked helper index and the cursor. The Hand cursor
            // appears only when point markers are shown.
            if (!this.IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.INTERACT_MODEL_DEFAULT)
            {
                this.m_helperSelectedIndex = this.SelectedHelperInterpolatekPoint(currentPos, 0.01);
                if (this.m_helperSelectedIndex > -1 && this.m_bShowPointFlag)
                {
                    this.m_cursorWantToSet = Cursors.Hand;
                }
                else
                {
                    this.m_cursorWantToSet = Cursors.Default;
                }
            }
            else if (!this.IsCreating && mouseButton == MouseButtons.Left && model == visInteractModel.INTERACT_MODEL_DEFAULT)
            {
                // A picked helper goes exactly to the cursor, and then the array is re-merged and
                // the spline refitted.
                if (this.m_helperSelectedIndex > -1)
                {
                    this.helperInterpolatePoints[this.m_helperSelectedIndex] = currentPos;
                    this.mergeInterpolatePoint();
                    this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                          Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
                    if (this.m_bShowPointFlag)
                    {
                        this.m_cursorWantToSet = Cursors.Hand;
                    }
                    else
                    {
                        this.m_cursorWantToSet = Cursors.Default;
                    }
                }
                else if (this.landmarkSelectedIndex > -1)
                {
                    this.landmarkPoints[this.landmarkSelectedIndex] = currentPos;

                    // Ba carries helpers 0 to 7, and S carries helpers 2 and 7 to 16. Helpers 2
                    // and 7 belong to both groups. Both groups move by a pure translation of
                    // currentPos - lastPoint, without the rotation used in the initial fit.
                    if (this.landmarkSelectedIndex == 0)
                    {
                        int[] helperPtsIdx = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                        this.updateHelperInterpolatePoints(helperPtsIdx, currentPos);
                    }
                    else if (this.landmarkSelectedIndex == 1)
                    {
                        int[] helperPtsIdx = new int[] { 2, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
                        this.updateHelperInterpolatePoints(helperPtsIdx, currentPos);
                    }

                    // With the index reset, one selection yields a single landmark step.
                    this.landmarkSelectedIndex = -1;
                    this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                         Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
                }

                // lastPoint is refreshed on every left-button move, so the next step's delta
                // starts from here.
                this.lastPoint = currentPos;
            }
        }

        /// <summary>
        /// Adds currentPos - lastPoint to each listed helper, then re-merges so the moved landmark
        /// and helpers reach interpolatePoints before the caller refits the spline.
        /// </summary>
        private void updateHelperInterpolatePoints(int[] helperPtsIdx, Vector2 currentPos)
        {
            Vector2 toVector = currentPos - this.lastPoint;
            for (int idx = 0; idx < helperPtsIdx.Length; ++idx)
            {
                this.helperInterpolatePoints[helperPtsIdx[idx]] += toVector;
            }
            this.mergeInterpolatePoint();
        }
    }
}
