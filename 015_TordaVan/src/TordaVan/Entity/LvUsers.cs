using SqlSugar;

namespace TordaVan.Entity
{
    /// <summary>
    /// 用户信息
    /// </summary>
    [SugarTable("LvUsers")]
    public class LvUsers
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "Id", IsPrimaryKey = true)]
        public int? Id { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        [SugarColumn(ColumnName = "Account")]
        public string Account { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [SugarColumn(ColumnName = "RealName")]
        public string RealName { get; set; }

        /// <summary>
        /// 密文
        /// </summary>
        [SugarColumn(ColumnName = "PasswordMd5Base64")]
        public string PasswordMd5Base64 { get; set; }

        /// <summary>
        /// 是否是临时账户
        /// </summary>
        [SugarColumn(ColumnName = "IsTemporary")]
        public bool IsTemporary { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        [SugarColumn(ColumnName = "RoleId")]
        public int RoleId { get; set; }
    }
}
