/*
 * Computes whole years of age between a birth date and a reference date, which defaults to the
 * current time, and estimates a birth date from an age.
 */
using System;

namespace QuanoVio.CephNex.Common.Helper;

/// <summary>
/// 获取病人年龄
/// </summary>
public static class PatientAgeHelper
{
    public static int CaculateAge(DateTime? currentDateTime, DateTime? birthDateTime)
    {
        DateTime dt = DateTime.Now;
        if (currentDateTime.HasValue == true)
            dt = Convert.ToDateTime(currentDateTime);

        if (birthDateTime.HasValue == false)
            return 0;

        int age = dt.Year - Convert.ToDateTime(birthDateTime).Year;

        // One year is taken off when the reference month and day come before the birthday. For
        // example, a birth on day 15 of month 6, measured on day 14 of month 6 fourteen years
        // later, gives 14 − 1 = 13. Birth dates in the future are clamped to 0.
        if (dt.Month < Convert.ToDateTime(birthDateTime).Month ||
            (dt.Month == Convert.ToDateTime(birthDateTime).Month && dt.Day < Convert.ToDateTime(birthDateTime).Day))
            age -= 1;

        age = age < 0 ? 0 : age;
        return age;
    }

    public static DateTime CaculateBirthDayFromAge(int age)
    {
        // The result keeps the current time of day, and a negative age gives a date in the future.
        return DateTime.Now.AddYears(-age);
    }
}
