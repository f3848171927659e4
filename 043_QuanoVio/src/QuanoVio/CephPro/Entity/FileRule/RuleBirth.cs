namespace QuanoVio.CephPro.Entity.FileRule
{
    /// <summary>
    /// BirthString is a birth date that is already formatted, together with a note.
    /// </summary>
    public class RuleBirth
    {
        /// <summary>
        /// 已经格式化的出生日期字符串
        /// </summary>
        public string BirthString { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }
    }
}
