/*
 * Defines the UP_BACK_T tooth zone as a fixed outline of 29 normalized points and derives two
 * draggable handles from it. The constructor loads the outline into the base class's source,
 * destination and template lists. It makes rows 20 and 12 the key points "U6r" and "U6d", and
 * their distance becomes BoundingBoxHeight. AddControlPoint, when the module is not "VTOStage3",
 * places or moves a rotate handle and a translation handle. It works from the key points, the
 * ratio field and m_finaldrawLine, and adds each handle to m_keypointList only when it is first
 * created.
 */
using System.Collections.Generic;

using OpenTK;

using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephPro.MethodDataSet;

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public class visUpperBackToothActor : visToothZoneActor
    {

        public visUpperBackToothActor()
            : base()
        {

            // Each row is an (x, y) pair. The loop below reads rows 0 to m_pointnum - 1, so the
            // row count must stay at 29 to match m_pointnum.
            float[,] rawdata = new float[,]{
{0.03032821f,0.07270375f},
{0.03887522f,0.06320707f},
{0.0454084f,0.04041503f},
{0.04247242f,0.01551802f},
{0.04025082f,-0.008799925f},
{0.04393491f,-0.03447036f},
{0.0435922f,-0.05866267f},
{0.03416163f,-0.07257439f},
{0.0224268f,-0.0754192f},
{0.01258846f,-0.06947227f},
{0.001953229f,-0.06609042f},
{-0.009021953f,-0.06917687f},
{-0.0182122f,-0.07189132f},
{-0.03167409f,-0.06987731f},
{-0.04089686f,-0.06214906f},
{-0.04540839f,-0.04695436f},
{-0.04184653f,-0.03175969f},
{-0.03067702f,-0.008707508f},
{-0.03140017f,0.03281771f},
{-0.02665184f,0.05560972f},
{-0.01620549f,0.07270376f},
{-0.00101082f,0.0754192f},
{0.00468719f,0.06035808f},
{0.002787858f,0.0385157f},
{0.003737524f,0.01857267f},
{0.0160832f,0.01572369f},
{0.02273087f,0.03661637f},
{0.02083154f,0.06130774f},
{0.02747922f,0.07365341f}
            };

            this.m_zonegtype = ToothZoneType.UP_BACK_T;
            this.m_pointnum = 29;
            this.m_zonegtype = ToothZoneType.UP_BACK_T;

            //init keypoint
            FirstKeyPoint = new visCephPoint() { PointName = "U6r", IsChoosed = false };
            FirstKeyIndex = 20;
            SecondKeyPoint = new visCephPoint() { PointName = "U6d", IsChoosed = false };
            SecondKeyIndex = 12;
            ThreeKeyPoint = new visCephPoint() { PointName = "U6m'", IsChoosed = false };
            FourKeyPoint = new visCephPoint() { PointName = "U6d'", IsChoosed = false };


            // Only the first two key points go into m_keypointList; the third and fourth are
            // created above but not listed.
            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);


            // BoundingBoxHeight is the distance between row 20 (-0.01620549, 0.07270376) and row
            // 12 (-0.0182122, -0.07189132): dx ≈ 0.0020067, dy ≈ 0.1445951, length ≈ 0.144609.
            Vector2 tempVector = new Vector2(rawdata[FirstKeyIndex, 0] - rawdata[SecondKeyIndex, 0],rawdata[FirstKeyIndex,1] - rawdata[SecondKeyIndex,1]);
            BoundingBoxHeight = tempVector.Length;
            m_templetpointList.Clear();
            m_destpointList.Clear();
            // With a zero translation and an identity m_transmat, the template points start out
            // equal to the raw outline.
            m_transvect = new Vector2(0f,0f);
            m_cetervect = new Vector2(0.356326f,-0.250554f);
            m_transmat = new Matrix4(1.0f,0.0f,0.0f,0.0f,0.0f,1.0f,0.0f,0.0f,0.0f,0.0f,1.0f,0.0f,0.0f,0.0f,0.0f,1.0f);

            // Each raw point lands in three lists: m_srcpointList as a Vector2, m_destpointList as
            // a chosen but unselected visCephPoint, and m_templetpointList shifted by m_transvect.
            // Unlike the other two, m_srcpointList is not cleared here.
            for (int i = 0; i < m_pointnum; i++)
            {
                m_srcpointList.Add(new Vector2(rawdata[i, 0], rawdata[i, 1]));
                visCephPoint temppoint = new visCephPoint() { IsChoosed = true, IsSelected = false };
                temppoint.CoordX = rawdata[i, 0];
                temppoint.CoordY = rawdata[i, 1];
                m_destpointList.Add(temppoint);
                m_templetpointList.Add(new Vector2(rawdata[i, 0] + m_transvect.X, rawdata[i, 1] + m_transvect.Y));
            }
        }

        /// <summary>
        /// 在实现图形创建时重载即可
        /// </summary>
        /// <returns></returns>
        public override List<visCephPoint> AddControlPoint()
        {
            List<visCephPoint> newControlPoints = new List<visCephPoint>();
            // In the "VTOStage3" module the method returns an empty list and leaves existing
            // handles untouched.
            if (ModuleType != "VTOStage3")
            {
                // The handle is created and registered in m_keypointList once; later calls only
                // move it, so it is never listed twice.
                if (rotatePoint == null)
                {
                    // X is taken from m_finaldrawLine[147], so that list must hold at least 148
                    // points. Y lies ratio of the way from the first key point's Y to the
                    // second's; with ratio 0.25, key Ys 0 and 1 give 0.25.
                    rotatePoint = new visCephPoint { CoordX = m_finaldrawLine[147].X, CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio, PointName = "rotate" };
                    m_keypointList.Add(rotatePoint);
                }
                else
                {
                    rotatePoint.CoordX = m_finaldrawLine[147].X;
                    rotatePoint.CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio;
                    
                }

                if (translationPoint == null)
                {
                    // X is the midpoint of m_finaldrawLine[30] and [95]. Y sits at twice the
                    // rotate handle's fraction; with ratio 0.25, key Ys 0 and 1 give 0.5.
                    translationPoint = new visCephPoint { CoordX = (m_finaldrawLine[30].X + m_finaldrawLine[95].X) / 2f, CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio*2, PointName = "translation" };
                    m_keypointList.Add(translationPoint);
                }
                else
                {
                    translationPoint.CoordX = (m_finaldrawLine[30].X + m_finaldrawLine[95].X) / 2f;
                    translationPoint.CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio*2;
                    
                }

                // The same stored instances are returned on every call, so changes a caller makes
                // to them affect the handles this actor keeps.
                newControlPoints.Add(rotatePoint);
                newControlPoints.Add(translationPoint);
            }

            return newControlPoints;
        }

    }
}
