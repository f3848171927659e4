using System;
using SqlSugar;

namespace TordaVan.Entity //用户
{
    /// <summary>
    /// Maps the user_ceph table. No column types are given, so SqlSugar picks the database types
    /// when it creates tables from this class. The column is spelled remake, and renaming the
    /// property alone does not rename the column.
    /// </summary>
    [SugarTable("user_ceph")]
    public class UserCeph        //用户
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [SugarColumn(ColumnName = "id" ,IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        [SugarColumn(ColumnName = "user_name")]
        public string UserName { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        [SugarColumn(ColumnName = "id_card")]
        public string IdCard { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        [SugarColumn(ColumnName = "realname")]
        public string Realname { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        [SugarColumn(ColumnName = "sex")]
        public int? Sex { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        [SugarColumn(ColumnName = "keyword")]
        public string Keyword { get; set; }
        /// <summary>
        /// 用户状态
        /// </summary>
        [SugarColumn(ColumnName = "status")]
        public int? Status { get; set; }
        /// <summary>
        /// 证件类型
        /// </summary>
        [SugarColumn(ColumnName = "certificate")]
        public string Certificate { get; set; }
        /// <summary>
        /// 用户来源
        /// </summary>
        [SugarColumn(ColumnName = "source")]
        public int? Source { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "remake")]
        public string Remake { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 删除状态0未删1已删
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }



    /// <summary>
    /// 权益表
    /// </summary>
    [SugarTable("user_expansion")]
    public class UserExpansion
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [SugarColumn(ColumnName = "user_id")]
        public string UserId { get; set; }
        /// <summary>
        /// 权益ID
        /// </summary>
        [SugarColumn(ColumnName = "expansion_id")]
        public string ExpansionId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [SugarColumn(ColumnName = "number")]
        public int? Number { get; set; }
        /// <summary>
        /// 总量
        /// </summary>
        [SugarColumn(ColumnName = "total")]
        public int? Total { get; set; }
        /// <summary>
        /// 使用量
        /// </summary>
        [SugarColumn(ColumnName = "usage")]
        public int? Usage { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 删除状态0未删1已删
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }


    /// <summary>
    /// Maps user_member, which links a user to a member id with an expiry time. A null
    /// Expirationtime is stored as is, and nothing in this class decides whether that means no
    /// expiry. IsDelete follows the same 0 or 1 rule as the other user tables.
    /// </summary>
    [SugarTable("user_member")]
    public class UserMember
    {
        /// <summary>
        /// 用户会员ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [SugarColumn(ColumnName = "user_id")]
        public string UserId { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        [SugarColumn(ColumnName = "member_id")]
        public string MemberId { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        [SugarColumn(ColumnName = "expirationtime")]
        public DateTime? Expirationtime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 删除状态0未删1已删
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }

    /// <summary>
    /// Maps user_role, a join row from a user id to a role id. Nothing here stops the same user and
    /// role pair from being stored twice, so readers that expect one row per pair must filter on
    /// IsDelete themselves.
    /// </summary>
    [SugarTable("user_role")]
    public class UserRole
    {
        /// <summary>
        /// 用户角色id
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 用户id
        /// </summary>
        [SugarColumn(ColumnName = "user_id")]
        public string UserId { get; set; }
        /// <summary>
        /// 角色Id
        /// </summary>
        [SugarColumn(ColumnName = "role_id")]
        public string RoleId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createtime")]
        public DateTime? Createtime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "updatetime")]
        public DateTime? Updatetime { get; set; }
        /// <summary>
        /// 删除状态0未删1已删
        /// </summary>
        [SugarColumn(ColumnName = "is_delete")]
        public int? IsDelete { get; set; }
        /// <summary>
        /// 创建者id
        /// </summary>
        [SugarColumn(ColumnName = "create_user_id")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 更新者id
        /// </summary>
        [SugarColumn(ColumnName = "update_user_id")]
        public string UpdateUserId { get; set; }
    }
}
