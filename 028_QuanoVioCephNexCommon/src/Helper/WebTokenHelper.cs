/*
 * Decodes a JWT string and returns the value of its first "sub" claim, or null when the token has
 * none. Text that is not a well-formed JWT makes the JwtSecurityToken constructor throw.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;

namespace QuanoVio.CephNex.Common.Helper;

/// <summary>
/// Token 帮助类
/// </summary>
public static class WebTokenHelper
{
    /// <summary>
    /// 解析token的数据
    /// </summary>
    /// <param name="token"></param>
    /// <returns></returns>
    public static string? GetTokenDatas(string token)
    {
        JwtSecurityToken? jwtTokenObj = new JwtSecurityToken(token);

        ClaimsIdentity? claimsIdentity = new ClaimsIdentity(jwtTokenObj.Claims);
        ClaimsPrincipal? claimsPrincipal = new ClaimsPrincipal(claimsIdentity);

        return claimsPrincipal.Claims.FirstOrDefault(r => r.Type == "sub")?.Value;
    }
}
