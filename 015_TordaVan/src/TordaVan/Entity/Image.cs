/*
 * Maps one row of the SqlSugar "Image" table to a plain property bag, keyed by the string ID
 * column. Each property is bound to its column by an explicit ColumnName, so renaming a property
 * leaves the stored column unchanged. Value-type columns declared non-nullable (CreateTime, the
 * int codes, the decimal spacings, Is3D, IsMosaic) expect a value in every row. Voltage, Current,
 * IsQRCode and PhotingTime are nullable, so a database NULL comes back as null there. The class
 * holds no logic; whatever loads or saves rows decides what each field contains.
 */
using System;
using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 图片
    /// </summary>
    [SugarTable("Image")]
    public class Image
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public string Id { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        [SugarColumn(ColumnName = "ImagePath")]
        public string ImagePath { get; set; }

        /// <summary>
        /// 影像路径
        /// </summary>
        [SugarColumn(ColumnName = "HistoryPath")]
        public string HistoryPath { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 自动划线
        /// </summary>
        [SugarColumn(ColumnName = "AutoSoftline")]
        public string AutoSoftline { get; set; }

        /// <summary>
        /// 图像色彩调整
        /// </summary>
        [SugarColumn(ColumnName = "HistoryColorStr")]
        public string HistoryColorStr { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        [SugarColumn(ColumnName = "Thumbnail")]
        public string Thumbnail { get; set; }

        /// <summary>
        /// 图片类型
        /// </summary>
        [SugarColumn(ColumnName = "ImageType")]
        public int ImageType { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [SugarColumn(ColumnName = "DataType")]
        public int DataType { get; set; }

        /// <summary>
        /// 数据来源
        /// </summary>
        [SugarColumn(ColumnName = "DataSource")]
        public int DataSource { get; set; }

        /// <summary>
        /// 屏类型
        /// </summary>
        [SugarColumn(ColumnName = "ScreenType")]
        public int ScreenType { get; set; }

        /// <summary>
        /// 3D影像
        /// </summary>
        [SugarColumn(ColumnName = "Is3D")]
        public bool Is3D { get; set; }

        /// <summary>
        /// X轴距离
        /// </summary>
        [SugarColumn(ColumnName = "XSpacing")]
        public decimal XSpacing { get; set; }

        /// <summary>
        /// Y轴距离
        /// </summary>
        [SugarColumn(ColumnName = "YSpacing")]
        public decimal YSpacing { get; set; }

        /// <summary>
        /// 电压
        /// </summary>
        [SugarColumn(ColumnName = "Voltage")]
        public decimal? Voltage { get; set; }

        /// <summary>
        /// 电流
        /// </summary>
        [SugarColumn(ColumnName = "Current")]
        public decimal? Current { get; set; }

        /// <summary>
        /// 模块截图路径
        /// </summary>
        [SugarColumn(ColumnName = "MethodScreenshotPath")]
        public string MethodScreenshotPath { get; set; }

        /// <summary>
        /// 最后使用的模块ID
        /// </summary>
        [SugarColumn(ColumnName = "LastMethodID")]
        public string LastMethodID { get; set; }

        /// <summary>
        /// 是否拼接
        /// </summary>
        [SugarColumn(ColumnName = "IsMosaic")]
        public bool IsMosaic { get; set; }

        /// <summary>
        /// 拼接图片路径
        /// </summary>
        [SugarColumn(ColumnName = "MosaicImagePath")]
        public string MosaicImagePath { get; set; }

        /// <summary>
        /// 患者ID
        /// </summary>
        [SugarColumn(ColumnName = "PatientID")]
        public string PatientID { get; set; }

        /// <summary>
        /// 记录ID
        /// </summary>
        [SugarColumn(ColumnName = "RecordID")]
        public string RecordID { get; set; }

        /// <summary>
        /// Stored as free text in the Hash column; nothing in this class computes or checks it, so
        /// its content depends entirely on the code that writes the row.
        /// </summary>
        [SugarColumn(ColumnName = "Hash")]
        public string Hash { get; set; }

        /// <summary>
        /// Nullable, so three states exist: true, false, and null for a row whose column is NULL;
        /// callers testing this flag must handle null separately from false.
        /// </summary>
        [SugarColumn(ColumnName = "IsQRCode")]
        public bool? IsQRCode { get; set; }

        /// <summary>
        /// Set independently of IsQRCode; this class does not require the two fields to agree, so
        /// either can be filled while the other is empty.
        /// </summary>
        [SugarColumn(ColumnName = "QRCode")]
        public string QRCode { get; set; }

        /// <summary>
        /// Nullable, unlike CreateTime, so rows without this timestamp read back as null; the
        /// explicit ColumnName keeps the mapping even if the property is renamed.
        /// </summary>
        [SugarColumn(ColumnName = "PhotingTime")]
        public DateTime? PhotingTime { get; set; }

        /// <summary>
        /// Mapped as an ordinary string column; this class attaches no meaning to its value and
        /// performs no type selection based on it.
        /// </summary>
        [SugarColumn(ColumnName = "Discriminator")]
        public string Discriminator { get; set; }
    }
}
