/*
 * Defines the UP_CANINE tooth zone as a fixed outline of 20 normalized points, loaded into the
 * base lists the same way as the upper back tooth actor. The key points are "UIA" at row 8 and
 * "UI" at row 0, and their distance gives BoundingBoxHeight. AddControlPoint, outside the
 * "VTOStage3" module, puts a rotate handle one third and a translation handle two thirds of the
 * way along the line from the first key point to the second.
 */
using System.Collections.Generic;

using OpenTK;

using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephPro.MethodDataSet;

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public class visUpperCanineActor : visToothZoneActor
    {

        

        public visUpperCanineActor()
            : base()
        {

            // The 20 (x, y) rows must match m_pointnum, because the loop below indexes rawdata up
            // to m_pointnum - 1.
            float[,] rawdata = new float[,]{
{0.001693755f,-0.09003699f},
{0.01584807f,-0.08101931f},
{0.02415586f,-0.06479993f},
{0.02740178f,-0.04169035f},
{0.02649495f,-0.01530492f},
{0.02420324f,0.003497764f},
{0.01880261f,0.0308547f},
{0.01097557f,0.07462767f},
{0.0008297563f,0.09003697f},
{-0.01143444f,0.07783513f},
{-0.01816988f,0.05448495f},
{-0.019804f,0.03398842f},
{-0.02074564f,0.01728332f},
{-0.02393919f,0.003099129f},
{-0.02740178f,-0.01585791f},
{-0.01571873f,-0.02944419f},
{-0.009510934f,-0.04248253f},
{-0.006805688f,-0.05819616f},
{-0.007323831f,-0.07588279f},
{0.0001493692f,-0.08983031f}
            };

            this.m_pointnum = 20;
            this.m_zonegtype = ToothZoneType.UP_CANINE;

            //init keypoint
            FirstKeyPoint = new visCephPoint() { PointName = "UIA", IsChoosed = false };
            FirstKeyIndex = 8;
            SecondKeyPoint = new visCephPoint() { PointName = "UI", IsChoosed = false };
            SecondKeyIndex = 0;

            // Clearing first leaves exactly these two key points in the list before any handles
            // are added.
            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);


            // Row 8 (0.0008297563, 0.09003697) minus row 0 (0.001693755, -0.09003699) gives dx ≈
            // -0.000864 and dy ≈ 0.180074, so BoundingBoxHeight ≈ 0.180076.
            Vector2 tempVector = new Vector2(rawdata[FirstKeyIndex, 0] - rawdata[SecondKeyIndex, 0],rawdata[FirstKeyIndex,1] - rawdata[SecondKeyIndex,1]);
            BoundingBoxHeight = tempVector.Length;
            m_templetpointList.Clear();
            m_destpointList.Clear();
            m_transvect = new Vector2(0f,0f);
            m_cetervect = new Vector2(0.624597f,-0.303822f);
            m_transmat = new Matrix4(1.0f,0.0f,0.0f,0.0f,0.0f,1.0f,0.0f,0.0f,0.0f,0.0f,1.0f,0.0f,0.0f,0.0f,0.0f,1.0f);

            // Fills the source, destination and template lists point by point. Because m_transvect
            // is zero, template points equal the raw ones.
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
            // In "VTOStage3" no handles are created or moved, and the result is empty.
            if (ModuleType != "VTOStage3")
            {
                // The first call creates the handle and adds it to m_keypointList. Later calls
                // only recompute its coordinates from the key points' current positions.
                if (rotatePoint == null)
                {
                    // This uses the key points alone, not m_finaldrawLine. For example, with the
                    // first key point at (0, 0) and the second at (3, 6), rotate lands at (1, 2).
                    rotatePoint = new visCephPoint { CoordX = FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f, CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f, PointName = "rotate" };
                    m_keypointList.Add(rotatePoint);
                }
                else
                {
                    rotatePoint.CoordX = FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f;
                    rotatePoint.CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f;
                }

                if (translationPoint == null)
                {
                    // With the same example key points (0, 0) and (3, 6), the translation handle
                    // lands at (2, 4), two thirds of the way along.
                    translationPoint = new visCephPoint { CoordX = FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f * 2, CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f * 2, PointName = "translation" };
                    m_keypointList.Add(translationPoint);
                }
                else
                {
                    translationPoint.CoordX = FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f * 2;
                    translationPoint.CoordY = FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f * 2;
                }

                // The list always holds rotate first and translation second.
                newControlPoints.Add(rotatePoint);
                newControlPoints.Add(translationPoint); 
            }

            return newControlPoints; 
        }

    }
}
