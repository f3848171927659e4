/*
 * Sets up a lower canine outline from a fixed 20-point template and supplies its rotate and
 * translation handles. The constructor fills the source, destination and template lists from the
 * table and ties LIA and LI to template rows 0 and 8. It takes BoundingBoxHeight from the distance
 * between those two rows. AddControlPoint places the handles at one and two thirds of the way from
 * LIA to LI, creating each once and moving it afterwards.
 */
using OpenTK;
using System.Collections.Generic;
using QuanoVio.CephPro.MethodDataSet;
namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public class visLowerCanineActor : visToothZoneActor
    {
        public visLowerCanineActor()
        {
            float[,] data = new float[,]{
	                                       {0.006157026f,-0.08079386f},
	                                       {0.01274921f,-0.06590039f},
	                                       {0.01625185f,-0.04242617f},
	                                       {0.0192136f,-0.01947939f},
	                                       {0.02055199f,0.001884401f},
	                                       {0.01980641f,0.02755046f},
	                                       {0.01792468f,0.04788575f},
	                                       {0.01447619f,0.06774899f},
	                                       {0.005117908f,0.08079386f},
	                                       {-0.004405722f,0.07728219f},
	                                       {-0.006971292f,0.06583853f},
	                                       {-0.009324528f,0.04876372f},
	                                       {-0.0148574f,0.03386706f},
	                                       {-0.02037685f,0.02003923f},
	                                       {-0.02055199f,0.006144017f},
	                                       {-0.0186433f,-0.01205355f},
	                                       {-0.0162068f,-0.03079218f},
	                                       {-0.01274198f,-0.05275095f},
	                                       {-0.007568844f,-0.07198822f},
	                                       {0.002940625f,-0.08074337f}

                                       };
            // m_pointnum must match the 20 rows of the table above, since the loop below reads
            // that many.
            m_pointnum = 20;
            m_zonegtype = CephNEX.IPRS2D.CommonLib.Base.ToothZoneType.LowerCanine;
            FirstKeyPoint = new visCephPoint() { PointName = "LIA", IsChoosed = false };
            // Rows 0 and 8 are the LIA and LI positions; they lie about 0.162 apart, which becomes
            // BoundingBoxHeight.
            FirstKeyIndex = 0;
            SecondKeyPoint = new visCephPoint() { PointName = "LI", IsChoosed = false };
            SecondKeyIndex = 8;

            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);
            //测量第一个主轴。
            Vector2 vect = new Vector2(data[FirstKeyIndex, 0] - data[SecondKeyIndex, 0], data[FirstKeyIndex, 1] - data[SecondKeyIndex, 1]);
            //测量包围盒高AD竖直
            BoundingBoxHeight = vect.Length;

            m_templetpointList.Clear();
            m_destpointList.Clear();
            // A zero offset and an identity m_transmat leave the template points equal to the
            // source points.
            m_transvect = new Vector2(0.0f, 0.0f);
            m_cetervect = new Vector2(0.4313691f, -0.471051f);
            m_transmat = new Matrix4(1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f, 0.0f, 0f, 1f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);
            // Each row feeds the raw source vectors, the selectable destination points and the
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
            // No handles are offered in the VTOStage3 module, and an empty list is returned there.
            if (ModuleType != "VTOStage3")
            {
                // Each handle is added to m_keypointList only when first created; later calls just
                // reposition it.
                if (rotatePoint == null)
                {
                    // Rotate lies one third of the way from LIA to LI, and translation two thirds;
                    // e.g. LIA (0,0) and LI (0.3,0.6) give rotate (0.1,0.2) and translation
                    // (0.2,0.4).
                    rotatePoint = new visCephPoint() { CoordX = (FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f), CoordY = (FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f), PointName = "rotate" };
                    m_keypointList.Add(rotatePoint);
                }
                else
                {
                    rotatePoint.CoordX = (FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f);
                    rotatePoint.CoordY = (FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f);
                }
                if (translationPoint == null)
                {
                    translationPoint = new visCephPoint() { CoordX = (FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f * 2f), CoordY = (FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f * 2f), PointName = "translation" };
                    m_keypointList.Add(translationPoint);
                }

                else
                {
                    translationPoint.CoordX = (FirstKeyPoint.CoordX + (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) / 3f * 2f);
                    translationPoint.CoordY = (FirstKeyPoint.CoordY + (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) / 3f * 2f);
                }
                controllist.Add(rotatePoint);
                controllist.Add(translationPoint);
            }

            return controllist;

        }
    }
}
