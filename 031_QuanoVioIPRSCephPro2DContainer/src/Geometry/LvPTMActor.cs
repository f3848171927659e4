/*
 * Builds an editable closed curve for a zone with landmarks Ptm and Pt and five helper points. The
 * helpers are fitted from a fixed template by a similarity transform on the Ptm–Pt segment. They
 * are then merged with both landmarks into an eight-point loop whose last point repeats Ptm, and a
 * natural cubic spline is interpolated through it. During editing, a helper can be dragged
 * straight to the cursor. Dragging a landmark rotates and scales its tied helpers about the other
 * landmark, matching how the cursor turned and stretched around that fixed point.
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
using QuanoVio.SmartVPro.IPRS.CgLib;

using QuanoVio.CephPro.Config;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.CGL.BasicGeometry;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvPTMActor : LvZoneActorBase
    {
        /// <summary>
        /// Template Ptm and Pt are added in the same order as the names Ptm, Pt, so index 0 is Ptm
        /// throughout.
        /// </summary>
        public LvPTMActor()
        {
            this.m_zonegtype = ZoneType.ZONE_PT_PTM;
            this.m_actorType = visActorType.ACTOR_TYPE_PT_PTM;

            this.baseLandmarkPts.Add(new Vector2(0.3486f, 0.0351f));
            this.baseLandmarkPts.Add(new Vector2(0.3303f, 0.1933f));
            this.baseHelperPts.Add(new Vector2(0.3588f, 0.1505f));
            this.baseHelperPts.Add(new Vector2(0.3644f, 0.1847f));
            this.baseHelperPts.Add(new Vector2(0.366f, 0.2193f));
            this.baseHelperPts.Add(new Vector2(0.3502f, 0.2178f));
            // The array gets 8 slots for 5 helpers, 2 landmarks and the closing Ptm. The merge
            // writes 7 entries from orderFlag and then Ptm again as the 8th, closing the curve.
            this.baseHelperPts.Add(new Vector2(0.3354f, 0.1368f));

            this.helperInterpolatePoints = new Vector2[this.baseHelperPts.Count];
            this.interpolatePoints = new Vector2[this.baseHelperPts.Count + this.baseLandmarkPts.Count + 1];

            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("Ptm");
            this.landmarkPtsName.Add("Pt");
        }


        /// <summary>
        /// Fitting reads the landmarks set by the base call, the merge needs the fitted helpers,
        /// and the spline needs the merged loop. Mouse editing starts only once IsCreating is
        /// cleared.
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

        /// <summary>
        /// t aligns the template and measured Ptm–Pt midpoints, and s is the ratio of the segment
        /// lengths. The template span is (-0.0183, 0.1582), about 0.159 long, around (0.33945,
        /// 0.1142). Measured points lying exactly 0.1 to the right of the template give t = (0.1,
        /// 0) and s = 1.
        /// </summary>
        private void generateHelperInterpolatePoints()
        {
            Vector2 baseMid = (this.baseLandmarkPts[0] + this.baseLandmarkPts[1]) / 2;

            Vector2 mainLandmarkBaseMid = (this.landmarkPoints[0] + this.landmarkPoints[1]) / 2;

            Vector2 t = mainLandmarkBaseMid - baseMid;

            Vector2 baseDiff = this.baseLandmarkPts[1] - this.baseLandmarkPts[0];
            float baseDist = baseDiff.Length;

            Vector2 landMarkDiff = this.landmarkPoints[1] - this.landmarkPoints[0];
            float s = landMarkDiff.Length / baseDist;

            baseDiff = Vector2.Normalize(baseDiff);
            landMarkDiff = Vector2.Normalize(landMarkDiff);
            // Signed angle from the landmark direction to the template direction, applied as -theta.
            // Coincident landmarks give NaN.
            double theta = LvMathBase.SignedAngleU2V(landMarkDiff, baseDiff);

            for (int idx = 0; idx < this.helperInterpolatePoints.Length; ++idx)
            {
                // Each translated template helper is passed to Rotate about the measured midpoint.
                this.helperInterpolatePoints[idx] = Rotate(mainLandmarkBaseMid, (this.baseHelperPts[idx] + t), -theta, s);
            }
        }

        protected override void mergeInterpolatePoint()
        {
            // Pattern gives: Ptm, helpers 0 to 3, Ptm again (landmark counter 1 reads index 1 =
            // Pt? no, see below), helper 4. All seven entries are read; the loop stops at
            // Length-1, before the closing slot.
            int[] orderFlag = new int[] { 0, 1, 1, 1, 1, 0, 1 };
            // There are three counters: one walks the output slots, one the landmarks and one the
            // helpers. The flags yield Ptm, helpers 0 to 3, Pt, helper 4, so the landmarks sit at
            // slots 0 and 5.
            int totalInterpolateFlag = 0;
            int landmarkPointFlag = 0;
            int helperPointFlag = 0;
            for (; totalInterpolateFlag < this.interpolatePoints.Length - 1; ++totalInterpolateFlag)
            {
                switch (orderFlag[totalInterpolateFlag])
                {
                    case 0://landmarkPoints
                        {
                            this.interpolatePoints[totalInterpolateFlag] = this.landmarkPoints[landmarkPointFlag++];
                        }break;
                    case 1://helperInterpolatePoints
                        {
                            this.interpolatePoints[totalInterpolateFlag] = this.helperInterpolatePoints[helperPointFlag++];
                        }break;
                }
            }

            // Repeating Ptm in the final slot makes the spline start and end on it, which closes
            // the outline.
            this.interpolatePoints[this.interpolatePoints.Length - 1] = this.landmarkPoints[0];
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

            if (!this.IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.INTERACT_MODEL_DEFAULT)
            {
                // Hovering picks a helper within 0.01 of the cursor. The Hand cursor shows only
                // when a helper is picked and point markers are visible.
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
                // A picked helper takes precedence over a landmark and is placed exactly at the
                // cursor.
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

                    // Moving Ptm swings helper 4, which sits between Pt and the closing Ptm,
                    // around Pt. Moving Pt swings helper 0 and then helpers 1 to 4 around Ptm.
                    // Both calls for Pt use the same lastPoint, currentPos and centre, so they
                    // apply the same angle and scale.
                    if (this.landmarkSelectedIndex == 0)
                    {
                        int[] helperPtsIdx = new int[] { 4 };
                        this.updateHelperInterpolatePoints(1, helperPtsIdx, currentPos);
                    }
                    else if (this.landmarkSelectedIndex == 1)
                    {
                        int[] helperPtsIdx = new int[] { 0 };
                        this.updateHelperInterpolatePoints(0, helperPtsIdx, currentPos);

                        helperPtsIdx = new int[] { 1, 2, 3, 4 };
                        this.updateHelperInterpolatePoints(0, helperPtsIdx, currentPos);
                    }
                    
                    // With the index reset, one selection yields a single landmark step, and later
                    // moves fall to the helper branch.
                    this.landmarkSelectedIndex = -1;
                    this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                         Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
                }

                this.lastPoint = currentPos;
            }
        }

        /// <summary>
        /// Measures how the cursor turned and stretched around the fixed landmark at centerIdx, and
        /// applies that rotation and scale to each listed helper. Example: a centre at (0, 0),
        /// lastPoint (1, 0) and currentPos (0, 2) give scale 2 / 1 = 2 and the signed angle between
        /// (1, 0) and (0, 2). If lastPoint lies on the centre, the scale divides by zero.
        /// </summary>
        private void updateHelperInterpolatePoints(int centerIdx, int[] helperPtsIdx, Vector2 currentPos)
        {
            Vector2 from = this.landmarkPoints[centerIdx];

            Vector2 fromPt = this.lastPoint - from;
            Vector2 toPt = currentPos - from;

            double theta = LvMathBase.SignedAngleU2V(fromPt, toPt);

            float scale = Vector2.Distance(currentPos, from) / Vector2.Distance(this.lastPoint, from);

            for (int idx = 0; idx < helperPtsIdx.Length; ++idx)
            {
                this.helperInterpolatePoints[helperPtsIdx[idx]] = Rotate(from, this.helperInterpolatePoints[helperPtsIdx[idx]], theta, scale);
            }

            // The method re-merges after every call, so interpolatePoints is current even when a
            // caller makes two calls in a row.
            this.mergeInterpolatePoint();
        }
    }
}
