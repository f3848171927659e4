namespace QuanoVio.CephPro.Utility
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 截取前len个字符，超出部分以"..."代替；不超过len时原样返回
        /// </summary>
        public static string GetSimpleStr(this string str, int len = 120)
        {
            if (string.IsNullOrEmpty(str) || str.Length <= len)
            {
                return str;
            }
            return str.Substring(0, len) + "...";
        }
    }
}
