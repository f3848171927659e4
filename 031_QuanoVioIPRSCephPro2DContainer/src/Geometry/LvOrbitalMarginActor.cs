/*
 * Builds an editable curve for a zone with one landmark, Or, and six helper points. When landmarks
 * arrive, each helper is placed by shifting its fixed template coordinate by the offset that takes
 * the template Or to the measured Or. The helpers and Or are then merged into one ordered array,
 * and a natural cubic spline is interpolated through it. During editing, the user can drag one
 * helper to the cursor, or drag Or so that all helpers follow it by the same step. Each change
 * re-merges the array and rebuilds the spline.
 */
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.CGL;
using QuanoVio.SmartVPro.IPRS.Data;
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

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvOrbitalMarginActor : LvZoneActorBase
    { 
        /// <summary>
        /// Template coordinates for Or and six helpers. The arrays are sized once here (6 helpers,
        /// 7 curve points) and are then overwritten in place by the merge and drag code.
        /// </summary>
        public LvOrbitalMarginActor()
        {
            this.m_zonegtype = ZoneType.ZONE_BOX;
            this.m_actorType = visActorType.ACTOR_TYPE_ORBITAL_BOX;
            
            this.baseLandmarkPts.Add(new Vector2(0.62f, 0.23f));

            this.baseHelperPts.Add(new Vector2(0.661f, 0.246f));
            this.baseHelperPts.Add(new Vector2(0.595f, 0.264f));
            this.baseHelperPts.Add(new Vector2(0.581f, 0.314f));
            this.baseHelperPts.Add(new Vector2(0.593f, 0.386f));
            this.baseHelperPts.Add(new Vector2(0.622f, 0.435f));
            this.baseHelperPts.Add(new Vector2(0.663f, 0.51f));

            this.helperInterpolatePoints = new Vector2[this.baseHelperPts.Count];
            this.interpolatePoints = new Vector2[this.baseHelperPts.Count + this.baseLandmarkPts.Count];

            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("Or");
        }

        /// <summary>
        /// The order matters. The base call comes first because helper placement reads
        /// landmarkPoints[0]. The merge needs the placed helpers, and the spline needs the merged
        /// array. IsCreating is cleared last because OnMouseMove ignores input until then.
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
        /// This is a pure translation, with no rotation or scale. Example: a measured Or at (0.72,
        /// 0.33) gives an offset of (0.10, 0.10), so helper 0 at (0.661, 0.246) lands at (0.761,
        /// 0.346).
        /// </summary>
        private void generateHelperInterpolatePoints()
        {
            Vector2 mainLandmarkBaseDir = this.landmarkPoints[0] - this.baseLandmarkPts[0];

            for (int id = 0; id < this.helperInterpolatePoints.Length; ++id)
            {
                this.helperInterpolatePoints[id] = this.baseHelperPts[id] + mainLandmarkBaseDir;
            }
        }

        /// <summary>
        /// The curve order is helper 0, Or, then helpers 1 to 5, so Or is the second spline point.
        /// The bound 2 + 5 covers slots 2 to 6, and slot idx takes helper idx - 1.
        /// </summary>
        protected override void mergeInterpolatePoint()
        {
            this.interpolatePoints[0] = this.helperInterpolatePoints[0];
            this.interpolatePoints[1] = this.landmarkPoints[0];

            for (int idx = 2; idx < 2 + 5; ++idx)
            {
                this.interpolatePoints[idx] = this.helperInterpolatePoints[idx - 1];
            }
        }

        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // No editing happens before SetCephPointList has placed the points, and none while the
            // actor is hidden.
            if (this.IsCreating || !this.ShowFlag)
            {
                return;
            }

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            Vector2 currentPos = new Vector2();
            this.CoordViewportToWorld(nMouseX, nMouseY, ref currentPos.X, ref currentPos.Y);

            // Hover only picks the helper under the cursor; the pick in m_helperSelectedIndex is reused by the drag
            // branch below.
            if (!this.IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.INTERACT_MODEL_DEFAULT)
            {
                // The 0.01 tolerance is passed with the world-space cursor position. The index
                // stays -1 when no helper is picked, which the checks below rely on.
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
                // A picked helper takes precedence over a selected landmark. The helper jumps
                // straight to the cursor instead of moving by a step.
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

                    // Or is the only landmark, so moving it translates all six helpers by the
                    // cursor step since lastPoint, which keeps the curve's shape.
                    if (this.landmarkSelectedIndex == 0)
                    {
                        int[] helperPtsIdx = new int[] { 0, 1, 2, 3, 4, 5 };
                        this.updateHelperInterpolatePoints(helperPtsIdx, currentPos);
                    }

                    // The landmark selection is cleared after one move step, so further moves with
                    // the button held only act on helper m_helperSelectedIndex.
                    this.landmarkSelectedIndex = -1;
                    this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                         Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
                }

                // lastPoint is stored on every left-button move, so the next step in
                // updateHelperInterpolatePoints is measured from here.
                this.lastPoint = currentPos;
            }
        }

        /// <summary>
        /// Adds the same step to each listed helper, then re-merges so interpolatePoints picks up
        /// both the moved landmark and the moved helpers. The caller rebuilds the spline.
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
