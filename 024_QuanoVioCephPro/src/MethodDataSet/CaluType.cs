using System.Data.Common;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// Only one member exists, so its value is zero and it is the default.
    /// </summary>
    public enum CaluType
    {
        Rectangular_Center
    }
}
