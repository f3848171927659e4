/*
 * Sets up a lower back tooth outline from a fixed 29-point template and supplies its on-screen
 * rotate and translation handles. The constructor loads the template into the source, destination
 * and template lists and names the two key points bounding the tooth's main axis. It then derives
 * BoundingBoxHeight from the template distance between those two points. AddControlPoint places
 * the two handles from the key points, ratio and the drawn outline, creating each once and moving
 * it on later calls.
 */
using OpenTK;
using System.Collections.Generic;
using QuanoVio.CephPro.MethodDataSet;
namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    //牙齿类

    public class visLowerBackToothActor : visToothZoneActor
    {
        public visLowerBackToothActor()
            : base()
        {
            // Template contour in local coordinates; m_pointnum below must match its 29 rows.
            float[,] data = new float[,]{
	                                  {0.01253892f,-0.07625234f},
	                                  {0.009532213f,-0.05843556f},
	                                  {0.008783579f,-0.0333029f},
	                                  {0.002483606f,-0.01816788f},
	                                  {-0.0112116f,-0.0222002f},
	                                  {-0.01414451f,-0.04007119f},
	                                  {-0.01488063f,-0.05805033f},
	                                  {-0.01541033f,-0.07461634f},
	                                  {-0.02809203f,-0.07872039f},
	                                  {-0.03826591f,-0.05579773f},
	                                  {-0.04290417f,-0.03053257f},
	                                  {-0.04183969f,0.01276585f},
	                                  {-0.05027499f,0.03905126f},
	                                  {-0.05205442f,0.05817452f},
	                                  {-0.04685212f,0.0720112f},
	                                  {-0.03539632f,0.07789093f},
	                                  {-0.0192544f,0.07914892f},
	                                  {-0.008743942f,0.07565817f},
	                                  {0.003827155f,0.07165471f},
	                                  {0.01680276f,0.07455307f},
	                                  {0.02915722f,0.08023205f},
	                                  {0.04265517f,0.07643563f},
	                                  {0.05205441f,0.0610199f},
	                                  {0.04944515f,0.03526673f},
	                                  {0.03942916f,0.0124653f},
	                                  {0.03891978f,-0.01329795f},
	                                  {0.03884213f,-0.03679127f},
	                                  {0.03066725f,-0.07108337f},
	                                  {0.01732019f,-0.08023205f}
                                       };
            m_pointnum = 29;
            m_zonegtype = CephNEX.IPRS2D.CommonLib.Base.ToothZoneType.LowerBackTooth;
            FirstKeyPoint = new visCephPoint() { PointName = "L6r" };
            FirstKeyPoint.IsChoosed = false;
            // Rows 8 and 16 of the template are the L6r and L6d positions; their distance, about
            // 0.158, becomes BoundingBoxHeight below.
            FirstKeyIndex = 8;
            SecondKeyPoint = new visCephPoint() { PointName = "L6d" };
            SecondKeyIndex = 16;
            SecondKeyPoint.IsChoosed = false;
            // The third and fourth key points are created, but only the first two go into
            // m_keypointList here.
            ThreeKeyPoint = new visCephPoint() { PointName = "L6m'", IsChoosed = false };
            FourKeyPoint = new visCephPoint() { PointName = "L6d'", IsChoosed = false };

            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);
            //测量第一个主轴。
            Vector2 vect = new Vector2(data[FirstKeyIndex, 0] - data[SecondKeyIndex, 0], data[FirstKeyIndex, 1] - data[SecondKeyIndex, 1]);
            //测量包围盒高AD竖直
            BoundingBoxHeight = vect.Length;

            m_templetpointList.Clear();
            m_destpointList.Clear();
            // With a zero offset and an identity m_transmat, the template points start out equal
            // to the source points.
            m_transvect = new Vector2(0.0f, 0.0f);
            m_cetervect = new Vector2(0.35032f, -0.436987f);
            m_transmat = new Matrix4(1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f, 0.0f, 0f, 1f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);
            // Each row feeds three lists: raw source vectors, selectable destination points and
            // template points shifted by m_transvect.
            for (int i = 0; i < m_pointnum; i++)
            {
                m_srcpointList.Add(new Vector2(data[i, 0], data[i, 1]));
                visCephPoint pt = new visCephPoint() { CoordX = data[i, 0], CoordY = data[i, 1], IsChoosed = true, IsSelected = false };
                m_destpointList.Add(pt);
                m_templetpointList.Add(new Vector2(data[i, 0] + m_transvect.X, data[i, 1] + m_transvect.Y));
            }



        }

        public override List<visCephPoint> AddControlPoint()
        {
            List<visCephPoint> controllist = new List<visCephPoint>();
            // Handles are not offered in the VTOStage3 module, and an empty list is returned
            // there.
            if (ModuleType != "VTOStage3")
            {
                // Each handle is created once and added to m_keypointList then; later calls only
                // move it, so the key list does not grow.
                if (rotatePoint == null)
                {
                    // Rotate sits at the X of drawn point 20, a fraction ratio of the way in Y
                    // from the first key point to the second. Translation uses twice that fraction
                    // and the mean X of drawn points 75 and 135. For example, key Y values 1.0 and
                    // 0.0 with ratio 0.25 give Y 0.75 and 0.5. m_finaldrawLine must hold at least
                    // 136 points.
                    rotatePoint = new visCephPoint() { CoordX = m_finaldrawLine[20].X, CoordY = FirstKeyPoint.CoordY - (FirstKeyPoint.CoordY - SecondKeyPoint.CoordY) * ratio, PointName = "rotate" };
                    m_keypointList.Add(rotatePoint);
                }
                else
                {
                    rotatePoint.CoordX = m_finaldrawLine[20].X;
                    rotatePoint.CoordY = FirstKeyPoint.CoordY - (FirstKeyPoint.CoordY - SecondKeyPoint.CoordY) * ratio;
                }
                if (translationPoint == null)
                {
                    translationPoint = new visCephPoint() { CoordX = (m_finaldrawLine[75].X + m_finaldrawLine[135].X) / 2, CoordY = FirstKeyPoint.CoordY - (FirstKeyPoint.CoordY - SecondKeyPoint.CoordY) * ratio * 2, PointName = "translation" };
                    m_keypointList.Add(translationPoint);
                }

                else
                {
                    translationPoint.CoordX = (m_finaldrawLine[75].X + m_finaldrawLine[135].X) / 2;
                    translationPoint.CoordY = FirstKeyPoint.CoordY - (FirstKeyPoint.CoordY - SecondKeyPoint.CoordY) * ratio * 2;
                }
                controllist.Add(rotatePoint);
                controllist.Add(translationPoint);
            }
            return controllist;
        }
    }
}
