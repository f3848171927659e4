/*
 * Builds the upper canine zone outline from a fixed table of 20 normalized 2D points, following
 * the same constructor sequence as visUpperBackToothActor. It sets the point count and zone type,
 * then chooses two key rows whose distance sets BoundingBoxHeight. It then resets the offset and
 * identity transform and fills the source, destination and templet lists row by row in table
 * order.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    /// <summary>
    /// 上颌尖牙zone定义
    /// </summary>
    public class visUpperCanineActor : visToothZoneActor
    {
        public visUpperCanineActor()
            : base()
        {
            #region 上颌尖牙
            // Rows run from row 0 near y = -0.090 up to row 8 near y = +0.090 and back down to row
            // 19 near y = -0.090, so the outline ends close to where it starts. Keep this order,
            // because the key indices below refer to it.
            float[,] orgdata = new float[,]  {
                                        {
0.0016937547022500554f, -0.090036986973433424f},
{ 
0.015848072177518498f, -0.081019308044195815f},
{ 
0.0241558593549184f, -0.0647999296848173f},
{ 
0.027401780777428444f, -0.041690353212785255f},
{ 
0.026494950606180045f, -0.015304917674054716f},
{ 
0.024203244973025490f, 0.0034977644072169888f},
{ 
0.018802608846629278f, 0.030854696607909921f},
{ 
0.010975572325049403f, 0.074627668892401900f},
{ 
0.00082975625800124f,  0.090036969734332368f },
{ -0.011434441535418643f, 0.077835132300974032f },
{ -0.018169882074655061f, 0.054484954328996938f },
{ -0.019804001155151766f, 0.033988420086277344f },
{ -0.020745642368543149f, 0.017283321159911132f },
{ -0.023939187358570556f, 0.0030991293136552067f },
{ -0.027401780777428440f, -0.015857910550315500f },
{ -0.015718730718883708f, -0.029444186462958700f },
{ -0.0095109341213093508f, -0.042482533687512051f },
{ -0.006805687694048674f, -0.058196162693774165f },
{ -0.0073238308929470231f, -0.075882787085732120f },
{  0.00014936917695631725f,  -0.089830307903081272f },
                    };
            this.m_pointnum = orgdata.GetLength(0);
            m_zonegtype = QuanoVio.IPRS.CephPro2DContainer.Base.ToothZoneType.UpperCanine;

            #region 添加同心圆跟随控制点——上颌中切牙切端
            FirstKeyPoint = new QuanoVio.CephPro.MethodDataSet.visCephPoint() { PointName = "UIA", IsChoosed = false };
            // Rows 8 and 0 hold the largest and smallest y in the table, so BoundingBoxHeight
            // spans the whole outline. (0.00083, 0.09004) minus (0.00169, -0.09004) gives a length
            // of about 0.1801.
            FirstKeyIndex = 8;
            SecondKeyPoint = new QuanoVio.CephPro.MethodDataSet.visCephPoint() { PointName = "UI", IsChoosed = false };
            SecondKeyIndex = 0;
            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);
            Vector2 vect = new Vector2(orgdata[FirstKeyIndex, 0] - orgdata[SecondKeyIndex, 0], orgdata[FirstKeyIndex, 1] - orgdata[SecondKeyIndex, 1]);
            this.BoundingBoxHeight = vect.Length;
            #endregion

            this.m_templetpointList.Clear();
            this.m_destpointList.Clear();

            // A zero offset keeps each templet point equal to its table row.
            m_transvect = new OpenTK.Vector2(0.000000f, 0.000000f);
            m_cetervect = new OpenTK.Vector2(0.624597f, -0.303822f);
            //非平移矩阵
            this.m_transmat = new OpenTK.Matrix4(1.000000f, 0.000000f, 0.000000f, 0.000000f,
                                                0.000000f, 1.000000f, 0.000000f, 0.000000f,
                                                0.000000f, 0.000000f, 1.000000f, 0.000000f,
                                                0.000000f, 0.000000f, 0.000000f, 1.000000f);
            // Adds one entry per row to each of the three lists in the same order, so the entries
            // added here for row i sit at the same position in each list.
            for (int i = 0; i < this.m_pointnum; i++)
            {
                m_srcpointList.Add(new Vector2(orgdata[i, 0], orgdata[i, 1]));
                // Outline vertices are created with IsChoosed true, while the key points above use
                // IsChoosed false.
                QuanoVio.CephPro.MethodDataSet.visCephPoint point = new CephPro.MethodDataSet.visCephPoint() { IsChoosed = true, IsSelected = false };
                point.CoordX = orgdata[i, 0];
                point.CoordY = orgdata[i, 1];
                m_destpointList.Add(point);
                this.m_templetpointList.Add(new Vector2(orgdata[i, 0] + m_transvect.X, orgdata[i, 1] + m_transvect.Y));
            }
            #endregion
        }
    }
}
