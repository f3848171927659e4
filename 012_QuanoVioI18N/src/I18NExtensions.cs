namespace QuanoVio.I18N
{
    /// <summary>
    /// A text in the interface language, written after the text ("提示".I18N() or "提示"._()).
    /// </summary>
    public static class I18NExtensions
    {
        /// <summary>
        /// 获取多语言
        /// </summary>
        public static string I18N(this string key)
        {
            return QuanoVio.I18N.I18N._(key);
        }

        /// <summary>
        /// 获取多语言
        /// </summary>
        public static string _(this string key)
        {
            return QuanoVio.I18N.I18N._(key);
        }
    }
}
