/*
 * Represents a local user and supplies the password hashing it needs. Assigning Password sends the
 * plain text through UserHelper, which stores a salted MD5 hash as Base64 in PasswordMd5base64.
 * VerifyPassword later recomputes the same hash and compares strings. The plain text is never
 * stored, and Password has no getter.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuanoVio.CephNex.EntityVO
{
    // 摘要:
    //     本地数据库表格实体类型 - 用户
    public class UsersVO
    {
        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 登录账号
        public string Account { get; set; }

        //
        // 摘要:
        //     获取或设置 真实姓名
        public string RealName { get; set; }

        //
        // 摘要:
        //     获取或设置 加Salt的md5
        public string PasswordMd5base64 { get; set; }

        //
        // 摘要:
        //     获取或设置 是否临时用户
        public bool IsTemporary { get; set; }

        //
        // 摘要:
        //     获取或设置 用户对应的角色
        public string RoleId { get; set; }

        //
        // 摘要:
        //     获取或设置 创建时间
        public DateTime Createtime { get; set; }

        //
        // 摘要:
        //     获取或设置 修改时间
        public DateTime Updatetime { get; set; }

        //
        // 摘要:
        //     获取或设置 创建人
        public string CreateUserId { get; set; }

        //
        // 摘要:
        //     获取或设置 修改人
        public string UpdateUserId { get; set; }

        //
        // 摘要:
        //     设置密码
        public string Password
        {
            // Write-only; each assignment replaces the stored hash.
            set
            {
                UserHelper.SetPassword(this, value);
            }
        }

        //
        // 摘要:
        //     获取或设置 关联用户的角色信息
        public RolesLocalVO RefRole { get; set; }

        /// <summary>
        /// Returns Account, so lists of users show the login name.
        /// </summary>
        public override string ToString()
        {
            return Account;
        }
    }
    //
    // 摘要:
    //     用户相关帮助方法
    public static class UserHelper
    {
        /// <summary>
        /// Prepended to every password before hashing, so changing it makes every stored hash fail
        /// VerifyPassword.
        /// </summary>
        private const string PasswordSaltStr = "QuanoVio.CephPro";

        //
        // 摘要:
        //     加盐MD5加密 明文密码转换为Base64密文返回
        //
        // 参数:
        //   password:
        //     密码明文字符串
        public static string CalcPasswordSaltyMd5Base64(string password)
        {
            MD5 mD = MD5.Create();
            // The salt comes first and both parts are encoded as UTF-8. A null password
            // concatenates as nothing, giving the same hash as an empty password.
            byte[] bytes = Encoding.UTF8.GetBytes(PasswordSaltStr + password);
            byte[] inArray = mD.ComputeHash(bytes);
            mD.Dispose();
            // MD5 yields 16 bytes, which Base64 encodes as 24 characters ending in "==".
            return Convert.ToBase64String(inArray);
        }

        //
        // 摘要:
        //     设置用户密码 加密或Base64转换获得保存密文
        public static void SetPassword(UsersVO user, string password)
        {
            user.PasswordMd5base64 = CalcPasswordSaltyMd5Base64(password);
        }

        //
        // 摘要:
        //     验证密码
        //
        // 参数:
        //   user:
        //     用户需要验证的用户
        //
        //   passwordToVerify:
        //     待验证密码
        public static bool VerifyPassword(this UsersVO user, string passwordToVerify)
        {
            // Compares the Base64 texts ordinally. A user whose PasswordMd5base64 is null never
            // matches, because the computed hash is never null, and a null user throws.
            return user.PasswordMd5base64 == CalcPasswordSaltyMd5Base64(passwordToVerify);
        }
    }
}
