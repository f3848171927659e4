namespace TaskCenter.CustomControl
{
    /// <summary>
    /// What CustomProcess writes over its bar.
    /// </summary>
    public enum ValueTextType
    {
        /// <summary>
        /// 不显示
        /// </summary>
        None,

        /// <summary>
        /// 百分比
        /// </summary>
        Percent
    }
}
