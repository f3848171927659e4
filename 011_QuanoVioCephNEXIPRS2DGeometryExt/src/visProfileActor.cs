/*
 * Keeps two point profiles, an upper and a lower one, as an OpenGL actor, and draws a fitted curve
 * through each. Each profile has three lists: named key points, unnamed helper points sampled
 * between them, and an ordered draw list that interleaves both. Key points are placed by name with
 * mouse clicks or copied in from outside, and CheckUpperPointsFinish and CheckLowerPointsFinish
 * then ask visCephAlgo for a densely sampled curve and rebuild the draw and helper lists from it.
 * Mouse moves hover-test and drag draw points, keeping copies in the other lists in step by
 * matching exact coordinates, and the wheel scales the hovered profile. Render draws the curves
 * through OpenGL under the model-view matrix times transMatrix, while GetLineGraph draws the same
 * curves with GDI+ in viewport pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FTGL;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Wrapper;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.Wrapper;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public class visProfileActor : visGraphicActor
    {
        /// <summary>
        /// Shared configuration object; its IpsConfig supplies the profile colour (ColorZoneGraph)
        /// and the line width (TagLineWidth) read by the constructor, GetLineGraph and both Render
        /// helpers.
        /// </summary>
        private QuanoVio.CephPro.Config.GlobalConfig config = GlobalConfig.GetInstance(false);
        FTGL.Font font;
        /// <summary>
        /// Render draws nothing and OnMouseDown ignores clicks while this is false;
        /// SetCephPointList sets it true, CancelPoint sets it false, and SetProfileActorParams and
        /// the FinishState setter assign it directly.
        /// </summary>
        bool m_finishState;              //判断选点是否全部完成
        /// <summary>
        /// Reset to false by SetCurrentPoint and set to true when IsPointInUpperList or
        /// IsPointInDownList places the current point; callers read it through
        /// IsCurrentPointFinished.
        /// </summary>
        bool m_bIsCurrentPointFinished;   //判断当前点是否选中
        /// <summary>
        /// Render uses this colour for the key points as well as for the helper points;
        /// HelperControlPtsSize sets the size of helper points only, while key points use
        /// m_nEndPointSize.
        /// </summary>
        public Color HelperControlPtsColor { get; set; } = Color.WhiteSmoke;
        public int HelperControlPtsSize { get; set; } = 5;
        private bool m_bShowPointFlag = true;
        /// <summary>
        /// When true the profile lines take config.IpsConfig.ColorZoneGraph, when false they take
        /// m_setColor; both fields can only be written from outside, through ColorState and
        /// SetColor.
        /// </summary>
        private bool m_colorState = true;
        private Color m_setColor = Color.Red;

        /// <summary>
        /// 定义外部变形矩阵
        /// </summary>
        protected Matrix4 transMatrix = Matrix4.Identity;

        #region Point About集合

        /// <summary>
        /// 上方关键点集合
        /// </summary>
        private List<visCephPoint> m_listUpperProfilePoints = new List<visCephPoint>();

        /// <summary>
        /// Helper points generated between key points by CheckUpperPointsFinish. Each one also
        /// appears in the upper draw list at the same coordinates with an empty name, and that
        /// shared position is the only link between the two copies, so code that moves one copy has
        /// to move the other.
        /// </summary>
        private List<visCephPoint> m_listUpperControlProfilePoints = new List<visCephPoint>();

        /// <summary>
        /// 上方绘制点集合
        /// </summary>
        private List<visCephPoint> m_listUpperDrawPoints = new List<visCephPoint>();

        /// <summary>
        /// 下方关键点集合
        /// </summary>
        private List<visCephPoint> m_listLowerProfilePoints = new List<visCephPoint>();

        /// <summary>
        /// Lower-profile counterpart of m_listUpperControlProfilePoints, filled by
        /// CheckLowerPointsFinish and tied to m_listLowerDrawPoints only by equal coordinates.
        /// </summary>
        private List<visCephPoint> m_listLowerControlProfilePoints = new List<visCephPoint>();

        /// <summary>
        /// 下方绘制点集合
        /// </summary>
        private List<visCephPoint> m_listLowerDrawPoints = new List<visCephPoint>();

        /// <summary>
        /// 当前属于哪个廓形
        /// </summary>
        private int m_WhichUpperPointIsSelected = -1;

        /// <summary>
        /// 当前属于哪个廓形
        /// </summary>
        private int m_WhichLowerPointIsSelected = -1;

        /// <summary>
        /// Index into m_listUpperControlProfilePoints of the helper being dragged, or -1; the
        /// matching branch in OnMouseMove moves that helper together with the upper draw point at
        /// the same position.
        /// </summary>
        private int m_WhichUpperControlPointIsSelected = -1;

        /// <summary>
        /// Index into m_listLowerControlProfilePoints of the helper being dragged, or -1.
        /// </summary>
        private int m_WhichLowerControlPointIsSelected = -1;

        /// <summary>
        /// Index of the lower draw point under the cursor, or -1. OnMouseMove refreshes it on every
        /// move with no button held and leaves it alone while the left button drags, so the point
        /// found before the press stays the dragged one.
        /// </summary>
        private int m_WhichLowerDrawPointIsSelected = -1;

        /// <summary>
        /// Upper counterpart of m_WhichLowerDrawPointIsSelected, refreshed in the same hover pass.
        /// </summary>
        private int m_WhichUpperDrawPointIsSelected = -1;

        /// <summary>
        /// 当前属于上下哪个曲线的点
        /// </summary>
        private int m_WhichProfileIsSelected = -1;

        /// <summary>
        /// 当前属于哪个Model的标识
        /// </summary>
        private visInteractModel m_interactModel = visInteractModel.None;

        #endregion Point About集合

        /// <summary>
        /// 当前点
        /// </summary>
        private string m_strCurrentPoint = "";
        /// <summary>
        /// Starting line colours; the constructor replaces both with
        /// config.IpsConfig.ColorZoneGraph, and GetLineGraph copies m_fLineColor only as a starting
        /// value before choosing the colour from m_colorState.
        /// </summary>
        private Color m_fLineColor = Color.FromArgb(206, 52, 52);
        private Color m_fLineColorSelected = Color.Yellow;

        /// <summary>
        /// Factor by which OnMouseWheel multiplies the hovered profile's coordinates; OnMouseWheel
        /// assigns it from the wheel delta before every use.
        /// </summary>
        private float m_scalexy = 0.1f;

        private float[] m_UpperProfileCenter = new float[2];

        private float[] m_LowerProfileCenter = new float[2];
        private bool m_pointshowflag = true;
        #region Parameter

        private int m_nLineWidth = 2;
        /// <summary>
        /// Point size of key points in Render, one larger while the actor is selected; helper
        /// points use HelperControlPtsSize instead.
        /// </summary>
        private int m_nEndPointSize = 7;

        private float[] m_fEndPointColor = visColor.GetDef4f(Color.Yellow);
        private float[] m_fControlPointColor = visColor.GetDef4f(Color.Green);

        #endregion Parameter
        /// <summary>
        /// Marks the actor as a profile actor, sets up the font object returned by
        /// GenericSingleton&lt;FTGL.Font&gt;.Instance and takes both line colours from the
        /// configuration.
        /// </summary>
        public visProfileActor()
            : base()
        {
            m_actorType = visActorType.ActorType_ProfileActor;

            // The font is not created here: the name, type and line width set below are applied to
            // whatever object Instance returns.
            font = GenericSingleton<FTGL.Font>.Instance;
            font.setFontName("vrdp/resource/fonts/simhei.ttf");
            font.setFontType(FTGL.Font.FontType.UNICODE);
            font.setLineWidth(200);
            m_fLineColor= config.IpsConfig.ColorZoneGraph;
            m_fLineColorSelected = config.IpsConfig.ColorZoneGraph;
        }

        /// <summary>
        /// Write-only switch read by GetLineGraph, Render and both Render helpers: true picks the
        /// configured ColorZoneGraph colour, false picks the colour given through SetColor.
        /// </summary>
        public bool ColorState
        {
            set { m_colorState = value; }
        }

        /// <summary>
        /// Write-only. The colour takes effect only while ColorState is false, and in the Render
        /// helpers a profile hovered in ProfileEdit mode still uses the configured colour.
        /// </summary>
        public Color SetColor
        {
            set { m_setColor = value; }
        }
        /// <summary>
        /// Reports whether any of the six lists holds a point with IsChoosed set. It scans the key,
        /// helper and draw lists of the upper profile and then those of the lower profile, and
        /// stops at the first hit; empty lists or no chosen point give false.
        /// </summary>
        public bool HasPointDraw()
        {
            bool bret = false;
            foreach (var point in m_listUpperProfilePoints)
            {
                if (point.IsChoosed)
                {
                    bret = true;
                    break;
                }
            }

            if (!bret)
            {
                foreach (var point in m_listUpperControlProfilePoints)
                {
                    if (point.IsChoosed)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            if (!bret)
            {
                foreach (var point in m_listUpperDrawPoints)
                {
                    if (point.IsChoosed)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            if (!bret)
            {
                foreach (var point in m_listLowerProfilePoints)
                {
                    if (point.IsChoosed)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            if (!bret)
            {
                foreach (var point in m_listLowerControlProfilePoints)
                {
                    if (point.IsChoosed)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            if (!bret)
            {
                foreach (var point in m_listLowerDrawPoints)
                {
                    if (point.IsChoosed)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            return bret;
        }

        /// <summary>
        /// Appends a translation to transMatrix and leaves every stored coordinate alone. With
        /// OpenTK's row-vector convention A * B applies A first, so the new translation acts after
        /// all transforms already in the matrix; Translate(float, float) further down moves the
        /// points themselves instead.
        /// </summary>
        public void Translate(Vector2 t)
        {
            transMatrix *=   Matrix4.CreateTranslation(t.X, t.Y, 0);
        }

        /// <summary>
        /// Appends a rotation about center by angle in radians, as CreateRotationZ expects: the
        /// pivot is shifted to the origin, rotated and shifted back. Example: starting from
        /// identity with center (1, 1) and angle π/2, the world point (2, 1) becomes (1, 0), then
        /// (0, 1), and is drawn at (1, 2).
        /// </summary>
        public void Rotation(Vector2 center, float angle)
        {
            transMatrix *=  Matrix4.CreateTranslation(-center.X, -center.Y, 0);
            transMatrix *=  Matrix4.CreateRotationZ(angle);
            transMatrix *=  Matrix4.CreateTranslation(center.X, center.Y, 0);
        }

        /// <summary>
        /// Appends a scale about center by wrapping CreateScale in two Translate calls so the pivot
        /// stays fixed; z is scaled by 1. Example: center (2, 0) and sx = sy = 2 take (3, 0) to (1,
        /// 0), then (2, 0), then (4, 0).
        /// </summary>
        public void Scale(Vector2 center, float sx, float sy)
        {
            Translate(new Vector2(-center.X, -center.Y));

            transMatrix *=  Matrix4.CreateScale(sx, sy, 1);

            Translate(new Vector2(center.X, center.Y));
        }

        /// <summary>
        /// 视口坐标转换为世界坐标
        /// </summary>
        /// <param name="nViewportCoordX"></param>
        /// <param name="nViewportCoordY"></param>
        /// <param name="fWorldCoordX"></param>
        /// <param name="fWorldCoordY"></param>
        public void CoordViewportToWorld(int nViewportCoordX, int nViewportCoordY, ref float fWorldCoordX, ref float fWorldCoordY)
        {
            // gluUnProject writes the object-space result into these three; z is dropped at the
            // end because the actor works only with x and y.
            double obj_x = 0, obj_y = 0, obj_z = 0;

            // The Matrix4 constructor fills rows, so the 16 stored model-view values land in M11
            // to M44 in the same order they are read back into model1 below.
            Matrix4 model = new Matrix4((float)m_fModelViewMatrix[0], (float)m_fModelViewMatrix[1], (float)m_fModelViewMatrix[2], (float)m_fModelViewMatrix[3],
                    (float)m_fModelViewMatrix[4], (float)m_fModelViewMatrix[5], (float)m_fModelViewMatrix[6], (float)m_fModelViewMatrix[7],
                    (float)m_fModelViewMatrix[8], (float)m_fModelViewMatrix[9], (float)m_fModelViewMatrix[10], (float)m_fModelViewMatrix[11],
                    (float)m_fModelViewMatrix[12], (float)m_fModelViewMatrix[13], (float)m_fModelViewMatrix[14], (float)m_fModelViewMatrix[15]);
            // In OpenTK's row-vector form transMatrix * model applies transMatrix before the
            // model-view matrix. This is the order Render gets from LoadMatrix followed by
            // MultMatrix, so an unprojected mouse position comes out in the same stored
            // coordinates that Render draws.
            model =  transMatrix * model;
            double[] model1 =   {model.M11, model.M12, model.M13, model.M14,
                                 model.M21, model.M22, model.M23, model.M24,
                                 model.M31, model.M32, model.M33, model.M34,
                                 model.M41, model.M42, model.M43, model.M44
                                };
            double[] projection = new double[16];
            for (int i = 0; i < 16; i++)
                projection[i] = m_fProjectionMatrix[i];
            // The viewport origin is fixed at (0, 0) and only the width and height, elements 2 and
            // 3 of m_nViewportRect, are used, so the input position has to be relative to the
            // actor's viewport.
            int[] viewport = { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };

            // A fixed window depth of 0.5 is unprojected, and only x and y of the result are kept.
            GLU.gluUnProject(nViewportCoordX, nViewportCoordY, 0.5, model1, projection, viewport, ref obj_x, ref obj_y, ref obj_z);

            fWorldCoordX = (float)obj_x;
            fWorldCoordY = (float)obj_y;

            model1 = null;
            projection = null;
        }
        /// <summary>
        ///  世界坐标转换为视口坐标
        /// </summary>
        /// <param name="fWorldCoordX"></param>
        /// <param name="fWorldCoordY"></param>
        /// <param name="nViewportCoordX"></param>
        /// <param name="nViewportCoordY"></param>
        public void CoordWorldToViewport(float fWorldCoordX, float fWorldCoordY, ref int nViewportCoordX, ref int nViewportCoordY)
        {
            Matrix4 model = new Matrix4((float)m_fModelViewMatrix[0], (float)m_fModelViewMatrix[1], (float)m_fModelViewMatrix[2], (float)m_fModelViewMatrix[3],
                    (float)m_fModelViewMatrix[4], (float)m_fModelViewMatrix[5], (float)m_fModelViewMatrix[6], (float)m_fModelViewMatrix[7],
                    (float)m_fModelViewMatrix[8], (float)m_fModelViewMatrix[9], (float)m_fModelViewMatrix[10], (float)m_fModelViewMatrix[11],
                    (float)m_fModelViewMatrix[12], (float)m_fModelViewMatrix[13], (float)m_fModelViewMatrix[14], (float)m_fModelViewMatrix[15]);

            // Same matrix combination as CoordViewportToWorld, so converting a point one way and
            // then back returns it within the rounding of the int output.
            model =  transMatrix * model;

            double[] model1 =   {model.M11, model.M12, model.M13, model.M14,
                                 model.M21, model.M22, model.M23, model.M24,
                                 model.M31, model.M32, model.M33, model.M34,
                                 model.M41, model.M42, model.M43, model.M44
                                };

            double[] projection = new double[16];
            for (int i = 0; i < 16; i++)
                projection[i] = m_fProjectionMatrix[i];

            double obj_x = fWorldCoordX;
            double obj_y = fWorldCoordY;
            // World points are projected from z = 0.5, and only the window x and y are returned.
            double obj_z = 0.5;

            double desX = 0;
            double desY = 0;
            double desZ = 0;

            int[] viewport = { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };

            GLU.gluProject(obj_x, obj_y, obj_z, model1, projection, viewport, ref desX, ref desY, ref desZ);

            // The casts truncate toward zero, so 12.9 becomes 12. The y value keeps OpenGL's
            // bottom-up convention, which is why GetLineGraph subtracts it from the viewport
            // height before drawing with GDI+.
            nViewportCoordX = (int)desX;
            nViewportCoordY = (int)desY;

            model1 = null;
            projection = null;
        }

        /// <summary>
        /// Exposes the display transform. Assigning it replaces everything accumulated by
        /// Translate(Vector2), Rotation and Scale, and both coordinate conversions and Render use
        /// the new value on their next call.
        /// </summary>
        public Matrix4 TransMatrix
        {
            get { return transMatrix; }
            set { transMatrix = value; }
        }

        /// <summary>
        /// Empties all six point lists but leaves the selection indices, m_finishState and
        /// transMatrix unchanged; because the key lists are then empty, the next SetCephPointList
        /// reseeds them from KeyCephPointString.
        /// </summary>
        public void ClearActorParams()
        {
            m_listUpperProfilePoints.Clear();
            m_listLowerProfilePoints.Clear();

            m_listUpperControlProfilePoints.Clear();
            m_listLowerControlProfilePoints.Clear();
            m_listUpperDrawPoints.Clear();
            m_listLowerDrawPoints.Clear();
        }
        /// <summary>
        /// Loads key-point positions by name from cephlist. Each input point is cloned into a
        /// dictionary keyed by PointName, so two entries with the same name make Dictionary.Add
        /// throw ArgumentException. Key points whose names are not in cephlist keep their previous
        /// state, and afterwards the draw and helper lists of both profiles are regenerated.
        /// </summary>
        public void SetCephPointList(List<visCephPoint> cephlist)
        {
            // The finish flag is set before any matching, so Render and click placement become
            // active again even when no name matches.
            m_finishState = true;
            Dictionary<string, visCephPoint> dic = new Dictionary<string, visCephPoint>();
            for (int i = 0; i < cephlist.Count; i++)
            {
                dic.Add(cephlist[i].PointName, cephlist[i].Clone());
            }

            //上表面
            if (m_listUpperProfilePoints.Count == 0)
            {
                // On first use the upper list is seeded with one new point per name in
                // KeyCephPointString.UpperProfileKeyPoint, which fixes its order; later calls keep
                // the existing names and order.
                for (int i = 0; i < KeyCephPointString.UpperProfileKeyPoint.Length; i++)
                {
                    visCephPoint p = new visCephPoint();
                    p.PointName = KeyCephPointString.UpperProfileKeyPoint[i];
                    m_listUpperProfilePoints.Add(p);
                }
            }
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if (dic.ContainsKey(m_listUpperProfilePoints[i].PointName))
                {
                    // A match replaces the whole list element with the Clone of the dictionary
                    // entry instead of copying coordinates into the existing element, so the
                    // element takes its position and chosen flag from the input.
                    m_listUpperProfilePoints[i] = dic[m_listUpperProfilePoints[i].PointName].Clone();
                }
            }

            // Rebuilds the upper draw and helper lists from the key points just loaded; any helper
            // positions changed by dragging are replaced by newly sampled ones.
            CheckUpperPointsFinish();
            //下表面
            if (m_listLowerProfilePoints.Count == 0)
            {
                for (int i = 0; i < KeyCephPointString.LowerProfileKeyPoint.Length; i++)
                {
                    visCephPoint p = new visCephPoint();
                    p.PointName = KeyCephPointString.LowerProfileKeyPoint[i];
                    m_listLowerProfilePoints.Add(p);
                }
            }
            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if (dic.ContainsKey(m_listLowerProfilePoints[i].PointName))
                {
                    m_listLowerProfilePoints[i] = dic[m_listLowerProfilePoints[i].PointName].Clone();
                }
            }

            CheckLowerPointsFinish();
            dic.Clear();
        }

        /// <summary>
        /// 从外部设置值,来驱动actor绘制轮廓曲线
        /// </summary>
        /// <param name="listUpperProfile"></param>
        /// <param name="listLowerProfile"></param>
        /// <param name="listExistedUpperPoints"></param>
        /// <param name="listExistedLowerPoints"></param>
        /// <param name="listExistedlowerControlPoints"></param>
        /// <param name="listExistedUpperControlPoints"></param>
        /// <param name="listExistedlowerDrawPoints"></param>
        /// <param name="listExistedUpperdrawPoints"></param>
        public void SetProfileActorParams(string[] listUpperProfile, string[] listLowerProfile, List<visCephPoint> listExistedUpperPoints, List<visCephPoint> listExistedLowerPoints, List<visCephPoint> listExistedlowerControlPoints,
                                            List<visCephPoint> listExistedUpperControlPoints, List<visCephPoint> listExistedlowerDrawPoints, List<visCephPoint> listExistedUpperdrawPoints)
        {

            bool bIsFinshed = true;
            //设置关键点链表
            m_listUpperProfilePoints.Clear();
            // The key lists are rebuilt from the name arrays, so their order follows
            // listUpperProfile and listLowerProfile. Each point keeps the state given by the
            // visCephPoint(string) constructor until a matching existing point is copied in below.
            for (int i = 0; i < listUpperProfile.Length; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint(listUpperProfile[i]);
                m_listUpperProfilePoints.Add(m_visCephPoint);
            }

            m_listLowerProfilePoints.Clear();
            for (int i = 0; i < listLowerProfile.Length; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint(listLowerProfile[i]);
                m_listLowerProfilePoints.Add(m_visCephPoint);
            }

            //设置控制点链表
            m_listUpperControlProfilePoints.Clear();
            // The helper and draw lists are first given exactly as many new points as the supplied
            // lists hold and then filled by index below, so the supplied objects themselves are
            // not stored.
            for (int i = 0; i < listExistedUpperControlPoints.Count; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint();
                m_listUpperControlProfilePoints.Add(m_visCephPoint);
            }

            m_listLowerControlProfilePoints.Clear();
            for (int i = 0; i < listExistedlowerControlPoints.Count; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint();
                m_listLowerControlProfilePoints.Add(m_visCephPoint);
            }

            m_listUpperDrawPoints.Clear();
            for (int i = 0; i < listExistedUpperdrawPoints.Count; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint();
                m_listUpperDrawPoints.Add(m_visCephPoint);
            }
            m_listLowerDrawPoints.Clear();
            for (int i = 0; i < listExistedlowerDrawPoints.Count; i++)
            {
                visCephPoint m_visCephPoint = new visCephPoint();
                m_listLowerDrawPoints.Add(m_visCephPoint);
            }

            // Only supplied points with IsChoosed set are copied. Each key point is compared by
            // name with every supplied entry, so when several chosen entries share a name the last
            // one wins.
            foreach (var p in m_listUpperProfilePoints)
            {
                foreach (var s in listExistedUpperPoints)
                {
                    if (p.PointName == s.PointName && s.IsChoosed)
                    {
                        p.CoordX = s.CoordX;
                        p.CoordY = s.CoordY;
                        p.IsChoosed = s.IsChoosed;
                        if (!p.IsChoosed)
                        {
                            bIsFinshed = false;
                        }
                    }
                }
            }

            foreach (var p in m_listLowerProfilePoints)
            {
                foreach (var s in listExistedLowerPoints)
                {
                    if (p.PointName == s.PointName && s.IsChoosed)
                    {
                        p.CoordX = s.CoordX;
                        p.CoordY = s.CoordY;
                        p.IsChoosed = s.IsChoosed;
                        if (!p.IsChoosed)
                        {
                            bIsFinshed = false;
                        }
                    }
                }
            }

            //创建所有的控制点
            for (int i = 0; i < listExistedlowerControlPoints.Count; i++)
            {
                // Helpers are copied by list position, not by name, and only their coordinates and
                // chosen flag; their PointName stays as the parameterless constructor left it.
                m_listLowerControlProfilePoints[i].CoordX = listExistedlowerControlPoints[i].CoordX;
                m_listLowerControlProfilePoints[i].CoordY = listExistedlowerControlPoints[i].CoordY;
                m_listLowerControlProfilePoints[i].IsChoosed = listExistedlowerControlPoints[i].IsChoosed;
            }

            for (int i = 0; i < listExistedUpperControlPoints.Count; i++)
            {
                m_listUpperControlProfilePoints[i].CoordX = listExistedUpperControlPoints[i].CoordX;
                m_listUpperControlProfilePoints[i].CoordY = listExistedUpperControlPoints[i].CoordY;
                m_listUpperControlProfilePoints[i].IsChoosed = listExistedUpperControlPoints[i].IsChoosed;
            }

            //创建所有的绘制点
            for (int i = 0; i < listExistedlowerDrawPoints.Count; i++)
            {
                // Draw points also take their PointName. CancelPoint and the Render helpers find
                // key points inside the draw list by that name and treat entries with an empty
                // name as helpers.
                m_listLowerDrawPoints[i].CoordX = listExistedlowerDrawPoints[i].CoordX;
                m_listLowerDrawPoints[i].CoordY = listExistedlowerDrawPoints[i].CoordY;
                m_listLowerDrawPoints[i].IsChoosed = listExistedlowerDrawPoints[i].IsChoosed;
                m_listLowerDrawPoints[i].PointName = listExistedlowerDrawPoints[i].PointName;
            }
            for (int i = 0; i < listExistedUpperdrawPoints.Count; i++)
            {
                m_listUpperDrawPoints[i].CoordX = listExistedUpperdrawPoints[i].CoordX;
                m_listUpperDrawPoints[i].CoordY = listExistedUpperdrawPoints[i].CoordY;
                m_listUpperDrawPoints[i].IsChoosed = listExistedUpperdrawPoints[i].IsChoosed;
                m_listUpperDrawPoints[i].PointName = listExistedUpperdrawPoints[i].PointName;
            }



            // Unlike SetCephPointList, nothing is regenerated here. The draw and helper lists are
            // used as supplied, so their coordinates have to coincide exactly with the key points
            // they stand for, or the coordinate matching during drags and cancels will not find
            // them.
            m_finishState = bIsFinshed;

        }
        /// <summary>
        /// The six list properties return the live lists, so a caller that changes them, including
        /// with Clear, changes what this actor draws and hit-tests.
        /// </summary>
        public List<visCephPoint> UpperProfilePoints
        {
            get { return m_listUpperProfilePoints; }
        }

        public List<visCephPoint> LowerProfilePoints
        {
            get { return m_listLowerProfilePoints; }
        }

        public List<visCephPoint> UpperControlProfilePoints
        {
            get { return m_listUpperControlProfilePoints; }
        }

        public List<visCephPoint> UpperDrawPoints
        {
            get { return m_listUpperDrawPoints; }
        }

        public List<visCephPoint> LowerControlProfilePoints
        {
            get { return m_listLowerControlProfilePoints; }
        }

        public List<visCephPoint> LowerDrawPoints
        {
            get { return m_listLowerDrawPoints; }
        }

        /// <summary>
        /// After CancelPoint has cleared the flag, setting it to true here turns Render and click
        /// placement back on without reloading points through SetCephPointList.
        /// </summary>
        public bool FinishState
        {
            get { return m_finishState; }
            set { m_finishState = value; }
        }

        /// <summary>
        /// True when any of the six selection indices holds an index instead of -1.
        /// </summary>
        public bool IsPointSelected()
        {
            bool bret = false;
            if (m_WhichUpperPointIsSelected != -1 || m_WhichLowerPointIsSelected != -1
                 || m_WhichLowerDrawPointIsSelected != -1 || m_WhichUpperDrawPointIsSelected != -1
                 || m_WhichUpperControlPointIsSelected != -1 || m_WhichLowerControlPointIsSelected != -1)
            {
                bret = true;
            }
            return bret;

        }

        /// <summary>
        ///  改变上下轮廓中与修改前位置相同的点的位置
        /// </summary>
        /// <param name="srcpoint">修改前</param>
        /// <param name="destpoint">修改后</param>
        public void ChangeAllKeyPointLocation(visCephPoint srcpoint, visCephPoint destpoint)
        {
            // Every point in the upper and lower draw and key lists whose coordinates exactly
            // equal srcpoint's is moved to destpoint, so a key point and its copy in the draw list
            // move together. Helper lists are not searched, and because floats are compared for
            // equality, a point that differs by even one rounding step is not moved.
            for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
            {
                if ((srcpoint.CoordX == m_listUpperDrawPoints[i].CoordX) &&
                    (srcpoint.CoordY == m_listUpperDrawPoints[i].CoordY))
                {
                    m_listUpperDrawPoints[i].CoordX = destpoint.CoordX;
                    m_listUpperDrawPoints[i].CoordY = destpoint.CoordY;
                }
            }
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if ((srcpoint.CoordX == m_listUpperProfilePoints[i].CoordX) &&
                    (srcpoint.CoordY == m_listUpperProfilePoints[i].CoordY))
                {
                    m_listUpperProfilePoints[i].CoordX = destpoint.CoordX;
                    m_listUpperProfilePoints[i].CoordY = destpoint.CoordY;
                }
            }
            for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
            {
                if ((srcpoint.CoordX == m_listLowerDrawPoints[i].CoordX) &&
                   (srcpoint.CoordY == m_listLowerDrawPoints[i].CoordY))
                {
                    m_listLowerDrawPoints[i].CoordX = destpoint.CoordX;
                    m_listLowerDrawPoints[i].CoordY = destpoint.CoordY;
                }
            }
            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if ((srcpoint.CoordX == m_listLowerProfilePoints[i].CoordX) &&
                   (srcpoint.CoordY == m_listLowerProfilePoints[i].CoordY))
                {
                    m_listLowerProfilePoints[i].CoordX = destpoint.CoordX;
                    m_listLowerProfilePoints[i].CoordY = destpoint.CoordY;
                }
            }
        }

        /// <summary>
        ///  改变上轮廓或下轮廓中与修改前位置相同的点的位置
        /// </summary>
        /// <param name="srcpoint">修改前</param>
        /// <param name="destpoint">修改后</param>
        /// <param name="isupperprofile">选中的是否为上轮廓，上轮廓为true, 下轮廓为false</param>
        public void ChangeKeyPointLocation(visCephPoint srcpoint, visCephPoint destpoint, bool isupperprofile)
        {
            // Same exact-coordinate matching as ChangeAllKeyPointLocation, but limited to the draw
            // and key lists of one profile; points of the other profile at the same position stay
            // where they are.
            if (isupperprofile)
            {
                for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                {
                    if ((srcpoint.CoordX == m_listUpperDrawPoints[i].CoordX) &&
                        (srcpoint.CoordY == m_listUpperDrawPoints[i].CoordY))
                    {
                        m_listUpperDrawPoints[i].CoordX = destpoint.CoordX;
                        m_listUpperDrawPoints[i].CoordY = destpoint.CoordY;
                    }
                }
                for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
                {
                    if ((srcpoint.CoordX == m_listUpperProfilePoints[i].CoordX) &&
                        (srcpoint.CoordY == m_listUpperProfilePoints[i].CoordY))
                    {
                        m_listUpperProfilePoints[i].CoordX = destpoint.CoordX;
                        m_listUpperProfilePoints[i].CoordY = destpoint.CoordY;
                    }
                }
            }
            else
            {

                for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                {
                    if ((srcpoint.CoordX == m_listLowerDrawPoints[i].CoordX) &&
                       (srcpoint.CoordY == m_listLowerDrawPoints[i].CoordY))
                    {
                        m_listLowerDrawPoints[i].CoordX = destpoint.CoordX;
                        m_listLowerDrawPoints[i].CoordY = destpoint.CoordY;
                    }
                }
                for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
                {
                    if ((srcpoint.CoordX == m_listLowerProfilePoints[i].CoordX) &&
                       (srcpoint.CoordY == m_listLowerProfilePoints[i].CoordY))
                    {
                        m_listLowerProfilePoints[i].CoordX = destpoint.CoordX;
                        m_listLowerProfilePoints[i].CoordY = destpoint.CoordY;
                    }
                }
            }
        }


        /// <summary>
        ///  获取被选中的点的名称
        /// </summary>
        /// <returns></returns>
        public string GetSelectedName()
        {
            // Returns null when nothing is selected, the name of the selected upper key point,
            // otherwise that of the selected lower key point, and an empty string when only a draw
            // or helper point is selected. An upper selection wins over a lower one.
            if (m_WhichUpperPointIsSelected != -1 || m_WhichLowerPointIsSelected != -1
                || m_WhichLowerDrawPointIsSelected != -1 || m_WhichUpperDrawPointIsSelected != -1
                 || m_WhichUpperControlPointIsSelected != -1 || m_WhichLowerControlPointIsSelected != -1)
            {

                if (m_WhichUpperPointIsSelected != -1)
                {
                    return m_listUpperProfilePoints[m_WhichUpperPointIsSelected].PointName;
                }
                else if (m_WhichLowerPointIsSelected != -1)
                {
                    return m_listLowerProfilePoints[m_WhichLowerPointIsSelected].PointName;
                }
                else
                {
                    return "";
                }

            }
            else
                return null;

        }
        /// <summary>
        /// 点鼠标是针对
        /// </summary>
        /// <param name="nMouseX"></param>
        /// <param name="nMouseY"></param>
        public bool IsPointInUpperList(int nMouseX, int nMouseY)
        {
            // The mouse position is not compared with any point. The key point named
            // m_strCurrentPoint is moved to the unprojected mouse position and marked chosen. When
            // no upper key point has that name the method changes nothing and returns false, which
            // lets OnMouseDown offer the same click to both lists.
            bool bret = false;
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if (m_listUpperProfilePoints[i].PointName == m_strCurrentPoint)
                {
                    float posx = 0;
                    float posy = 0;

                    //视口坐标转换世界坐标
                    CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);

                    m_listUpperProfilePoints[i].CoordX = posx;
                    m_listUpperProfilePoints[i].CoordY = posy;
                    m_listUpperProfilePoints[i].IsChoosed = true;
                    m_bIsCurrentPointFinished = true;
                    bret = true;
                    break;
                }
            }

            return bret;
        }
        /// <summary>
        /// Lower-profile twin of IsPointInUpperList. OnMouseDown tries both in turn, and only the
        /// list that holds the current name is changed, provided the name appears in just one of
        /// them.
        /// </summary>
        public bool IsPointInDownList(int nMouseX, int nMouseY)
        {
            bool bret = false;
            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if (m_listLowerProfilePoints[i].PointName == m_strCurrentPoint)
                {
                    float posx = 0;
                    float posy = 0;
                    //视口坐标转换世界坐标
                    CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);

                    m_listLowerProfilePoints[i].CoordX = posx;
                    m_listLowerProfilePoints[i].CoordY = posy;
                    m_listLowerProfilePoints[i].IsChoosed = true;
                    m_bIsCurrentPointFinished = true;
                    bret = true;
                    break;
                }
            }
            return bret;
        }

        /// <summary>
        /// 关键点位置变换
        /// </summary>
        /// <param name="destpoint"></param>
        public void KeyPointChange(visCephPoint destpoint)
        {
            // Moves the key point named m_strCurrentPoint to destpoint, then the first draw point
            // that sat at its old position. The upper search has no break, so every upper key
            // point with that name moves and precursor keeps the last one's old position; the
            // lower search stops at its first match. Helpers are not touched and nothing is
            // regenerated.
            bool bret = false;
            PointF precursor = new PointF();
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if (m_listUpperProfilePoints[i].PointName == m_strCurrentPoint)
                {
                    bret = true;
                    precursor = new PointF(m_listUpperProfilePoints[i].CoordX, m_listUpperProfilePoints[i].CoordY);
                    m_listUpperProfilePoints[i].CoordX = destpoint.CoordX;
                    m_listUpperProfilePoints[i].CoordY = destpoint.CoordY;
                }

            }
            //同时调整绘制点的位置
            if (bret)
            {
                // The draw point is located by the key point's position before the move. Searching
                // with the updated coordinates would find nothing, because the key point has
                // already been moved.
                for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                {
                    if (precursor.X == m_listUpperDrawPoints[i].CoordX && precursor.Y == m_listUpperDrawPoints[i].CoordY)
                    {
                        m_listUpperDrawPoints[i].CoordX = destpoint.CoordX;
                        m_listUpperDrawPoints[i].CoordY = destpoint.CoordY;
                        break;
                    }
                }
            }
            // Reset so the lower pass updates a draw point only when a lower key point with the
            // name was found.
            bret = false;
            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if (m_listLowerProfilePoints[i].PointName == m_strCurrentPoint)
                {
                    bret = true;
                    precursor = new PointF(m_listLowerProfilePoints[i].CoordX, m_listLowerProfilePoints[i].CoordY);
                    m_listLowerProfilePoints[i].CoordX = destpoint.CoordX;
                    m_listLowerProfilePoints[i].CoordY = destpoint.CoordY;
                    break;
                }

            }
            //同时调整绘制点的位置
            if (bret)
            {
                for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                {
                    if (precursor.X == m_listLowerDrawPoints[i].CoordX && precursor.Y == m_listLowerDrawPoints[i].CoordY)
                    {
                        m_listLowerDrawPoints[i].CoordX = destpoint.CoordX;
                        m_listLowerDrawPoints[i].CoordY = destpoint.CoordY;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Hit-tests the mouse against the helpers of both profiles through
        /// DetectWhichPointIsSelected with its tolerance argument of 4; it reports only whether one
        /// is near, not which one.
        /// </summary>
        public bool IsHelperPointSelected(int nMouseX, int nMouseY)
        {
            if (DetectWhichPointIsSelected(nMouseX, nMouseY, m_listUpperControlProfilePoints) != -1 ||
                DetectWhichPointIsSelected(nMouseX, nMouseY, m_listLowerControlProfilePoints) != -1)
            {
                return true;
            }
            return false;
        }
        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // The model is stored first, so the Render helpers can tell whether ProfileEdit is
            // active even when the rest of this handler does nothing.
            m_interactModel = model;

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            // All hover and drag handling below runs only in ProfileEdit mode.
            if (model == visInteractModel.ProfileEdit)
            {
                if (mouseButton == MouseButtons.None)
                {
                    if (DetectWhichPointIsSelected(nMouseX, nMouseY, m_listUpperProfilePoints) == -1 && DetectWhichPointIsSelected(nMouseX, nMouseY, m_listLowerProfilePoints) == -1
                     && DetectWhichPointIsSelected(nMouseX, nMouseY, m_listUpperControlProfilePoints) == -1 && DetectWhichPointIsSelected(nMouseX, nMouseY, m_listLowerControlProfilePoints) == -1)
                    {
                        m_cursorWantToSet = Cursors.Default;
                    }
                }

                if (mouseButton == MouseButtons.None)
                {

                    // Hover state is recomputed only while no button is down, so the draw point
                    // found here is the one that gets dragged once the left button is pressed.
                    m_WhichLowerDrawPointIsSelected = DetectWhichPointIsSelected_Adjust(nMouseX, nMouseY, m_listLowerDrawPoints);
                    m_WhichUpperDrawPointIsSelected = DetectWhichPointIsSelected_Adjust(nMouseX, nMouseY, m_listUpperDrawPoints);

                    // m_WhichProfileIsSelected ends as 0 for upper, 1 for lower or -1 for none,
                    // and the cursor ends as Hand exactly when a draw point is under the mouse. If
                    // both profiles have one there, the upper test runs last and wins.
                    // OnMouseWheel and the Render helpers read this value.
                    if (m_WhichLowerDrawPointIsSelected == -1 && m_WhichUpperDrawPointIsSelected == -1)
                    {
                        m_WhichProfileIsSelected = -1;
                        m_cursorWantToSet = Cursors.Default;
                    }
                    if (m_WhichLowerDrawPointIsSelected != -1)//选中了下轮廓点
                    {
                        m_WhichProfileIsSelected = 1;
                        m_cursorWantToSet = Cursors.Hand;
                    }
                    if (m_WhichUpperDrawPointIsSelected != -1)
                    {
                        m_WhichProfileIsSelected = 0;
                        m_cursorWantToSet = Cursors.Hand;
                    }
                }

                // Left-button drags. The first four branches exclude each other and move a
                // selected key or helper point together with the draw point at its old position.
                // The draw-point blocks after them are separate ifs and can run in the same event.
                if (model == visInteractModel.ProfileEdit && mouseButton == MouseButtons.Left)
                {
                    // The draw point is matched against the key point's coordinates before the key
                    // point is overwritten; doing these steps the other way round would lose the
                    // link between the two copies.
                    if (m_WhichUpperPointIsSelected != -1 && m_WhichLowerPointIsSelected == -1)
                    {
                        float posx = 0;
                        float posy = 0;
                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);
                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                        {
                            if (m_listUpperProfilePoints[m_WhichUpperPointIsSelected].CoordX == m_listUpperDrawPoints[i].CoordX &&
                                m_listUpperProfilePoints[m_WhichUpperPointIsSelected].CoordY == m_listUpperDrawPoints[i].CoordY)
                            {
                                m_listUpperDrawPoints[i].CoordX = posx;
                                m_listUpperDrawPoints[i].CoordY = posy;
                                break;
                            }
                        }
                        m_listUpperProfilePoints[m_WhichUpperPointIsSelected].CoordX = posx;
                        m_listUpperProfilePoints[m_WhichUpperPointIsSelected].CoordY = posy;
                    }
                    else if (m_WhichUpperPointIsSelected == -1 && m_WhichLowerPointIsSelected != -1)
                    {
                        float posx = 0;
                        float posy = 0;
                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);

                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                        {
                            if (m_listLowerProfilePoints[m_WhichLowerPointIsSelected].CoordX == m_listLowerDrawPoints[i].CoordX &&
                                m_listLowerProfilePoints[m_WhichLowerPointIsSelected].CoordY == m_listLowerDrawPoints[i].CoordY)
                            {
                                m_listLowerDrawPoints[i].CoordX = posx;
                                m_listLowerDrawPoints[i].CoordY = posy;
                                break;
                            }
                        }
                        m_listLowerProfilePoints[m_WhichLowerPointIsSelected].CoordX = posx;
                        m_listLowerProfilePoints[m_WhichLowerPointIsSelected].CoordY = posy;

                    }
                    else if (m_WhichUpperControlPointIsSelected != -1)
                    {
                        // Helper drag: the helper and its copy in the draw list move together,
                        // found by exact coordinates before the helper itself is updated.
                        float posx = 0;
                        float posy = 0;
                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);

                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                        {
                            if (m_listUpperControlProfilePoints[m_WhichUpperControlPointIsSelected].CoordX == m_listUpperDrawPoints[i].CoordX &&
                                m_listUpperControlProfilePoints[m_WhichUpperControlPointIsSelected].CoordY == m_listUpperDrawPoints[i].CoordY)
                            {
                                m_listUpperDrawPoints[i].CoordX = posx;
                                m_listUpperDrawPoints[i].CoordY = posy;
                                break;
                            }
                        }
                        m_listUpperControlProfilePoints[m_WhichUpperControlPointIsSelected].CoordX = posx;
                        m_listUpperControlProfilePoints[m_WhichUpperControlPointIsSelected].CoordY = posy;
                    }
                    else if (m_WhichLowerControlPointIsSelected != -1)
                    {
                        float posx = 0;
                        float posy = 0;
                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);
                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                        {
                            if (m_listLowerControlProfilePoints[m_WhichLowerControlPointIsSelected].CoordX == m_listLowerDrawPoints[i].CoordX &&
                                m_listLowerControlProfilePoints[m_WhichLowerControlPointIsSelected].CoordY == m_listLowerDrawPoints[i].CoordY)
                            {
                                m_listLowerDrawPoints[i].CoordX = posx;
                                m_listLowerDrawPoints[i].CoordY = posy;
                                break;
                            }
                        }
                        m_listLowerControlProfilePoints[m_WhichLowerControlPointIsSelected].CoordX = posx;
                        m_listLowerControlProfilePoints[m_WhichLowerControlPointIsSelected].CoordY = posy;
                    }
                    // Dragging a draw point moves up to three copies: the first helper and the
                    // first key point at its current coordinates, then the draw point itself. The
                    // draw point is written last because its old coordinates are the search key
                    // for the other two.
                    if (m_WhichLowerDrawPointIsSelected != -1)
                    {
                        //1.调整对应的辅助控制点
                        float posx = 0;
                        float posy = 0;

                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);
                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listLowerControlProfilePoints.Count; i++)
                        {
                            // The index check covers a draw list that has become shorter since the
                            // hover pass recorded the index, for example after
                            // CheckLowerPointsFinish rebuilt it on a click.
                            if ((m_WhichLowerDrawPointIsSelected < m_listLowerDrawPoints.Count) &&
                                m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordX == m_listLowerControlProfilePoints[i].CoordX &&
                                m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordY == m_listLowerControlProfilePoints[i].CoordY)
                            {
                                m_listLowerControlProfilePoints[i].CoordX = posx;
                                m_listLowerControlProfilePoints[i].CoordY = posy;
                                break;
                            }
                        }
                        //2.调整对应的顶点（ps:可以对选中的顶点进行直接拖拽，但这显然会导致属性不同步，不符合变量设计的初衷，故固定点不能进行拖拽）

                        for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
                        {
                            if ((m_WhichLowerDrawPointIsSelected < m_listLowerDrawPoints.Count) && 
                            m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordX == m_listLowerProfilePoints[i].CoordX && 
                            m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordY == m_listLowerProfilePoints[i].CoordY)
                            {
                                m_listLowerProfilePoints[i].CoordX = posx;
                                m_listLowerProfilePoints[i].CoordY = posy;
                                break;
                            }
                        }

                        //调整与顶点位置对应的绘制点的座标
                        if (m_WhichLowerDrawPointIsSelected < m_listLowerDrawPoints.Count)
                        {
                            m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordX = posx;
                            m_listLowerDrawPoints[m_WhichLowerDrawPointIsSelected].CoordY = posy;
                        }

                    }
                    // Same three-step move for the upper profile, using its own helper, key and
                    // draw lists.
                    if (m_WhichUpperDrawPointIsSelected != -1)
                    {
                        //1.调整对应的辅助控制点
                        float posx = 0;
                        float posy = 0;

                        CoordViewportToWorld(nMouseX, nMouseY, ref posx, ref posy);
                        //调整与顶点位置对应的绘制点的座标
                        for (int i = 0; i < m_listUpperControlProfilePoints.Count; i++)
                        {
                            if ((m_WhichUpperDrawPointIsSelected < m_listUpperDrawPoints.Count) &&
                                 m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordX == m_listUpperControlProfilePoints[i].CoordX &&
                                m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordY == m_listUpperControlProfilePoints[i].CoordY)
                            {
                                m_listUpperControlProfilePoints[i].CoordX = posx;
                                m_listUpperControlProfilePoints[i].CoordY = posy;
                                break;
                            }
                        }
                        //2.调整对应的顶点（ps:可以对选中的顶点进行直接拖拽，但这显然会导致属性不同步，不符合变量设计的初衷，故固定点不能进行拖拽）
                        for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
                        {
                            if ((m_WhichUpperDrawPointIsSelected < m_listUpperDrawPoints.Count) &&
                                m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordX == m_listUpperProfilePoints[i].CoordX &&
                                m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordY == m_listUpperProfilePoints[i].CoordY)
                            {
                                m_listUpperProfilePoints[i].CoordX = posx;
                                m_listUpperProfilePoints[i].CoordY = posy;
                                break;
                            }
                        }

                        if (m_WhichUpperDrawPointIsSelected < m_listUpperDrawPoints.Count)
                        {
                            // No regeneration follows a drag. The moved positions stay as they
                            // are, and Render refits the curve from the draw list on its next
                            // call.
                            m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordX = posx;
                            m_listUpperDrawPoints[m_WhichUpperDrawPointIsSelected].CoordY = posy;
                        }
                     }
                }
            }
        }

        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model, Keys key = Keys.None)
        {
            m_interactModel = model;

            // Outside ProfileEdit the handler returns before the base call, so the base class
            // receives no press in other modes.
            if (model != visInteractModel.ProfileEdit)
                return;

            base.OnMouseDown(mouseButton, nMouseX, nMouseY, model);
            // A left click places the point named by SetCurrentPoint; the mouse position decides
            // where it goes, not which point is set.
            if (model == visInteractModel.ProfileEdit && mouseButton == MouseButtons.Left)
            {
                // Clicks place points only while m_finishState is true. After CancelPoint clears
                // it, clicks are ignored until FinishState is set or SetCephPointList runs.
                if (m_finishState)
                {
                    // A successful placement regenerates only the profile that received the point,
                    // rebuilding its draw and helper lists from the updated key points.
                    if (IsPointInUpperList(nMouseX, nMouseY))
                    {
                        CheckUpperPointsFinish();
                    }
                    if (IsPointInDownList(nMouseX, nMouseY))
                    {
                        CheckLowerPointsFinish();
                    }
                }
            }
        }
        public void OnMouseWheel(int nMouseX, int nMouseY, int nDelta, visInteractModel model)
        {
            m_interactModel = model;

            if (model != visInteractModel.ProfileEdit)
                return;

            // The factor grows with the square root of the delta: a delta of 120 gives 0.1 × √120
            // ≈ 1.095, and −120 gives its reciprocal, about 0.913. A delta of 0 takes the else
            // branch, where 1 divided by 0 as a float yields positive infinity, which the upper
            // bound below then replaces.
            if (nDelta > 0)
            {
                m_scalexy = 0.1f * (float)System.Math.Sqrt((System.Math.Abs(nDelta)));
            }
            else
            {
                m_scalexy = 1f / (0.1f * (float)System.Math.Sqrt((System.Math.Abs(nDelta))));
            }
            // Out-of-range factors are replaced with fixed values rather than clamped to the
            // bounds. A delta of 40000 gives 0.1 × 200 = 20 and ends as 1.0950, −40000 gives 0.05
            // and ends as 0.9128, and 10000 gives exactly 10, which is kept.
            if (m_scalexy < 0.1f)
            {
                m_scalexy = 0.9128f;
            }
            else if (m_scalexy > 10)
            {
                m_scalexy = 1.0950f;
            }
            // The scaling multiplies raw coordinates, so it is centred on the world origin, not on
            // the profile. It applies only to the profile last hovered (0 upper, 1 lower); with
            // none hovered only m_scalexy changes. Every point of the three lists is scaled,
            // chosen or not, so coordinates that were equal across lists stay equal.
            if (m_WhichProfileIsSelected != -1)
            {
                //上颌的点集合
                if (m_WhichProfileIsSelected == 0)
                {
                    for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                    {
                        m_listUpperDrawPoints[i].CoordX = m_listUpperDrawPoints[i].CoordX * m_scalexy;
                        m_listUpperDrawPoints[i].CoordY = m_listUpperDrawPoints[i].CoordY * m_scalexy;
                    }
                    for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
                    {
                        m_listUpperProfilePoints[i].CoordX = m_listUpperProfilePoints[i].CoordX * m_scalexy;
                        m_listUpperProfilePoints[i].CoordY = m_listUpperProfilePoints[i].CoordY * m_scalexy;
                    }
                    for (int i = 0; i < m_listUpperControlProfilePoints.Count; i++)
                    {
                        m_listUpperControlProfilePoints[i].CoordX = m_listUpperControlProfilePoints[i].CoordX * m_scalexy;
                        m_listUpperControlProfilePoints[i].CoordY = m_listUpperControlProfilePoints[i].CoordY * m_scalexy;
                    }
                }
                //下颌的点集合
                if (m_WhichProfileIsSelected == 1)
                {
                    for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                    {
                        m_listLowerDrawPoints[i].CoordX = m_listLowerDrawPoints[i].CoordX * m_scalexy;
                        m_listLowerDrawPoints[i].CoordY = m_listLowerDrawPoints[i].CoordY * m_scalexy;
                    }
                    for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
                    {
                        m_listLowerProfilePoints[i].CoordX = m_listLowerProfilePoints[i].CoordX * m_scalexy;
                        m_listLowerProfilePoints[i].CoordY = m_listLowerProfilePoints[i].CoordY * m_scalexy;
                    }
                    for (int i = 0; i < m_listLowerControlProfilePoints.Count; i++)
                    {
                        m_listLowerControlProfilePoints[i].CoordX = m_listLowerControlProfilePoints[i].CoordX * m_scalexy;
                        m_listLowerControlProfilePoints[i].CoordY = m_listLowerControlProfilePoints[i].CoordY * m_scalexy;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the upper draw and helper lists out of the upper key points. Each run of at
        /// least two consecutive chosen key points is fitted by visCephAlgo. The draw list receives
        /// the run's key points in order, with helper points sampled along the curve between them,
        /// and key points in shorter runs add nothing to either list.
        /// </summary>
        public void CheckUpperPointsFinish()
        {
            // Both lists are cleared first, so helpers that were moved by dragging are replaced by
            // freshly sampled ones.
            m_listUpperDrawPoints.Clear();
            m_listUpperControlProfilePoints.Clear();
            int nHelperIndex = 0;
            int index = 0;
            int nSize;
            int nAhead;
            int i;
            i = 0;
            // i walks the key list run by run: the inner loop moves it past a chosen run, and the
            // unchosen point that ended the run is skipped on the next pass. Example: chosen flags
            // T, T, F, T give one run of two at index 0, and the lone chosen point at index 3 is
            // skipped.
            while (i < m_listUpperProfilePoints.Count)
            {
                int count = 0;
                nAhead = i;
                for (int k = i; k < m_listUpperProfilePoints.Count; k++)
                {
                    if (m_listUpperProfilePoints[k].IsChoosed == false)
                        break;
                    ++count;
                    ++i;
                }

                // A single point cannot form a curve. The extra ++i also steps over the unchosen
                // point that ended the run, or over the current point itself when count is 0.
                if (count <= 1)
                {
                    ++i;
                    continue;
                }

                float[] tempX = new float[count];
                float[] tempY = new float[count];
                for (int j = 0; j < count; j++)
                {
                    tempX[j] = m_listUpperProfilePoints[nAhead + j].CoordX;
                    tempY[j] = m_listUpperProfilePoints[nAhead + j].CoordY;
                }

                // The fit takes two calls: vcpaGetProfilePointsLinkNumber receives the run and a
                // profile flag (0 here, 1 for the lower profile) and returns the sample count, and
                // vcpaGetProfilePointsData then fills that many samples. The second call receives
                // no input points, so it relies on the call just before it.
                nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(tempX, tempY, count, 0);
                //从轮廓曲线扣点的本地函数里获得点坐标值，即从MATLAB命令得到点坐标值
                float[] m_tempx = new float[nSize];
                float[] m_tempy = new float[nSize];

                visCephAlgo.vcpaGetProfilePointsData(m_tempx, m_tempy, nSize);

                // Samples are read in blocks of 100, and block j − 1 stands for the gap between
                // key points j − 1 and j of the run, so the code relies on 100 samples per gap.
                // searchnum must not exceed count − 1, the length of s_length, nor reach past the
                // run's last key point. Example: a run of 3 key points with 200 samples gives
                // searchnum 2.
                int searchnum = nSize / 100;

                // s_length[j − 1] holds the arc length of block j − 1 and s_length1[j − 1] the
                // running length inside it while helpers are sought; both are allocated anew for
                // every run, so they start at zero.
                double[] s_length = new double[count - 1];
                double[] s_length1 = new double[count - 1];

                //add the first point
                visCephPoint p = new visCephPoint();
                // The run's first key point opens its stretch of the draw list and keeps its name,
                // so later code can find it there by name.
                m_listUpperDrawPoints.Add(p);
                m_listUpperDrawPoints[index].CoordX = m_listUpperProfilePoints[nAhead].CoordX;
                m_listUpperDrawPoints[index].CoordY = m_listUpperProfilePoints[nAhead].CoordY;
                m_listUpperDrawPoints[index].PointName = m_listUpperProfilePoints[nAhead].PointName;
                m_listUpperDrawPoints[index].IsChoosed = true;
                ++index;

                // For each gap, the block's arc length is summed over its 99 steps, from sample
                // 100(j − 1) to sample 100j − 1.
                for (int j = 1; j < searchnum + 1; j++)
                {
                    for (int k = 100 * (j - 1) + 1; k < 100 * j; k++)
                    {
                        s_length[j - 1] = s_length[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[k - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[k - 1]), 2));
                    }
                    // pointsToAdd counts the 0.1-long marks in the block: a length of 0.35 gives
                    // 3, aiming for helpers near arc lengths 0.1, 0.2 and 0.3. Blocks of length
                    // 0.12 or less get no helpers, and a length between 0.12 and 0.2 gives exactly
                    // one.
                    int pointsToAdd = (int)(s_length[j - 1] * 10);
                    if (s_length[j - 1] > 0.12f)
                    {
                        //1.添加辅助顶点
                        for (int k = 100 * (j - 1) + 1; k < 100 * j - 2; k++)
                        {
                            // The running length is tested against every mark at each sample; the
                            // walk stops at sample 100j − 3, so the block's last two samples are
                            // never candidates.
                            s_length1[j - 1] = s_length1[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[k - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[k - 1]), 2));

                            for (int k1 = 1; k1 < pointsToAdd + 1; k1++)
                            {
                                // A mark is hit when the running length has passed it by less than
                                // 0.01. Example: with samples 0.004 apart, running lengths 0.104
                                // and 0.108 both qualify for mark 1, since 0.004 and 0.008 are
                                // under 0.01.
                                if (s_length1[j - 1] > 0.1 * k1 && s_length1[j - 1] - 0.1 * k1 < 0.01)
                                {
                                    // A candidate becomes a helper only when it lies more than
                                    // 0.05 from the last point added to the draw list and from the
                                    // block's last sample. In the example above the sample at
                                    // 0.108 is only about 0.004 from the helper just added at
                                    // 0.104, so it is rejected and one mark yields one helper.
                                    double diffpreA = Math.Sqrt(Math.Pow((m_tempx[k] - m_listUpperDrawPoints[index - 1].CoordX), 2) + Math.Pow((m_tempy[k] - m_listUpperDrawPoints[index - 1].CoordY), 2));
                                    double diffpreB = Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[100 * j - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[100 * j - 1]), 2));
                                    if (diffpreA > 0.05 && diffpreB > 0.05)
                                    {
                                        // Each helper is written twice: as a chosen point in the
                                        // helper list and as a chosen draw entry with an empty
                                        // name at the same coordinates. The empty name is how
                                        // CancelPoint and the Render helpers tell helpers from key
                                        // points.
                                        visCephPoint cp = new visCephPoint();
                                        m_listUpperControlProfilePoints.Add(cp);
                                        m_listUpperControlProfilePoints[nHelperIndex].CoordX = m_tempx[k];
                                        m_listUpperControlProfilePoints[nHelperIndex].CoordY = m_tempy[k];
                                        m_listUpperControlProfilePoints[nHelperIndex].IsChoosed = true;
                                        ++nHelperIndex;
                                        visCephPoint dp = new visCephPoint();
                                        m_listUpperDrawPoints.Add(dp);
                                        m_listUpperDrawPoints[index].CoordX = m_tempx[k];
                                        m_listUpperDrawPoints[index].CoordY = m_tempy[k];
                                        m_listUpperDrawPoints[index].PointName = "";
                                        m_listUpperDrawPoints[index].IsChoosed = true;
                                        ++index;
                                    }
                                }
                            }
                        }
                    }

                    // The gap ends with key point nAhead + j, so after the last block the draw
                    // list holds the run's key points with their helpers in curve order.
                    visCephPoint p1 = new visCephPoint();
                    m_listUpperDrawPoints.Add(p1);
                    m_listUpperDrawPoints[index].CoordX = m_listUpperProfilePoints[nAhead + j].CoordX;
                    m_listUpperDrawPoints[index].CoordY = m_listUpperProfilePoints[nAhead + j].CoordY;
                    m_listUpperDrawPoints[index].PointName = m_listUpperProfilePoints[nAhead + j].PointName;
                    m_listUpperDrawPoints[index].IsChoosed = true;
                    ++index;
                }
            }
        }

        /// <summary>
        /// Lower-profile version of CheckUpperPointsFinish, with the same run detection, 100-sample
        /// blocks, 0.1 marks and 0.05 distance rule.
        /// </summary>
        public void CheckLowerPointsFinish()
        {
            m_listLowerDrawPoints.Clear();
            m_listLowerControlProfilePoints.Clear();
            int nHelperIndex = 0;
            int index = 0;
            int nSize;
            int nAhead;
            int i;
            i = 0;
            while (i < m_listLowerProfilePoints.Count)
            {
                int count = 0;
                nAhead = i;
                for (int k = i; k < m_listLowerProfilePoints.Count; k++)
                {
                    if (m_listLowerProfilePoints[k].IsChoosed == false)
                        break;
                    ++count;
                    ++i;
                }

                if (count <= 1)
                {
                    ++i;
                    continue;
                }

                float[] tempX = new float[count];
                float[] tempY = new float[count];
                for (int j = 0; j < count; j++)
                {
                    tempX[j] = m_listLowerProfilePoints[nAhead + j].CoordX;
                    tempY[j] = m_listLowerProfilePoints[nAhead + j].CoordY;
                }

                // Flag 1 is also what GetLineGraph and RenderLowerProfile pass when they refit
                // this profile's draw points, so regeneration and drawing call the fit the same
                // way.
                nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(tempX, tempY, count, 1);
                //从轮廓曲线扣点的本地函数里获得点坐标值，即从MATLAB命令得到点坐标值
                float[] m_tempx = new float[nSize];
                float[] m_tempy = new float[nSize];

                visCephAlgo.vcpaGetProfilePointsData(m_tempx, m_tempy, nSize);

                int searchnum = nSize / 100;
                double[] s_length = new double[count];
                double[] s_length1 = new double[count];
                double[] s_length2 = new double[count];
                double[] s_length3 = new double[count];

                //add the first point
                visCephPoint p = new visCephPoint();
                m_listLowerDrawPoints.Add(p);
                m_listLowerDrawPoints[index].CoordX = m_listLowerProfilePoints[nAhead].CoordX;
                m_listLowerDrawPoints[index].CoordY = m_listLowerProfilePoints[nAhead].CoordY;
                m_listLowerDrawPoints[index].PointName = m_listLowerProfilePoints[nAhead].PointName;
                m_listLowerDrawPoints[index].IsChoosed = true;
                ++index;

                for (int j = 1; j < searchnum + 1; j++)
                {
                    for (int k = 100 * (j - 1) + 1; k < 100 * j; k++)
                    {
                        s_length[j - 1] = s_length[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[k - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[k - 1]), 2));
                    }
                    int pointsToAdd = (int)(s_length[j - 1] * 10);
                    if (s_length[j - 1] > 0.12f)
                    {
                        //1.添加辅助顶点
                        for (int k = 100 * (j - 1) + 1; k < 100 * j - 2; k++)
                        {
                            s_length1[j - 1] = s_length1[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[k - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[k - 1]), 2));
                            s_length2[j - 1] = s_length2[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k + 1] - m_tempx[k]), 2) + Math.Pow((m_tempy[k + 1] - m_tempy[k]), 2));
                            s_length3[j - 1] = s_length3[j - 1] + Math.Sqrt(Math.Pow((m_tempx[k + 2] - m_tempx[k + 1]), 2) + Math.Pow((m_tempy[k + 2] - m_tempy[k + 1]), 2));
                            for (int k1 = 1; k1 < pointsToAdd + 1; k1++)
                            {
                                // Same mark test as in the upper profile: helpers near arc lengths
                                // 0.1, 0.2 and so on within each block, each more than 0.05 from
                                // the previous draw point and from the block's end.
                                if (s_length1[j - 1] > 0.1 * k1 && s_length1[j - 1] - 0.1 * k1 < 0.01)
                                {

                                    double diffpreA = Math.Sqrt(Math.Pow((m_tempx[k] - m_listLowerDrawPoints[index - 1].CoordX), 2) + Math.Pow((m_tempy[k] - m_listLowerDrawPoints[index - 1].CoordY), 2));
                                    double diffpreB = Math.Sqrt(Math.Pow((m_tempx[k] - m_tempx[100 * j - 1]), 2) + Math.Pow((m_tempy[k] - m_tempy[100 * j - 1]), 2));
                                    if (diffpreA > 0.05 && diffpreB > 0.05)
                                    {
                                        visCephPoint cp = new visCephPoint();
                                        m_listLowerControlProfilePoints.Add(cp);
                                        m_listLowerControlProfilePoints[nHelperIndex].CoordX = m_tempx[k];
                                        m_listLowerControlProfilePoints[nHelperIndex].CoordY = m_tempy[k];
                                        m_listLowerControlProfilePoints[nHelperIndex].IsChoosed = true;
                                        ++nHelperIndex;
                                        visCephPoint dp = new visCephPoint();
                                        m_listLowerDrawPoints.Add(dp);
                                        m_listLowerDrawPoints[index].CoordX = m_tempx[k];
                                        m_listLowerDrawPoints[index].CoordY = m_tempy[k];
                                        m_listLowerDrawPoints[index].PointName = "";
                                        m_listLowerDrawPoints[index].IsChoosed = true;
                                        ++index;
                                    }
                                }

                            }
                        }
                    }

                    visCephPoint p1 = new visCephPoint();
                    m_listLowerDrawPoints.Add(p1);
                    m_listLowerDrawPoints[index].CoordX = m_listLowerProfilePoints[nAhead + j].CoordX;
                    m_listLowerDrawPoints[index].CoordY = m_listLowerProfilePoints[nAhead + j].CoordY;
                    m_listLowerDrawPoints[index].PointName = m_listLowerProfilePoints[nAhead + j].PointName;
                    m_listLowerDrawPoints[index].IsChoosed = true;
                    ++index;
                }
            }
        }

        /// <summary>
        /// Un-chooses the key point named strCancelPoint, first in the lower profile and then in
        /// the upper one, without removing anything from any list. In the draw list it also
        /// un-chooses the unnamed helper entries on both sides of that key point, up to the
        /// neighbouring named entries, and every helper at the same coordinates as one of them.
        /// </summary>
        public void CancelPoint(string strCancelPoint)
        {
            // The key-point flag is cleared first, and m_finishState goes false when the name is
            // found, which stops Render and click placement; the draw list holds its own copy of
            // the key point and is searched separately by name.
            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if (m_listLowerProfilePoints[i].PointName == strCancelPoint)
                {
                    m_listLowerProfilePoints[i].IsChoosed = false;
                    m_finishState = false;
                    break;
                }
            }
            for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
            {
                // count and count1 are reset for every draw entry, but only the entry carrying the
                // cancelled name uses them.
                int count = 0;
                int count1 = 0;
                if (m_listLowerDrawPoints[i].PointName == strCancelPoint)
                {
                    m_listLowerDrawPoints[i].IsChoosed = false;
                    int j;
                    // Walks backwards counting the entries with an empty name directly before the
                    // cancelled key point; they are the helpers of the gap that ends at it.
                    // Example: names A, empty, empty, B with B cancelled give count 2, so entries
                    // 1 and 2 are un-chosen.
                    for (j = i - 1; j > -1; j--)
                    {
                        if (m_listLowerDrawPoints[j].PointName != "")
                        {
                            break;
                        }
                        if (m_listLowerDrawPoints[j].PointName == "")
                        {
                            count++;
                        }
                    }
                    if (count != 0)
                    {
                        for (int j1 = 1; j1 < count + 1; j1++)
                        {
                            m_listLowerDrawPoints[i - j1].IsChoosed = false;
                            for (int ik = 0; ik < m_listLowerControlProfilePoints.Count; ik++)
                            {
                                // Helpers are matched to their draw entries by exact coordinates,
                                // so a helper that no longer sits at the same position as its draw
                                // copy stays chosen.
                                if (m_listLowerControlProfilePoints[ik].CoordX == m_listLowerDrawPoints[i - j1].CoordX &&
                                    m_listLowerControlProfilePoints[ik].CoordY == m_listLowerDrawPoints[i - j1].CoordY)
                                {
                                    m_listLowerControlProfilePoints[ik].IsChoosed = false;
                                }
                            }
                        }
                    }
                    // Then forwards over the entries with an empty name after it, which are the
                    // helpers of the gap that starts at the cancelled key point.
                    for (j = i + 1; j < m_listLowerDrawPoints.Count; j++)
                    {
                        if (m_listLowerDrawPoints[j].PointName != "")
                        {
                            break;
                        }
                        if (m_listLowerDrawPoints[j].PointName == "")
                        {
                            count1++;
                        }
                    }
                    // This break, and the one after the forward pass, leave the draw loop, so only
                    // the first draw entry with the name is handled.
                    if (count1 == 0)
                    {
                        break;
                    }
                    for (int j1 = 1; j1 < count1 + 1; j1++)
                    {
                        m_listLowerDrawPoints[i + j1].IsChoosed = false;
                        for (int ik = 0; ik < m_listLowerControlProfilePoints.Count; ik++)
                        {
                            if (m_listLowerControlProfilePoints[ik].CoordX == m_listLowerDrawPoints[i + j1].CoordX &&
                                m_listLowerControlProfilePoints[ik].CoordY == m_listLowerDrawPoints[i + j1].CoordY)
                            {
                                m_listLowerControlProfilePoints[ik].IsChoosed = false;
                            }
                        }
                    }
                    break;
                }
            }
            // The upper profile is processed the same way after the lower one, so a name present
            // in both profiles is cancelled in both.
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if (m_listUpperProfilePoints[i].PointName == strCancelPoint)
                {
                    m_listUpperProfilePoints[i].IsChoosed = false;
                    m_finishState = false;
                    break;
                }
            }

            for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
            {
                int count = 0;
                int count1 = 0;
                if (m_listUpperDrawPoints[i].PointName == strCancelPoint)
                {
                    m_listUpperDrawPoints[i].IsChoosed = false;
                    int j;
                    for (j = i - 1; j > -1; j--)
                    {
                        if (m_listUpperDrawPoints[j].PointName != "")
                        {
                            break;
                        }
                        if (m_listUpperDrawPoints[j].PointName == "")
                        {
                            count++;

                        }

                    }

                    if (count != 0)
                    {
                        for (int j1 = 1; j1 < count + 1; j1++)
                        {
                            m_listUpperDrawPoints[i - j1].IsChoosed = false;
                            for (int ik = 0; ik < m_listUpperControlProfilePoints.Count; ik++)
                            {
                                if (m_listUpperControlProfilePoints[ik].CoordX == m_listUpperDrawPoints[i - j1].CoordX &&
                                    m_listUpperControlProfilePoints[ik].CoordY == m_listUpperDrawPoints[i - j1].CoordY)
                                {
                                    m_listUpperControlProfilePoints[ik].IsChoosed = false;
                                }
                            }
                        }


                    }
                    for (j = i + 1; j < m_listUpperDrawPoints.Count; j++)
                    {
                        if (m_listUpperDrawPoints[j].PointName != "")
                        {
                            break;
                        }
                        if (m_listUpperDrawPoints[j].PointName == "")
                        {
                            count1++;
                        }

                    }
                    if (count1 == 0)
                    {
                        break;
                    }
                    for (int j1 = 1; j1 < count1 + 1; j1++)
                    {
                        m_listUpperDrawPoints[i + j1].IsChoosed = false;
                        for (int ik = 0; ik < m_listUpperControlProfilePoints.Count; ik++)
                        {
                            if (m_listUpperControlProfilePoints[ik].CoordX == m_listUpperDrawPoints[i + j1].CoordX &&
                                m_listUpperControlProfilePoints[ik].CoordY == m_listUpperDrawPoints[i + j1].CoordY)
                            {
                                m_listUpperControlProfilePoints[ik].IsChoosed = false;
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Passes the list, a tolerance argument of 4 and this actor's CoordWorldToViewport to
        /// UtilityOperationClass.DetectWhichPointIsSelected; callers here treat the result as an
        /// index into the list, with -1 for no hit.
        /// </summary>
        public int DetectWhichPointIsSelected(int nViewportX, int nViewportY, List<visCephPoint> listMethodPoints)
        {
            return UtilityOperationClass.DetectWhichPointIsSelected(nViewportX, nViewportY, listMethodPoints, 4, CoordWorldToViewport);
        }

        /// <summary>
        /// Makes the identical call; OnMouseMove uses this one for the draw lists and the other one
        /// for key and helper lists.
        /// </summary>
        public int DetectWhichPointIsSelected_Adjust(int nViewportX, int nViewportY, List<visCephPoint> listMethodPoints)
        {
            return UtilityOperationClass.DetectWhichPointIsSelected(nViewportX, nViewportY, listMethodPoints, 4, CoordWorldToViewport);
        }

        public bool IsCurrentPointFinished
        {
            get { return m_bIsCurrentPointFinished; }
        }
        /// <summary>
        /// 设置当前点
        /// </summary>
        /// <param name="strPoint">当前点名称</param>
        public void SetCurrentPoint(string strPoint)
        {
            // Naming the next point to place also resets the finished flag, so
            // IsCurrentPointFinished reads false until a click places this point.
            m_strCurrentPoint = strPoint;
            m_bIsCurrentPointFinished = false;
        }
        /// <summary>
        /// Turns on and off the point markers drawn by Render; the profile curves are drawn either
        /// way.
        /// </summary>
        public bool ShowPointFlag
        {
            get { return m_pointshowflag; }
            set { m_pointshowflag = value; }
        }
        /// <summary>
        /// //绘制实时廓形连线
        /// </summary>
        public void GetLineGraph(ref Graphics gr)
        {

            // Draws both profiles with GDI+ in viewport pixels, independently of OpenGL, by
            // refitting each profile's draw points through visCephAlgo and projecting the samples
            // with CoordWorldToViewport.
            if (!m_bShowFlag)
                return;
            int pointnum = 0;

            // A profile is drawn only when the chosen leading parts of its key list and helper
            // list together hold more than one point; each part ends at the list's first unchosen
            // entry.
            for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
            {
                if (!m_listUpperProfilePoints[i].IsChoosed)
                    break;
                pointnum++;
            }
            for (int i = 0; i < m_listUpperControlProfilePoints.Count; i++)
            {
                if (!m_listUpperControlProfilePoints[i].IsChoosed)
                    break;
                pointnum++;
            }

            Color lineClr = m_fLineColor;
            // One colour serves both profiles: the configured ColorZoneGraph while ColorState is
            // true, otherwise the SetColor colour. Unlike the OpenGL helpers, hover state has no
            // effect on it here.
            if (m_colorState)
                lineClr = config.IpsConfig.ColorZoneGraph;
            else
                lineClr = m_setColor;


            if (pointnum > 1)
            {
                int linewidth=(int)config.IpsConfig.TagLineWidth;
                int usedpointnum = 0;
                // Only the draw points before the first unchosen one are fitted, and as a single
                // curve rather than run by run, so after CancelPoint the line ends where the
                // cancelled stretch begins.
                for (int i = 0; i < m_listUpperDrawPoints.Count; i++)
                {
                    if (!m_listUpperDrawPoints[i].IsChoosed)
                        break;
                    usedpointnum++;
                }
                float[] m_fControlPointsX = new float[usedpointnum];
                float[] m_fControlPointsY = new float[usedpointnum];

                for (int i = 0; i < usedpointnum; i++)
                {
                    if (m_listUpperDrawPoints[i].IsChoosed == true)
                    {
                        m_fControlPointsX[i] = m_listUpperDrawPoints[i].CoordX;
                        m_fControlPointsY[i] = m_listUpperDrawPoints[i].CoordY;
                    }
                }
                // Flag 0 requests the same fit that CheckUpperPointsFinish and RenderUpperProfile
                // use for the upper profile.
                int i_nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(m_fControlPointsX, m_fControlPointsY, usedpointnum, 0);
                if (i_nSize > 0)
                {
                    float[] m_fNewControlPointsX = new float[i_nSize];
                    float[] m_fNewControlPointsY = new float[i_nSize];
                    visCephAlgo.vcpaGetProfilePointsData(m_fNewControlPointsX, m_fNewControlPointsY, i_nSize);

                    PointF[] pts = new PointF[i_nSize - 1];
                    for (int i = 0; i < i_nSize - 1; ++i)
                    {
                        int ipx = 0;
                        int bpy = 0;
                        CoordWorldToViewport(m_fNewControlPointsX[i], m_fNewControlPointsY[i], ref ipx, ref bpy);
                        // gluProject counts y from the bottom of the viewport while GDI+ counts
                        // from the top, so y is flipped against the viewport height: with a height
                        // of 600, a projected y of 100 is drawn at 500.
                        bpy = m_nViewportRect[3] - bpy;
                        pts[i] = new PointF((float)ipx, (float)bpy);

                    }
                    // The pen is disposed when the using block ends; its width is TagLineWidth
                    // truncated to int, so 2.7 draws as 2.
                    using (Pen pen = new Pen(lineClr, (float)linewidth))
                    {
                        gr.DrawLines(pen, pts);
                    }
                }
            }

            // The lower profile repeats the same steps with its own lists and fit flag 1, using
            // the colour already chosen above.
            int pointnum1 = 0;

            for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
            {
                if (!m_listLowerProfilePoints[i].IsChoosed)
                    break;
                pointnum1++;
            }
            for (int i = 0; i < m_listLowerControlProfilePoints.Count; i++)
            {
                if (!m_listLowerControlProfilePoints[i].IsChoosed)
                    break;
                pointnum1++;
            }
            if (pointnum1 > 1)
            {
                int linewidth = (int)config.IpsConfig.TagLineWidth;
                int usedpointnum = 0;
                for (int i = 0; i < m_listLowerDrawPoints.Count; i++)
                {
                    if (!m_listLowerDrawPoints[i].IsChoosed)
                        break;
                    usedpointnum++;
                }
                float[] m_fControlPointsX = new float[usedpointnum];
                float[] m_fControlPointsY = new float[usedpointnum];

                for (int i = 0; i < usedpointnum; i++)
                {
                    if (m_listLowerDrawPoints[i].IsChoosed == true)
                    {
                        m_fControlPointsX[i] = m_listLowerDrawPoints[i].CoordX;
                        m_fControlPointsY[i] = m_listLowerDrawPoints[i].CoordY;
                    }
                }
                int i_nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(m_fControlPointsX, m_fControlPointsY, usedpointnum, 1);
                if (i_nSize > 0)
                {
                    float[] m_fNewControlPointsX = new float[i_nSize];
                    float[] m_fNewControlPointsY = new float[i_nSize];
                    visCephAlgo.vcpaGetProfilePointsData(m_fNewControlPointsX, m_fNewControlPointsY, i_nSize);

                    PointF[] pts = new PointF[i_nSize - 1];
                    for (int i = 0; i < i_nSize - 1; ++i)
                    {
                        int ipx = 0;
                        int bpy = 0;
                        CoordWorldToViewport(m_fNewControlPointsX[i], m_fNewControlPointsY[i], ref ipx, ref bpy);
                        bpy = m_nViewportRect[3] - bpy;
                        pts[i] = new PointF((float)ipx, (float)bpy);

                    }
                    using (Pen pen = new Pen(lineClr, (float)linewidth))
                    {
                        gr.DrawLines(pen, pts);
                    }
                }
            }
        }

        /// <summary>
        /// 绘制下颌廓形线条
        /// </summary>
        private void RenderLowerProfile()
        {
            // Draws the lower profile in OpenGL, one fitted curve per run of consecutive chosen
            // key points, under the matrices Render has set up.
            int count = 0;
            int i;
            i = 0;
            // Runs are found as in CheckLowerPointsFinish, but here i jumps straight past a run of
            // two or more and lands on the unchosen point that ended it, which the next pass skips
            // with count 0.
            while (i < m_listLowerProfilePoints.Count)
            {
                count = 0;
                int nAhead = i;
                for (int j = i; j < m_listLowerProfilePoints.Count; j++)
                {
                    if (m_listLowerProfilePoints[j].IsChoosed == false)
                        break;
                    ++count;
                }

                if (count <= 1)
                {
                    ++i;
                    continue;
                }
                else
                {
                    i = i + count;
                }

                for (int j = 0; j < m_listLowerControlProfilePoints.Count; j++)
                {
                    if (m_listLowerControlProfilePoints[j].IsChoosed == false)
                        break;
                    ++count;
                }
                if (count > 1)
                {
                    // While this profile is hovered in ProfileEdit mode it uses the configured
                    // colour even when ColorState is false; otherwise ColorState chooses between
                    // the configured colour and the SetColor colour.
                    if (m_WhichProfileIsSelected == 1 && m_interactModel == visInteractModel.ProfileEdit)
                        GL.Color4(config.IpsConfig.ColorZoneGraph);
                    else if (m_colorState)
                        GL.Color4(config.IpsConfig.ColorZoneGraph);
                    else
                        GL.Color4(m_setColor);

                    // m_bIsSelected is inherited from the base actor; a selected actor draws its
                    // lines one unit wider than TagLineWidth.
                    if (m_bIsSelected)
                        GL.LineWidth(config.IpsConfig.TagLineWidth+1);
                    else
                        GL.LineWidth(config.IpsConfig.TagLineWidth);

                    // The start is the last draw entry named after the run's first key point, and
                    // the fit covers the chosen draw points that follow it, up to the run's last key
                    // point.
                    int tempCount = 0;
                    int start = 0;
                    //寻找后面的辅助点的起始点
                    
                    for (int t = 0; t < m_listLowerDrawPoints.Count; t++)
                    {
                        if (m_listLowerDrawPoints[t].PointName == m_listLowerProfilePoints[nAhead].PointName)
                        {
                            start = t;
                        }
                    }
                    for (int j = start; j < m_listLowerDrawPoints.Count; j++)
                    {
                        if (m_listLowerDrawPoints[j].IsChoosed == false)
                            break;
                        ++tempCount;
                        if (m_listLowerDrawPoints[j].PointName == m_listLowerProfilePoints[i - 1].PointName)
                            break;
                    }
                    // When no draw entry carries the run's first name, start stays 0 and the slice
                    // begins at the head of the draw list; because the count stopped at the first
                    // unchosen entry, every entry copied below is chosen.
                    float[] tempX = new float[tempCount];
                    float[] tempY = new float[tempCount];
                    int temp = start;
                    for (int j = 0; j < tempCount; j++)
                    {
                        if (m_listLowerDrawPoints[temp].IsChoosed == true)
                        {
                            tempX[j] = m_listLowerDrawPoints[temp].CoordX;
                            tempY[j] = m_listLowerDrawPoints[temp].CoordY;
                        }
                        temp++;
                    }
                    // The fit is redone on every frame from the draw points, so dragged draw and
                    // helper points reshape the curve at once, without a call to
                    // CheckLowerPointsFinish.
                    int i_nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(tempX, tempY, tempCount, 1);

                    if (i_nSize > 0)
                    {
                        float[] m_tempx = new float[i_nSize];
                        float[] m_tempy = new float[i_nSize];
                        visCephAlgo.vcpaGetProfilePointsData(m_tempx, m_tempy, i_nSize);

                        // GL_LINES takes vertices in pairs, so each segment sends both of its
                        // ends: n samples give n − 1 separate segments from 2(n − 1) vertices,
                        // which looks the same as one strip.
                        GL.Begin(PrimitiveType.Lines);
                        {
                            for (int j = 0; j < i_nSize - 1; ++j)
                            {
                                GL.Vertex2(m_tempx[j], m_tempy[j]);
                                GL.Vertex2(m_tempx[j + 1], m_tempy[j + 1]);
                            }
                        }
                        GL.End();
                    }
                }
            }
        }

        /// <summary>
        /// 绘制上颌廓形线条
        /// </summary>
        private void RenderUpperProfile()
        {
            // Upper-profile counterpart of RenderLowerProfile, with fit flag 0 and hover value 0;
            // runs, colour choice and the slicing of the draw list follow the same rules.
            int count = 0;
            int i;
            i = 0;
            while (i < m_listUpperProfilePoints.Count)
            {
                count = 0;
                int nAhead = i;
                for (int k = i; k < m_listUpperProfilePoints.Count; ++k)
                {
                    if (m_listUpperProfilePoints[k].IsChoosed == false)
                        break;
                    ++count;
                }

                if (count <= 1)
                {
                    ++i;
                    continue;
                }
                else
                {
                    i = i + count;
                }

                // tempindex becomes the last helper whose name equals the run's first key name, or
                // stays 0 when none does, and the chosen helpers from there on are added to count.
                int tempindex = 0;
                for (int t = 0; t < m_listUpperControlProfilePoints.Count; t++)
                {
                    if (m_listUpperControlProfilePoints[t].PointName == m_listUpperProfilePoints[nAhead].PointName)
                    {
                        tempindex = t;
                    }
                }
                for (int j = tempindex; j < m_listUpperControlProfilePoints.Count; j++)
                {
                    if (!m_listUpperControlProfilePoints[j].IsChoosed)
                        break;

                    ++count;
                }

                if (count > 1)
                {
                    if (m_WhichProfileIsSelected == 0 && m_interactModel == visInteractModel.ProfileEdit)
                        GL.Color4(config.IpsConfig.ColorZoneGraph);
                    else if (m_colorState)
                        GL.Color4(config.IpsConfig.ColorZoneGraph);
                    else
                        GL.Color4(m_setColor);
                    if (m_bIsSelected)
                        GL.LineWidth(config.IpsConfig.TagLineWidth+1);
                    else
                        GL.LineWidth(config.IpsConfig.TagLineWidth);

                    int tempCount = 0;
                    int start = 0;
                    int j;
                    //寻找后面的辅助点的起始点
                   for (j = 0; j < m_listUpperDrawPoints.Count; j++)
                    {
                        if (m_listUpperDrawPoints[j].PointName == m_listUpperProfilePoints[nAhead].PointName)
                        {
                            start = j;
                        }
                    }
                    
                    for (j = start; j < m_listUpperDrawPoints.Count; j++)
                    {
                        if (!m_listUpperDrawPoints[j].IsChoosed)
                            break;
                        tempCount = tempCount + 1;
                        // The slice ends at the draw entry named after the run's last key point,
                        // which sits at index i − 1 now that i has moved past the run.
                        if (m_listUpperDrawPoints[j].PointName == m_listUpperProfilePoints[i - 1].PointName)
                            break;
                    }
                    float[] tempX = new float[tempCount];
                    float[] tempY = new float[tempCount];
                    int temp = start;
                    for (j = 0; j < tempCount; j++)
                    {
                        if (m_listUpperDrawPoints[temp].IsChoosed == true)
                        {
                            tempX[j] = m_listUpperDrawPoints[temp].CoordX;
                            tempY[j] = m_listUpperDrawPoints[temp].CoordY;
                        }
                        temp = temp + 1;
                    }
                    //计算出绘制点插入的点数量，包含第一个点
                    int i_nSize = visCephAlgo.vcpaGetProfilePointsLinkNumber(tempX, tempY, tempCount, 0);

                    if (i_nSize > 0)
                    {
                        float[] m_tempx = new float[i_nSize];
                        float[] m_tempy = new float[i_nSize];
                        //将插入的所有点赋值给m_tempx，m_tempy
                        visCephAlgo.vcpaGetProfilePointsData(m_tempx, m_tempy, i_nSize);

                        GL.Begin(PrimitiveType.Lines);
                        {
                            for (j = 0; j < i_nSize - 1; ++j)
                            {
                                GL.Vertex2(m_tempx[j], m_tempy[j]);
                                GL.Vertex2(m_tempx[j + 1], m_tempy[j + 1]);
                            }
                        } GL.End();
                    }
                }
            }
        }

        public override void Render()
        {
            // Nothing is drawn while the actor is hidden or while m_finishState is false, for
            // example after CancelPoint.
            if (!m_bShowFlag)
                return;

            if (!m_finishState)
                return;

            //装载模型视图矩阵变换矩阵传递给OpenTk，同时OpenTk提供模型行为记录操作;
            GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);

            // The model-view matrix is pushed so that PopMatrix at the end restores it;
            // LoadIdentity is immediately overwritten by LoadMatrix.
            GL.PushMatrix();
            GL.LoadIdentity();

            GL.LoadMatrix(ModelViewMatrix);
            // MultMatrix post-multiplies, so vertices pass through transMatrix before
            // ModelViewMatrix, the same order CoordViewportToWorld and CoordWorldToViewport use
            // for hit tests.
            GL.MultMatrix(ref transMatrix);

            RenderUpperProfile();
            RenderLowerProfile();

            // Only chosen points get markers: key points at m_nEndPointSize, one larger while
            // selected, then helpers at HelperControlPtsSize, both in HelperControlPtsColor.
            if (m_pointshowflag == true)
            {
                if (m_bIsSelected)
                    GL.PointSize(m_nEndPointSize + 1.0f);
                else
                    GL.PointSize(m_nEndPointSize);
                GL.Color4(HelperControlPtsColor);
                
                GL.Begin(PrimitiveType.Points);
                {
                    for (int i = 0; i < m_listUpperProfilePoints.Count; i++)
                    {
                        if (m_listUpperProfilePoints[i].IsChoosed)
                            GL.Vertex2(m_listUpperProfilePoints[i].CoordX, m_listUpperProfilePoints[i].CoordY);

                    }
                    for (int i = 0; i < m_listLowerProfilePoints.Count; i++)
                    {
                        if (m_listLowerProfilePoints[i].IsChoosed)
                            GL.Vertex2(m_listLowerProfilePoints[i].CoordX, m_listLowerProfilePoints[i].CoordY);

                    }
                }
                GL.End( );
               
                GL.Color4(HelperControlPtsColor);
                GL.PointSize(HelperControlPtsSize);
                GL.Begin(PrimitiveType.Points);
                {
                    for (int i = 0; i < m_listUpperControlProfilePoints.Count; i++)
                    {
                        if (m_listUpperControlProfilePoints[i].IsChoosed)
                            GL.Vertex2(m_listUpperControlProfilePoints[i].CoordX, m_listUpperControlProfilePoints[i].CoordY);
                    }

                    for (int i = 0; i < m_listLowerControlProfilePoints.Count; i++)
                    {
                        if (m_listLowerControlProfilePoints[i].IsChoosed)
                            GL.Vertex2(m_listLowerControlProfilePoints[i].CoordX, m_listLowerControlProfilePoints[i].CoordY);
                    }
                    // A colour set after the last vertex inside Begin/End changes no helper
                    // marker; it leaves the current GL colour at the profile colour for whatever
                    // is drawn next.
                    if (m_colorState)
                        GL.Color4(config.IpsConfig.ColorZoneGraph);
                    else
                        GL.Color4(m_setColor);
                }
                GL.End();
            }
            // The matrix mode is set again so that PopMatrix pops the model-view stack.
            GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            GL.PopMatrix();

        }

        /// <summary>
        /// Rotates the stored coordinates of every chosen point in all six lists about the world
        /// origin, using only the upper-left 2×2 part of mat in row-vector form: x′ = M11·x +
        /// M21·y, y′ = M12·x + M22·y. With mat = Matrix3.CreateRotationZ(π/2), the point (1, 0)
        /// becomes (0, 1). Unchosen points keep their coordinates.
        /// </summary>
        public void Rotate(OpenTK.Matrix3 mat)
        {
            foreach (var p in m_listUpperProfilePoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }

            //半成品参考点集
            foreach (var p in m_listUpperControlProfilePoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }

            //绘制点参考集
            foreach (var p in m_listUpperDrawPoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }

            //下,旋转参考点集
            foreach (var p in m_listLowerProfilePoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }

            //半成品参考点集
            foreach (var p in m_listLowerControlProfilePoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }

            //绘制点参考集
            foreach (var p in m_listLowerDrawPoints)
            {
                if (p.IsChoosed)
                {
                    float cx = p.CoordX;
                    float cy = p.CoordY;
                    p.CoordX = mat.M11 * cx + mat.M21 * cy;
                    p.CoordY = mat.M12 * cx + mat.M22 * cy;
                }
            }
        }

        /// <summary>
        /// Rotates chosen points of all six lists about center by angle in radians: each is shifted
        /// by −center, turned with CreateRotationZ in the same row-vector form and shifted back.
        /// Example: center (1, 1) and angle π/2 move (2, 1) to (1, 2). Unlike Rotation, this
        /// changes the stored data and leaves transMatrix alone.
        /// </summary>
        public void Rotate(PointF center, float angle, List<visCephPoint> destlist)
        {
           //对绘制列表进行遍历，形参列表接收，动态机制赋值，对viscephpoint的成员变量进行赋值

          List<List<visCephPoint>> p = new List<List<visCephPoint>>();
            p.Add(m_listUpperProfilePoints);
            p.Add(m_listUpperControlProfilePoints);
            p.Add(m_listUpperDrawPoints);
            p.Add(m_listLowerProfilePoints);
            p.Add(m_listLowerControlProfilePoints);
            p.Add(m_listLowerDrawPoints);
            

            Matrix3 mat = OpenTK.Matrix3.CreateRotationZ(angle);
            for (int i = 0; i < p.Count; ++i)
            {
                foreach (var cp in p[i])
                {
                    if (cp.IsChoosed)
                    {
                        PointF d = new PointF(cp.CoordX - center.X, cp.CoordY - center.Y);
                        float cx = mat.M11 * d.X + mat.M21 * d.Y;
                        float cy = mat.M12 * d.X + mat.M22 * d.Y;
                        cp.CoordX = cx + center.X;
                        cp.CoordY = cy + center.Y;
                    }
                }
            }      
        }

        /// <summary>
        /// Adds the offsets to the stored coordinates of every chosen point in all six lists, while
        /// Translate(Vector2) changes only the display transform. Chosen key, helper and draw
        /// copies move by the same amount, so coordinates that were equal stay equal for the
        /// matching used elsewhere. Example: offsets (2, −1) move (3, 3) to (5, 2).
        /// </summary>
        public void Translate(float xoffset, float yoffset)
        { 
             List<List<visCephPoint>> p = new List<List<visCephPoint>>();
            p.Add(m_listUpperProfilePoints);
            p.Add(m_listUpperControlProfilePoints);
            p.Add(m_listUpperDrawPoints);
            p.Add(m_listLowerProfilePoints);
            p.Add(m_listLowerControlProfilePoints);
            p.Add(m_listLowerDrawPoints);
             for (int i = 0; i < p.Count; ++i)
            {
                foreach (var cp in p[i])
                {
                    if (cp.IsChoosed)
                    {
                        cp.CoordX += xoffset;
                        cp.CoordY += yoffset;
                    }
                }
            }
        }

        /// <summary>
        /// Scales every point about center by scale and then rotates it by angle in radians; unlike
        /// the other data transforms it ignores IsChoosed. Example: center (0, 0), scale 2 and
        /// angle π/2 turn (1, 0) into (2, 0) and then into (0, 2).
        /// </summary>
        public void RotateScale(PointF center, float angle, float scale)
        {
            // A uniform scale commutes with a rotation about the same centre, so applying the two
            // in the other order would give the same result.
            Matrix3 s = OpenTK.Matrix3.CreateScale(scale, scale, 1);
            Matrix3 radmat = OpenTK.Matrix3.CreateRotationZ(angle);

            List<List<visCephPoint>> p = new List<List<visCephPoint>>();
            p.Add(m_listUpperProfilePoints);
            p.Add(m_listUpperControlProfilePoints);
            p.Add(m_listUpperDrawPoints);
            p.Add(m_listLowerProfilePoints);
            p.Add(m_listLowerControlProfilePoints);
            p.Add(m_listLowerDrawPoints);
            for (int i = 0; i < p.Count; ++i)
            {
                foreach (var cp in p[i])
                {

                    PointF d = new PointF(cp.CoordX - center.X, cp.CoordY - center.Y);
                    float cx = s.M11 * d.X + s.M21 * d.Y;
                    float cy = s.M12 * d.X + s.M22 * d.Y;
                    PointF r = new PointF(cx, cy);
                    cx = radmat.M11 * r.X + radmat.M21 * r.Y;
                    cy = radmat.M12 * r.X + radmat.M22 * r.Y;
                    cp.CoordX = cx + center.X;
                    cp.CoordY = cy + center.Y;
                }
            }
        }
    }
}
