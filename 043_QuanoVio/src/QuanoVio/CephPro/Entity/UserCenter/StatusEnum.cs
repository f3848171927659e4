/*
 * Status values: Default 0, Success 1, Failed 2, and AllStatus -1.
 */
namespace QuanoVio.CephPro.Entity.UserCenter
{
    public enum StatusEnum
    {
        Default=0,
        Success = 1,
        Failed = 2,
        AllStatus = -1,
    }
}
