using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 系统配置
    /// </summary>
    [SugarTable("LvSystemConfig")]
    public class OldLvSystemConfig
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "ID", IsPrimaryKey = true)]
        public int? Id { get; set; }

        /// <summary>
        /// 本地影像保存地址
        /// </summary>
        [SugarColumn(ColumnName = "ServerImagePath")]
        public string ServerImagePath { get; set; }

        /// <summary>
        /// 远程云端影像保存地址
        /// </summary>
        [SugarColumn(ColumnName = "CloudImagePath")]
        public string CloudImagePath { get; set; }

        /// <summary>
        /// 批量化导入目录
        /// </summary>
        [SugarColumn(ColumnName = "DataImortPath")]
        public string DataImortPath { get; set; }

        /// <summary>
        /// 自动监控
        /// </summary>
        [SugarColumn(ColumnName = "AutoMonitor")]
        public bool AutoMonitor { get; set; }

        /// <summary>
        /// 自动弹出导入对话框
        /// </summary>
        [SugarColumn(ColumnName = "AutoDisplayDialog")]
        public bool AutoDisplayDialog { get; set; }

        /// <summary>
        /// 报告保存位置
        /// </summary>
        [SugarColumn(ColumnName = "ReportSavePath")]
        public string ReportSavePath { get; set; }

        /// <summary>
        /// 报告标题
        /// </summary>
        [SugarColumn(ColumnName = "ReportTitle")]
        public string ReportTitle { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        [SugarColumn(ColumnName = "HospitalName")]
        public string HospitalName { get; set; }

        /// <summary>
        /// 报告样式：0-横版 1-竖版
        /// </summary>
        [SugarColumn(ColumnName = "ReportTemplate")]
        public int ReportTemplate { get; set; }

        /// <summary>
        /// 医院Logo
        /// </summary>
        [SugarColumn(ColumnName = "ReportLogoPath")]
        public string ReportLogoPath { get; set; }

        /// <summary>
        /// Logo位置：0-报告左上角 1-报告右上角
        /// </summary>
        [SugarColumn(ColumnName = "ReportLogoLocation")]
        public int ReportLogoLocation { get; set; }

        /// <summary>
        /// 嵌入医院Logo
        /// </summary>
        [SugarColumn(ColumnName = "EmbedHospitalLogo")]
        public bool EmbedHospitalLogo { get; set; }

        /// <summary>
        /// 影像测量数据存储地址
        /// </summary>
        [SugarColumn(ColumnName = "MeasurementExportPath")]
        public string MeasurementExportPath { get; set; }

        /// <summary>
        /// 是否接入云端CBCT系统：0-断开 1-启用
        /// </summary>
        [SugarColumn(ColumnName = "UseClinical")]
        public bool UseClinical { get; set; }

        /// <summary>
        /// 全国影像数据共享：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "ShareReport")]
        public bool ShareReport { get; set; }

        /// <summary>
        /// ClinicID编号
        /// </summary>
        [SugarColumn(ColumnName = "ClinicID")]
        public string ClinicID { get; set; }

        /// <summary>
        /// 删除原始数据
        /// </summary>
        [SugarColumn(ColumnName = "DeletOriginal")]
        public bool DeletOriginal { get; set; }

        /// <summary>
        /// 远程确认平台服务器地址
        /// </summary>
        [SugarColumn(ColumnName = "PointAddress")]
        public string PointAddress { get; set; }

        /// <summary>
        /// 授权码
        /// </summary>
        [SugarColumn(ColumnName = "PointActivationCode")]
        public string PointActivationCode { get; set; }

        /// <summary>
        /// 量化软件激活
        /// </summary>
        [SugarColumn(ColumnName = "PointActivated")]
        public bool PointActivated { get; set; }

        /// <summary>
        /// 自动生成用户ID
        /// </summary>
        [SugarColumn(ColumnName = "AutoUserID")]
        public bool AutoUserID { get; set; }

        /// <summary>
        /// 日志等级：0-最低 1-低 2-中 3-高
        /// </summary>
        [SugarColumn(ColumnName = "NlogMinLevel")]
        public int NlogMinLevel { get; set; }

        /// <summary>
        /// 自动升级：0-否 1-是
        /// </summary>
        [SugarColumn(ColumnName = "AutoUpdate")]
        public bool AutoUpdate { get; set; }

        /// <summary>
        /// 影像归类整合
        /// </summary>
        [SugarColumn(ColumnName = "AutoClassify")]
        public bool AutoClassify { get; set; }

        /// <summary>
        /// 页面风格：0-暗色 1-亮色
        /// </summary>
        [SugarColumn(ColumnName = "Theme")]
        public int Theme { get; set; }

        /// <summary>
        /// 登录模式：0-账号登录 1-卡片登录 2-账号卡片
        /// </summary>
        [SugarColumn(ColumnName = "LoginType")]
        public int LoginType { get; set; }

        /// <summary>
        /// 自动退出时长 单位：分钟
        /// </summary>
        [SugarColumn(ColumnName = "LogoutInterval")]
        public int LogoutInterval { get; set; }
    }
}
