/*
 * Builds an editable curve for a zone with five landmarks (Pr, A, ANS, PNS, UG) and twelve helper
 * points. Helpers 0 to 6 are fitted from a template by a similarity transform on the ANS–PNS
 * segment, and helpers 7 to 11 by a second transform on the UG–PNS segment, so PNS anchors both
 * groups. The points are merged into a fixed 17-point order, and a natural cubic spline is
 * interpolated through them. During editing, a helper can be dragged to the cursor. Dragging ANS,
 * PNS or UG rotates and scales the helper groups on their segments about the other end, while
 * dragging Pr or A moves only that landmark.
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
using TinySpline;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvUpperJawActor : LvZoneActorBase
    {
        /// <summary>
        /// The template order matches the names Pr, A, ANS, PNS, UG. The arrays hold 12 helpers and
        /// 17 curve points and are overwritten in place.
        /// </summary>
        public LvUpperJawActor()
        {
            this.m_zonegtype = ZoneType.ZONE_UPPERJAW;
            this.m_actorType = visActorType.ACTOR_TYPE_UPPERJAW;

            this.baseLandmarkPts.Add(new Vector2(0.708f, -0.111f));
            this.baseLandmarkPts.Add(new Vector2(0.698f, -0.06f));
            this.baseLandmarkPts.Add(new Vector2(0.729f, -0.017f));
            this.baseLandmarkPts.Add(new Vector2(0.374f, -0.023f));
            this.baseLandmarkPts.Add(new Vector2(0.642f, -0.113f));

            this.baseHelperPts.Add(new Vector2(0.678f,  -0.0088f));
            this.baseHelperPts.Add(new Vector2(0.657f,  0.0012f));
            this.baseHelperPts.Add(new Vector2(0.635f,  0.0113f));
            this.baseHelperPts.Add(new Vector2(0.607f,  -0.0038f));
            this.baseHelperPts.Add(new Vector2(0.556f,  -0.015f));
            this.baseHelperPts.Add(new Vector2(0.5f,    -0.019f));
            this.baseHelperPts.Add(new Vector2(0.424f,  -0.015f));
            this.baseHelperPts.Add(new Vector2(0.4f,    -0.029f));
            this.baseHelperPts.Add(new Vector2(0.454f,  -0.034f));
            this.baseHelperPts.Add(new Vector2(0.512f,  -0.037f));
            this.baseHelperPts.Add(new Vector2(0.56f,   -0.05f));
            this.baseHelperPts.Add(new Vector2(0.607f,  -0.077f));

            this.helperInterpolatePoints = new Vector2[this.baseHelperPts.Count];
            this.interpolatePoints = new Vector2[this.baseHelperPts.Count + this.baseLandmarkPts.Count];

            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("Pr");
            this.landmarkPtsName.Add("A");
            this.landmarkPtsName.Add("ANS");
            this.landmarkPtsName.Add("PNS");
            this.landmarkPtsName.Add("UG");
        }

        /// <summary>
        /// The base call must supply the landmarks before both fits read them. The merged array
        /// must exist before the spline is built, and IsCreating is cleared last to allow editing.
        /// </summary>
        public override void SetCephPointList(List<visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            this.generateHelperInterpolatePoints();
            this.mergeInterpolatePoint();

            this.spline = BSpline.InterpolateCubicNatural(Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
            
            this.IsCreating = false;
        }

        private void generateHelperInterpolatePoints()
        {
            // The first fit uses ANS (index 2) and PNS (index 3). The template span is (-0.355,
            // -0.006), about 0.355 long, around (0.5515, -0.02), so a measured ANS–PNS distance of
            // 0.710 gives s ≈ 2.
            Vector2 baseMid = (this.baseLandmarkPts[2] + this.baseLandmarkPts[3]) / 2;

            Vector2 mainLandmarkBaseMid = (this.landmarkPoints[2] + this.landmarkPoints[3]) / 2;

            Vector2 t = mainLandmarkBaseMid - baseMid;

            Vector2 baseDiff = this.baseLandmarkPts[3] - this.baseLandmarkPts[2];
            float baseDist = baseDiff.Length;

            Vector2 landMarkDiff = this.landmarkPoints[3] - this.landmarkPoints[2];
            float s = landMarkDiff.Length / baseDist;

            baseDiff = Vector2.Normalize(baseDiff);
            landMarkDiff = Vector2.Normalize(landMarkDiff);
            // A zero-length span gives NaN. Both fits share this.
            double theta = -LvMathBase.SignedAngleU2V(baseDiff, landMarkDiff);

            // Only helpers 0 to 6 belong to the ANS–PNS fit. Helpers 7 to 11 use the second fit
            // below.
            for (int idx = 0; idx < 7; ++idx)
            {
                // Passing -theta cancels the negation above, so Rotate receives the value of
                // SignedAngleU2V(baseDiff, landMarkDiff).
                this.helperInterpolatePoints[idx] = Rotate(mainLandmarkBaseMid, (this.baseHelperPts[idx] + t), -theta, s);
            }

            //UG point
            baseMid = (this.baseLandmarkPts[4] + this.baseLandmarkPts[3]) / 2;

            mainLandmarkBaseMid = (this.landmarkPoints[4] + this.landmarkPoints[3]) / 2;

            t = mainLandmarkBaseMid - baseMid;

            baseDiff = this.baseLandmarkPts[3] - this.baseLandmarkPts[4];
            baseDist = baseDiff.Length;

            landMarkDiff = this.landmarkPoints[3] - this.landmarkPoints[4];
            s = landMarkDiff.Length / baseDist;

            baseDiff = Vector2.Normalize(baseDiff);
            landMarkDiff = Vector2.Normalize(landMarkDiff);
            theta = -LvMathBase.SignedAngleU2V(baseDiff, landMarkDiff);



            for (int idx = 7; idx < 12; ++idx)
            {
                this.helperInterpolatePoints[idx] = Rotate(mainLandmarkBaseMid, (this.baseHelperPts[idx] + t), -theta, s);
            }
        }

        protected override void mergeInterpolatePoint()
        {
            //Merge landmark and helper points
            int[] orderFlag = new int[] { 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 0 };
            // The flags give Pr, A, ANS, helpers 0 to 6, PNS, helpers 7 to 11, UG. That is 5
            // landmark and 12 helper entries, which exactly fill the 17 slots, so a change to
            // either count must change this table too.
            int totalInterpolateFlag = 0;
            int landmarkPointFlag = 0;
            int helperPointFlag = 0;
            for (; totalInterpolateFlag < this.interpolatePoints.Length; ++totalInterpolateFlag)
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
        }

        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            if (this.IsCreating || !this.ShowFlag)
            {
                return;
            }

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            // The cursor is reset to Default on every call, and the branches below may raise it to
            // Hand.
            this.m_cursorWantToSet = Cursors.Default;
            Vector2 currentPos = new Vector2();
            this.CoordViewportToWorld(nMouseX, nMouseY, ref currentPos.X, ref currentPos.Y);

            if (!this.IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.INTERACT_MODEL_DEFAULT)
            {
                // Hovering picks a helper within 0.01 of the cursor, or leaves -1 when none is
                // picked. The Hand cursor needs point markers to be visible.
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
                    
                    // A moved landmark drags the helpers of each segment it ends, turning and
                    // scaling them about that segment's other end. ANS moves helpers 0 to 6 about
                    // PNS. PNS moves helpers 0 to 6 about ANS and helpers 7 to 11 about UG. UG
                    // moves helpers 7 to 11 about PNS.
                    if(this.landmarkSelectedIndex == 2)
                    {
                        int[] helperPtsIdx = new int[] { 0, 1, 2, 3, 4, 5, 6 };
                        this.updateHelperInterpolatePoints(3, helperPtsIdx, currentPos);
                    }
                    else if(this.landmarkSelectedIndex == 3)
                    {
                        int[] helperPtsIdx = new int[] { 0, 1, 2, 3, 4, 5, 6 };
                        this.updateHelperInterpolatePoints(2, helperPtsIdx, currentPos);

                        helperPtsIdx = new int[] { 7, 8, 9, 10, 11 };
                        this.updateHelperInterpolatePoints(4, helperPtsIdx, currentPos);
                    }
                    else if(this.landmarkSelectedIndex == 4)
                    {
                        int[] helperPtsIdx = new int[] { 7, 8, 9, 10, 11 };
                        this.updateHelperInterpolatePoints(3, helperPtsIdx, currentPos);
                    }
                    else
                    {
                        // Pr and A have no tied helpers, so only a merge is needed to bring the
                        // moved landmark into interpolatePoints.
                        this.mergeInterpolatePoint();
                    }

                    // landmarkSelectedIndex is not reset here. While the button is held and no
                    // helper is picked, each further move repeats this branch, measured from the
                    // lastPoint stored below.
                    this.spline = TinySpline.BSpline.InterpolateCubicNatural(
                         Vector2Array2DoubleArray(this.interpolatePoints).ToArray(), 2);
                }

                this.lastPoint = currentPos;
            }
        }

        /// <summary>
        /// Rotates and scales the listed helpers about the fixed landmark at centerIdx, by how the
        /// cursor moved around it. Example: a centre at (0, 0), lastPoint (2, 0) and currentPos (1,
        /// 0) keep the direction and give scale 1 / 2 = 0.5. A lastPoint on the centre makes the
        /// scale divide by zero.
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

            // Each call re-merges, so the two calls made for PNS each leave interpolatePoints
            // current before the caller builds the spline once.
            this.mergeInterpolatePoint();
        }
    }
}
