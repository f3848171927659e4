/*
 * Where text replacement applies: header, footer, body or all. UP, DOWN and Body alias the first
 * three.
 */
namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// 替换位置
    /// </summary>
    public enum ReplacementPositionEnum
    {
        Header = 0,
        Footer = 1,
        Text = 2,
        All = 3,
        Body = Text,
        DOWN = Footer,
        UP = Header,
    }
}
