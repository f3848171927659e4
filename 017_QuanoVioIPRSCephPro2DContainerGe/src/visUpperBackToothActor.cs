/*
 * Builds the upper back tooth zone outline from a fixed table of normalized 2D points and loads it
 * into the state inherited from visToothZoneActor. The constructor sets the point count and zone
 * type. It then picks two outline rows as named key points, and the distance between them becomes
 * BoundingBoxHeight. Next it sets a zero offset and an identity matrix. Finally it copies each
 * table row into the source, destination and templet point lists in the same order, so the entries
 * added here for row i sit at the same position in all three lists.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    /// <summary>
    /// 上颌后牙Actor
    /// </summary>
    public class visUpperBackToothActor : visToothZoneActor
    {
        public visUpperBackToothActor()
            : base()
        {
            #region 上颌后牙Actor
            // Each row is one outline vertex as (x, y). Row order is the index order used by every
            // list filled below, so inserting or removing a row also changes which vertices
            // FirstKeyIndex and SecondKeyIndex point at.
            float[,] orgdata = new float[,]  {
                                        { 0.030328210620136520f,0.072703750362671720f},
                                        { 0.038875216252965557f, 0.063207067413909843f},
                                        { 0.045408402433175472f,0.040415030626720120f},
                                        { 0.042472419137248368f,0.015518020436978517f},
                                        { 0.040250816108928627f,-0.0087999250767790462f},
                                        { 0.043934911739446287f,-0.034470363527041468f},
                                        { 0.043592202215925914f,-0.058662673975385570f},
                                        { 0.034161633115098503f,-0.072574388618731540f},
                                        { 0.022426800219179637f,-0.075419202737116350f},
                                        { 0.012588462813553060f,-0.069472265989199918f},
                                        { 0.0019532291989075718f,-0.066090423789566590f},
                                        { -0.0090219531021176075f,-0.069176871680186202f},
                                        { -0.018212196303223478f,-0.071891318805515044f},
                                        { -0.031674086827337668f,-0.069877313900177060f},
                                        {-0.040896861600224870f,-0.062149059040397426f},
                                        { -0.045408386854569741f,-0.046954363920218040f},
                                        {-0.041846532828699078f, -0.031759688795038690f},
                                        { -0.03067702f,-0.0087075081459407418f},
                                        { -0.031400169474517448f,0.032817708122075203f},
                                        { -0.026651843813530180f,0.055609716475341425f},
                                        {-0.01620549f,0.07270376f},
                                        { -0.00101082f,0.075419202737116350f},
                                        { 0.00468719f,0.060358077076105700f},
                                        { 0.0027878579860729808f,0.038515698924120708f},
                                        { 0.0037375237306416316f,0.018572672722549347f},
                                        { 0.016083203048086597f,0.015723691825426847f},
                                        { 0.022730867059519735f,0.036616368542590420f},
                                        {0.020831537878195230f, 0.061307737249725383f},
                                        { 0.027479217063111029f,0.073653409852926183f},
                    };

            // The table has 29 rows, so m_pointnum is 29 and the valid row indices run from 0 to
            // 28.
            this.m_pointnum = orgdata.GetLength(0);
            m_zonegtype = QuanoVio.IPRS.CephPro2DContainer.Base.ToothZoneType.UpperBack;

            #region 添加同心圆跟随控制点——磨牙近中牙颈
            FirstKeyPoint = new QuanoVio.CephPro.MethodDataSet.visCephPoint() { PointName = "U6r", IsChoosed = false };
            // The key indices must stay below m_pointnum because they read rows from the same
            // table as the outline, so each key point sits on an outline vertex.
            FirstKeyIndex = 20;
            SecondKeyPoint = new QuanoVio.CephPro.MethodDataSet.visCephPoint() { PointName = "U6d", IsChoosed = false };
            SecondKeyIndex = 12;
            m_keypointList.Clear();
            m_keypointList.Add(FirstKeyPoint);
            m_keypointList.Add(SecondKeyPoint);
            // BoundingBoxHeight is the straight-line distance between the two key rows. Row 20
            // (-0.0162, 0.0727) minus row 12 (-0.0182, -0.0719) gives about (0.0020, 0.1446),
            // whose length is about 0.1446.
            Vector2 vect = new Vector2(orgdata[FirstKeyIndex, 0] - orgdata[SecondKeyIndex, 0], orgdata[FirstKeyIndex, 1] - orgdata[SecondKeyIndex, 1]);
            this.BoundingBoxHeight = vect.Length;
            #endregion
            this.m_templetpointList.Clear();
            this.m_destpointList.Clear();

            // With a zero offset, each templet point equals its table row. A nonzero value here
            // would shift the whole templet outline by that amount, while the source and
            // destination points stay unshifted.
            m_transvect = new OpenTK.Vector2(0.000000f, 0.000000f);
            m_cetervect = new OpenTK.Vector2(0.356326f, -0.250554f);

            //非平移矩阵
            this.m_transmat = new OpenTK.Matrix4(1.000000f, 0.000000f, 0.000000f, 0.000000f,
                                                0.000000f, 1.000000f, 0.000000f, 0.000000f,
                                                0.000000f, 0.000000f, 1.000000f, 0.000000f,
                                                0.000000f, 0.000000f, 0.000000f, 1.000000f);
            for (int i = 0; i < this.m_pointnum; i++)
            {
                m_srcpointList.Add(new Vector2(orgdata[i, 0], orgdata[i, 1]));
                // Each destination vertex is a new visCephPoint created with IsChoosed true,
                // unlike the two key points, which are created with IsChoosed false.
                QuanoVio.CephPro.MethodDataSet.visCephPoint point = new CephPro.MethodDataSet.visCephPoint() { IsChoosed = true, IsSelected = false };
                point.CoordX = orgdata[i, 0];
                point.CoordY = orgdata[i, 1];
                m_destpointList.Add(point);
                // The templet entry is computed from the raw row plus m_transvect, so it depends
                // on m_transvect being assigned above before this loop runs.
                this.m_templetpointList.Add(new Vector2(orgdata[i, 0] + m_transvect.X, orgdata[i, 1] + m_transvect.Y));
            }
            #endregion
        }
    }
}
