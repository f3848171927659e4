using System.Collections.Generic;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 两点之间的线段
    /// </summary>
    class PointToPointDistanceImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            DrawItem(new MethodDataSet.PointToPointDistanceImageOperation(), ref g, pointParents);
        }
    }
}
