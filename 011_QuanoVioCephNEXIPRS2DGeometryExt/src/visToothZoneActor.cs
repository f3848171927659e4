/*
 * Fits a smoothed tooth or jaw outline onto two landmark points of a 2D view and lets the user
 * drag or turn it. Template points are offset, turned into a Catmull-Rom curve and triangulated
 * once. InitZoneGraph then scales, rotates and shifts that base curve so its anchor template point
 * lands on FirstKeyPoint, and it runs again whenever the key points move. Mouse handlers hit-test
 * points within a few pixels, move the point set rigidly or rotate it within angle limits, and
 * raise events with each change. Copies of the key points hold an initial pose and a corrected
 * pose, which the contrast and animation methods switch or interpolate between.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.Wrapper;
using QuanoVio.CephPro.Config;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Geometry;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using ActorBoundingBox = QuanoVio.IPRS.CephPro2DContainer.Geometry.ActorBoundingBox;
using QuanoVio.I18N;

#endregion

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    /// <summary>
    /// Setup runs in a fixed order. ComputeBoundingBox sets the template offset, and InitAllPoints
    /// builds the base curve and faces. Only then can InitZoneGraph place them, and it also needs
    /// FirstKeyIndex and BoundingBoxHeight set and both key points chosen. KeyPointChange,
    /// ChangeForContrast, the animation methods and the drag handlers call InitZoneGraph after
    /// moving key points, so the curve follows them.
    /// </summary>
    public class visToothZoneActor : visGraphicActor
    {
        #region Parameters

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
            
        protected int m_pointnum = 0;
        public PointMoveEventhandler PointMoveEvent;
        
        protected BoundingBoxSelectPart m_boundingBoxSelectPart;
        protected ToothZoneType m_zonegtype = ToothZoneType.plate;
        /// <summary>
        /// Holds the points tested for mouse hits and shifted together by translation drags.
        /// ComputeCenterControlPoint adds the centre control point here once. The names
        /// "translation", "rotate" and "vtocontrolcenter" choose which drag behaviour OnMouseMove
        /// uses.
        /// </summary>
        protected List<visCephPoint> m_keypointList = new List<visCephPoint>();
        /// <summary>
        /// Template outline points. GenerateVextorList offsets them into m_templetpointList, and
        /// Render and GetLineGraph draw nothing while this list holds fewer than two points.
        /// </summary>
        protected List<visCephPoint> m_destpointList = new List<visCephPoint>();
        protected List<OpenTK.Vector2> m_srcpointList = new List<OpenTK.Vector2>();
        /// <summary>
        /// Offset template points that feed the spline. InitZoneGraph reads the entry at
        /// FirstKeyIndex as the anchor that it maps onto FirstKeyPoint.
        /// </summary>
        protected List<OpenTK.Vector2> m_templetpointList = new List<OpenTK.Vector2>();
        protected List<OpenTK.Vector2> m_finaldrawLine = new List<OpenTK.Vector2>();
        /// <summary>
        /// m_finaldrawLineBase holds the spline in template coordinates and never changes after
        /// GenerateAllPoints. InitZoneGraph rewrites m_finaldrawLine from it on every placement, so
        /// earlier placements never compound.
        /// </summary>
        protected List<OpenTK.Vector2> m_finaldrawLineBase = new List<OpenTK.Vector2>();
        protected List<OpenTK.Vector2> m_FacePointList = new List<OpenTK.Vector2>();
        /// <summary>
        /// Triangle vertex lists in template coordinates and in placed coordinates, built by
        /// GenerateAllPoints with equal lengths. InitZoneGraph writes m_FacesetList by index, so
        /// the two lists must stay the same size.
        /// </summary>
        protected List<OpenTK.Vector2> m_FacesetBaseList = new List<OpenTK.Vector2>();
        protected List<OpenTK.Vector2> m_FacesetList = new List<OpenTK.Vector2>();
        /// <summary>
        /// Index into m_templetpointList of the template point anchored to FirstKeyPoint. The
        /// default -1 is not a valid index, so it must be set before InitZoneGraph runs with both
        /// key points chosen.
        /// </summary>
        protected int FirstKeyIndex = -1;
        protected int SecondKeyIndex = -1;
        /// <summary>
        /// Template height that the key-point distance is divided by to get a uniform scale. For
        /// example, key points 60 units apart with a height of 30 give a scale of 2 on both axes.
        /// </summary>
        protected float BoundingBoxHeight = -1;
        /// <summary>
        /// The first two key points position the zone. SetKeyPoint updates ThreeKeyPoint and
        /// FourKeyPoint only when they are non-null, and FourKeyPoint only while ThreeKeyPoint also
        /// exists.
        /// </summary>
        protected visCephPoint FirstKeyPoint;
        protected visCephPoint SecondKeyPoint;
        protected visCephPoint ThreeKeyPoint;
        protected visCephPoint FourKeyPoint;
        /// <summary>
        /// Handle points that Render draws in light green when both exist. Dragging the point named
        /// "rotate" turns rotatePoint and both key points about translationPoint.
        /// </summary>
        protected visCephPoint rotatePoint;
        protected visCephPoint translationPoint;
        /// <summary>
        /// Extra actor transform, composed by Translate, Rotation and Scale. Render multiplies it
        /// onto the view matrix, and both coordinate conversions fold it in, so hit tests and
        /// drawing use the same frame.
        /// </summary>
        protected OpenTK.Matrix4 transMatrix = OpenTK.Matrix4.Identity;
        /// <summary>
        /// In ToothControlState.manipulate the key points and the centre point become draggable in
        /// float mode. Render draws them when ControlPointShow is also set.
        /// </summary>
        protected ToothControlState m_curstate = ToothControlState.coord;
        public ControlPointMoveEventHandler ControlPointMoveEvent;
        public ControlPointRotEventHandler ControlPointRotEvent;
        public ControlPointMoveNewEventHandler ControlPointMoveNewEvent;
        public ControlPointRotNewEventHandler ControlPointRotNewEvent;
        /// <summary>
        /// Global configuration read for the tooth colour, line width and point size used when
        /// drawing.
        /// </summary>
        private GlobalConfig config = GlobalConfig.GetInstance(false);

        // 矫正预估结果中的两点
        protected visCephPoint InitFirstKeyPoint;
        protected visCephPoint InitSecondKeyPoint;
        /// <summary>
        /// Corrected pose. It follows the shown key points after each manipulate-state drag, is
        /// reset to the initial copies by ReinitToothPara, and is applied by
        /// ChangeForContrast(true).
        /// </summary>
        protected visCephPoint DestFirstKeyPoint;
        protected visCephPoint DestSecondKeyPoint;

        private bool m_ControlPointShow = false;
        /// <summary>
        /// When true the outline uses the configured tooth colour; otherwise it uses m_setColor.
        /// </summary>
        private bool m_colorState = true;
        private Color m_setColor = Color.Red;

        private PointF m_lastMousePos = new PointF();
        /// <summary>
        /// Fraction of the way from FirstKeyPoint to SecondKeyPoint where the centre control point
        /// sits. With key points (0,0) and (30,60) and the default one third, it lies at (10,20).
        /// </summary>
        public float ratio = 1f / 3f;
        private visCephPoint m_centerControlPoint = null;
        /// <summary>
        /// Centre position recorded the first time ComputeCenterControlPoint runs. A centre drag is
        /// refused when it would take the centre 10 or more model units away from this point.
        /// </summary>
        private visCephPoint m_initcenterControlPoint = null;
        private List<List<visCephPoint>> m_listZones = new List<List<visCephPoint>>();
        /// <summary>
        /// Index into m_keypointList of the point under the cursor, or -1. It is refreshed only
        /// while no button is held, so a drag keeps acting on the point found before the press.
        /// </summary>
        private int m_WhichPointIsSelected = -1;
        private int m_WhichZoneIsSelected = -1;
        private bool m_isToothFill = false;

        /// <summary>
        /// Last wheel factor. OnMouseWheel recomputes it from each delta instead of accumulating
        /// it.
        /// </summary>
        private float m_scalexy = 0.1f;
        private float[] m_zoneCenterX = new float[3];
        private float[] m_zoneCenterY = new float[3];

        visInteractModel m_interactModel = visInteractModel.IM_NONE;
        ControlPointType m_currentselectedPointType = ControlPointType.scale;

        protected OpenTK.Vector2 m_transvect;
        protected OpenTK.Matrix4 m_transmat;
        protected OpenTK.Vector2 m_cetervect;
        private bool m_rotatestate = false;
        /// <summary>
        /// Angle in radians that drags have turned the shown pose. The drag limits test it.
        /// ChangeForContrast sets it to 0 for the initial pose, or to m_lastcumulativeangle for the
        /// corrected one.
        /// </summary>
        private double m_cumulativeangle = 0;
        /// <summary>
        /// Rotation of the corrected pose, returned by GetDestRotAngle. Drags add each step to it
        /// alongside m_cumulativeangle, and ReinitToothPara clears it.
        /// </summary>
        private double m_lastcumulativeangle = 0;
        /// <summary>
        /// Set when a press or drag acts on a point. OnMouseMove clears it at its start, so it
        /// reports only the latest event.
        /// </summary>
        private bool m_IsManipulate = false;
        private string m_strCurrentPoint = "";
        private int m_nCurrentZone = -1;
        protected string cancelPointName = "";
        /// <summary>
        /// True once InitZoneGraph has placed the curve. While it is false, a left click in
        /// distance mode also takes the initial snapshots as soon as both key points are chosen.
        /// DeletePoint clears it, so re-placing a key point takes new snapshots.
        /// </summary>
        private bool m_initZone = false;
        private bool m_bIsCurrentZoneFinished = false;
        private bool m_toothfinish = false;

        private int m_nEndPointSize = 7;
        private float[] m_fLineColor = visColor.GetDef4f(Color.FromArgb(25, 74, 186));
        private float[] m_fLineSelectedColor = visColor.GetDef4f(Color.Yellow);
        private int m_nLineWidth = 2;
        private float[] m_fEndPointColor = visColor.GetDef4f(Color.Yellow);
        /// <summary>
        /// True only when GenerateAllPoints produced a non-empty curve. Both drawing paths skip the
        /// outline otherwise.
        /// </summary>
        private bool geneflag = false;
        private List<int> m_triangleIndices = new List<int>();

        private ActorBoundingBox m_boundingbox;
        public string ModuleType { get; set; }

        /// <summary>
        /// Both line colours are replaced by the tooth colour from the global configuration,
        /// overriding the field initialisers.
        /// </summary>
        public visToothZoneActor()
        {
            m_fLineColor = visColor.GetDef4f(config.IpsConfig.ColorTooth);
            m_fLineSelectedColor = visColor.GetDef4f(config.IpsConfig.ColorTooth);
        }

        public bool ControlPointShow
        {
            set { m_ControlPointShow = value; }
        }

        /// <summary>
        /// 供取景大小使用
        /// </summary>
        protected void SetInitPoint()
        {
            // New objects are made instead of keeping references, so later edits to FirstKeyPoint
            // and SecondKeyPoint leave the initial and corrected copies untouched. Both copies
            // start equal to the current pose. The virtual AddControlPoint is called afterwards,
            // and here it does nothing.
            InitFirstKeyPoint = new visCephPoint { PointName = FirstKeyPoint.PointName, IsChoosed = FirstKeyPoint.IsChoosed, CoordX = FirstKeyPoint.CoordX, CoordY = FirstKeyPoint.CoordY };
            InitSecondKeyPoint = new visCephPoint { PointName = SecondKeyPoint.PointName, IsChoosed = SecondKeyPoint.IsChoosed, CoordX = SecondKeyPoint.CoordX, CoordY = SecondKeyPoint.CoordY };

            DestFirstKeyPoint = new visCephPoint { PointName = FirstKeyPoint.PointName, IsChoosed = FirstKeyPoint.IsChoosed, CoordX = FirstKeyPoint.CoordX, CoordY = FirstKeyPoint.CoordY };
            DestSecondKeyPoint = new visCephPoint { PointName = SecondKeyPoint.PointName, IsChoosed = SecondKeyPoint.IsChoosed, CoordX = SecondKeyPoint.CoordX, CoordY = SecondKeyPoint.CoordY };
            //添加一个控制点
            AddControlPoint();
        }

        public void Translate(OpenTK.Vector2 t)
        {
            // OpenTK matrices act on row vectors, so the new factor on the right is applied after
            // the transform already held. For example, translating by (5,0) and then calling
            // Rotation about the origin by pi/2 sends the origin to (5,0) and then to (0,5).
            transMatrix = transMatrix * Matrix4.CreateTranslation(t.X, t.Y, 0);
        }


        public void Rotation(OpenTK.Vector2 center, float angle)
        {
            // Moves the centre to the origin, turns about Z, then moves it back, so the turn
            // happens about center rather than the origin.
            transMatrix = transMatrix * Matrix4.CreateTranslation(-1 * center.X, -1 * center.Y, 0);
            transMatrix = transMatrix * Matrix4.CreateRotationZ(angle);//绕z轴的旋转矩阵
            transMatrix = transMatrix * Matrix4.CreateTranslation(center.X, center.Y, 0);
        }

        public void Scale(OpenTK.Vector2 center, float sx, float sy)
        {
            // Uses the same translate, apply, translate-back sequence as Rotation. With center
            // (10,10) and sx 2, the point (11,10) goes to (1,0), then (2,0), then (12,10).
            this.Translate(new Vector2(-1 * center.X, -1 * center.Y));
            transMatrix = transMatrix * Matrix4.CreateScale(sx, sy, 1);
            this.Translate(new Vector2(center.X, center.Y));
        }

        // 视口坐标到世界坐标变换
        public void CoordViewportToWorld(int nViewportCoordX, int nViewportCoordY, ref float fWorldCoordX, ref float fWorldCoordY)
        {
            double worldX = 0;
            double worldY = 0;
            double worldZ = 0;

            // The base view matrix is combined with transMatrix applied first, as in Render. The
            // unprojected point therefore comes back in the actor's own frame, the one the key
            // points are stored in.
            Matrix4 mat = new Matrix4(
                    (float)(m_fModelViewMatrix[0]),
                    (float)(m_fModelViewMatrix[1]),
                    (float)(m_fModelViewMatrix[2]),
                    (float)(m_fModelViewMatrix[3]),
                    (float)(m_fModelViewMatrix[4]),
                    (float)(m_fModelViewMatrix[5]),
                    (float)(m_fModelViewMatrix[6]),
                    (float)(m_fModelViewMatrix[7]),
                    (float)(m_fModelViewMatrix[8]),
                    (float)(m_fModelViewMatrix[9]),
                    (float)(m_fModelViewMatrix[10]),
                    (float)(m_fModelViewMatrix[11]),
                    (float)(m_fModelViewMatrix[12]),
                    (float)(m_fModelViewMatrix[13]),
                    (float)(m_fModelViewMatrix[14]),
                    (float)(m_fModelViewMatrix[15]));
            mat = Matrix4.Mult(transMatrix, mat);    //*
            // Flattened row by row in the same element order in which m_fModelViewMatrix was read,
            // which is the 16-element layout the GLU call takes.
            double[] modelView = new double[] { mat[0, 0], mat[0, 1], mat[0, 2],mat[0, 3],
                mat[1, 0],mat[1, 1], mat[1, 2],mat[1, 3],
                mat[2, 0],mat[2, 1], mat[2, 2],mat[2, 3],
                mat[3, 0],mat[3, 1], mat[3, 2],mat[3, 3] };

            double[] proj = new double[16];
            for (int i = 0; i < 16; ++i)
                proj[i] = m_fProjectionMatrix[i];

            // The viewport origin is forced to (0,0), and only the width and height of
            // m_nViewportRect are used. A fixed depth of 0.5 is passed and the returned Z is
            // discarded.
            int[] view = new int[4];
            view[0] = 0;
            view[1] = 0;
            view[2] = m_nViewportRect[2];
            view[3] = m_nViewportRect[3];
            GLU.gluUnProject(nViewportCoordX, nViewportCoordY, 0.5, modelView, proj, view,
                    ref worldX, ref worldY, ref worldZ);

            fWorldCoordX = (float)(worldX);
            fWorldCoordY = (float)(worldY);

            modelView = null;
            proj = null;
        }

        // 世界坐标到视口坐标变换
        public void CoordWorldToViewport(float fWorldCoordX, float fWorldCoordY,
                ref int nViewportCoordX, ref int nViewportCoordY)
        {
            // Reverse of CoordViewportToWorld, using the same matrices and viewport. The result is
            // truncated to int, and Y counts from the bottom as in GL, which is why GetLineGraph
            // flips it for GDI drawing.
            Matrix4 mat = new Matrix4(
                    (float)(m_fModelViewMatrix[0]),
                    (float)(m_fModelViewMatrix[1]),
                    (float)(m_fModelViewMatrix[2]),
                    (float)(m_fModelViewMatrix[3]),
                    (float)(m_fModelViewMatrix[4]),
                    (float)(m_fModelViewMatrix[5]),
                    (float)(m_fModelViewMatrix[6]),
                    (float)(m_fModelViewMatrix[7]),
                    (float)(m_fModelViewMatrix[8]),
                    (float)(m_fModelViewMatrix[9]),
                    (float)(m_fModelViewMatrix[10]),
                    (float)(m_fModelViewMatrix[11]),
                    (float)(m_fModelViewMatrix[12]),
                    (float)(m_fModelViewMatrix[13]),
                    (float)(m_fModelViewMatrix[14]),
                    (float)(m_fModelViewMatrix[15]));
            mat = Matrix4.Mult(transMatrix, mat);    //*
            double[] modelView = new double[] { mat[0, 0], mat[0, 1], mat[0, 2],mat[0, 3],
                mat[1, 0],mat[1, 1], mat[1, 2],mat[1, 3],
                mat[2, 0],mat[2, 1], mat[2, 2],mat[2, 3],
                mat[3, 0],mat[3, 1], mat[3, 2],mat[3, 3] };

            double[] proj = new double[16];
            for (int i = 0; i < 16; ++i)
                proj[i] = m_fProjectionMatrix[i];

            // 屏幕坐标
            double x = fWorldCoordX;
            double y = fWorldCoordY;
            double z = 0.5;

            double ResultX = 0;
            double ResultY = 0;
            double ResultZ = 0;
            int[] view = new int[4];
            view[0] = 0;
            view[1] = 0;
            view[2] = m_nViewportRect[2];
            view[3] = m_nViewportRect[3];
            GLU.gluProject(x, y, z, modelView, proj, view, ref ResultX, ref ResultY, ref ResultZ);
            nViewportCoordX = (int)ResultX;
            nViewportCoordY = (int)ResultY;
            modelView = null;
            proj = null;
        }

        public OpenTK.Matrix4 TransMatrix
        {
            get { return transMatrix; }
            set { transMatrix = value; }
        }

        /// <summary>
        /// 传入关键点后在init3d之后,重新矫正关键点
        /// </summary>
        /// <param name="pointdict"></param>
        public void ResetPointsLoc(Dictionary<string, visCephPoint> pointdict)
        {
            // A key point with no entry in pointdict keeps its coordinates. The list overload then
            // redraws without touching IsChoosed.
            List<visCephPoint> pointlist = new List<visCephPoint>();
            if (pointdict.ContainsKey(this.FirstKeyPoint.PointName))
            {
                pointlist.Add(pointdict[this.FirstKeyPoint.PointName]);
            }
            if (pointdict.ContainsKey(this.SecondKeyPoint.PointName))
            {
                pointlist.Add(pointdict[this.SecondKeyPoint.PointName]);
            }
            KeyPointChange(pointlist);
        }

        /// <summary>
        /// 对关键点的变更,更新牙颌区域
        /// </summary>
        /// <param name="destpoint"></param>
        public void KeyPointChange(visCephPoint destpoint)
        {
            // A point whose name matches neither key point changes nothing but still triggers a
            // redraw. Unlike the list overload, this one also calls AddControlPoint.
            if (destpoint.PointName.Equals(this.FirstKeyPoint.PointName))
            {
                this.FirstKeyPoint.CoordX = destpoint.CoordX;
                this.FirstKeyPoint.CoordY = destpoint.CoordY;
            }
            else if (destpoint.PointName.Equals(this.SecondKeyPoint.PointName))
            {
                this.SecondKeyPoint.CoordX = destpoint.CoordX;
                this.SecondKeyPoint.CoordY = destpoint.CoordY;
            }
            InitZoneGraph();
            //添加一个控制点
            AddControlPoint();
        }

        /// <summary>
        /// 关键点变更
        /// </summary>
        /// <param name="destpoint"></param>
        public void KeyPointChange(List<visCephPoint> destpoint)
        {
            // If the list holds several points with the same key name, the last one wins.
            for (int i = 0; i < destpoint.Count; i++)
            {
                if (destpoint[i].PointName.Equals(this.FirstKeyPoint.PointName))
                {
                    this.FirstKeyPoint.CoordX = destpoint[i].CoordX;
                    this.FirstKeyPoint.CoordY = destpoint[i].CoordY;
                }
                else if (destpoint[i].PointName.Equals(this.SecondKeyPoint.PointName))
                {
                    this.SecondKeyPoint.CoordX = destpoint[i].CoordX;
                    this.SecondKeyPoint.CoordY = destpoint[i].CoordY;
                }
            }
            InitZoneGraph();
        }

        /// <summary>
        /// Acts only when toothtype is this actor's zone type. It resets the corrected pose to the
        /// initial one and clears both angles, but it does not redraw, so the display changes only
        /// on a later redrawing call such as ChangeForContrast.
        /// </summary>
        public void ReinitToothPara(ToothZoneType toothtype)
        {
            if (toothtype == this.m_zonegtype)
            {
                DestFirstKeyPoint.CoordX = InitFirstKeyPoint.CoordX;
                DestFirstKeyPoint.CoordY = InitFirstKeyPoint.CoordY;
                DestSecondKeyPoint.CoordX = InitSecondKeyPoint.CoordX;
                DestSecondKeyPoint.CoordY = InitSecondKeyPoint.CoordY;

                m_cumulativeangle = 0;
                m_lastcumulativeangle = 0;
            }
        }

        /// <summary>
        /// 对比或者复原
        /// </summary>
        /// <param name="simulateflag"></param>
        public void ChangeForContrast(bool simulateflag)
        {
            // True shows the corrected pose with its stored angle; false shows the initial pose
            // with angle 0. The centre control point is recomputed before redrawing, so the
            // rotation pivot matches the shown pose.
            if (simulateflag)
            {
                FirstKeyPoint.CoordX = DestFirstKeyPoint.CoordX;
                FirstKeyPoint.CoordY = DestFirstKeyPoint.CoordY;
                SecondKeyPoint.CoordX = DestSecondKeyPoint.CoordX;
                SecondKeyPoint.CoordY = DestSecondKeyPoint.CoordY;
                m_cumulativeangle = m_lastcumulativeangle;
            }
            else
            {
                FirstKeyPoint.CoordX = InitFirstKeyPoint.CoordX;
                FirstKeyPoint.CoordY = InitFirstKeyPoint.CoordY;
                SecondKeyPoint.CoordX = InitSecondKeyPoint.CoordX;
                SecondKeyPoint.CoordY = InitSecondKeyPoint.CoordY;

                m_cumulativeangle = 0;
            }
            //重新计算controlcenter坐标
            ComputeCenterControlPoint();
            InitZoneGraph();
        }

        public Dictionary<string, visCephPoint> GetDestPointDicitonary()
        {
            Dictionary<string, visCephPoint> retdict = new Dictionary<string, visCephPoint>();
            // Clones are returned, so callers cannot move the stored corrected points. The
            // dictionary is keyed by point name.
            retdict[this.DestFirstKeyPoint.PointName] = this.DestFirstKeyPoint.Clone();
            retdict[this.DestSecondKeyPoint.PointName] = this.DestSecondKeyPoint.Clone();
            return retdict;
        }

        public double GetDestRotAngle()
        {
            return m_lastcumulativeangle;
        }

        public Dictionary<string, visCephPoint> GetCurDestPointDicitonary()
        {
            Dictionary<string, visCephPoint> retdict = new Dictionary<string, visCephPoint>();
            // Same as GetDestPointDicitonary, but for the pose currently shown.
            retdict[this.FirstKeyPoint.PointName] = this.FirstKeyPoint.Clone();
            retdict[this.SecondKeyPoint.PointName] = this.SecondKeyPoint.Clone();
            return retdict;
        }

        public double GetCurDestRotAngle()
        {
            return m_cumulativeangle;
        }
        /// <summary>
        /// 移动的动画播放
        /// </summary>
        /// <param name="framecount"></param>
        /// <param name="index"></param>
        /// <param name="destpointdict"></param>
        public void ChangeToothParaForAnimate(int framecount, int index, Dictionary<string, visCephPoint> destpointdict)
        {
            // Interpolates linearly from the initial pose towards destpointdict. With begin (0,0),
            // end (30,60), framecount 10 and index 3, the point is (9,18). Index 0 gives the
            // initial pose and index equal to framecount gives the destination. framecount must be
            // positive, and SetInitPoint must have run, since the initial copies are read.
            if (destpointdict.ContainsKey(this.FirstKeyPoint.PointName) && destpointdict.ContainsKey(this.SecondKeyPoint.PointName))
            {
                float beginx = InitFirstKeyPoint.CoordX;
                float beginy = InitFirstKeyPoint.CoordY;
                float endx = destpointdict[InitFirstKeyPoint.PointName].CoordX;
                float endy = destpointdict[InitFirstKeyPoint.PointName].CoordY;
                float currentx = beginx + ((endx - beginx) * index / framecount);
                float currenty = beginy + ((endy - beginy) * index / framecount);
                this.FirstKeyPoint.CoordX = currentx;
                this.FirstKeyPoint.CoordY = currenty;

                beginx = InitSecondKeyPoint.CoordX;
                beginy = InitSecondKeyPoint.CoordY;
                endx = destpointdict[InitSecondKeyPoint.PointName].CoordX;
                endy = destpointdict[InitSecondKeyPoint.PointName].CoordY;
                currentx = beginx + ((endx - beginx) * index / framecount);
                currenty = beginy + ((endy - beginy) * index / framecount);
                this.SecondKeyPoint.CoordX = currentx;
                this.SecondKeyPoint.CoordY = currenty;

                // The shown angle stays 0 during frames. RestoreToothParaAfterAnimate sets the
                // final angle.
                this.m_cumulativeangle = 0;
                ComputeCenterControlPoint();
                InitZoneGraph();
            }
        }

        public void RestoreToothParaAfterAnimate(Dictionary<string, visCephPoint> destpointdict, double destangle)
        {
            // Jumps straight to destpointdict and destangle, the state after the last frame.
            // Nothing happens unless both key names are in the dictionary.
            if (destpointdict.ContainsKey(this.FirstKeyPoint.PointName) && destpointdict.ContainsKey(this.SecondKeyPoint.PointName))
            {
                FirstKeyPoint.CoordX = destpointdict[FirstKeyPoint.PointName].CoordX;
                FirstKeyPoint.CoordY = destpointdict[FirstKeyPoint.PointName].CoordY;
                SecondKeyPoint.CoordX = destpointdict[SecondKeyPoint.PointName].CoordX;
                SecondKeyPoint.CoordY = destpointdict[SecondKeyPoint.PointName].CoordY;
                m_cumulativeangle = destangle;
                //重新计算controlcenter坐标
                ComputeCenterControlPoint();
                InitZoneGraph();
            }
        }
        public bool ColorState
        {
            set { this.m_colorState = value; }
        }
        public Color SetColor
        {
            set { this.m_setColor = value; }
        }
        public ToothControlState ControlState
        {
            set { this.m_curstate = value; }
        }
        /// <summary>
        /// 计算中间点
        /// </summary>
        private void ComputeCenterControlPoint()
        {
            // The centre object is created and added to m_keypointList only once, so repeated
            // calls move the same point instead of adding duplicates. The initial centre keeps the
            // first position computed here.
            float newx = (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) * ratio + FirstKeyPoint.CoordX;
            float newy = (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio + FirstKeyPoint.CoordY;
            if (this.m_centerControlPoint == null)
            {
                this.m_centerControlPoint = new visCephPoint();
                this.m_centerControlPoint.IsChoosed = true;
                m_keypointList.Add(m_centerControlPoint);
            }
            this.m_centerControlPoint.CoordX = newx;
            this.m_centerControlPoint.CoordY = newy;
            this.m_centerControlPoint.PointName = "vtocontrolcenter";
            if (this.m_initcenterControlPoint == null)
            {
                this.m_initcenterControlPoint = new visCephPoint();
                this.m_initcenterControlPoint.IsChoosed = true;
                this.m_initcenterControlPoint.CoordX = newx;
                this.m_initcenterControlPoint.CoordY = newy;
                this.m_initcenterControlPoint.PointName = "vtocontrolcenter";
            }
        }
        private void ComputeInitCenterControlPoint()
        {
            // Unlike ComputeCenterControlPoint, this always overwrites the initial centre with the
            // current one-third point, which resets the anchor for the 10-unit drag limit.
            float newx = (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) * ratio + FirstKeyPoint.CoordX;
            float newy = (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio + FirstKeyPoint.CoordY;
            if (this.m_initcenterControlPoint == null)
            {
                this.m_initcenterControlPoint = new visCephPoint();
                this.m_initcenterControlPoint.IsChoosed = true;
            }
            this.m_initcenterControlPoint.CoordX = newx;
            this.m_initcenterControlPoint.CoordY = newy;
            this.m_initcenterControlPoint.PointName = "vtocontrolcenter";

        }
        public void ClearActorParams()
        {
            m_listZones.Clear();
        }

        public void SetZoneActorParams(int nZoneCount, List<List<visCephPoint>> listExistedZonePoints)
        {
            logger.Info("设置历史点的个数_CephContainerMESSAGE_205");
            //清除掉原有的点
            m_listZones.Clear();
            //逻辑数目上面儿的点
            for (int i = 0; i < nZoneCount; i++)
            {
                // Creates one empty list per zone, so indices 0 to nZoneCount-1 exist even without
                // history.
                List<visCephPoint> listPoints = new List<visCephPoint>();
                m_listZones.Add(listPoints);
            }

            // Non-empty history lists replace the empty slots by index. The list objects are
            // stored, not copied, so later edits are shared with the caller. A non-empty entry at
            // index nZoneCount or above has no slot, and the indexer throws.
            for (int j = 0; j < listExistedZonePoints.Count; j++)
            {
                if (listExistedZonePoints[j].Count != 0)
                {
                    m_listZones[j] = listExistedZonePoints[j];
                }
            }

        }

        public void SetKeyPoint(List<visCephPoint> pointlist)
        {
            // Key points are matched by name, and the first match wins. If either of the first two
            // is missing or not chosen, nothing is placed. When both are found and chosen, the
            // curve is placed and both snapshots are taken from this pose.
            bool isfinish = true;
            // 第一个关键点
            List<visCephPoint> searchlist = pointlist.Where(point => point.PointName.Equals(FirstKeyPoint.PointName)).ToList();
            if (searchlist.Count > 0)
            {
                FirstKeyPoint.IsChoosed = searchlist[0].IsChoosed;
                FirstKeyPoint.CoordX = searchlist[0].CoordX;
                FirstKeyPoint.CoordY = searchlist[0].CoordY;
            }
            else
            {
                isfinish = false;
            }
            // 第二个关键点

            searchlist = pointlist.Where(point => point.PointName.Equals(SecondKeyPoint.PointName)).ToList();
            if (searchlist.Count > 0)
            {
                SecondKeyPoint.IsChoosed = searchlist[0].IsChoosed;
                SecondKeyPoint.CoordX = searchlist[0].CoordX;
                SecondKeyPoint.CoordY = searchlist[0].CoordY;
            }
            else
            {
                isfinish = false;
            }
            // 第三个关键点
            if (ThreeKeyPoint != null)
            {
                searchlist = pointlist.Where(p => p.PointName.Equals(ThreeKeyPoint.PointName)).ToList();
                if (searchlist.Count > 0)
                {
                    ThreeKeyPoint.IsChoosed = searchlist[0].IsChoosed;
                    ThreeKeyPoint.CoordX = searchlist[0].CoordX;
                    ThreeKeyPoint.CoordY = searchlist[0].CoordY;
                }
            }

            // 第四个关键点
            if (FourKeyPoint != null)
            {
                searchlist = pointlist.Where(p => p.PointName.Equals(FourKeyPoint.PointName)).ToList();
                if (searchlist.Count > 0 && ThreeKeyPoint != null)
                {
                    FourKeyPoint.IsChoosed = searchlist[0].IsChoosed;
                    FourKeyPoint.CoordX = searchlist[0].CoordX;
                    FourKeyPoint.CoordY = searchlist[0].CoordY;
                }
            }
            if (isfinish)
            {
                if (FirstKeyPoint.IsChoosed && SecondKeyPoint.IsChoosed)
                {
                    InitZoneGraph();
                    SetInitPoint();
                }
            }

        }

        public void updateZonePoints(List<List<visCephPoint>> zPoints)
        {
            // Stores the caller's list itself, so both sides share the same zone objects.
            this.m_listZones = zPoints;
        }
        public bool IsToothFill
        {
            set { m_isToothFill = value; }
        }

        public void DeletePoint(string pointname)
        {
            // Marks the key point unchosen and clears m_initZone. That hides the outline, and the
            // next left click in distance mode that completes both points takes new snapshots.
            // Other names are ignored.
            if (pointname.Equals(FirstKeyPoint.PointName))
            {
                FirstKeyPoint.IsChoosed = false;
                this.m_initZone = false;
            }
            else if (pointname.Equals(SecondKeyPoint.PointName))
            {
                SecondKeyPoint.IsChoosed = false;
                this.m_initZone = false;
            }
        }

        public void GetZoneActorParams(List<List<visCephPoint>> listZonesPoints, List<string> listZonesName)
        {
            //清除传出参数的原有值
            listZonesPoints.Clear();
            listZonesName.Clear();
            // Every zone list is returned, including empty ones, but only non-empty zones get a
            // name. Names and lists therefore line up by index only when no earlier zone is empty:
            // zones of 2, 0 and 1 points give three lists and the names Zone0 and Zone2.
            for (int i = 0; i < m_listZones.Count; i++)
            {
                if (m_listZones[i].Count != 0)
                    listZonesName.Add("Zone" + i.ToString());
                listZonesPoints.Add(m_listZones[i]);
            }
        }

        public override void OnMouseUp(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // Clears the rotation flag after the base handling.
            base.OnMouseUp(mouseButton, nMouseX, nMouseY, model);
            m_rotatestate = false;
        }

        public bool IsManipulate
        {
            get { return m_IsManipulate; }
        }
        public bool IsPointSelected()
        {
            bool flag = false;
            // Reflects the last hover test made in OnMouseMove while no button was held.
            if (m_WhichPointIsSelected != -1)
            {
                flag = true;
            }
            return flag;
        }
        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            // The mode is stored and m_IsManipulate cleared first, so the flag is true only if
            // this event moved something.
            m_interactModel = model;
            m_IsManipulate = false;
            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);

            // With no button held, the point under the cursor is found and kept for the next drag.
            // The test runs only in distance mode or in manipulate state.
            if (mouseButton == MouseButtons.None)
            {
                m_cursorWantToSet = Cursors.Default;
                m_lastMousePos = new PointF(nMouseX, nMouseY);
                if (model == visInteractModel.IM_DISTANCE || this.m_curstate == ToothControlState.manipulate)
                {
                    m_WhichPointIsSelected = DetectWhichKeyPointIsSelected(nMouseX, nMouseY, this.m_keypointList);
                    if (m_WhichPointIsSelected != -1 && this.m_curstate == ToothControlState.manipulate && model == visInteractModel.IM_FLOAT)
                    {
                        
                        if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                        {
                            this.m_cursorWantToSet = Cursors.Hand;
                            
                        }
                        else
                        {
                            try
                            {
                                
                                this.m_cursorWantToSet = Cursors.Hand;
                            }
                            catch (Exception ex) 
                            {
                                //代码处理异常
                                this.m_cursorWantToSet = Cursors.Hand;
                                //记录代码编写错误
                                Console.WriteLine(I18N.I18N._("加载资源文件出错") + "：" + ex.ToString());
                            }
                        }
                    }
                    else if (m_WhichPointIsSelected != -1 && model == visInteractModel.IM_DISTANCE)
                    {
                        this.m_cursorWantToSet = Cursors.Hand;
                    }
                }

            }

            if (mouseButton == MouseButtons.Left)
            {
                // Translation handle: the handle jumps to the cursor, and every other point in
                // m_keypointList shifts by the same delta, so the whole set moves rigidly.
                // Listeners receive the delta.
                if (m_WhichPointIsSelected != -1 && m_keypointList[m_WhichPointIsSelected].PointName == "translation")
                {
                    this.m_cursorWantToSet = Cursors.Hand;
                    m_IsManipulate = true;
                    float worldX = 0.0f;
                    float worldY = 0.0f;
                    CoordViewportToWorld(nMouseX, nMouseY, ref worldX, ref worldY);
                    float movex = worldX - m_keypointList[m_WhichPointIsSelected].CoordX;
                    float movey = worldY - m_keypointList[m_WhichPointIsSelected].CoordY;
                    float newmodelx = 0f;
                    float newmodely = 0f;
                    CoordWorldToModel(worldX, worldY, ref newmodelx, ref newmodely);
                    
                    m_keypointList[m_WhichPointIsSelected].CoordX = worldX;
                    m_keypointList[m_WhichPointIsSelected].CoordY = worldY;
                    for (int i = 0; i < m_keypointList.Count; i++)
                    {
                        if (m_WhichPointIsSelected != i)
                        {
                            m_keypointList[i].CoordX = m_keypointList[i].CoordX + movex;
                            m_keypointList[i].CoordY = m_keypointList[i].CoordY + movey;
                        }
                    }
                    InitZoneGraph();
                    ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.translation, movex, movey);
                    ControlPointMoveNewEvent?.Invoke(m_zonegtype, ControlPointType.translation, movex, movey, FirstKeyPoint.PointName, SecondKeyPoint.PointName);
                }
                else if (m_WhichPointIsSelected != -1 && m_keypointList[m_WhichPointIsSelected].PointName == "rotate")
                {
                    m_IsManipulate = true;
                    float worldX = 0.0f;
                    float worldY = 0.0f;
                    CoordViewportToWorld(nMouseX, nMouseY, ref worldX, ref worldY);

                    if (this.translationPoint == null)
                    {
                        return;
                    }
                    if (m_WhichPointIsSelected == -1)
                    {
                        return;
                    }
                    m_currentselectedPointType = ControlPointType.rot;
                    // The step angle lies between the handle's previous and current offsets from
                    // translationPoint. The acos of the normalised dot product gives its size, and
                    // the sign of the 2D cross product gives its direction, positive
                    // counter-clockwise.
                    OpenTK.Vector2 preVect = new OpenTK.Vector2(m_keypointList[m_WhichPointIsSelected].CoordX - translationPoint.CoordX, m_keypointList[m_WhichPointIsSelected].CoordY - translationPoint.CoordY);
                    OpenTK.Vector2 curVect = new OpenTK.Vector2(worldX - translationPoint.CoordX, worldY - translationPoint.CoordY);
                    float cosValue = (preVect.X * curVect.X + preVect.Y * curVect.Y) / (preVect.Length * curVect.Length);
                    float angel = (float)Math.Acos(cosValue);
                    if (cosValue == 1)
                    { angel = 0; };
                    if (preVect.X * curVect.Y - preVect.Y * curVect.X < 0)
                    {
                        angel = -1 * angel;
                    }
                    // A step is applied only while the running total stays within plus or minus
                    // pi/2. A step that would pass the limit is dropped whole rather than clipped.
                    if (m_cumulativeangle + angel >= 0 - System.Math.PI / 2 && m_cumulativeangle + angel <= System.Math.PI / 2)
                    {
                        m_cumulativeangle = m_cumulativeangle + angel;
                        m_lastcumulativeangle = m_lastcumulativeangle + angel;
                        Matrix3 rotmatrix = Matrix3.CreateRotationZ(angel);
                        Matrix3 transtomatrix = Matrix3.Identity;
                        transtomatrix.Row2 = new Vector3(-1 * translationPoint.CoordX, -1 * translationPoint.CoordY, 1);
                        Matrix3 transbackmatrix = Matrix3.Identity;
                        transbackmatrix.Row2 = new Vector3(translationPoint.CoordX, translationPoint.CoordY, 1);
                        // Each Matrix3 row holds a point as (x, y, 1). Multiplying by translate,
                        // rotate and translate-back turns row 0 about translationPoint, so M11 and
                        // M12 give the new handle position, while row 1, the pivot itself, stays
                        // in place.
                        Matrix3 transmat = new Matrix3() { Row0 = new Vector3(this.rotatePoint.CoordX, this.rotatePoint.CoordY, 1), Row1 = new Vector3(translationPoint.CoordX, translationPoint.CoordY, 1), Row2 = new Vector3(0, 0, 1) } * transtomatrix * rotmatrix * transbackmatrix;
                        float movex = transmat.M11 - this.rotatePoint.CoordX;
                        float movey = transmat.M12 - this.rotatePoint.CoordY;
                        this.rotatePoint.CoordX = transmat.M11;
                        this.rotatePoint.CoordY = transmat.M12;
                        // The same turn is applied to both key points, so the curve turns with the
                        // handle.
                        Matrix3 transmat1 = new Matrix3() { Row0 = new Vector3(this.FirstKeyPoint.CoordX, this.FirstKeyPoint.CoordY, 1), Row1 = new Vector3(translationPoint.CoordX, translationPoint.CoordY, 1), Row2 = new Vector3(0, 0, 1) } * transtomatrix * rotmatrix * transbackmatrix;
                        this.FirstKeyPoint.CoordX = transmat1.M11;
                        this.FirstKeyPoint.CoordY = transmat1.M12;
                        Matrix3 transmat2 = new Matrix3() { Row0 = new Vector3(this.SecondKeyPoint.CoordX, this.SecondKeyPoint.CoordY, 1), Row1 = new Vector3(translationPoint.CoordX, translationPoint.CoordY, 1), Row2 = new Vector3(0, 0, 1) } * transtomatrix * rotmatrix * transbackmatrix;
                        this.SecondKeyPoint.CoordX = transmat2.M11;
                        this.SecondKeyPoint.CoordY = transmat2.M12;
                        InitZoneGraph();
                        ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.rotate, movex, movey);
                        ControlPointRotEvent?.Invoke(m_zonegtype, this.translationPoint.CoordX, this.translationPoint.CoordY, angel);
                        ControlPointRotNewEvent?.Invoke(m_zonegtype, this.translationPoint.CoordX, this.translationPoint.CoordY, angel, this.FirstKeyPoint.PointName, this.SecondKeyPoint.PointName);
                    }
                }
                // Manipulate state in float mode. The centre point drags the whole set, and any
                // other point except the two handles rotates the key points about the centre.
                if (this.m_curstate == ToothControlState.manipulate && m_WhichPointIsSelected != -1 && model == visInteractModel.IM_FLOAT)
                {
                    if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                    {
                        this.m_cursorWantToSet = Cursors.Hand;
                        m_IsManipulate = true;
                        float worldX = 0.0f;
                        float worldY = 0.0f;
                        CoordViewportToWorld(nMouseX, nMouseY, ref worldX, ref worldY);
                        float movex = worldX - m_keypointList[m_WhichPointIsSelected].CoordX;
                        float movey = worldY - m_keypointList[m_WhichPointIsSelected].CoordY;
                        float newmodelx = 0f;
                        float newmodely = 0f;
                        CoordWorldToModel(worldX, worldY, ref newmodelx, ref newmodely);
                        float newsmodelx = 0f;
                        float newsmodely = 0f;
                        // Both the cursor and the initial centre are converted to model
                        // coordinates. The move is refused once they would be 10 or more units
                        // apart, which keeps the centre near where it started.
                        CoordWorldToModel(m_initcenterControlPoint.CoordX, m_initcenterControlPoint.CoordY, ref newsmodelx, ref newsmodely);
                        if ((new Vector2(newmodelx, newmodely) - new Vector2(newsmodelx, newsmodely)).Length < 10)
                        {

                            m_keypointList[m_WhichPointIsSelected].CoordX = worldX;
                            m_keypointList[m_WhichPointIsSelected].CoordY = worldY;
                            // As with the translation handle, every other point in m_keypointList
                            // shifts by the same delta.
                            for (int i = 0; i < m_keypointList.Count; i++)
                            {
                                if (m_WhichPointIsSelected != i)
                                {
                                    m_keypointList[i].CoordX = m_keypointList[i].CoordX + movex;
                                    m_keypointList[i].CoordY = m_keypointList[i].CoordY + movey;
                                }
                            }
                            InitZoneGraph();
                            //调用回调
                            ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.translation, movex, movey);
                            ControlPointMoveNewEvent?.Invoke(m_zonegtype, ControlPointType.translation, movex, movey, FirstKeyPoint.PointName, SecondKeyPoint.PointName);
                        }

                    }
                    else if (m_keypointList[m_WhichPointIsSelected].PointName != "translation" && m_keypointList[m_WhichPointIsSelected].PointName != "rotate")
                    {
                        //调整牙颌整体转动
                        m_IsManipulate = true;
                        float worldX = 0.0f;
                        float worldY = 0.0f;
                        CoordViewportToWorld(nMouseX, nMouseY, ref worldX, ref worldY);

                        OpenTK.Vector2 preVect, curVect;
                        // Any selected point other than the first key point is treated as the
                        // second. Both vectors are measured from the centre control point.
                        if (m_keypointList[m_WhichPointIsSelected].PointName == FirstKeyPoint.PointName)
                        {
                            m_currentselectedPointType = ControlPointType.rot;
                            preVect = new OpenTK.Vector2(FirstKeyPoint.CoordX - m_centerControlPoint.CoordX, FirstKeyPoint.CoordY - m_centerControlPoint.CoordY);
                            curVect = new OpenTK.Vector2(worldX - m_centerControlPoint.CoordX, worldY - m_centerControlPoint.CoordY);
                        }
                        else
                        {
                            preVect = new OpenTK.Vector2(SecondKeyPoint.CoordX - m_centerControlPoint.CoordX, SecondKeyPoint.CoordY - m_centerControlPoint.CoordY);
                            curVect = new OpenTK.Vector2(worldX - m_centerControlPoint.CoordX, worldY - m_centerControlPoint.CoordY);
                        }
                        float cosValue = (preVect.X * curVect.X + preVect.Y * curVect.Y) / (preVect.Length * curVect.Length);
                        float angel = (float)Math.Acos(cosValue);
                        if (cosValue == 1)
                        { angel = 0; };
                        if (preVect.X * curVect.Y - preVect.Y * curVect.X < 0)
                        {
                            angel = -1 * angel;
                        }
                        // Turns here are limited to a running total within plus or minus pi/4,
                        // half the range of the rotate handle.
                        if (m_cumulativeangle + angel >= -1 * System.Math.PI / 4 && m_cumulativeangle + angel <= System.Math.PI / 4)
                        {
                            m_cumulativeangle = m_cumulativeangle + angel;
                            m_lastcumulativeangle = m_lastcumulativeangle + angel;
                            Matrix3 rotmatrix = Matrix3.CreateRotationZ(angel);
                            Matrix3 transtomatrix = Matrix3.Identity;
                            transtomatrix.Row2 = new Vector3(-1 * m_centerControlPoint.CoordX, -1 * m_centerControlPoint.CoordY, 1);
                            Matrix3 transbackmatrix = Matrix3.Identity;
                            transbackmatrix.Row2 = new Vector3(m_centerControlPoint.CoordX, m_centerControlPoint.CoordY, 1);
                            // Rows 0 and 1 carry the first and second key points, so one product
                            // turns both about the centre. movex and movey report how far the
                            // second key point moved.
                            Matrix3 transmat = new Matrix3() { Row0 = new Vector3(FirstKeyPoint.CoordX, FirstKeyPoint.CoordY, 1), Row1 = new Vector3(SecondKeyPoint.CoordX, SecondKeyPoint.CoordY, 1), Row2 = new Vector3(0, 0, 1) } * transtomatrix * rotmatrix * transbackmatrix;
                            this.FirstKeyPoint.CoordX = transmat.M11;
                            this.FirstKeyPoint.CoordY = transmat.M12;
                            float movex = transmat.M21 - this.SecondKeyPoint.CoordX;
                            float movey = transmat.M22 - this.SecondKeyPoint.CoordY;
                            this.SecondKeyPoint.CoordX = transmat.M21;
                            this.SecondKeyPoint.CoordY = transmat.M22;
                            InitZoneGraph();
                            //调用回调
                            ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.rotate, movex, movey);
                            ControlPointMoveNewEvent?.Invoke(m_zonegtype, ControlPointType.translation, movex, movey, FirstKeyPoint.PointName, SecondKeyPoint.PointName);
                        }
                    }
                    // After any manipulate-state drag, the corrected pose follows the shown key
                    // points; GetDestPointDicitonary later returns these values.
                    DestFirstKeyPoint.CoordX = FirstKeyPoint.CoordX;
                    DestFirstKeyPoint.CoordY = FirstKeyPoint.CoordY;
                    DestSecondKeyPoint.CoordX = SecondKeyPoint.CoordX;//更新移动的最终点
                    DestSecondKeyPoint.CoordY = SecondKeyPoint.CoordY;
                }
            }

        }

        public void OnMouseWheel(int nMouseX, int nMouseY, int nDelta, visInteractModel model)
        {
            m_interactModel = model;
            if (model != visInteractModel.IM_DISTANCE)
                return;

            // The factor comes from the wheel delta: 120 gives 0.1 times sqrt(120), about 1.095,
            // and -120 gives its reciprocal, about 0.913. A delta of 0 takes the second branch,
            // where the float division yields positive infinity, which the cap below replaces.
            if (nDelta > 0)
            {
                m_scalexy = 0.1f * (float)Math.Sqrt(Math.Abs(nDelta));
            }
            else
            {
                m_scalexy = 1.0f / (0.1f * (float)Math.Sqrt(Math.Abs(nDelta)));
            }

            // Factors below 0.1 or above 10 are replaced by fixed values rather than clamped to
            // those bounds.
            if (m_scalexy < 0.1f)
            {
                m_scalexy = 0.9128f;
            }
            else if (m_scalexy > 10f)
            {
                m_scalexy = 1.0950f;
            }

            // Scaling is about the origin. It applies to the selected zone only when a point is
            // selected and the zone index is in range; otherwise the factor is stored and nothing
            // moves.
            if (m_WhichPointIsSelected != -1 && m_WhichZoneIsSelected >= 0 && m_WhichZoneIsSelected < m_listZones.Count)
            {
                for (int i = 0; i < m_listZones[m_WhichZoneIsSelected].Count; i++)
                {
                    m_listZones[m_WhichZoneIsSelected][i].CoordX *= m_scalexy;
                    m_listZones[m_WhichZoneIsSelected][i].CoordY *= m_scalexy;
                }
            }
        }


        private void InitZoneGraph()
        {
            // Nothing is placed until both key points are chosen, and m_initZone keeps its value
            // in that case.
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {
                OpenTK.Vector2 srcvect = new OpenTK.Vector2(m_templetpointList[FirstKeyIndex].X, m_templetpointList[FirstKeyIndex].Y);
                OpenTK.Vector2 dstvect = new OpenTK.Vector2(0, 1);
                // Direction from the second key point to the first, reversed for maxillary and
                // mandibular zones. The template's +Y axis is turned onto this direction.
                OpenTK.Vector2 angleofrot = new OpenTK.Vector2(FirstKeyPoint.CoordX - SecondKeyPoint.CoordX, FirstKeyPoint.CoordY - SecondKeyPoint.CoordY);
                if (this.m_zonegtype == ToothZoneType.maxillary || this.m_zonegtype == ToothZoneType.mandibular)
                {
                    angleofrot = new OpenTK.Vector2(angleofrot.X * -1, angleofrot.Y * -1);
                }
           
                // Uniform scale. For example, key points 45 apart with BoundingBoxHeight 90 give
                // 0.5.
                float yScale = angleofrot.Length / BoundingBoxHeight;
                // Because dstvect is (0,1), the cross product reduces to -angleofrot.X, so the
                // acos angle is negated when the direction points towards negative X.
                float cross = dstvect.X * angleofrot.Y - dstvect.Y * angleofrot.X;
                double angle = (double)Math.Acos(OpenTK.Vector2.Dot(dstvect, angleofrot) / (dstvect.Length * angleofrot.Length));

                if (cross > 0)
                {
                    angle *= -1;
                }
                // Applied as x' = x cos + y sin and y' = -x sin + y cos, this sends (0,1) onto the
                // direction. For (1,0) the angle is pi/2 and (0,1) becomes (1,0); for (-1,0) the
                // angle is -pi/2 and it becomes (-1,0).
                Matrix2 rotframe = new Matrix2((float)Math.Cos(angle), (float)Math.Sin(angle), -1 * (float)Math.Sin(angle), (float)Math.Cos(angle));

                srcvect = new OpenTK.Vector2(srcvect.X * yScale, srcvect.Y * yScale);
                float framewidth = rotframe.M11 * srcvect.X + rotframe.M12 * srcvect.Y;
                float frameheight = rotframe.M21 * srcvect.X + rotframe.M22 * srcvect.Y;
                srcvect = new OpenTK.Vector2(framewidth, frameheight);
                // The shift is taken from the transformed anchor template point, so afterwards
                // that point lands exactly on FirstKeyPoint whatever the template's origin.
                float xTrans = FirstKeyPoint.CoordX - srcvect.X;
                float yTrans = FirstKeyPoint.CoordY - srcvect.Y;
                for (int i = 0; i < this.m_finaldrawLineBase.Count; i++)
                {
                    OpenTK.Vector2 srcvect1 = new OpenTK.Vector2(m_finaldrawLineBase[i].X * yScale, m_finaldrawLineBase[i].Y * yScale);
                    float framewidth1 = rotframe.M11 * srcvect1.X + rotframe.M12 * srcvect1.Y;
                    float frameheight1 = rotframe.M21 * srcvect1.X + rotframe.M22 * srcvect1.Y;
                    // Entries are overwritten in place, and new ones are added only while the
                    // placed list is shorter than the base.
                    if (i < m_finaldrawLine.Count)
                    {
                        m_finaldrawLine[i] = new OpenTK.Vector2(framewidth1 + xTrans, frameheight1 + yTrans);
                    }
                    else
                    {
                        m_finaldrawLine.Add(new OpenTK.Vector2(framewidth1 + xTrans, frameheight1 + yTrans));
                    }
                }
                for (int i = 0; i < m_FacesetBaseList.Count; i++)
                {
                    OpenTK.Vector2 srcvect2 = new OpenTK.Vector2(m_FacesetBaseList[i].X * yScale, m_FacesetBaseList[i].Y * yScale);
                    float framewidth2 = rotframe.M11 * srcvect2.X + rotframe.M12 * srcvect2.Y;
                    float frameheight2 = rotframe.M21 * srcvect2.X + rotframe.M22 * srcvect2.Y;
                    // Written by index, so m_FacesetList must already be as long as
                    // m_FacesetBaseList, which GenerateAllPoints ensures.
                    this.m_FacesetList[i] = new OpenTK.Vector2(framewidth2 + xTrans, frameheight2 + yTrans);
                }
                m_initZone = true;
            }
        }

        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY,
                visInteractModel model, Keys key = Keys.None)
        {
            m_interactModel = model;
            m_lastMousePos = new PointF(nMouseX, nMouseY);
            // The press position and mode are stored for every mode, but only distance and float
            // modes are handled further.
            if (model != visInteractModel.IM_DISTANCE && model != visInteractModel.IM_FLOAT)
                return;
            base.OnMouseDown(mouseButton, nMouseX, nMouseY, model, Keys.None);
            if (model == visInteractModel.IM_FLOAT)
            {
                // In float mode a press only marks a manipulation when a point was hovered in
                // manipulate state. The actual moves happen in OnMouseMove.
                if (this.m_curstate == ToothControlState.manipulate && m_WhichPointIsSelected != -1)
                {
                    this.m_IsManipulate = true;
                    if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                    {
                        this.m_cursorWantToSet = Cursors.Hand;
                    }
                }
            }
            else if (model == visInteractModel.IM_DISTANCE)
            {
                if (mouseButton == MouseButtons.Left)
                {
                    float x = 0.0f;
                    float y = 0.0f;
                    CoordViewportToWorld(nMouseX, nMouseY, ref x, ref y);

                    bool flag = false;
                    // In distance mode a left click places whichever key point m_strCurrentPoint
                    // names; otherwise a hovered point is only marked chosen.
                    if (FirstKeyPoint.PointName.Equals(m_strCurrentPoint))
                    {
                        FirstKeyPoint.CoordX = x;
                        FirstKeyPoint.CoordY = y;
                        FirstKeyPoint.IsChoosed = true;
                        flag = true;
                    }
                    else if (SecondKeyPoint.PointName.Equals(m_strCurrentPoint))
                    {
                        SecondKeyPoint.CoordX = x;
                        SecondKeyPoint.CoordY = y;
                        SecondKeyPoint.IsChoosed = true;
                        flag = true;
                    }
                    else
                    {
                        if (m_WhichPointIsSelected != -1)
                        {
                            m_keypointList[m_WhichPointIsSelected].IsChoosed = true;
                            m_cursorWantToSet = Cursors.Hand;
                        }
                    }
                    // Before the first placement, a click tries InitZoneGraph and takes the
                    // snapshots once both key points are chosen. After that, only a click that
                    // moved a key point redraws.
                    if (!this.m_initZone)
                    {
                        InitZoneGraph();
                        if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
                        {
                            SetInitPoint();
                        }
                    }
                    else
                    {
                        if (flag)
                        {
                            InitZoneGraph();
                        }
                    }
                }
            }
        }

        public void updateMeassurePoints(string state, float factor)
        {
            // Transforms every point of every zone about the origin. The state string picks the
            // operation, and factor carries its signed amount, so shiftL and shiftR are handled
            // identically apart from the factor passed. An unknown state changes nothing.
            if (state == "scaleB" || state == "scaleS")
            {
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        m_listZones[i][j].CoordX *= factor;
                    }
                }
            }
            if (state == "scaleyB" || state == "scaleyS")
            {
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        m_listZones[i][j].CoordY *= factor;
                    }
                }
            }
            if (state == "shiftL" || state == "shiftR")
            {
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        m_listZones[i][j].CoordX += factor;
                    }
                }
            }
            if (state == "shiftU" || state == "shiftD")
            {
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        m_listZones[i][j].CoordY += factor;
                    }
                }
            }
            if (state == "rotateL")
            {
                // rotateL turns by factor degrees counter-clockwise in a Y-up frame: factor 90
                // sends (1,0) to (0,1). oldx keeps the original X for the Y line.
                float sinnum = (float)System.Math.Sin(System.Math.PI * factor / 180);
                float cosnum = (float)System.Math.Cos(System.Math.PI * factor / 180);
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        float oldx = m_listZones[i][j].CoordX;
                        m_listZones[i][j].CoordX = oldx * cosnum - m_listZones[i][j].CoordY * sinnum;
                        m_listZones[i][j].CoordY = oldx * sinnum + m_listZones[i][j].CoordY * cosnum;
                    }
                }
            }
            if (state == "rotateR")
            {
                // rotateR is the opposite turn: factor 90 sends (1,0) to (0,-1).
                float sinnum = (float)System.Math.Sin(System.Math.PI * factor / 180);
                float cosnum = (float)System.Math.Cos(System.Math.PI * factor / 180);
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        float oldx = m_listZones[i][j].CoordX;
                        m_listZones[i][j].CoordX = oldx * cosnum + m_listZones[i][j].CoordY * sinnum;
                        m_listZones[i][j].CoordY = (-1) * oldx * sinnum + m_listZones[i][j].CoordY * cosnum;
                    }
                }
            }
        }

        public int DetectWhichKeyPointIsSelected(int nViewportX, int nViewportY,
                List<visCephPoint> listMethodPoints)
        {
            List<System.Drawing.Point> listViewPoints = new List<System.Drawing.Point>();
            // Every point is projected to the viewport and its IsSelected flag is cleared, so at
            // most one point is flagged after the call.
            foreach (visCephPoint cephpoint in listMethodPoints)
            {
                Point viewpoint = new Point(0, 0);
                int viewx = 0;
                int viewy = 0;
                CoordWorldToViewport(cephpoint.CoordX, cephpoint.CoordY, ref viewx, ref viewy);
                viewpoint.X = viewx;
                viewpoint.Y = viewy;

                listViewPoints.Add(viewpoint);

                cephpoint.IsSelected = false;
            }
            // A hit is a distance of at most 3 pixels, and the first point in list order within
            // that radius wins, so overlapping points resolve to the earlier one. For example,
            // cursor (100,100) and a point at (102,102) are about 2.83 apart, which is a hit.
            double pointSize = 3;// 除以二 
            int nSelectedIndex = -1;

            for (int i = 0; i < listViewPoints.Count; i++)
            {
                double distance = System.Math.Sqrt(
                        System.Math.Pow(nViewportX - listViewPoints[i].X, 2)
                                + System.Math.Pow(nViewportY - listViewPoints[i].Y, 2));

                if (distance < pointSize || distance == pointSize)
                {

                    nSelectedIndex = i;
                    listMethodPoints[i].IsSelected = true;
                    break;
                }
            }
            return nSelectedIndex;

        }
        public int DetectWhichPointIsSelected_Adjust(int nViewportX, int nViewportY,
                List<visCephPoint> listMethodPoints)
        {

            // Same test as DetectWhichKeyPointIsSelected, but with a 10-pixel radius and without
            // touching the IsSelected flags.
            List<System.Drawing.Point> listViewPoints = new List<System.Drawing.Point>();
            foreach (visCephPoint cephpoint in listMethodPoints)
            {
                Point viewpoint = new Point(0, 0);
                int viewx = 0;
                int viewy = 0;
                CoordWorldToViewport(cephpoint.CoordX, cephpoint.CoordY, ref viewx, ref viewy);
                viewpoint.X = viewx;
                viewpoint.Y = viewy;

                listViewPoints.Add(viewpoint);

            }
            double pointSize = 10;// 除以二 
            int nSelectedIndex = -1;

            for (int i = 0; i < listViewPoints.Count; i++)
            {
                double distance = System.Math.Sqrt(
                        System.Math.Pow(nViewportX - listViewPoints[i].X, 2)
                                + System.Math.Pow(nViewportY - listViewPoints[i].Y, 2));

                if (distance < pointSize || distance == pointSize)
                {

                    nSelectedIndex = i;
                    break;
                }
            }
            return nSelectedIndex;

        }

        public int CurrentZonePoints
        {
            get
            {
                // Returns 0 when no zone is current; otherwise the current zone must exist in
                // m_listZones.
                if (m_nCurrentZone == -1)
                {
                    return 0;
                }

                return m_listZones[m_nCurrentZone].Count;
            }
        }

        public void SetCancelPointName(string strCancelPointName)
        {
            cancelPointName = strCancelPointName;
        }

        public bool IsCurrentZoneFinished
        {
            get { return m_bIsCurrentZoneFinished; }
        }

        public void SetCurrentPoint(string strPoint)
        {
            m_strCurrentPoint = strPoint;
        }

        public void CancelPoint(string strCancelPoint)
        {
            // Removes the last point of the zone named Zone0, Zone1 or Zone2. An empty zone or any
            // other name is left alone, but the named zone must exist in m_listZones.
            switch (strCancelPoint)
            {
                case "Zone0":
                    {
                        int nCount = m_listZones[0].Count;
                        if (m_listZones[0].Count > 0)
                        {
                            m_listZones[0].RemoveAt(nCount - 1);
                        }
                    }
                    break;
                case "Zone1":
                    {
                        int nCount = m_listZones[1].Count;
                        if (m_listZones[1].Count > 0)
                        {
                            m_listZones[1].RemoveAt(nCount - 1);
                        }
                    }
                    break;
                case "Zone2":
                    {
                        int nCount = m_listZones[2].Count;
                        if (m_listZones[2].Count > 0)
                        {
                            m_listZones[2].RemoveAt(nCount - 1);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        public void GetLineGraph(ref System.Drawing.Graphics gr)
        {
            // Draws the placed curve with GDI onto gr under the same conditions as Render. The
            // line is one pixel wider while the actor is selected, and the colour is the
            // configured tooth colour unless ColorState was set false.
            if (!m_bShowFlag)
            {
                return;
            }
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {   //画线      
                if (m_destpointList.Count <= 1)
                {
                    return;
                }
                int linewidth = m_nLineWidth;
                if (m_bIsSelected)
                {
                    linewidth = m_nLineWidth + 1;
                }
                else
                {
                    linewidth = m_nLineWidth;
                }
                Color rgb;
                rgb = Color.FromArgb((int)(m_fLineColor[0] * 255), (int)(m_fLineColor[1] * 255), (int)(m_fLineColor[2] * 255));
                if (m_colorState)
                {
                    rgb = this.config.IpsConfig.ColorTooth;
                }
                else
                {
                    rgb = this.m_setColor;
                }
                if (geneflag)
                {
                    PointF[] PDrawList = new PointF[m_finaldrawLine.Count];
                    for (int i = 0; i <= m_finaldrawLine.Count - 1; i++)
                    {
                        int x = 0, y = 0;
                        this.CoordWorldToViewport(m_finaldrawLine[i].X, m_finaldrawLine[i].Y, ref x, ref y);
                        // GL viewport coordinates count Y from the bottom and GDI counts from the
                        // top, so Y is flipped using the viewport height.
                        y = this.m_nViewportRect[3] - y;
                        PDrawList[i] = new PointF(x, y);
                    }
                    using (Pen pen = new Pen(rgb, linewidth))
                    {
                        gr.DrawLines(pen, PDrawList);
                    }
                }
            }
        }
        public override void Render()
        {
            if (!m_bShowFlag)
            {
                return;
            }
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {   //画线      
                if (m_destpointList.Count <= 1)
                {
                    return;
                }
                // The base view matrix is loaded and transMatrix multiplied on, so everything
                // drawn here gets the actor transform. The push here and the pop at the end leave
                // the caller's matrix unchanged.
                GL.MatrixMode(MatrixMode.Modelview);
                GL.PushMatrix();//创建矩阵
                GL.LoadIdentity();//加载矩阵
                GL.LoadMatrix(this.ModelViewMatrix);
                GL.MultMatrix(ref transMatrix);
                if (m_colorState)
                {
                    GL.Color4(this.config.IpsConfig.ColorTooth);
                }
                else
                {
                    GL.Color4(this.m_setColor);
                }
                if (m_bIsSelected)
                {
                    GL.LineWidth(this.config.IpsConfig.TagLineWidth + 1);
                }
                else
                {
                    GL.LineWidth(this.config.IpsConfig.TagLineWidth);
                }
                if (geneflag && m_bShowFlag)
                {
                    GL.Begin(PrimitiveType.LineStrip);
                    for (int i = 0; i < m_finaldrawLine.Count - 1; i++)
                    {
                        GL.Vertex2(m_finaldrawLine[i].X, m_finaldrawLine[i].Y);
                    }
                    GL.End();
                }

                // The two handle points are drawn in light green at 10 pixels whenever both exist.
                if (this.rotatePoint != null && this.translationPoint != null)
                {
                    GL.Color4(Color.LightGreen);
                    GL.PointSize(10);
                    GL.Begin(PrimitiveType.Points);
                    GL.Vertex2(rotatePoint.CoordX, rotatePoint.CoordY);
                    GL.Vertex2(translationPoint.CoordX, translationPoint.CoordY);
                    GL.End();
                }
                
                if (this.m_curstate == ToothControlState.manipulate && this.m_ControlPointShow)
                {
                    if (this.m_colorState)
                    {
                        GL.Color4(this.config.IpsConfig.ColorTooth);
                    }
                    else
                    {
                        GL.Color4(this.m_setColor);
                    }

                    //表面采用原点方法
                    GL.PointSize(this.config.IpsConfig.TagPointSize);
                    GL.Begin(PrimitiveType.Points);
                    GL.Vertex2(FirstKeyPoint.CoordX, FirstKeyPoint.CoordY);
                    GL.Vertex2(SecondKeyPoint.CoordX, SecondKeyPoint.CoordY);
                    // The centre points are created lazily, so the control points can be drawn
                    // before any key-point change has computed them.
                    if (m_centerControlPoint == null)
                        ComputeCenterControlPoint();
                    if (m_initcenterControlPoint == null)
                        ComputeInitCenterControlPoint();
                    GL.Vertex2(m_centerControlPoint.CoordX, m_centerControlPoint.CoordY);
                  
                    GL.End();

                }
                GL.MatrixMode(MatrixMode.Modelview);
                GL.PopMatrix();

            }
        }
        public virtual List<visCephPoint> AddControlPoint()
        {
            // Hook called after the snapshots and after single key-point changes. Here it adds
            // nothing and returns null.
            return null;
        }


        public void GenerateVextorList()
        {
            // Each template point is shifted by the bounding-box translation plus the centre
            // vector, so ComputeBoundingBox should run first to set m_transvect.
            m_templetpointList.Clear();

            for (int i = 0; i < m_destpointList.Count; i++)
            {
                Vector2 tempvect = new Vector2(m_destpointList[i].CoordX + m_transvect.X + m_cetervect.X, m_destpointList[i].CoordY + m_transvect.Y + m_cetervect.Y);
                this.m_templetpointList.Add(tempvect);
            }
        }

        public void InitAllPoints()
        {
            // Offsets the template and then rebuilds the curve and faces, in that order, because
            // GenerateAllPoints reads m_templetpointList.
            GenerateVextorList();
            GenerateAllPoints();
        }

        private void GenerateAllPoints()
        {
            // The flag is cleared first, so a failed build leaves no outline to draw.
            geneflag = false;
            this.m_finaldrawLine.Clear();
            this.m_FacePointList.Clear();
            this.m_finaldrawLineBase.Clear();
            // GetCatmullRomSpline returns null when there are fewer than three template points, so
            // an empty list is used in that case for the Count check just below.
            this.m_finaldrawLine = GetCatmullRomSpline(false, out this.m_FacePointList, m_templetpointList.ToArray()) ?? new List<OpenTK.Vector2>();
            this.m_FacesetList.Clear();
            this.m_FacesetBaseList.Clear();
            //只有画图的时候才进行是否成功的判断，其他时候的赋值不用判断
            if (this.m_finaldrawLine.Count > 0)
            {
                geneflag = true;
            }
            // Keeps a fixed copy of the curve in template coordinates for InitZoneGraph to
            // transform.
            for (int i = 0; i < m_finaldrawLine.Count; i++)
            {
                this.m_finaldrawLineBase.Add(new OpenTK.Vector2(m_finaldrawLine[i].X, m_finaldrawLine[i].Y));
            }
            // 三角化曲线所对应的多边形
            List<OpenTK.Vector2> tmpfacelist = new List<OpenTK.Vector2>();
            // Repeated face points are dropped before triangulation.
            tmpfacelist = new List<OpenTK.Vector2>(new HashSet<Vector2>(this.m_FacePointList));
            CephPolygon polygon = new CephPolygon(tmpfacelist.ToArray());
            int[] indices = new CephTriangulator(polygon).Triangulate();
            m_triangleIndices = new List<int>(indices);
            for (int i = 0; i < m_triangleIndices.Count; i++)
            {
                // For a counter-clockwise polygon each index is mirrored: with 10 points, index 2
                // picks element 7.
                if (polygon.IsCounterClockWise)
                {
                    this.m_FacesetList.Add(tmpfacelist[tmpfacelist.Count - 1 - m_triangleIndices[i]]);
                }
                else
                {
                    this.m_FacesetList.Add(tmpfacelist[m_triangleIndices[i]]);
                }
            }
            for (int i = 0; i < m_FacesetList.Count; i++)
            {
                this.m_FacesetBaseList.Add(new OpenTK.Vector2(m_FacesetList[i].X, m_FacesetList[i].Y));
            }
        }

        public void ComputeBoundingBox()
        {
            // Builds the bounding box from m_srcpointList with the centre vector, then reads its
            // translation vector and matrix. GenerateVextorList later uses the vector as the
            // template offset.
            m_boundingbox = new ActorBoundingBox();
            m_boundingbox.InitBoundingBox(this.m_srcpointList);
            this.m_boundingbox.CenterVec = this.m_cetervect;
            this.m_transvect = m_boundingbox.TransVector;
            this.m_transmat = m_boundingbox.TransMatrix;
        }

        //generate CatmullRomSpline just using partial points
        public static List<OpenTK.Vector2> GetCatmullRomSpline(bool loop, out List<OpenTK.Vector2> faceset, params OpenTK.Vector2[] target)
        {
            // A null or empty input returns null with an empty faceset. Inputs of one or two
            // points also return null.
            if (target == null || target.Length == 0)
            {
                faceset = new List<OpenTK.Vector2>();
                return null;
            }

            List<OpenTK.Vector2> pos = new List<OpenTK.Vector2>();
            faceset = new List<OpenTK.Vector2>();

            int i = 0;
            if (target.Length >= 3)
            {
                // Each of the n-1 segments is a Catmull-Rom piece between target[i] and
                // target[i+1]. At the ends, the end point is repeated as the missing outer control
                // point, so the curve still starts and ends on the first and last targets.
                while (i < target.Length - 1)
                {
                    if (i == 0)
                        GetCatmullRomSplinePos(pos, target[0], target[0], target[1], target[2], faceset);
                    else if (i == target.Length - 2)
                        GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[i + 1], target[i + 1], faceset);
                    else
                        GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[i + 1], target[i + 2], faceset);
                    i++;
                }

                // With loop set, a closing piece joins the last target back to the first.
                if (loop)
                {
                    i = target.Length - 1;
                    GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[0], target[1], faceset);
                }

                // Four targets give 3 segments, 18 curve points (each joint appears twice) and 15
                // face points.
                return pos;
            }
            return null;
        }

        static void GetCatmullRomSplinePos(List<OpenTK.Vector2> pos, OpenTK.Vector2 p0, OpenTK.Vector2 p1, OpenTK.Vector2 p2, OpenTK.Vector2 p3, List<OpenTK.Vector2> face)
        {
            // t runs from 0 to 1 in five steps of 0.2, giving 6 samples. All of them go to pos,
            // while the sample at t=1, which equals the next segment's first sample, is kept out
            // of face.
            float i = 0.2f;
            int time = (int)(1 / i);
            List<OpenTK.Vector2> tmplist = new List<OpenTK.Vector2>();

            for (int j = 0; j <= time; j++)
            {

                OpenTK.Vector2 tmpvect = GetCatmullRomPosition(j * i, p0, p1, p2, p3);
                if (j != time)
                {
                    tmplist.Add(tmpvect);
                    face.Add(tmpvect);
                }

                pos.Add(tmpvect);
            }
        }

        static OpenTK.Vector2 GetCatmullRomPosition(float t, OpenTK.Vector2 p0, OpenTK.Vector2 p1, OpenTK.Vector2 p2, OpenTK.Vector2 p3)
        {
            // Uniform Catmull-Rom polynomial. At t=0 it yields p1 and at t=1 it yields p2, so
            // consecutive segments meet exactly, while p0 and p3 only shape the tangents.
            OpenTK.Vector2 a = 2 * p1;
            OpenTK.Vector2 b = p2 - p0;
            OpenTK.Vector2 c = 2 * p0 - 5 * p1 + 4 * p2 - p3;
            OpenTK.Vector2 d = -p0 + 3 * p1 - 3 * p2 + p3;
            return 0.5f * (a + (b * t) + (c * t * t) + (d * t * t * t));
        }
        #endregion
    }
}
