/*
 * Builds and edits a lower jaw outline as a natural cubic spline through eight named landmarks
 * interleaved with eleven helper points. SetCephPointList places one helper at a fixed 3° tilt
 * from R1 and fits a first spline through the landmarks and that helper. It samples that spline to
 * place the other helpers, then merges all 19 points in a fixed order and refits. Dragging a
 * helper moves only that point, while dragging a landmark rotates and scales the helpers on its
 * adjacent spans about the neighbouring landmark, measured from lastPoint. Every edit re-runs
 * mergeInterpolatePoint before the spline is rebuilt.
 */
using QuanoVio.CephNEX.IPRS2D.CommonLib.Geometry;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.CGL;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TinySpline;

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public class LvLowerJawActor : LvZoneActorBase
    {
        public LvLowerJawActor()
        {
            m_zonegtype = QuanoVio.CephPro.Config.ZoneType.LowerJaw;
            m_actorType = QuanoVio.SmartVPro.IPRS.Geometry.visActorType.ACT_LOWJAWZONE;

            // Eleven helpers: slot 1 is placed geometrically from R1 and R3, while slot 0 and
            // slots 2–10 are sampled from the first spline.
            helperInterpolatePoints = new Vector2[9 + 2];
            // 19 = 8 landmarks + 11 helpers, matching the count of 0s and 1s in the layout table
            // of mergeInterpolatePoint.
            interpolatePoints = new Vector2[8 + 11];

            InitializePtsName();
        }

        #region Overriders

        /// <summary>
        /// The list order fixes the landmark indices used throughout: 0 R1, 1 R3, 2 Co, 3 Co_1, 4
        /// Ar, 5 Go, 6 Go_1, 7 Me. SynZoneKeyPointsFunc maps a name to its landmarkPoints slot by
        /// this order.
        /// </summary>
        protected override void InitializePtsName()
        {
            landmarkPtsName.Add("R1");
            landmarkPtsName.Add("R3");
            landmarkPtsName.Add("Co");
            landmarkPtsName.Add("Co_1");
            landmarkPtsName.Add("Ar");
            landmarkPtsName.Add("Go");
            landmarkPtsName.Add("Go_1");
            landmarkPtsName.Add("Me");
        }

        public override void SetCephPointList(List<CephPro.MethodDataSet.visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            // R1, R3
            float angle = MathHelper.DegreesToRadians(3.0f);
            // Helper 1 starts at the R1–R3 distance from R1, tilted 3° from the +Y axis toward +X;
            // e.g. a distance of 0.1 gives an offset of about (0.0052, 0.0999).
            float distance = (landmarkPoints[0] - landmarkPoints[1]).Length;
            helperInterpolatePoints[1] = new Vector2(
                (float)(landmarkPoints[0].X + Math.Sin(angle) * distance),
                (float)(landmarkPoints[0].Y + Math.Cos(angle) * distance));

            // The first spline passes only through the eight landmarks and helper 1, giving a
            // rough curve to sample the other helpers from; the second fit then passes through all
            // 19 merged points. The 2 is the point dimension.
            updateBaseInterpolatePoints();
            spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(baseInterpolatePts), 2);
            generateHelperInterpolatePoints();
            mergeInterpolatePoint();
            spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);

            IsCreating = false;
        }

        /// <summary>
        /// Must run after the base spline is built and before the merge, since it reads the spline
        /// and fills helper slots that the merge consumes.
        /// </summary>
        private void generateHelperInterpolatePoints()
        {
            // Helper 0 comes from parameter 0.04 near the R1 end. Helper 1 is skipped in the loop
            // below, so its geometric placement is kept.
            var resultDouble = spline.Eval(0.04).Result;
            helperInterpolatePoints[0] = new Vector2((float)resultDouble[0], (float)resultDouble[1]);

            float[] helperInterpolateSrN = new[]
            {
                0.17f, 0.21f, 0.28f, 0.32f,
                0.66f, 0.69f, 0.72f,
                0.92f, 0.97f
            };
            for (int i = 0; i < helperInterpolateSrN.Length; ++i)
            {
                resultDouble = spline.Eval(helperInterpolateSrN[i]).Result;
                helperInterpolatePoints[i + 2] = new Vector2((float)resultDouble[0], (float)resultDouble[1]);
            }
        }

        /// <summary>
        /// Walks the table: 0 takes the next landmark and 1 takes the next helper. The curve order
        /// is therefore R1, helpers 0–3, R3, helpers 4–5, Co, Co_1, Ar, helpers 6–8, Go, Go_1,
        /// helpers 9–10, Me. The table must keep eight 0s and eleven 1s to match both arrays.
        /// </summary>
        protected override void mergeInterpolatePoint()
        {
            int[] interpolatePtsType = new[]
            {
                0, 1, 1, 1, 1, 0,
                1, 1, 0, 0, 0,
                1, 1, 1, 0, 0,
                1, 1, 0
            };
            for (int i = 0, j = 0, k = 0; i < interpolatePoints.Length; ++i)
            {
                if (interpolatePtsType[i] == 0)
                    interpolatePoints[i] = landmarkPoints[j++];
                else if (interpolatePtsType[i] == 1)
                    interpolatePoints[i] = helperInterpolatePoints[k++];
            }
        }

        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // No editing while the outline is being created or is hidden.
            if (m_IsCreating || !m_ShowFlag)
                return;

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            // get mouse world coordinates.
            Vector2 pos = new Vector2();
            CoordViewportToWorld(nMouseX, nMouseY, ref pos.X, ref pos.Y);

            // Hovering with no button hit-tests the helpers with a tolerance of 0.008; the index
            // kept here is what a later left-button drag moves.
            if (!m_IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.Model_Drag)
            {
                helperSelectedIndex = SelectedHelperInterpolatekPoint(pos, 0.008);

                if (helperSelectedIndex > -1 && m_bShowPointFlag)
                {
                    m_cursorWantToSet = Cursors.Hand;
                }
                else
                {
                    m_cursorWantToSet = Cursors.Default;
                }
            }
            else if (!m_IsCreating && mouseButton == MouseButtons.Left && model == visInteractModel.Model_Drag)
            {
                if (helperSelectedIndex > -1)
                {
                    // A dragged helper follows the cursor directly; only the merge and refit are
                    // needed, since no other point depends on it.
                    helperInterpolatePoints[helperSelectedIndex] = pos;
                    HelperPointChanged();

                    mergeInterpolatePoint();
                    spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);

                    if (m_bShowPointFlag)
                    {
                        m_cursorWantToSet = Cursors.Hand;
                    }
                    else
                    {
                        m_cursorWantToSet = Cursors.Default;
                    }

                    // Reports the new helper position with its index and zone type;
                    // SynZoneHelpPointsFunc below accepts such updates only when the zone type
                    // matches.
                    SynZoneHelpPoints(helperSelectedIndex, CurZoneType, pos.X, pos.Y);
                }
                else if (landmarkSelectedIndex > -1)
                {
                    landmarkPoints[landmarkSelectedIndex] = pos;

                    // Each landmark carries the helpers on its neighbouring spans, pivoting about
                    // the landmark at the span's other end. For example, moving R1 turns helpers
                    // 0–3 about R3, and moving R3 turns helpers 0–3 about R1 and helpers 4–5 about
                    // Co. Co_1 has no adjacent helpers, so only the merge runs.
                    if (landmarkSelectedIndex == 0) // R1
                        updateHelperInterpolatePoints(1, new[] { 0, 1, 2, 3 }, pos);
                    else if (landmarkSelectedIndex == 1) // R3
                    {
                        updateHelperInterpolatePoints(0, new[] { 0, 1, 2, 3 }, pos);
                        updateHelperInterpolatePoints(2, new[] { 4, 5 }, pos);
                    }
                    else if (landmarkSelectedIndex == 2) // Co
                        updateHelperInterpolatePoints(1, new[] { 4, 5 }, pos);
                    else if (landmarkSelectedIndex == 4) // Ar
                        updateHelperInterpolatePoints(5, new[] { 6, 7, 8 }, pos);
                    else if (landmarkSelectedIndex == 5) // Go
                        updateHelperInterpolatePoints(4, new[] { 6, 7, 8 }, pos);
                    else if (landmarkSelectedIndex == 6) // Go1
                        updateHelperInterpolatePoints(7, new[] { 9, 10 }, pos);
                    else if (landmarkSelectedIndex == 7) // Me
                        updateHelperInterpolatePoints(6, new[] { 9, 10 }, pos);
                    else
                        mergeInterpolatePoint();
                    // landmark selected index rest.
                    landmarkSelectedIndex = -1;
                    spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);
                }

                // Stored after the update so the next move event measures rotation and scale from
                // this position.
                lastPoint = pos;
            }
        }

        /// <summary>
        /// Applies a landmark move made elsewhere by name, with the same helper handling as a
        /// landmark drag. An unknown name changes nothing but still clears the landmark selection.
        /// </summary>
        public override void SynZoneKeyPointsFunc(string pname, float nposx, float nposy, float lastposx, float lastposy)
        {
            int pindex = landmarkPtsName.FindIndex(s => s.Equals(pname));

            if (pindex != -1)
            {
                // LastPoint is set to the previous position before the helper update and to the
                // new one afterwards.
                LastPoint = new Vector2(lastposx, lastposy);
                landmarkPoints[pindex] = new Vector2(nposx, nposy);

                if (pindex == 0) // R1
                    updateHelperInterpolatePoints(1, new[] { 0, 1, 2, 3 }, new Vector2(nposx, nposy));
                else if (pindex == 1) // R3
                {
                    updateHelperInterpolatePoints(0, new[] { 0, 1, 2, 3 }, new Vector2(nposx, nposy));
                    updateHelperInterpolatePoints(2, new[] { 4, 5 }, new Vector2(nposx, nposy));
                }
                else if (pindex == 2) // Co
                    updateHelperInterpolatePoints(1, new[] { 4, 5 }, new Vector2(nposx, nposy));
                else if (pindex == 4) // Ar
                    updateHelperInterpolatePoints(5, new[] { 6, 7, 8 }, new Vector2(nposx, nposy));
                else if (pindex == 5) // Go
                    updateHelperInterpolatePoints(4, new[] { 6, 7, 8 }, new Vector2(nposx, nposy));
                else if (pindex == 6) // Go1
                    updateHelperInterpolatePoints(7, new[] { 9, 10 }, new Vector2(nposx, nposy));
                else if (pindex == 7) // Me
                    updateHelperInterpolatePoints(6, new[] { 9, 10 }, new Vector2(nposx, nposy));
                else mergeInterpolatePoint();

                spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);
                LastPoint = new Vector2(nposx, nposy);
            }

            landmarkSelectedIndex = -1;
        }

        public override void SynZoneHelpPointsFunc(int pindex, QuanoVio.CephPro.Config.ZoneType curtype, float nposx, float nposy)
        {
            // Ignores negative indices and updates meant for another zone type.
            if (pindex > -1 && curtype == CurZoneType)
            {
                helperInterpolatePoints[pindex] = new Vector2(nposx, nposy);
                mergeInterpolatePoint();

                spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(interpolatePoints), 2);
            }
        }

        #endregion Overriders

        #region Privates

        // Base Interpolation Points.
        private readonly Vector2[] baseInterpolatePts = new Vector2[9];

        /// <summary>
        /// Nine points in curve order: R1, helper 1, then landmarks R3 through Me. The other
        /// helpers are left out because they are sampled from the curve these points define.
        /// </summary>
        private void updateBaseInterpolatePoints()
        {
            baseInterpolatePts[0] = landmarkPoints[0]; // R1
            baseInterpolatePts[1] = helperInterpolatePoints[1]; // R1R3
            for (int i = 1; i < 8; ++i)
                baseInterpolatePts[1 + i] = landmarkPoints[i];
        }

        /// <summary>
        /// Rotates and scales the listed helpers about landmark centerIdx by the change from
        /// lastPoint to currentPos as seen from that center. It uses the signed angle between the
        /// two offsets and the ratio of their lengths; e.g. last at distance 0.05 and current at
        /// 0.06 give scale 1.2. lastPoint must differ from the center for the ratio to be finite.
        /// It ends with a merge but leaves the spline refit to the caller.
        /// </summary>
        private void updateHelperInterpolatePoints(int centerIdx, int[] helperPtsIdx, Vector2 currentPos)
        {
            var centerPos = landmarkPoints[centerIdx];
            var u = lastPoint - centerPos;
            var v = currentPos - centerPos;
            double angle = LvMathBase.SignedAngleU2V(u, v);
            float scale = (currentPos - centerPos).Length / (lastPoint - centerPos).Length;
            // update helper points
            for (int i = 0; i < helperPtsIdx.Length; ++i)
                helperInterpolatePoints[helperPtsIdx[i]] = Rotate(centerPos, helperInterpolatePoints[helperPtsIdx[i]],
                    angle, scale);
            // re-merge
            mergeInterpolatePoint();
        }

        #endregion Privates
    }
}
