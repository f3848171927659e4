/*
 * Serializes any object to indented JSON with Json.NET and writes DateTime values in the given
 * format. By default that format goes down to hundredths of a second through the "ff" specifier.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuanoVio.CephNex.Common.Helper;

public static class SerializeJsonExtension
{
    /// <summary>
    /// 将对象序列化成json字符串
    /// </summary>
    /// <param name="data"></param>
    /// <param name="dateTimeFormat"></param>
    /// <returns></returns>
    public static string SerializeToJson(this object data, string dateTimeFormat = "yyyy-MM-dd HH:mm:ss.ff")
    {
        IsoDateTimeConverter convert = new IsoDateTimeConverter()
        {
            DateTimeFormat = dateTimeFormat
        };
        return JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented, convert);
    }
}
