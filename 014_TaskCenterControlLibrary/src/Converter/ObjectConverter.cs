/*
 * Maps a bound value to one of two texts chosen by a colon-separated converter parameter, and maps
 * the shown text back to a source value.
 */
using System;
using System.Globalization;
using System.Linq;

namespace TaskCenter.ControlLibrary.Converter
{
    /// <summary>
    /// 数值转换器
    /// 根据传入参数 判断是否相等  显示数据 这是参数member
    /// 传入参数格式 条件：onvalue(可转换):显示值（自定义）:异常值（自定义）
    /// </summary>
    public class ObjectConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is lowercased before splitting, so the returned texts come out
            // lowercase too. For example, "1|2:Yes:No" splits to ["1|2","yes","no"], and a value
            // of 2 returns "yes". Any failing or null path reads part 2, so the parameter needs
            // three parts.
            string[] newValue = parameter.ToString().ToLower().Split(':');
            if (value == null)
            {
                return newValue[2];//异常值
            }
            else if (newValue[0].Contains("|"))
            {
                if (!newValue[0].Split('|').Contains(value.ToString().ToLower()))
                    return newValue[2];
                else
                    return newValue[1];
            }
            else if (!newValue[0].Equals(value.ToString().ToLower()))
                return newValue[2];//异常值
            else
                return newValue[1];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value other than the shown text returns Binding.DoNothing, so the bound
            // source keeps its current value.
            object otherValue = System.Windows.Data.Binding.DoNothing;
            // Only the shown text (part 1, compared case-insensitively) converts back. It yields
            // the first '|' alternative of part 0 as a lowercase string: "1|2:yes:no" with "YES"
            // gives "1".
            string[] newValue = parameter.ToString().ToLower().Split(':');
            if (value == null)
            {
                return otherValue;//不进行修改
            }
            else if (value.ToString().ToLower() != newValue[1])
                return otherValue;//不进行修改
            else if (!newValue[0].Contains('|'))
                return newValue[0];
            else return newValue[0].Split('|')[0];
        }
    }
}
