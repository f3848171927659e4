/*
 * Scales a byte count or a millisecond duration into the largest fitting unit, returning the
 * scaled number and passing the unit letter out through an out parameter. Both methods walk
 * ascending thresholds and divide by the factors up to the chosen unit; the try blocks only
 * rethrow.
 */
using System;

namespace CommonTools.UnitConversion
{
    public static class ConversionHelper
    {
        /// <summary>
        /// 单位转换
        /// </summary>
        /// <param name="size">文件的长度（字节）</param>
        /// <param name="unit">计量单位</param>
        /// <param name="type">0:字节  1:Byte</param>
        /// <returns>转换后的数值</returns>
        public static double UnitConversion(long size, out string unit, int type = 0)
        {
            double size2 = 0;
            unit = "B";
            try
            {
                // Values below 1024, including negatives, stay in bytes as "B", and the type flag
                // adds nothing for them.
                if (size < 1024)
                {
                    size2 = size;
                }
                else
                {
                    // Each bound is the next power of 1024; for example, 1536 bytes gives 1.5 with
                    // unit "K".
                    if (size < 1048576)
                    {
                        size2 = size / 1024.0;
                        unit = "K";
                    }
                    else if (size < 1073741824)
                    {
                        size2 = size / 1024.0 / 1024.0;
                        unit = "M";
                    }
                    else if (size < 1099511627776)
                    {
                        size2 = size / 1024.0 / 1024.0 / 1024.0;
                        unit = "G";
                    }
                    else if (size < 1125899906842624)
                    {
                        size2 = size / 1024.0 / 1024.0 / 1024.0 / 1024.0;
                        unit = "T";
                    }
                    else
                    {
                        size2 = size / 1024.0 / 1024.0 / 1024.0 / 1024.0 / 1024.0;
                        unit = "P";
                    }

                    // With type 1 the unit gains a B, so "K" becomes "KB".
                    if (type == 1)
                    {
                        unit += "B";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return size2;
        }

        /// <summary>
        /// 时间转换
        /// </summary>
        /// <param name="time">时间字段</param>
        /// <param name="unit">单位</param>
        /// <returns></returns>
        public static double TimeConversion(long time, out string unit)
        {
            double time_out = 0;
            unit = "ms";
            try
            {
                // Input is in milliseconds; below one second it is returned unchanged as "ms", as
                // is any negative value.
                if (time < 1000)
                {
                    time_out = time;
                }
                else if (time < 60000)
                {
                    time_out = time / 1000.0;
                    unit = "s";
                }
                else if (time < 3600000)
                {
                    //分钟
                    time_out = time / 1000.0 / 60.0;
                    // 90000 ms is 90 seconds, giving 1.5 with a lowercase "m" for minutes,
                    // distinct from "M" for months.
                    unit = "m";
                }
                else if (time < 86400000)
                {
                    //小时
                    time_out = time / 1000.0 / 60.0 / 60;
                    unit = "h";
                }
                else if (time < 2592000000)
                {
                    //天
                    time_out = time / 1000.0 / 60.0 / 60 / 24;
                    // Days stop at 2592000000 ms, which is thirty days, the size used for one
                    // month.
                    unit = "d";
                }
                else if (time < 31104000000)
                {
                    //月
                    time_out = time / 1000.0 / 60.0 / 60 / 24 / 30;
                    // A month is counted as 30 days and a year as twelve such months, or 360 days,
                    // matching the 31104000000 bound.
                    unit = "M";
                }
                else
                {
                    //年
                    time_out = time / 1000.0 / 60.0 / 60 / 24 / 30 / 12;
                    unit = "y";
                }
            }
            catch (Exception)
            {
                throw;
            }

            return time_out;
        }
    }
}
