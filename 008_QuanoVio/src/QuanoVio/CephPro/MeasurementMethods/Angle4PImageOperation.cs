using System.Collections.Generic;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 四点夹角：直线P1P2与P3P4及其夹角
    /// </summary>
    class Angle4PImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            DrawItem(new MethodDataSet.Angle4PImageOperation(), ref g, pointParents);
        }
    }
}
