using System.Data.Common;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// Only one value exists (under two names), so it is zero and it is the default.
    /// </summary>
    public enum CaluType
    {
        Rectangular_Center,
        Rectangular = Rectangular_Center
    }
}
