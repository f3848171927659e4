using System;
using System.Drawing;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 文件ips扩展
    /// </summary>
    public class FileIpsExpansionVO
    {
        /// <summary>
        /// Primary key of the IPS extension row. FileId links it to its file.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// 过往拍摄的ips彩色普通图+黑白后期图所在的相对路径
        /// </summary>
        public string HistoryPath { get; set; }
        /// <summary>
        /// ips图片生成的是否成功，即CBCT文件映像文件是否生成
        /// </summary>
        public bool? Is3d { get; set; }

        /// <summary>
        /// 屏幕层级数据类型：对应字典表“屏幕层级数据类型”，0：关节、1：牙齿、2：惠氏
        /// </summary>
        public int? ScreenType { get; set; }

        /// <summary>
        /// X轴像素宽度
        /// </summary>
        public float? XSpacing { get; set; }

        /// <summary>
        /// Y轴像素宽度
        /// </summary>
        public float? YSpacing { get; set; }

        /// <summary>
        /// 电压
        /// </summary>
        public float? Voltage { get; set; }

        /// <summary>
        /// 电流
        /// </summary>
        public float? Current { get; set; }

        /// <summary>
        /// 自动分割线
        /// </summary>
        public string AutoSoftline { get; set; }

        /// <summary>
        /// 上一次选取的分割线方案截图路径
        /// </summary>
        public string MethodScreenshotPath { get; set; }

        /// <summary>
        /// 上一次选取的分割线方案Id
        /// </summary>
        public string LastMethodId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 文件Md5
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// IPS颜色
        /// </summary>
        public Color HistoryColor
        {
            // Parsed from the stored HTML colour text on every read. With the default empty
            // string, FromHtml returns Color.Empty.
            get
            {
                return ColorTranslator.FromHtml(historyColor);
            }
            set
            {
                // Stored as HTML colour text. Named colours stay as names, for example Color.Red
                // becomes "Red", and others become "#RRGGBB", for example (18,52,86) becomes
                // "#123456".
                historyColor = ColorTranslator.ToHtml(value);
            }
        }

        /// <summary>
        /// Starts empty rather than null, so HistoryColor can be read before any colour has been
        /// set.
        /// </summary>
        private string historyColor = String.Empty;
        /// <summary>
        /// Raw colour text as stored. It is written as given with no check, so a value FromHtml
        /// cannot parse makes the next HistoryColor read throw.
        /// </summary>
        public string HistoryColorStr
        {
            get
            {
                return historyColor;
            }
            set
            {
                historyColor = value;
            }
        }
    }
}
