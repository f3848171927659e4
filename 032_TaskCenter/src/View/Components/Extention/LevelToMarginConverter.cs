/*
 * Turns an integer nesting level into a left-only margin for indenting rows; it works one way
 * only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace TaskCenter.View.Components.Extention
{
    public class LevelToMarginConverter : IValueConverter
    {
        private const double c_IndentSize = 15;

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            // Level 2 yields Thickness(30,0,0,0); the unboxing cast needs the bound value to be a
            // boxed int.
            return new Thickness(((int)o) * c_IndentSize, 0, 0, 0);
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
