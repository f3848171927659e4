using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 文件库 用于存储文件访问的连接配置
    /// </summary>
    public class FileLibraryVO
    {
        /// <summary>
        /// Primary key of the file store. FileInfoVO.FileLibraryId refers to it.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 文件库IP/名称
        /// </summary>
        public string LibraryName { get; set; }


        /// <summary>
        /// 文件库根目录
        /// </summary>
        public string LibraryRoot { get; set; }

        /// <summary>
        /// cephnex根目录
        /// </summary>
        public string LibraryBucket { get; set; }


        /// <summary>
        /// 认证标识/用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 认证密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 仓库类型，字典LibraryTypeEnum
        /// </summary>
        public int? LibraryType { get; set; }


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
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime TokenExpirationTime { get; set; }

        /// <summary>
        /// Free extra text. None of the shown code reads or writes it.
        /// </summary>
        public string Remark2 { get; set; }

        /// <summary>
        /// 认证标识/Token 用于临时认证授权
        /// </summary>
        public string AccessToken { get; set; }
    }
}
