using System;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 记录连接过的连接者员账号  仅限客户端
    /// </summary>
    public class NexuserVO
    {
        /// <summary>
        /// Primary key of the local row for a user who has connected before.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// Id of the connected user. It is kept apart from the row Id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 保存密码
        /// </summary>
        public bool KeepPassword { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Createtime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
    }
}
