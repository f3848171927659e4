using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using OpenTK;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.IPRS.CephPro2DContainer.Base;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Config;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    /// <summary>
    /// Geometry lives in pairs of lists. Each base list is filled once per spline generation, and
    /// each display list is rewritten from its base on every key-point change. InitZoneGraph
    /// assigns m_FacesetList entries by index, one for each base entry, so the display and base
    /// lists must keep equal lengths.
    /// </summary>
    public class visToothZoneActor : visGraphicActor
    {
        #region 事件
        public PointMoveEventhandler PointMoveEvent;// 钩边线点移动事件的回调
        #endregion

        #region 标记线移动控制
        protected int m_pointnum;
        protected BoundingBoxSelectPart m_boundingBoxSelectPart; //矩形框选是否被选中(中心控制点是否选中)
        /// <summary>
        /// Methods here read and write this object in place without a null check, so it must be
        /// assigned before the first call into the class.
        /// </summary>
        protected visCephPoint FirstKeyPoint; //源数据的第一个关键点
        protected visCephPoint SecondKeyPoint; //源数据的第二个关键点
        /// <summary>
        /// The drag and rotate paths in OnMouseMove and OnMouseDown run only while this equals
        /// ToothControlState.ItMethodControl, and Render draws the control points only in that
        /// state.
        /// </summary>
        protected ToothControlState m_curstate; //当前的操作状态,关联轮廓平移控制和工具栏上的控制的退出
        /// <summary>
        /// Raised with ItPointCenter and the translation delta after a center drag, and with
        /// ItPointSecond and the second key point's displacement after each accepted rotation step.
        /// </summary>
        public ControlPointMoveEventHandler ControlPointMoveEvent; //控制点拖动改变标记线的效果，关联同侧对侧标记线
        #endregion

        #region 标注线控制
        /// <summary>
        /// Snapshot taken by SetInitPoint; contrast display and ReinitToothPara fall back to it,
        /// and animation interpolates away from it.
        /// </summary>
        protected visCephPoint InitFirstKeyPoint; //已保存的源数据的第一个关键点
        protected visCephPoint InitSecondKeyPoint; //已保存的源数据的第二个关键点
        /// <summary>
        /// Kept in step with the live key points at the end of every left-button drag in
        /// OnMouseMove, and reset to the initial snapshot by ReinitToothPara.
        /// </summary>
        protected visCephPoint DestFirstKeyPoint; //保存的目标关键点,用于动画和补偿标记线的复原
        protected visCephPoint DestSecondKeyPoint; //保存的目标关键点,用于动画和补偿标记线的复原
        /// <summary>
        /// Receives the zone type, the rotation center's world coordinates and the signed step
        /// angle in radians.
        /// </summary>
        public ControlPointRotEventHandler ControlPointRotEvent; //旋转的回调函数，通知上层旋转变换
        private bool m_ControlPointShow; //控制点的显示
        private PointF m_lastMousePos;
        #endregion
      
        #region 通用选项
        protected ToothZoneType m_zonegtype = ToothZoneType.ItUnknown;//标记线类型
        /// <summary>
        /// Used as the hit-test list for dragging; ComputeCenterControlPoint appends the center
        /// control point to it once, on its first call.
        /// </summary>
        protected List<visCephPoint> m_keypointList = new List<visCephPoint>();//Bounding Box点
        protected List<visCephPoint> m_destpointList = new List<visCephPoint>();//目标的标记线关键点
        /// <summary>
        /// Input to ComputeBoundingBox, which derives m_transvect and m_transmat from these points.
        /// </summary>
        protected List<Vector2> m_srcpointList = new List<Vector2>();//原始的标记线关键点
        /// <summary>
        /// Built by GenerateVextorList as each destination point plus m_transvect plus m_cetervect;
        /// InitZoneGraph reads the entry at FirstKeyIndex as its anchor.
        /// </summary>
        protected List<Vector2> m_templetpointList = new List<Vector2>();//模板的标记线关键点
        /// <summary>
        /// Display polyline in world coordinates, rewritten from m_finaldrawLineBase by every
        /// InitZoneGraph call.
        /// </summary>
        protected List<Vector2> m_finaldrawLine = new List<Vector2>();//连成线
        /// <summary>
        /// Untransformed spline copy; InitZoneGraph always starts from it, so repeated key-point
        /// changes do not compound their scale and rotation.
        /// </summary>
        protected List<Vector2> m_finaldrawLineBase = new List<Vector2>();//在构造面时使用
        protected List<Vector2> m_FacePointList = new List<Vector2>();//构造面使用
        protected List<Vector2> m_FacesetBaseList = new List<Vector2>();//构造面使用
        /// <summary>
        /// Consecutive triples form one triangle each; both renderers walk it three entries at a
        /// time.
        /// </summary>
        protected List<Vector2> m_FacesetList = new List<Vector2>();//面数组，主动态渲染面状使用
        private GlobalConfig config = GlobalConfig.GetInstance();
        /// <summary>
        /// Index into m_templetpointList used by InitZoneGraph, so it must hold a valid index
        /// before both key points are chosen.
        /// </summary>
        protected int FirstKeyIndex = -1;//第一个关键点的索引
        protected int SecondKeyIndex = -1;//第二个关键点的索引
        /// <summary>
        /// Divisor in InitZoneGraph's scale factor: the key-point distance over this height gives
        /// the template scale.
        /// </summary>
        protected float BoundingBoxHeight = -1F;//标记线高度
        /// <summary>
        /// Overwritten by ComputeBoundingBox and added to every template point by
        /// GenerateVextorList.
        /// </summary>
        protected Vector2 m_transvect = new Vector2();//外包矩形的transform
        protected Matrix4 m_transmat = new Matrix4();
        protected Vector2 m_cetervect = new Vector2();
        private ActorBoundingBox m_boundingbox;
        private bool m_rotatestate = false;//处于旋转状态
        /// <summary>
        /// Signed total rotation of the live key points in radians, held within [-π/4, π/4] by
        /// OnMouseMove and reset by animation and contrast switches.
        /// </summary>
        private double m_cumulativeangle = 0;//累积的旋转的角度
        /// <summary>
        /// Accumulates the same steps but survives ChangeForContrast(false), so switching back to
        /// the simulated view can restore the user's rotation.
        /// </summary>
        private double m_lastcumulativeangle = 0;//累积的旋转的角度
        private bool m_colorState = true; //true显示初始状态，false显示选定颜色状态
        private Color m_setColor = Color.Red; //本地设定颜色，m_colorstate为false时生效
        #endregion

        #region GalaSoft
        /// <summary>
        /// Places the center control point one third of the way from FirstKeyPoint toward
        /// SecondKeyPoint.
        /// </summary>
        private float ratio = (float)1 / (float)3;//绘制中点控制点的比例
        private bool m_isToothFill = true; //true代表填充
        /// <summary>
        /// One list per zone, created by SetZoneActorParams; the measure tools edit the contained
        /// points in place.
        /// </summary>
        private List<List<visCephPoint>> m_listZones = new List<List<visCephPoint>>();//三个区域内的点列表
        private int m_WhichPointIsSelected = -1; //被选中的控制点的索引
        private int m_WhichZoneIsSelected = -1; ///< 被选中的区域的索引
        /// <summary>
        /// Per-step multiplier computed by OnMouseWheel and applied to the selected zone's
        /// coordinates.
        /// </summary>
        private float m_scalexy = 0.1F; //缩放的比例
        private float[] m_zoneCenterX = new float[3];//区域中心点的坐标 X
        private float[] m_zoneCenterY = new float[3];//区域中心点的坐标 Y
        /// <summary>
        /// Cleared at the start of every OnMouseMove and set again only while a drag or rotation is
        /// in progress, so it is true only for the current event.
        /// </summary>
        private bool m_bIsManipulate = false;//是否正在拖动或旋转控制点
        private visInteractModel m_interactModel = visInteractModel.ItModelUnknown;//当前interact方式
        /// <summary>
        /// Set by InitZoneGraph once the shape has been built; DeletePoint clears it so the next
        /// coordinate-measure click rebuilds the shape.
        /// </summary>
        private bool m_initZone = false;//是否第一次输入两个关键点，initialized如果被作为边界条件但是试图设置第一个关键点为空就会报错，故加入判断。
        private bool m_bIsCurrentZoneFinished;
        private bool m_toothfinish;
        private ControlPointType m_currentselectedPointType = ControlPointType.ItPointInvaild;//标注点类型
        protected string cancelPointName = "";//记录撤消点的名称
        /// <summary>
        /// Name set by SetCurrentPoint; a coordinate-measure left click places whichever key point
        /// carries this name.
        /// </summary>
        private string m_strCurrentPoint = "";//当前状态   指的是确定关键点标志线两端点时的当前点
        private int m_nCurrentZone = -1;///< 当前Zone -1表示当前不处于任何Zone
        private int m_nEndPointSize = 7;
        private float[] m_fLineColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.FromArgb(25, 74, 186));
        private float[] m_fLineSelectedColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.Yellow);
        private int m_nLineWidth = 2;
        private float[] m_fEndPointColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(Color.Yellow);
        /// <summary>
        /// Cleared at the start of GenerateAllPoints and set only when the spline produced points;
        /// both renderers skip the outline and the fill while it is false.
        /// </summary>
        private bool geneflag = false; //如果根据源数据生成目标线数组成功，为真，执行渲染
        private List<int> m_triangleIndices = new List<int>();
        #endregion

        #region 初始化设定
        /// <summary>
        /// The field initializers' line colors are replaced here, so both the normal and the
        /// selected line color come from the configured tooth color.
        /// </summary>
        public visToothZoneActor()
        {
            m_fLineColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(config.IpsConfig.ColorTooth);
            m_fLineSelectedColor = QuanoVio.SmartVPro.IPRS.Basic.visColor.GetDef4f(config.IpsConfig.ColorTooth);
        }

        /// <summary>
        /// 以当前关键点保存初始关键点和目标关键点
        /// </summary>
        protected void SetInitPoint()
        {
            // Builds four new objects rather than keeping references, so later in-place edits to
            // the live key points leave the saved initial and destination positions unchanged.
            InitFirstKeyPoint = new visCephPoint() { PointName = FirstKeyPoint.PointName, IsChoosed = FirstKeyPoint.IsChoosed, CoordX = FirstKeyPoint.CoordX, CoordY = FirstKeyPoint.CoordY };
            InitSecondKeyPoint = new visCephPoint() { PointName = SecondKeyPoint.PointName, IsChoosed = SecondKeyPoint.IsChoosed, CoordX = SecondKeyPoint.CoordX, CoordY = SecondKeyPoint.CoordY };
            DestFirstKeyPoint = new visCephPoint() { PointName = FirstKeyPoint.PointName, IsChoosed = FirstKeyPoint.IsChoosed, CoordX = FirstKeyPoint.CoordX, CoordY = FirstKeyPoint.CoordY };
            DestSecondKeyPoint = new visCephPoint() { PointName = SecondKeyPoint.PointName, IsChoosed = SecondKeyPoint.IsChoosed, CoordX = SecondKeyPoint.CoordX, CoordY = SecondKeyPoint.CoordY };
        }
        #endregion

        #region
        /// <summary>
        /// 点小补偿外包框时使用
        /// </summary>
        /// <param name="destpoint"></param>
        public void KeyPointChange(visCephPoint destpoint)
        {
            // Matches only by point name; a point whose name fits neither key point is ignored,
            // and the shape is rebuilt in either case.
            if (destpoint.PointName.Equals(FirstKeyPoint.PointName))
            {
                FirstKeyPoint.CoordX = destpoint.CoordX;
                FirstKeyPoint.CoordY = destpoint.CoordY;
            }
            else if (destpoint.PointName.Equals(SecondKeyPoint.PointName))
            {
                SecondKeyPoint.CoordX = destpoint.CoordX;
                SecondKeyPoint.CoordY = destpoint.CoordY;
            }
            // InitZoneGraph changes nothing unless both key points are marked chosen.
            InitZoneGraph();
        }
        /// <summary>
        /// Entries are applied in order, so when two entries share a key point's name the later one
        /// wins.
        /// </summary>
        public void KeyPointChange(List<visCephPoint> destpoint)
        {
            for (int i = 0; i < destpoint.Count; i++)
            {
                if (destpoint[i].PointName.Equals(FirstKeyPoint.PointName))
                {
                    FirstKeyPoint.CoordX = destpoint[i].CoordX;
                    FirstKeyPoint.CoordY = destpoint[i].CoordY;
                }
                else if (destpoint[i].PointName.Equals(SecondKeyPoint.PointName))
                {
                    SecondKeyPoint.CoordX = destpoint[i].CoordX;
                    SecondKeyPoint.CoordY = destpoint[i].CoordY;
                }
            }
            InitZoneGraph();
        }

        public void ReinitToothPara(ToothZoneType toothtype)
        {
            // Only the actor whose zone type matches resets; the geometry is not rebuilt here, so
            // the shape on screen changes only after a later call such as ChangeForContrast.
            if (toothtype == m_zonegtype)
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
        /// 表明状态时的比较展示
        /// </summary>
        /// <param name="flag"></param>
        public void ChangeForContrast(bool simulateflag)
        {
            // True shows the destination (user-adjusted) pair and the last accumulated rotation;
            // false shows the initial pair with zero rotation. The center point and the shape are
            // then recomputed from the pair that was chosen.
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
            ComputeCenterControlPoint();
            InitZoneGraph();
        }

        /// <summary>
        /// 调整Zone获取外扩梯度的标记线的目标点集
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, visCephPoint> GetDestPointDicitonary()
        {
            // Returns clones, so callers can change the returned points without moving this
            // actor's destination points. Both key points need distinct names, since
            // Dictionary.Add throws on a repeated key.
            Dictionary<string, visCephPoint> destpointdict = new System.Collections.Generic.Dictionary<string, visCephPoint>();
            visCephPoint temp = DestFirstKeyPoint.Clone();
            destpointdict.Add(temp.PointName, temp);
            temp = DestSecondKeyPoint.Clone();
            destpointdict.Add(temp.PointName, temp);
            return destpointdict;
        }

        /// <summary>
        /// 获取了旋转的目标角度
        /// </summary>
        /// <returns></returns>
        public double GetDestRotAngle()
        {
            // The rotation accumulated by dragging, including steps made before a contrast switch
            // to the initial view.
            return m_lastcumulativeangle;

        }

        /// <summary>
        /// Unlike GetDestPointDicitonary, this returns clones of the live key points, which may
        /// currently show the initial, animated or destination position.
        /// </summary>
        public Dictionary<string, visCephPoint> GetCurDestPointDicitonary()
        {
            Dictionary<string, visCephPoint> destpointdict = new System.Collections.Generic.Dictionary<string, visCephPoint>();
            visCephPoint temp = FirstKeyPoint.Clone();
            destpointdict.Add(temp.PointName, temp);
            temp = SecondKeyPoint.Clone();
            destpointdict.Add(temp.PointName, temp);
            return destpointdict;
        }

        public double GetCurDestRotAngle()
        {
            return m_cumulativeangle;
        }
        /// <summary>
        /// 修改标记线的目标点
        /// </summary>
        /// <param name="destpoint"></param>
        public void ChangeToothParaForAnimate(int framecount,int index, Dictionary<string, visCephPoint> destpointdict)
        {
            // Both names must be present; otherwise the frame is skipped and nothing moves.
            if (destpointdict.ContainsKey(FirstKeyPoint.PointName) && destpointdict.ContainsKey(SecondKeyPoint.PointName))
            {
                float initx = InitFirstKeyPoint.CoordX;
                float inity = InitFirstKeyPoint.CoordY;
                float destx = destpointdict[InitFirstKeyPoint.PointName].CoordX;
                float desty = destpointdict[InitFirstKeyPoint.PointName].CoordY;

                // Linear interpolation from the initial point toward the target. For example, init
                // (0,0), target (10,20), framecount 10 and index 3 give (3,6); index equal to
                // framecount lands exactly on the target.
                float curx = initx + (destx - initx) * index / framecount;
                float cury = inity + (desty - inity) * index / framecount;

                FirstKeyPoint.CoordX = curx;
                FirstKeyPoint.CoordY = cury;

                initx = InitSecondKeyPoint.CoordX;
                inity = InitSecondKeyPoint.CoordY;
                destx = destpointdict[InitSecondKeyPoint.PointName].CoordX;
                desty = destpointdict[InitSecondKeyPoint.PointName].CoordY;

                curx = initx + (destx - initx) * index / framecount;
                cury = inity + (desty - inity) * index / framecount;

                SecondKeyPoint.CoordX = curx;
                SecondKeyPoint.CoordY = cury;
                // Animation frames show the interpolated pair without the stored rotation;
                // RestoreToothParaAfterAnimate puts the final angle back.
                m_cumulativeangle = 0;

                ComputeCenterControlPoint();

                InitZoneGraph();
            }
        }

        public void RestoreToothParaAfterAnimate(Dictionary<string, visCephPoint> destpointdict, double destangle)
        {
            // Jumps straight to the final pose and restores the rotation total; nothing happens
            // unless both names are present.
            if (destpointdict.ContainsKey(FirstKeyPoint.PointName) && destpointdict.ContainsKey(SecondKeyPoint.PointName))
            {

                FirstKeyPoint.CoordX = destpointdict[FirstKeyPoint.PointName].CoordX;
                FirstKeyPoint.CoordY = destpointdict[FirstKeyPoint.PointName].CoordY;

                SecondKeyPoint.CoordX = destpointdict[SecondKeyPoint.PointName].CoordX;
                SecondKeyPoint.CoordY = destpointdict[SecondKeyPoint.PointName].CoordY;
                m_cumulativeangle = destangle;
                ComputeCenterControlPoint();
                InitZoneGraph();
            }
        }

        /// <summary>
        /// Write-only switches read by the renderers: ColorState picks the configured color when
        /// true and SetColor when false.
        /// </summary>
        public bool ColorState
        {
            set { m_colorState = value; }
        }

        public Color SetColor
        {
            set { m_setColor = value; }
        }

        public bool ControlPointShow
        {
            set { m_ControlPointShow = value; }
        }

        public ToothControlState ControlState { set { m_curstate = value; } }
        private visCephPoint m_centerControlPoint = null;//标记线两端点的中点，最中心的控制点
        private visCephPoint m_initcenterControlPoint = null;//标记线两端点的中点，最中心的控制点

        /// <summary>
        /// Places the center control point one third along the line between the key points. For
        /// example, First (0,0) and Second (9,3) give (3,1).
        /// </summary>
        private void ComputeCenterControlPoint()
        {
            float controlpointx = (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) * ratio + FirstKeyPoint.CoordX;
            float controlpointy = (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio + FirstKeyPoint.CoordY;

            // The center point is created once and added to m_keypointList on that first call, so
            // later calls move the same object that the hit test finds.
            if (m_centerControlPoint == null)
            {
                m_centerControlPoint = new visCephPoint();
                m_centerControlPoint.IsChoosed = true;
                m_keypointList.Add(m_centerControlPoint);
            }
            m_centerControlPoint.CoordX = controlpointx;
            m_centerControlPoint.CoordY = controlpointy;
            m_centerControlPoint.PointName = "vtocontrolcenter";

            // The initial center is captured only on the first call, which leaves it as the fixed
            // reference for the drag radius in OnMouseMove.
            if (m_initcenterControlPoint == null)
            {
                m_initcenterControlPoint = new visCephPoint();
                m_initcenterControlPoint.IsChoosed = true;
                m_initcenterControlPoint.CoordX = controlpointx;
                m_initcenterControlPoint.CoordY = controlpointy;
                m_initcenterControlPoint.PointName = "vtocontrolcenter";
            }
        }

        /// <summary>
        /// Unlike ComputeCenterControlPoint, this always overwrites the initial center with the
        /// current one-third point.
        /// </summary>
        private void ComputeInitCenterControlPoint()
        {
            float controlpointx = (SecondKeyPoint.CoordX - FirstKeyPoint.CoordX) * ratio + FirstKeyPoint.CoordX;
            float controlpointy = (SecondKeyPoint.CoordY - FirstKeyPoint.CoordY) * ratio + FirstKeyPoint.CoordY;
            if (m_initcenterControlPoint == null)
            {
                m_initcenterControlPoint = new visCephPoint();
                m_initcenterControlPoint.IsChoosed = true;
            }
            m_initcenterControlPoint.CoordX = controlpointx;
            m_initcenterControlPoint.CoordY = controlpointy;
            m_initcenterControlPoint.PointName = "vtocontrolcenter";
        }
        #endregion

        #region 定义锚点和整个标记线以及构面
        /// <summary>
        /// 清空各个参数数组，缩放和加载外包矩形框会使用
        /// </summary>
        public void ClearActorParams()
        {
            // Only the zone lists are emptied; key points and contour geometry stay as they are.
            m_listZones.Clear();
        }

        public void SetKeyPoint(List<visCephPoint> pointlist)
        {
            bool flag = true;
            // Copies from the first entry whose name matches; further matches are ignored.
            List<visCephPoint> temppointlist1 = pointlist.Where((visCephPoint point) => { return point.PointName.Equals(FirstKeyPoint.PointName); }).ToList();
            if (temppointlist1.Count > 0)
            {
                FirstKeyPoint.IsChoosed = temppointlist1[0].IsChoosed;
                FirstKeyPoint.CoordX = temppointlist1[0].CoordX;
                FirstKeyPoint.CoordY = temppointlist1[0].CoordY;
            }
            else
            {
                flag = false;
            }
            List<visCephPoint> temppointlist2 = pointlist.Where((visCephPoint point) => { return point.PointName.Equals(SecondKeyPoint.PointName); }).ToList();
            if (temppointlist2.Count > 0)
            {
                SecondKeyPoint.IsChoosed = temppointlist2[0].IsChoosed;
                SecondKeyPoint.CoordX = temppointlist2[0].CoordX;
                SecondKeyPoint.CoordY = temppointlist2[0].CoordY;
            }
            else
            {
                flag = false;
            }          
            // The shape is rebuilt and snapshotted only when both names were found and both points
            // are marked chosen.
            if (flag && FirstKeyPoint.IsChoosed && SecondKeyPoint.IsChoosed)
            {
                InitZoneGraph();
                // Runs after the rebuild so the initial and destination snapshots take the
                // positions that were just applied.
                SetInitPoint();
            }
        }
        /// <summary>
        /// 设置ZonesActor文件列表.包括标注的三条线.
        /// </summary>
        /// <param name="listZonesPoints"></param>
        /// <param name="listZonesName"></param>
        public void SetZoneActorParams(int nZoneCount, List<List<visCephPoint>> listExistedZonePoints)
        {
            logger.Info("设置历史点的个数_CephContainerMESSAGE_205");
            m_listZones.Clear();
            // Starts with nZoneCount empty zones so every zone index exists even when no history
            // is supplied.
            for (int nZone = 0; nZone < nZoneCount; nZone++)
            {
                List<visCephPoint> listZonePoint = new List<visCephPoint>();
                m_listZones.Add(listZonePoint);//there is no values in this *Zone
            }

            for (int listi = 0; listi < listExistedZonePoints.Count; listi++)
            {
                if (listExistedZonePoints[listi].Count != 0)
                {
                    // The caller's list is stored by reference, and only non-empty ones replace an
                    // empty slot. A non-empty entry at an index at or beyond nZoneCount would be
                    // out of range here.
                    m_listZones[listi] = listExistedZonePoints[listi];
                }
            }
        }
        public void updateZonePoints(List<List<visCephPoint>> zPoints)
        {
            // Stores the caller's list itself, so later edits on either side are shared.
            m_listZones = zPoints;
        }
        /// <summary>
        /// 设置判断实体区域是否要被绘制 
        /// </summary>
        /// <param name="isSelectedZonePointsUsed"></param>
        public bool IsToothFill
        {
            set { m_isToothFill = value; }
        }
        public void DeletePoint(string pointname)
        {
            // Only the chosen flag changes; coordinates are kept. Clearing m_initZone makes the
            // next coordinate-measure click rebuild the shape.
            if (pointname.Equals(FirstKeyPoint.PointName))
            {
                FirstKeyPoint.IsChoosed = false;
                m_initZone = false;
            }
            else if (pointname.Equals(SecondKeyPoint.PointName))
            {
                SecondKeyPoint.IsChoosed = false;
                m_initZone = false;
            }
        }

        /// <summary>
        /// 获得三个标志线上的点.Example：{Zone0:[1,2] Zone1:[] Zone2:[1,2,3,4]}
        /// </summary>
        /// <param name="listZonesPoints"></param>
        /// <param name="listZonesName"></param>
        public void GetZoneActorParams(List<List<visCephPoint>> listZonesPoints, List<string> listZonesName)
        {
            // Both output lists are emptied first, then filled from the current zones.
            listZonesPoints.Clear();
            listZonesName.Clear();
            for (int nZone = 0; nZone < m_listZones.Count; nZone++)
            {
                if (m_listZones[nZone].Count != 0)
                {
                    listZonesName.Add("Zone" + nZone.ToString());
                }
                // Every zone is added, including empty ones, while names are added only for
                // non-empty zones. For zones {[1,2], [], [1,2,3,4]} this gives three point lists
                // but only the names "Zone0" and "Zone2", so the two lists line up by index only
                // when no zone is empty.
                listZonesPoints.Add(m_listZones[nZone]);
            }
        }
        #endregion

        #region 鼠标响应
        public override void OnMouseUp(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            base.OnMouseUp(mouseButton, nMouseX, nMouseY, model);
            // Ends the rotation state that a drag may have entered.
            m_rotatestate = false;
        }
        public bool IsManipulate
        {
            get { return m_bIsManipulate; }
        }

        /// <summary>
        /// 处理移动，按住鼠标左键和滚轮
        /// </summary>
        /// <param name="mouseButton"></param>
        /// <param name="nMouseX"></param>
        /// <param name="nMouseY"></param>
        /// <param name="model"></param>
        public override void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
            this.m_interactModel = model;
            // Reset on every move so the flag reports only a drag that is active in this event.
            m_bIsManipulate = false;

            base.OnMouseMove(mouseButton, nMouseX, nMouseY, model);
            // With no button held, the move is a hover: the cursor is reset and the point under
            // the mouse is hit-tested so that a later press or drag knows its target.
            if (mouseButton == MouseButtons.None)
            {
                m_cursorWantToSet = Cursors.Default;

                m_lastMousePos = new PointF(nMouseX, nMouseY);
                if (model == visInteractModel.ItModeCoordMeasure || m_curstate == ToothControlState.ItMethodControl)
                {
                    // The hovered index persists in m_WhichPointIsSelected and is used by the
                    // left-drag branch below and by OnMouseDown.
                    m_WhichPointIsSelected = DetectWhichKeyPointIsSelected(nMouseX, nMouseY, m_keypointList);
                    if (m_WhichPointIsSelected != -1 && m_curstate == ToothControlState.ItMethodControl && model == visInteractModel.ItModeGaobian)
                    {
                        if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                        {
                            m_cursorWantToSet = Cursors.Hand;
                        }
                    }
                }
            }
            // A left drag acts only in method-control state, in the ItModeGaobian model, and with
            // a point picked up by an earlier hover.
            if (mouseButton == MouseButtons.Left && m_curstate == ToothControlState.ItMethodControl && m_WhichPointIsSelected != -1 && model == visInteractModel.ItModeGaobian)
            {
                if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                {
                    m_cursorWantToSet = Cursors.Hand;
                    m_bIsManipulate = true;
                    float prevviewportX = 0;
                    float prevviewportY = 0;
                    // The cursor is converted to world coordinates so it can be compared directly
                    // with the stored control-point positions.
                    CoordViewportToWorld(nMouseX, nMouseY, ref prevviewportX, ref prevviewportY);

                    // Distance from the center's current position to the cursor; every other
                    // control point is shifted by this amount so the shape moves rigidly.
                    float tmpDeltaX = prevviewportX - m_keypointList[m_WhichPointIsSelected].CoordX;
                    float tmpDeltaY = prevviewportY - m_keypointList[m_WhichPointIsSelected].CoordY;
                    float modelX = 0;
                    float modelY = 0;
                    // The cursor and the initial center are both converted to model coordinates so
                    // the drag limit is measured in model units.
                    CoordWorldToModel(prevviewportX, prevviewportY, ref modelX, ref modelY);

                    float initX = 0;
                    float initY = 0;
                    CoordWorldToModel(m_initcenterControlPoint.CoordX, m_initcenterControlPoint.CoordY, ref initX, ref initY);
                    // The center may move only within 10 model units of where it first stood; a
                    // cursor farther away leaves every point unchanged for this event.
                    if ((new Vector2(modelX, modelY) - new Vector2(initX, initY)).Length < 10)
                    {

                        m_keypointList[m_WhichPointIsSelected].CoordX = prevviewportX;
                        m_keypointList[m_WhichPointIsSelected].CoordY = prevviewportY;
                        // The selected point was set to the cursor just above, so it is skipped
                        // here to avoid adding the delta to it twice.
                        for (int i = 0; i < m_keypointList.Count; i++)
                        {
                            if (m_WhichPointIsSelected != i)
                            {
                                m_keypointList[i].CoordX += tmpDeltaX;
                                m_keypointList[i].CoordY += tmpDeltaY;
                            }
                        }

                        // The key points are expected among the shifted control points, so the
                        // shape is rebuilt from their new positions before listeners hear of the
                        // move.
                        InitZoneGraph();
                        ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.ItPointCenter, tmpDeltaX, tmpDeltaY);
                    }
                }
                //旋转调整
                else
                {
                    // Dragging any control point other than the center rotates the pair around the
                    // center control point.
                    m_bIsManipulate = true;

                    float prevviewportX = 0;
                    float prevviewportY = 0;
                    CoordViewportToWorld(nMouseX, nMouseY, ref prevviewportX, ref prevviewportY);
                    Vector2 vfirst;
                    Vector2 vsecond;
                    // Any selected point not named like FirstKeyPoint is treated as the second key
                    // point.
                    if (m_keypointList[m_WhichPointIsSelected].PointName == FirstKeyPoint.PointName)
                    {
                        m_currentselectedPointType = ControlPointType.ItPointFirst;
                        vfirst = new Vector2(FirstKeyPoint.CoordX - m_centerControlPoint.CoordX, FirstKeyPoint.CoordY - m_centerControlPoint.CoordY);
                        vsecond = new Vector2(prevviewportX - m_centerControlPoint.CoordX, prevviewportY - m_centerControlPoint.CoordY);
                    }
                    else
                    {
                        vfirst = new Vector2(SecondKeyPoint.CoordX - m_centerControlPoint.CoordX, SecondKeyPoint.CoordY - m_centerControlPoint.CoordY);
                        vsecond = new Vector2(prevviewportX - m_centerControlPoint.CoordX, prevviewportY - m_centerControlPoint.CoordY);
                    }


                    // Cosine of the angle between the point's current direction and the cursor's
                    // direction, both measured from the center control point.
                    float cos = (vfirst.X * vsecond.X + vfirst.Y * vsecond.Y) / (vfirst.Length * vsecond.Length);
                    float angle = (float)Math.Acos(cos);
                    if (cos == 1)
                    {
                        angle = 0;
                    }
                    // The z value of the 2D cross product gives the turn direction: a negative
                    // value marks a clockwise step, and the angle is negated.
                    if (vfirst.X * vsecond.Y - vfirst.Y * vsecond.X < 0)
                    {
                        angle = -1F * angle;
                    }

                    //旋转角度限制在正负45度内
                    if (m_cumulativeangle + angle >= -Math.PI / 4 && m_cumulativeangle + angle <= Math.PI / 4)
                    {
                        // Reached only when the new total stays within [-π/4, π/4]. For example, a
                        // total of 0.7 rad plus a step of 0.1 gives 0.8, which exceeds 0.785, so
                        // the step is dropped and the points stay put.
                        m_cumulativeangle += angle;
                        m_lastcumulativeangle += angle;
                        Matrix3 rotmat = Matrix3.CreateRotationZ(angle);
                        Matrix3 tranTmp = Matrix3.Identity;
                        // With OpenTK's row-vector convention, a last row of (-cx, -cy, 1) moves
                        // points so the center control point sits at the origin.
                        tranTmp.Row2 = new Vector3(-1 * m_centerControlPoint.CoordX, -1 * m_centerControlPoint.CoordY, 1);
                        Matrix3 tranretTmp = Matrix3.Identity;
                        tranretTmp.Row2 = new Vector3(m_centerControlPoint.CoordX, m_centerControlPoint.CoordY, 1);
                        // Each key point becomes a homogeneous row (x, y, 1); the third row is
                        // padding so the product stays square.
                        Matrix3 units = new Matrix3()
                        {
                            Row0 = new Vector3(FirstKeyPoint.CoordX, FirstKeyPoint.CoordY, 1),
                            Row1 = new Vector3(SecondKeyPoint.CoordX, SecondKeyPoint.CoordY, 1),
                            Row2 = new Vector3(0, 0, 1)
                        };
                        // Translate to the origin, rotate, then translate back; rows 0 and 1 of
                        // the product hold the rotated first and second key points. The center
                        // itself lies on the rotation axis and does not move.
                        Matrix3 transdynXform = units * tranTmp * rotmat * tranretTmp;
                        FirstKeyPoint.CoordX = transdynXform.M11;
                        FirstKeyPoint.CoordY = transdynXform.M12;
                        // The second point's displacement is measured before it is overwritten,
                        // because listeners receive the delta, not the new position.
                        float tmpDeltaX = transdynXform.M21 - SecondKeyPoint.CoordX;
                        float tmpDeltaY = transdynXform.M22 - SecondKeyPoint.CoordY;
                        SecondKeyPoint.CoordX = transdynXform.M21;
                        SecondKeyPoint.CoordY = transdynXform.M22;
                        InitZoneGraph();
                        ControlPointMoveEvent?.Invoke(m_zonegtype, ControlPointType.ItPointSecond, tmpDeltaX, tmpDeltaY);
                        ControlPointRotEvent?.Invoke(m_zonegtype, m_centerControlPoint.CoordX, m_centerControlPoint.CoordY, angle);
                    }
                }
                // Runs after any left drag in this block, accepted or not, so the destination pair
                // always equals what is currently shown.
                DestFirstKeyPoint.CoordX = FirstKeyPoint.CoordX;
                DestFirstKeyPoint.CoordY = FirstKeyPoint.CoordY;

                DestSecondKeyPoint.CoordX = SecondKeyPoint.CoordX;
                DestSecondKeyPoint.CoordY = SecondKeyPoint.CoordY;
            }
        }

        /// <summary>
        /// 通过滚轮进行缩放控制
        /// </summary>
        /// <param name="nMouseX"></param>
        /// <param name="nMouseY"></param>
        /// <param name="nDelta"></param>
        /// <param name="model"></param>

        public void OnMouseWheel(int nMouseX, int nMouseY, int nDelta, visInteractModel model)
        {
            this.m_interactModel = model;
            // Only the coordinate-measure model reacts to the wheel; other models leave the zones
            // unchanged.
            switch (model)
            {
                case visInteractModel.ItModeCoordMeasure:
                        if (nDelta > 0)
                        {
                            // For example, a delta of 120 gives 0.1 × √120 ≈ 1.095, and a delta of
                            // -120 gives its reciprocal, about 0.913.
                            m_scalexy = 0.1F * (float)Math.Sqrt(Math.Abs(nDelta));
                        }
                        else
                        {
                            m_scalexy = 1.0F / (0.1F * (float)Math.Sqrt(Math.Abs(nDelta)));
                        }
                        // Results outside [0.1, 10] are replaced by fixed factors rather than
                        // clipped to the bounds; a delta of 40000 gives 20, which becomes 1.095.
                        if (m_scalexy < 0.1F)
                        {
                            m_scalexy = 0.9128f;
                        }
                        else if (m_scalexy > 10F)
                        {
                            m_scalexy = 1.095f;
                        }
                        // The zone to scale is found by m_WhichZoneIsSelected, so both the point
                        // index and the zone index are checked here.
                        if (m_WhichPointIsSelected != -1 && m_WhichZoneIsSelected != -1)
                        {
                                for (int i = 0; i < m_listZones[m_WhichZoneIsSelected].Count; i++)
                                {
                                    // Scaling multiplies the raw coordinates, so the zone grows or
                                    // shrinks about the world origin rather than about its own
                                    // center.
                                    m_listZones[m_WhichZoneIsSelected][i].CoordX *= m_scalexy;
                                    m_listZones[m_WhichZoneIsSelected][i].CoordY *= m_scalexy;
                                }
                        }
                            break;
            }
        }
        #endregion

        #region 转向带钩边线图形的生成
        private void InitZoneGraph()
        {
            // Nothing is recomputed until both key points are chosen; the display lists keep their
            // previous contents until then.
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {
              
                // Template position of the anchor point, which must end up exactly on
                // FirstKeyPoint after scaling and rotation.
                Vector2 vme = new Vector2(m_templetpointList[FirstKeyIndex].X, m_templetpointList[FirstKeyIndex].Y);//模板上的测量向量
                Vector2 vul = new Vector2(0, 1);//单位向量
                // Direction of the key-point pair; for the upper and lower jaw types it is
                // reversed so the template's +Y axis points from First toward Second.
                Vector2 vdu = new Vector2(FirstKeyPoint.CoordX - SecondKeyPoint.CoordX, FirstKeyPoint.CoordY - SecondKeyPoint.CoordY);
                if (m_zonegtype == ToothZoneType.ItLowerJaw || m_zonegtype == ToothZoneType.ItUpperJaw)
                {
                    vdu = new Vector2(vdu.X * -1, vdu.Y * -1);
                }
                // Uniform scale: a key-point distance of 10 with a BoundingBoxHeight of 20 gives
                // alpha 0.5.
                float alpha = vdu.Length / BoundingBoxHeight;
                float ulnor = vul.X * vdu.Y - vul.Y * vdu.X;
                // Unsigned angle between +Y and the pair direction, in [0, π]; the cross product
                // below supplies the sign.
                double angle = Math.Acos(Vector2.Dot(vul, vdu) / (vul.Length * vdu.Length));
                if (ulnor > 0)
                {
                    angle *= -1;
                }
                // Applies x' = x·cos + y·sin and y' = -x·sin + y·cos, which turns +Y onto the pair
                // direction. For example, a pair direction of (1,0) gives an angle of π/2, and
                // (0,1) maps to (1,0).
                Matrix2 rotTmp = new Matrix2((float)Math.Cos(angle), (float)Math.Sin(angle), -1F * (float)Math.Sin(angle), (float)Math.Cos(angle));
                vme = new Vector2(vme.X * alpha, vme.Y * alpha);
                float destToothXB = rotTmp.M11 * vme.X + rotTmp.M12 * vme.Y;
                float destToothYB = rotTmp.M21 * vme.X + rotTmp.M22 * vme.Y;
                vme = new Vector2(destToothXB, destToothYB);
                // Translation chosen so the scaled, rotated anchor lands on FirstKeyPoint. With
                // First (10,0), alpha 0.5, angle π/2 and anchor (0,4): scaled (0,2), rotated
                // (2,0), translation (8,0), so the anchor maps to (10,0).
                float deltaTranX = FirstKeyPoint.CoordX - vme.X;
                float deltaTranY = FirstKeyPoint.CoordY - vme.Y;
                for (int i = 0; i < m_finaldrawLineBase.Count; i++)
                {
                    Vector2 tempTG = new Vector2(m_finaldrawLineBase[i].X * alpha, m_finaldrawLineBase[i].Y * alpha);
                    float xtmp = rotTmp.M11 * tempTG.X + rotTmp.M12 * tempTG.Y;
                    float ytmp = rotTmp.M21 * tempTG.X + rotTmp.M22 * tempTG.Y;
                    // After GenerateAllPoints the two lists have equal length, so entries are
                    // overwritten in place; the append branch covers a display list that is
                    // shorter than its base.
                    if (i < m_finaldrawLine.Count)
                    {
                        m_finaldrawLine[i] = new Vector2(xtmp + deltaTranX, ytmp + deltaTranY);
                    }
                    else
                    {
                        m_finaldrawLine.Add(new Vector2(xtmp + deltaTranX, ytmp + deltaTranY));
                    }
                }
                for (int i = 0; i < m_FacesetBaseList.Count; i++)
                {
                    Vector2 tempTG = new Vector2(m_FacesetBaseList[i].X * alpha, m_FacesetBaseList[i].Y * alpha);
                    float xtmp = rotTmp.M11 * tempTG.X + rotTmp.M12 * tempTG.Y;
                    float ytmp = rotTmp.M21 * tempTG.X + rotTmp.M22 * tempTG.Y;
                    // Assigned by index, so m_FacesetList must already hold at least as many
                    // entries as m_FacesetBaseList, which GenerateAllPoints guarantees.
                    m_FacesetList[i] = new Vector2(xtmp + deltaTranX, ytmp + deltaTranY);
                }
                m_initZone = true;
            }
        }
        #endregion
        public override void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model, Keys key = Keys.None)
        {
            this.m_interactModel = model;
            m_lastMousePos = new PointF(nMouseX, nMouseY);
            if (model == visInteractModel.ItModeGaobian || model == visInteractModel.ItModeCoordMeasure)
            {
                // The base handler always receives Keys.None, whatever key was passed in.
                base.OnMouseDown(mouseButton, nMouseX, nMouseY, model, Keys.None);
                //将标记状态定为打点
                //添加点或者移动点，单机后，以鼠标为圆心，绘制为圆圈
                switch (model)
                {
                    case visInteractModel.ItModeCoordMeasure:
                            // A left click in coordinate-measure mode places the key point named
                            // by m_strCurrentPoint at the clicked world position and marks it
                            // chosen.
                            if (mouseButton == MouseButtons.Left)
                            {
                                float XWorld = 0;
                                float YWorld = 0;
                                CoordViewportToWorld(nMouseX, nMouseY, ref XWorld, ref YWorld);
                                bool flag = false;
                                if (FirstKeyPoint.PointName.Equals(m_strCurrentPoint))
                                {
                                    FirstKeyPoint.CoordX = XWorld;
                                    FirstKeyPoint.CoordY = YWorld;
                                    FirstKeyPoint.IsChoosed = true;
                                    flag = true;
                                }
                                else if (SecondKeyPoint.PointName.Equals(m_strCurrentPoint))
                                {
                                    SecondKeyPoint.CoordX = XWorld;
                                    SecondKeyPoint.CoordY = YWorld;
                                    SecondKeyPoint.IsChoosed = true;
                                    flag = true;
                                }
                                // The shape is rebuilt after any placement, and also when it has
                                // never been built even if the click matched neither key point;
                                // InitZoneGraph still waits for both points.
                                if (m_initZone == false)
                                {
                                    InitZoneGraph();
                                }
                                else if (flag)
                                {
                                    InitZoneGraph();
                                }
                            }
                            break;
                    case visInteractModel.ItModeGaobian:
                        // A press starts manipulation only when an earlier hover left a control
                        // point selected.
                        if (m_curstate == ToothControlState.ItMethodControl && m_WhichPointIsSelected != -1)
                        {
                            m_bIsManipulate = true;
                            if (m_keypointList[m_WhichPointIsSelected].PointName == "vtocontrolcenter")
                            {
                                m_cursorWantToSet = Cursors.Hand;
                            }
                        }
                        break;
                }
            }
        }

        public void updateMeassurePoints(string state, float factor)
        {
            //scaleB,scaleS表示横向的调整
            if (state == "scaleB" || state == "scaleS")
            {
                // Both names of each pair run the same code, so the direction of the change comes
                // only from the sign or size of factor.
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        m_listZones[i][j].CoordX *= factor;
                    }
                }
            }
            //scaleyB,scaleyS表示纵向的调整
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
            //shiftL和shiftR表示向左移动和向右移动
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
            //shiftU和shiftD表示向上移动和向下移动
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
            //根据三角法则更改角度
            if (state == "rotateL")
            {
                // factor is in degrees. rotateL turns the points counterclockwise about the
                // origin: with factor 90, (1,0) becomes (0,1).
                float dz = (float)Math.Sin((Math.PI * factor) / 180);
                float sz = (float)Math.Cos((Math.PI * factor) / 180);
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        // The old X is saved because the new Y still needs it after X has been
                        // overwritten.
                        float oldX = m_listZones[i][j].CoordX;
                        m_listZones[i][j].CoordX = oldX * sz - m_listZones[i][j].CoordY * dz;
                        m_listZones[i][j].CoordY = oldX * dz + m_listZones[i][j].CoordY * sz;
                    }
                }
            }
            //根据三角法则更改方向
            if (state == "rotateR")
            {
                float dz = (float)Math.Sin((Math.PI * factor) / 180);
                float sz = (float)Math.Cos((Math.PI * factor) / 180);
                for (int i = 0; i < m_listZones.Count; i++)
                {
                    for (int j = 0; j < m_listZones[i].Count; j++)
                    {
                        float oldX = m_listZones[i][j].CoordX;
                        // The rotation of rotateL with the sine's sign flipped, i.e. the opposite
                        // turn: with factor 90, (1,0) becomes (0,-1).
                        m_listZones[i][j].CoordX = oldX * sz + m_listZones[i][j].CoordY * dz;
                        m_listZones[i][j].CoordY = -1 * oldX * dz + m_listZones[i][j].CoordY * sz;
                    }
                }
            }
        }
        #region 自然事件        
        /// <summary>
        /// 检测是否有控制点被选中
        /// </summary>
        /// <param name="nViewportX"></param>
        /// <param name="nViewportY"></param>
        /// <param name="listMethodPoints"></param>
        /// <returns></returns>
        public int DetectWhichKeyPointIsSelected(int nViewportX, int nViewportY, List<visCephPoint> listMethodPoints)
        {
            // Projects every point to viewport pixels and clears each IsSelected flag, so at most
            // one point stays flagged after the call.
            List<Point> nViewList = new List<Point>();
            foreach (var point in listMethodPoints)
            {
                Point temp1 = new Point(0, 0);
                int xTmp = 0; int yTmp = 0;
                CoordWorldToViewport(point.CoordX, point.CoordY, ref xTmp, ref yTmp);
                temp1.X = xTmp;
                temp1.Y = yTmp;
                nViewList.Add(temp1);
                point.IsSelected = false;
            }

            // Pick radius of 3 pixels, inclusive. A point at (100,100) is hit from (102,102) at
            // about 2.83 pixels but missed from (103,102) at about 3.61.
            double minDistance = 3;
            int nClosestPoint = -1;
            for (int i = 0; i < nViewList.Count; i++)
            {
                double tempDistance = Math.Sqrt(Math.Pow((nViewportX - nViewList[i].X), 2) + Math.Pow((nViewportY - nViewList[i].Y), 2));
                if (tempDistance < minDistance || tempDistance == minDistance)
                {
                    nClosestPoint = i;
                    listMethodPoints[i].IsSelected = true;
                    // Returns the first point within the radius in list order, not necessarily the
                    // closest one.
                    break;
                }
            }
            return nClosestPoint;
        }

        /// <summary>
        /// 检测是否有点被选中
        /// </summary>
        /// <param name="nViewportX"></param>
        /// <param name="nViewportY"></param>
        /// <param name="listMethodPoints"></param>
        /// <returns></returns>
        public int DetectWhichPointIsSelected_Adjust(int nViewportX, int nViewportY, List<visCephPoint> listMethodPoints)
        {
            // Same hit test with a 10-pixel radius that leaves the points' IsSelected flags
            // untouched.
            List<Point> nViewList = new List<Point>();
            foreach (var point in listMethodPoints)
            {
                Point temp1 = new Point(0, 0);
                int xTmp = 0; int yTmp = 0;
                CoordWorldToViewport(point.CoordX, point.CoordY, ref xTmp, ref yTmp);
                temp1.X = xTmp;
                temp1.Y = yTmp;
                nViewList.Add(temp1);
            }
            double minDistance = 10;
            int nClosestPoint = -1;
            for (int i = 0; i < nViewList.Count; i++)
            {
                double tempDistance = Math.Sqrt(Math.Pow((nViewportX - nViewList[i].X), 2) + Math.Pow((nViewportY - nViewList[i].Y), 2));
                if (tempDistance < minDistance || tempDistance == minDistance)
                {
                    nClosestPoint = i;
                    break;
                }
            }
            return nClosestPoint;
        }

        public int CurrentZonePoints
        {
            get
            {
                // -1 means no zone is active, which reports zero points instead of indexing the
                // list.
                if (m_nCurrentZone == -1)
                {
                    return 0;
                }
                else
                {
                    return m_listZones[m_nCurrentZone].Count;
                }
            }
        }

        public void SetCancelPointName(string strCancelPointName)
        {
            cancelPointName = strCancelPointName;
        }
        public bool IsCurrentZoneFinished
        {
            get
            {
                return m_bIsCurrentZoneFinished;
            }
        }
        public void SetCurrentPoint(string strPoint)
        {
            m_strCurrentPoint = strPoint;
        }

        public void CancelPoint(string strCancelPoint)
        {
            int nZonePointNum;
            // Removes the most recently added point of the named zone; an empty zone or an
            // unrecognized name leaves everything unchanged. The zone index must exist in
            // m_listZones.
            if (strCancelPoint == "Zone0")
            {
                nZonePointNum = m_listZones[0].Count;
                if (m_listZones[0].Count > 0)
                {
                    m_listZones[0].RemoveAt(nZonePointNum - 1);
                }
            }

            else if (strCancelPoint == "Zone1")
            {
                nZonePointNum = m_listZones[1].Count;
                if (m_listZones[1].Count > 0)
                {
                    m_listZones[1].RemoveAt(nZonePointNum - 1);
                }
            }

            else if (strCancelPoint == "Zone2")
            {
                nZonePointNum = m_listZones[2].Count;
                if (m_listZones[2].Count > 0)
                {
                    m_listZones[2].RemoveAt(nZonePointNum - 1);
                }
            }
        }

       public void GetLineGraph(ref Graphics gr)
        {
            // GDI+ counterpart of Render; it draws from the same transformed lists, converted to
            // viewport pixels.
            if (!m_bShowFlag) { return; }
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {
                // Fewer than two destination points leave nothing to draw.
                if (m_destpointList.Count <= 1) { return; }
                int glwidth = m_nLineWidth;
                // A selected actor is drawn one pixel wider.
                if (m_bIsSelected)
                {
                    glwidth = m_nLineWidth + 1;
                }
                else
                {
                    glwidth = m_nLineWidth;
                }
                Color glcolor = Color.FromArgb((int)(m_fLineColor[0] * 255), (int)(m_fLineColor[1] * 255), (int)(m_fLineColor[2] * 255));
                // The starting color from m_fLineColor is always replaced here: by the configured
                // tooth color when m_colorState is true, otherwise by m_setColor.
                if (m_colorState)
                {
                    glcolor = config.IpsConfig.ColorTooth;
                }
                else
                {
                    glcolor = m_setColor;
                }
                if (geneflag)
                {
                    PointF[] pos = new PointF[m_finaldrawLine.Count];
                    for (int i = 0; i <= m_finaldrawLine.Count - 1; i++)
                    {
                        int xTmp = 0;
                        int yTmp = 0;
                        CoordWorldToViewport(m_finaldrawLine[i].X, m_finaldrawLine[i].Y, ref xTmp, ref yTmp);
                        // Flips y about m_nViewportRect[3], because GDI+ counts y downward.
                        yTmp = m_nViewportRect[3] - yTmp;
                        pos[i] = new PointF(xTmp, yTmp);
                    }
                    using (Pen pen = new Pen(glcolor, glwidth))
                    {
                        gr.DrawLines(pen, pos);
                    }
                }
                // Each triangle becomes a Region, and the pixel bounds of all triangles are
                // tracked so the fill loop below scans only that rectangle.
                if (geneflag&&m_isToothFill)
                {
                    List<Region> list = new List<Region>();
                    int minX = Int32.MaxValue;
                    int maxX = Int32.MinValue;
                    int minY = Int32.MaxValue;
                    int maxY = Int32.MinValue;
                    for (int i = 0; i < m_FacesetList.Count; i += 3)
                    {
                        // An incomplete trailing group of one or two entries is skipped.
                        if (i + 2 < m_FacesetList.Count)
                        {
                            int tmpx1 = 0;
                            int tmpy1 = 0;
                            CoordWorldToViewport(m_FacesetList[i].X, m_FacesetList[i].Y, ref tmpx1, ref tmpy1);
                            tmpy1 = m_nViewportRect[3] - tmpy1;
                            int tmpx2 = 0;
                            int tmpy2 = 0;
                            CoordWorldToViewport(m_FacesetList[i + 1].X, m_FacesetList[i + 1].Y, ref tmpx2, ref tmpy2);
                            tmpy2 = m_nViewportRect[3] - tmpy2;
                            int tmpx3 = 0;
                            int tmpy3 = 0;
                            CoordWorldToViewport(m_FacesetList[i + 2].X, m_FacesetList[i + 2].Y, ref tmpx3, ref tmpy3);
                            tmpy3 = m_nViewportRect[3] - tmpy3;


                            GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                            path.AddLine(new PointF(tmpx1, tmpy1), new PointF(tmpx2, tmpy2));
                            path.AddLine(new PointF(tmpx2, tmpy2), new PointF(tmpx3, tmpy3));
                            path.AddLine(new PointF(tmpx3, tmpy3), new PointF(tmpx1, tmpy1));
                            Region tempmain = new Region(path);
                            list.Add(tempmain);
                            // The Region keeps its own copy of the shape, so the path can be
                            // disposed right after the Region is built.
                            path.Dispose();
                            List<Point> tempPoint = new List<Point>();
                            tempPoint.Add(new Point(tmpx1, tmpy1));
                            tempPoint.Add(new Point(tmpx2, tmpy2));
                            tempPoint.Add(new Point(tmpx3, tmpy3));
                            for (int k = 0; k < tempPoint.Count; k++)
                            {
                                minX = minX > tempPoint[k].X ? tempPoint[k].X : minX;
                                minY = minY > tempPoint[k].Y ? tempPoint[k].Y : minY;
                                maxX = maxX < tempPoint[k].X ? tempPoint[k].X : maxX;
                                maxY = maxY < tempPoint[k].Y ? tempPoint[k].Y : maxY;
                            }

                        }
                    }
                    // Alpha 150 of 255 makes the fill translucent over the image.
                    SolidBrush sbrush = new SolidBrush(Color.FromArgb(150, glcolor));
                    // Tests every pixel in the tracked rectangle, upper bounds excluded, against
                    // the triangles and paints a 1×1 ellipse at each pixel inside any of them. A
                    // 100×50 box means 5000 pixel tests, each against up to every triangle.
                    for (int k = minX; k < maxX; k++)
                    {
                        for (int j = minY; j < maxY; j++)
                        {
                            for (int t = 0; t < list.Count; t++)
                            {
                                if (list[t].IsVisible(new Point(k, j)))
                                {
                                    gr.FillEllipse(sbrush, k, j, 1, 1);
                                    // Stops at the first containing triangle so overlapping
                                    // triangles do not paint a pixel twice.
                                    break;
                                }
                            }
                        }
                    }
                    // The brush and every Region are disposed once the fill is done.
                    sbrush.Dispose();
                    foreach (Region region in list)
                    {
                        region.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 转向牙齿轮廓绘制
        /// </summary>
        /// <param name="uiLayer0"></param>
        public override void Render()
        {
            if (!m_bShowFlag) { return; }
            if (SecondKeyPoint.IsChoosed && FirstKeyPoint.IsChoosed)
            {
                // Fewer than two destination points leave nothing to draw.
                if (m_destpointList.Count <= 1) { return; }
                if (m_colorState)
                {
                    Color glcolor = config.IpsConfig.ColorTooth;
                    // Alpha 85 of 255 applies to the outline and the fill alike.
                    GL.Color4(glcolor.R,glcolor.G,glcolor.B,(byte)85);
                }
                else
                {
                    Color glcolor = m_setColor;
                    GL.Color4(glcolor.R, glcolor.G, glcolor.B, (byte)85);
                }
                if (m_bIsSelected)
                {
                    // Selected actors get a line one unit wider than the configured tag width.
                    GL.LineWidth(config.IpsConfig.TagLineWidth+1);
                }
                else
                {
                    GL.LineWidth(config.IpsConfig.TagLineWidth);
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
                if (geneflag && m_isToothFill)
                {
                    int i = 0;
                    // Each triangle is drawn as its own three-vertex polygon; an incomplete
                    // trailing group still opens and closes an empty primitive.
                    while (i < m_FacesetList.Count)
                    {
                        GL.Begin(PrimitiveType.Polygon);
                        if (i + 2 < m_FacesetList.Count)
                        {
                            GL.Vertex2(m_FacesetList[i].X, m_FacesetList[i].Y);
                            GL.Vertex2(m_FacesetList[i + 1].X, m_FacesetList[i + 1].Y);
                            GL.Vertex2(m_FacesetList[i + 2].X, m_FacesetList[i + 2].Y);
                        }
                        i = i + 3;
                        GL.End();
                    }
                }
                // The two key points and the center control point are drawn as dots only in
                // method-control state with control points switched on.
                if (m_curstate == ToothControlState.ItMethodControl && m_ControlPointShow)
                {
                    if (m_colorState)
                    {
                        GL.Color4(config.IpsConfig.ColorTooth);
                    }
                    else
                    {
                        GL.Color4(m_setColor);
                    }

                    GL.PointSize(config.IpsConfig.TagPointSize);
                    GL.Begin(PrimitiveType.Points);
                    GL.Vertex2(FirstKeyPoint.CoordX, FirstKeyPoint.CoordY);
                    GL.Vertex2(SecondKeyPoint.CoordX, SecondKeyPoint.CoordY);
                    // The center points are created on demand so the vertex below always has an
                    // object to read.
                    if (m_centerControlPoint == null)
                    {
                        ComputeCenterControlPoint();
                    }
                    if (m_initcenterControlPoint == null)
                    {
                        ComputeInitCenterControlPoint();
                    }
                    GL.Vertex2(m_centerControlPoint.CoordX, m_centerControlPoint.CoordY);
                    GL.End();
                }
            }
        }
        #endregion

        #region 转向轮廓钩边标记线生成        
        /// <summary>
        /// Must run before GenerateAllPoints, which builds the spline from m_templetpointList; the
        /// offsets used are the ones most recently set by ComputeBoundingBox and on m_cetervect.
        /// </summary>
        public void GenerateVextorList()
        {
            m_templetpointList.Clear();
            for (int i = 0; i < m_destpointList.Count; i++)
            {
                // Each template point is a destination point plus the bounding-box translation and
                // the center vector.
                Vector2 tempvect = new Vector2(m_destpointList[i].CoordX + m_transvect.X + m_cetervect.X, m_destpointList[i].CoordY + m_transvect.Y + m_cetervect.Y);
                m_templetpointList.Add(tempvect);
            }
        }
        /// <summary>
        /// 初始化两关键点和两端点
        /// </summary>
        public void InitAllPoints()
        {
            // Builds the template first, then the spline and the triangles from it; the reverse
            // order would use the previous template.
            GenerateVextorList();
            GenerateAllPoints();
        }
        /// <summary>
        /// 转向标记线和构面  
        /// </summary>
        private void GenerateAllPoints()
        {
            // The flag is dropped first so neither renderer draws stale or half-built geometry if
            // the spline produces nothing.
            geneflag = false;
            m_finaldrawLine.Clear();
            m_FacePointList.Clear();
            m_finaldrawLineBase.Clear();
            m_FacesetBaseList.Clear();
            // GetCatmullRomSpline returns null when there are fewer than three template points, so
            // an empty list is used in that case for the Count check just below.
            m_finaldrawLine = GetCatmullRomSpline(false, out m_FacePointList, m_templetpointList.ToArray()) ?? new List<Vector2>();
            m_FacesetList.Clear();
            if (m_finaldrawLine.Count > 0)
            {
                geneflag = true;
            }
            for (int i = 0; i < m_finaldrawLine.Count; i++)
            {
                // The Base lists are cleared at the start of this method and refilled here.
                // InitZoneGraph loops over the full Base length.
                m_finaldrawLineBase.Add(new Vector2(m_finaldrawLine[i].X, m_finaldrawLine[i].Y));
            }//面解析准备为面生成的数据
            List<Vector2> tmpFacePointList = new List<Vector2>();//面点集合
            // Repeated coordinates are removed so the triangulator receives each vertex once.
            tmpFacePointList = new List<Vector2>(new HashSet<Vector2>(m_FacePointList));//用HashSet去除重复的点
            CephPolygon tmpPolygon = new CephPolygon(tmpFacePointList.ToArray());
            // The triangle indices refer to positions in tmpFacePointList; each group of three
            // forms one triangle.
            int[] tmptriArray = new CephTriangulator(tmpPolygon).Triangulate();
            m_triangleIndices = new List<int>(tmptriArray);
            for (int i = 0; i < m_triangleIndices.Count; i++)
            {
                // For a counterclockwise polygon each index is taken from the end of the list;
                // with 10 points, index 0 maps to point 9.
                if (tmpPolygon.IsCounterClockWise)
                {
                    m_FacesetList.Add(tmpFacePointList[tmpFacePointList.Count - 1 - m_triangleIndices[i]]);
                }
                else
                {
                    m_FacesetList.Add(tmpFacePointList[m_triangleIndices[i]]);
                }
            }//在for循环中形成面FaceSetList
            // Base copies of the triangle vertices, so InitZoneGraph can re-transform them from
            // scratch on every key-point change.
            for (int i = 0; i < m_FacesetList.Count; i++)
            {
                m_FacesetBaseList.Add(new Vector2(m_FacesetList[i].X, m_FacesetList[i].Y));
            }
        }
        public void ComputeBoundingBox()
        {
            m_boundingbox = new ActorBoundingBox();
            // A fresh box is built from m_srcpointList each time, and its translation vector and
            // matrix replace the stored ones.
            m_boundingbox.InitBoundingBox(m_srcpointList);
            m_boundingbox.CenterVec = m_cetervect;
            // GenerateVextorList adds this translation to every template point, so a new bounding
            // box changes the template only after the template is generated again.
            m_transvect = m_boundingbox.TransVector;
            m_transmat = m_boundingbox.TransMatrix;
        }

        public static List<Vector2> GetCatmullRomSpline(bool loop, out List<Vector2> faceset, params Vector2[] target)
        {
            // Null or empty input yields null together with an empty face list; inputs of one or
            // two points do the same below.
            if (target == null || target.Length == 0)
            {
                faceset = new List<Vector2>();
                return null;
            }

            List<Vector2> pos = new List<Vector2>();
            faceset = new List<Vector2>();
            if (target.Length < 3)
            {
                return null;
            }
            // One curve segment is built per pair of neighboring points, so n points give n-1
            // segments.
            for (int i = 0; i < target.Length - 1; i++)
            {
                if (i == 0)
                {
                    // The first segment repeats target[0] as its outer control point, so the curve
                    // starts exactly at the first point.
                    GetCatmullRomSplinePos(pos, target[0], target[0], target[1], target[2], faceset);
                }
                else if (i == target.Length - 2)
                {
                    // The last segment repeats the final point as its outer control point, so the
                    // curve ends exactly on it. With three points, index 1 is already the last
                    // segment.
                    GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[i + 1], target[i + 1], faceset);
                }
                else
                {
                    GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[i + 1], target[i + 2], faceset);
                }
            }
            // A closed curve adds one more segment from the last point back to the first.
            if (loop)
            {
                int i = target.Length - 1;
                GetCatmullRomSplinePos(pos, target[i - 1], target[i], target[0], target[1], faceset);
            }
            return pos;
        }
        //使用此函数挨个做点
        private static void GetCatmullRomSplinePos(List<Vector2> pos, /*endpoints*/ Vector2 p0, /*endpoints*/ Vector2 p1, /*In-pos*/ Vector2 p2, /*Out-pos*/ Vector2 p3, List<Vector2> face)
        {
            // Each segment is sampled at t = 0, step, 2·step, and so on up to count·step.
            const float step = 0.2f;
            const int count = (int)(1.0f / step);

            List<Vector2> tmpFacePointList = new List<Vector2>();
            for (int i = 0; i <= count; ++i)
            {
                Vector2 vec = GetCatmullRomPosition(i * step, p0, p1, p2, p3);

                // The sample at the segment's end is kept out of the face list because the next
                // segment starts at that same point; the polyline keeps it, so segment joins
                // appear twice in pos.
                if (i != count)
                {
                    tmpFacePointList.Add(vec);
                    face.Add(vec);
                }
                pos.Add(vec);
            }
        }
        private static Vector2 GetCatmullRomPosition(float t, Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3)
        {
            // Standard Catmull-Rom coefficients: the curve passes through p1 at t = 0 and through
            // p2 at t = 1, with tangents set by p0 and p3.
            Vector2 a = 2 * p1;
            Vector2 b = p2 - p0;
            Vector2 c = 2 * p0 - 5 * p1 + 4 * p2 - p3;
            Vector2 d = -p0 + 3 * p1 - 3 * p2 + p3;

            // At t = 0 this gives 0.5·2·p1 = p1; at t = 1 the p0, p1 and p3 terms cancel, leaving
            // 0.5·2·p2 = p2.
            return 0.5f * (a + (b * t) + (c * t * t) + (d * t * t * t));
        }
        #endregion
    }
}
