/*
 * Builds and edits the nasal bone curve, a natural cubic B-spline through nine points formed from
 * one landmark and seven helpers. The helpers are the template helpers shifted by the landmark's
 * offset from its template position, with no rotation or scaling. mergeInterpolatePoint orders
 * them around the landmark. Mouse moves pick and drag a single helper, or drag the landmark and
 * carry all helpers with it, and the spline is refitted after each change.
 */
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.CGL;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Collections.Generic;
using System.Windows.Forms;
using TinySpline;
using System.Xml.Serialization;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public class LvNasalBoneActor : LvZoneActorBase
    {
        public LvNasalBoneActor()
        {
            this.m_zonegtype = ZoneType.zoneNasalBone;
            this.m_actorType = visActorType.visNasalBoneActor;
            this.baseLandmarkPts.Add(new Vector2(0.569f, 0.299f));
            this.baseHelperPts.Add(new Vector2(0.588f, 0.412f));
            this.baseHelperPts.Add(new Vector2(0.582f, 0.353f));
            this.baseHelperPts.Add(new Vector2(0.567f, 0.213f));
            this.baseHelperPts.Add(new Vector2(0.63f, 0.118f));
            this.baseHelperPts.Add(new Vector2(0.573f, 0.167f));
            this.baseHelperPts.Add(new Vector2(0.512f, 0.245f));
            this.baseHelperPts.Add(new Vector2(0.531f, 0.277f));

            // Seven helpers plus the landmark, listed twice, make up the nine spline points.
            helperInterpolatePoints = new Vector2[7];
            interpolatePoints = new Vector2[9];
            this.InitializePtsName();
        }

        protected override void InitializePtsName()
        {
            this.landmarkPtsName.Add("N");
        }

        public override void SetCephPointList(List<visCephPoint> landmarks)
        {
            base.SetCephPointList(landmarks);

            // Helpers must exist before the merge, and the merge must come before the spline is
            // fitted; clearing IsCreating then enables editing.
            generateHelperInterpolatePoints();

            mergeInterpolatePoint();

            spline = BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(interpolatePoints), 2);

            IsCreating = false;
        }

        /// <summary>
        /// Each template helper is shifted by the same offset, so the template outline keeps its
        /// size and direction. baseHelperPts must hold at least seven entries.
        /// </summary>
        private void generateHelperInterpolatePoints()
        {
            Vector2 deltaPoint = this.landmarkPoints[0] - this.baseLandmarkPts[0];

            for (int i = 0; i < helperInterpolatePoints.Length; i++)
            {
                helperInterpolatePoints[i] = this.baseHelperPts[i] + deltaPoint;
            }
        }

        /// <summary>
        /// Curve order is helper 0, helper 1, the landmark, helpers 2 to 6, then the landmark
        /// again, so the spline passes through the landmark twice and ends on it.
        /// </summary>
        protected override void mergeInterpolatePoint()
        {
            this.interpolatePoints[0] = this.helperInterpolatePoints[0];
            this.interpolatePoints[1] = this.helperInterpolatePoints[1];
            this.interpolatePoints[2] = this.landmarkPoints[0];

            for (int i = 3; i < 8; i++)
            {
                this.interpolatePoints[i] = this.helperInterpolatePoints[i - 1];
            }

            this.interpolatePoints[8] = this.landmarkPoints[0];
        }


        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // Returns before the base handler while creating or hidden, so no hover or drag state
            // changes then.
            if (IsCreating || !ShowFlag) return;

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            Vector2 mousePoint = new Vector2();
            CoordViewportToWorld(nMouseX, nMouseY, ref mousePoint.X, ref mousePoint.Y);

            if (!IsCreating && mouseButton == MouseButtons.None && model == visInteractModel.visNormal)
            {
                // Holds the hovered helper index, or -1 for none, for the left-button moves that
                // follow.
                this.m_helperSelectedIndex = this.SelectedHelperInterpolatekPoint(mousePoint);

                if (m_helperSelectedIndex > -1 && m_bShowPointFlag)
                    m_cursorWantToSet = Cursors.Hand;
                else
                    m_cursorWantToSet = Cursors.Default;
            }
            else if (!IsCreating && mouseButton == MouseButtons.Left && model == visInteractModel.visNormal) //移动点完成.
            {
                // A hovered helper takes priority over the landmark; it goes straight to the
                // pointer and the spline is refitted.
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
                    // The landmark jumps to the pointer, while all seven helpers move by the
                    // pointer's travel since lastPoint, so the outline follows the drag.
                    landmarkPoints[this.landmarkSelectedIndex] = mousePoint;
                    if(landmarkSelectedIndex == 0)
                    {
                        this.updateHelperInterpolatePoints(new int[] { 0, 1, 2, 3, 4, 5, 6 }, mousePoint);
                    }
                    // Cleared after one applied move, so the landmark moves again only once the
                    // index is set anew.
                    this.landmarkSelectedIndex = -1;
                    spline = BSpline.InterpolateCubicNatural(this.Vector2Array2DoubleArray(interpolatePoints), 2);
                }
                // Updated last, because updateHelperInterpolatePoints takes the previous position
                // from lastPoint.
                this.lastPoint = mousePoint;
            }
        }

        /// <summary>
        /// Adds the same offset to each listed helper and then merges, which also picks up the
        /// landmark position already written to landmarkPoints.
        /// </summary>
        private void updateHelperInterpolatePoints(int[] helperPtsIdx, Vector2 currentPos)
        {
            Vector2 d = currentPos - this.lastPoint;
            for (int i = 0; i < helperPtsIdx.Length; i++)
            {
                this.helperInterpolatePoints[helperPtsIdx[i]] = this.helperInterpolatePoints[helperPtsIdx[i]] + d;
            }
            this.mergeInterpolatePoint();
        }
    }
}
