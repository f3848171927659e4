/*
 * Gives two kinds of display text for a PhaseType: the text of its DescriptionAttribute passed to
 * @_, or a fixed label per phase that is also passed to @_.
 */
using System.ComponentModel;

using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephNex.Common.Enumeration;
public static class PhaseTypeExtend
{
    public static string GetPhaseDescription(this PhaseType enumValue)
    {
        string enumName = enumValue.ToString();
        var field = enumValue.GetType().GetField(enumName);
        object[] objs = field!.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述特性
        if (objs == null || objs.Length == 0)
        {
            // Without a DescriptionAttribute, the member name itself is returned and is not passed
            // to @_.
            return enumName;
        }
        else
        {
            return @_((objs[0] as DescriptionAttribute)!.Description);
        }
    }

    public static string GetPhaseString(this PhaseType phase)
    {
        string stageStr = string.Empty;
        // Only Front, Middle, Back and Keep have labels, so any other value returns an empty
        // string.
        switch (phase)
        {
            case PhaseType.Front:
                stageStr = @_("治疗前");
                break;
            case PhaseType.Middle:
                stageStr = @_("治疗中");
                break;
            case PhaseType.Back:
                stageStr = @_("治疗后");
                break;
            case PhaseType.Keep:
                stageStr = @_("保持");
                break;
        }
        return stageStr;
    }
}
