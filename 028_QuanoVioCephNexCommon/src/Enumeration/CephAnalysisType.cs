/*
 * Cephalometric analysis items with explicit numbers 1004 to 1011, in declaration order.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum CephAnalysisType
    {
        SNA = 1004,
        SNB = 1005,
        ANB = 1006,
        SN_GoGn = 1007,
        U1_SN = 1008,
        IMPA = 1009,
        U1_NA = 1010,
        L1_NA = 1011,
    }
}
