using System.Collections.Generic;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 测量项目绘图基类（PointVO）：几何工具与图像尺寸沿用 MethodDataSet 的基类
    /// </summary>
    class ItemImageOperation : MethodDataSet.ItemImageOperation
    {
        public virtual void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
        }

        /// <summary>
        /// 取成像x,y：计算点取四个父点的中心（P2、P4的x，P1、P3的y）
        /// </summary>
        protected PointF GetPointXY(PointVO p)
        {
            if (!p.IsCompute)
            {
                return new PointF(p.X, p.Y);
            }
            List<PointVO> parents = PointService.GetParentPoints(p.Id).ResultInfo;
            return new PointF((float)(parents[1].X + parents[3].X) / 2, (float)(parents[0].Y + parents[2].Y) / 2);
        }

        /// <summary>
        /// 由 MethodDataSet 中同名的绘图类按点的位置绘制
        /// </summary>
        protected void DrawItem(MethodDataSet.ItemImageOperation operation, ref Graphics g, List<PointVO> pointParents)
        {
            var points = new List<MethodDataSet.CephPoint>();
            foreach (PointVO p in pointParents)
            {
                PointF xy = GetPointXY(p);
                points.Add(new MethodDataSet.CephPoint(p.NameStr, 0, p.DescriptionStr, (int)xy.X, (int)xy.Y, p.TextX, p.TextY,
                    (CephNex.Common.Enumeration.TextLocation)p.PointTextLoc, p.FullNameStr));
            }
            operation.DrawItem(ref g, points);
        }
    }
}
