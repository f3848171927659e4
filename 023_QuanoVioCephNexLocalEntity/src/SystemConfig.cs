using SqlSugar;
using System;

namespace QuanoVio.CephNex.LocalEntity
{
    /// <summary>
    /// 系统配置表
    /// </summary>
    [SugarTable("system_config")]
    public class SystemConfig
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "id", ColumnDataType = " char(60) ", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 本地服务图片路径
        /// </summary>
        [SugarColumn(ColumnName = "server_image_path", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string ServerImagePath { get; set; }
        /// <summary>
        /// 云端存储图片路径
        /// </summary>
        [SugarColumn(ColumnName = "cloud_image_path", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string CloudImagePath { get; set; }
        /// <summary>
        /// 导入地址
        /// </summary>
        [SugarColumn(ColumnName = "data_imort_path", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string DataImortPath { get; set; }
        /// <summary>
        /// 自动监控开关
        /// </summary>
        [SugarColumn(ColumnName = "auto_monitor")]
        public bool AutoMonitor { get; set; }
        /// <summary>
        /// 影像名称编号弹窗启动
        /// </summary>
        [SugarColumn(ColumnName = "auto_display_dialog")]
        public bool AutoDisplayDialog { get; set; }
        /// <summary>
        /// 报告保存路径
        /// </summary>
        [SugarColumn(ColumnName = "report_save_path", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string ReportSavePath { get; set; }
        /// <summary>
        /// 报告模板
        /// </summary>
        [SugarColumn(ColumnName = "report_template", IsNullable = true)]
        public int ReportTemplate { get; set; }
        /// <summary>
        /// 表头嵌入医院Logo
        /// </summary>
        [SugarColumn(ColumnName = "embed_hospital_logo")]
        public bool EmbedHospitalLogo { get; set; }
        /// <summary>
        /// 测量导出文件预留路径
        /// </summary>
        [SugarColumn(ColumnName = "measurement_export_path", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string MeasurementExportPath { get; set; }
        /// <summary>
        /// 开启病理
        /// </summary>
        [SugarColumn(ColumnName = "use_clinical")]
        public bool UseClinical { get; set; }
        //是否分享报告
        [SugarColumn(ColumnName = "share_report")]
        public bool ShareReport { get; set; }
        //诊疗中心Id
        [SugarColumn(ColumnName = "clinic_id", IsNullable = true, ColumnDataType = " varchar(200) ")]
        public string ClinicId { get; set; }
        //用户重复id
        [SugarColumn(ColumnName = "auto_user_id")]
        public bool AutoUserId { get; set; }
        /// <summary>
        /// NLog日志输出级别
        /// </summary>
        [SugarColumn(ColumnName = "nlog_min_level")]
        public int NlogMinLevel { get; set; }
        /// <summary>
        /// 是否下载最新版本谱系
        /// </summary>
        [SugarColumn(ColumnName = "auto_update")]
        public bool AutoUpdate { get; set; }
        /// <summary>
        /// 是否自动影像类型
        /// </summary>
        [SugarColumn(ColumnName = "auto_classify")]
        public bool AutoClassify { get; set; }

        /// <summary>
        /// 登录方式
        /// </summary>
        [SugarColumn(ColumnName = "login_type")]
        public int LoginType { get; set; }

        /// <summary>
        /// 离开系统后自动退出间隔
        /// </summary>
        [SugarColumn(ColumnName = "logout_interval")]
        public int LogoutInterval { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新人id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id", IsNullable = true, ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int IsDelete { get; set; }
        //是否激活点位功能
        [SugarColumn(ColumnName = "point_activated")]
        public bool PointActivated { get; set; }

        /// <summary>
        /// 是否启动自动同步上传
        /// </summary>
        [SugarColumn(ColumnName = "is_auto_sync_upload", IsNullable = true)]
        public bool IsAutoSyncUpload { get; set; }
        /// <summary>
        /// 是否启动自动同步下载
        /// </summary>
        [SugarColumn(ColumnName = "is_auto_sync_download", IsNullable = true)]
        public bool IsAutoSyncDownload { get; set; }
    }
}
