/*
 * Carries one membership offer in JSON form. Each property maps to a camelCase name through
 * JsonProperty, so renaming a C# property does not change the wire format. Checked is the only
 * member excluded from serialization.
 */
using Newtonsoft.Json;
using System;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    /// <summary>
    /// Checked is JsonIgnore, so Json.NET never reads or writes it and it stays false after
    /// deserialization. Duration, Price, Status, CanBuy, ExpirationTime and the other value-type
    /// fields are non-nullable. A missing field leaves them at 0, false or DateTime.MinValue, and
    /// an explicit JSON null makes Json.NET throw on conversion.
    /// </summary>
    public class MemberInfoVO
    {
        //
        // 摘要:
        //     获取或设置 是否选中
        [JsonIgnore]
        public bool Checked { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("id")]
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("memberName")]
        public string MemberName { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("durationString")]
        public string DurationString { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("duration")]
        public int Duration { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("durationType")]
        public int DurationType { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("describe")]
        public string Describe { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("activities")]
        public string Activities { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("price")]
        public decimal Price { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("oldPrice")]
        public decimal OldPrice { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("status")]
        public int Status { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("limit")]
        public int Limit { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("limitType")]
        public int LimitType { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("memberColor")]
        public string MemberColor { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("type")]
        public int Type { get; set; }

        //
        // 摘要:
        //     获取或设置
        [JsonProperty("canBuy")]
        public bool CanBuy { get; set; }

        //
        // 摘要:
        //     获取或设置 到期时间
        [JsonProperty("expirationTime")]
        public DateTime ExpirationTime { get; set; }
    }
}
