using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Extension;
using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 医疗体检影像
    /// </summary>
    public class FileInfoVO
    {
        /// <summary>
        /// Primary key of the file. PatientFilesVO and StageFilesVO refer to it through FileId.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 云文件id
        /// </summary>
        public string FileDetailInfoId { get; set; }
        /// <summary>
        /// 云服务器id
        /// </summary>
        public string FileserviceId { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// 文件md5
        /// </summary>
        public string Md5 { get; set; }
        /// <summary>
        /// 文件后缀
        /// </summary>
        public string Expand { get; set; }
        /// <summary>
        /// 文件路径(服务器绝对路径)
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public string Thumbnail { get; set; }

        /// <summary>
        /// 是否已打码
        /// </summary>
        public bool? IsMosaic { get; set; }


        /// <summary>
        /// 文件类型 图片（普通/后期）/CBCT/IPS等
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 图片类型 取值为 ImageType字典
        /// </summary>
        public int? FileGroup { get; set; }
        /// <summary>
        /// 数据来源 相机采集、本地拍摄、本地导入等
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// 文件旋转角度 以90度为单位
        /// </summary>
        public string FileRotate { get; set; }
        /// <summary>
        /// 文件所有仓库id
        /// </summary>
        public string FileLibraryId { get; set; }
        /// <summary>
        /// 拍摄时间
        /// </summary>
        public DateTime? PhotingTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool IsSynchro { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 文件大小 单位为MB
        /// </summary>
        public double FileSize { get; set; }
        /// <summary>
        /// 病例Id
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 阶段id
        /// </summary>
        public string StageId { get; set; }

        /// <summary>
        /// 当前影像关联的阶段对象
        /// </summary>
        public StageVO RefRecord { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public FileInfoVO Clone()
        {
            // This is a shallow copy. RefRecord and FileIpsExpansionVO are shared with the source,
            // so changing them through the clone changes the original.
            return this.MemberwiseClone() as FileInfoVO;
        }

        /// <summary>
        /// IPS扩展信息
        /// </summary>
        public FileIpsExpansionVO FileIpsExpansionVO { get; set; }
        /// <summary>
        /// 多图表示文件下标 取值为 stagefiles的fileindex
        /// </summary>
        public int? FileIndex { get; set; }
        /// <summary>
        /// 组下标 在一个阶段中的组别下标
        /// 将一个文件夹或者一批图片看做为一组
        /// </summary>
        public int? IndexGroup { get; set; }
        /// <summary>
        /// 图片状态 之前的文件要同步到云端，需要实时监测当前图片本地和云端状态，0：本地和云端一致，1：本地修改，2：云端修改
        /// </summary>
        public int? FileSyncState { get; set; }
        /// <summary>
        /// MIHOS展示类型
        /// </summary>
        /// 对于MIHOS图片  0图片  1文件夹  2视频
        public string DisplayType { get; set; }

        /// <summary>
        /// 图片操作状态  非持久性数据库属性
        /// </summary>
        public int FileInfoStatus { get; set; } = -1;

        /// <summary>
        /// Backing field. It starts null, unlike the string fields in SystemConfigCephVO that start
        /// empty.
        /// </summary>
        string localMosaicThumbnail;
        /// <summary>
        /// 本地马赛克缩略图
        /// </summary>
        public string LocalMosaicThumbnail { get => localMosaicThumbnail; set => localMosaicThumbnail = value; }

        /// <summary>
        /// Backing field. It starts null until a local mosaic image path is assigned.
        /// </summary>
        string localMosaicPath;
        /// <summary>
        /// 本地马赛克图
        /// </summary>
        public string LocalMosaicPath { get => localMosaicPath; set => localMosaicPath = value; }
        /// <summary>
        /// Ai智能下V文件Type 
        /// </summary>
        public int? SmartVFileType { get; set; }
    }
}
