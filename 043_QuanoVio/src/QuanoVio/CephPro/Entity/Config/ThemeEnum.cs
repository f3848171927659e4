/*
 * Theme choice; DarkBlue is 0, so an unset value reads as DarkBlue.
 */
namespace QuanoVio.CephPro.Entity.Config
{
    public enum ThemeEnum
    {
        DarkBlue = 0,
        Black = 1
    }
}
