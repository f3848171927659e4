/*
 * Tells a binding whether a TreeViewItem is the last child of its parent ItemsControl, as a boxed
 * bool.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace TaskCenter.View.Components.Extention
{
    class TreeViewLineConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = (TreeViewItem)value;
            var ic = ItemsControl.ItemsControlFromItemContainer(item);
            // With three siblings, index 2 equals Count - 1 and gives true; a container not yet
            // generated has index -1 and gives false.
            return ic.ItemContainerGenerator.IndexFromContainer(item) == ic.Items.Count - 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
