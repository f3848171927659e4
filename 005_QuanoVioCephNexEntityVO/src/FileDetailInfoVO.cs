namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 附件信息明细信息
    /// </summary>
    public class FileDetailInfoVO
    {
        /// <summary>
        /// Id - varchar(36)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 父Id - varchar(36)
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 文件服务器Id - varchar(36)
        /// </summary>
        public string FileserviceId { get; set; }
        /// <summary>
        /// 文件名#002# - varchar(1000)
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// md5#004# - varchar(200)
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// 扩展信息#001# - varchar(4000)
        /// </summary>
        public string Expand { get; set; }
        /// <summary>
        /// 附件的组别#005# - int
        /// </summary>
        public int? FileGroup { get; set; }
        /// <summary>
        /// 文件所在路径，用于区分业务#003# - varchar(100)
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 缩略图路径#006# - varchar(1000)
        /// </summary>
        public string Thumbnail { get; set; }
        /// <summary>
        /// 附件业务类型(#007#,病人附件=1 屏保广告=3 附件库附件=4 分发终端语言包=10,数据收集平台目录选择=13) - int
        /// </summary>
        public int FileBuesinessType { get; set; }
        /// <summary>
        /// 附件来源#008#(0=全部 1=DICOM附件 2=照片附件 3=视频附件 4=文档附件) - varchar(10)
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// 附件库id - varchar(36)
        /// </summary>
        public string FileLibraryId { get; set; }
        /// <summary>
        /// 拍照、拍摄时间 - datetime
        /// </summary>
        public System.DateTime? PhotingTime { get; set; }
        /// <summary>
        /// 创建时间#009#有入库时间需求 - datetime
        /// </summary>
        public System.DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间 - datetime
        /// </summary>
        public System.DateTime? Updatetime { get; set; }
        /// <summary>
        /// IsDelete - int
        /// </summary>
        public int IsDelete { get; set; }
        /// <summary>
        /// 是否同步 - bit
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 文件大小#010#单位为byte - float
        /// </summary>
        public double FileSize { get; set; }
        /// <summary>
        /// 修改者ID
        /// </summary>
        public string UpdateUserId { get; set; }
    }
}
