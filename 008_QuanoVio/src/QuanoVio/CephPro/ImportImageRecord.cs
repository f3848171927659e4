using QuanoVio.I18N;
using System;

namespace QuanoVio.CephPro
{
    /// <summary>
    /// 批量导入记录
    /// </summary>
    public class ImportImageRecord
    {
        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string FolderPath { get; set; }
        /// <summary>
        /// 患者姓名（测量编号）
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 图片数量
        /// </summary>
        public int ImageCount { get; set; }
        /// <summary>
        /// 导入时间
        /// </summary>
        public DateTime? ImportTime { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 状态文字
        /// </summary>
        public string StatusStr
        {
            // Derived from Status and never stored; there is no setter. The text is passed through
            // I18N._ on every read, so it follows the current language.
            get
            {
                if (Status)
                {
                    // The Chinese literals are lookup keys for the translation, so changing them
                    // breaks the match with translated text.
                    return I18N.I18N._("成功");
                }
                return I18N.I18N._("失败");
            }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
    }
}
