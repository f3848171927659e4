using System.Collections.Generic;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 两点之间的垂直距离
    /// </summary>
    class PointVerticalDistanceImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            DrawItem(new MethodDataSet.PointVerticalDistanceImageOperation(), ref g, pointParents);
        }
    }
}
