using System.Windows;
using System.Windows.Controls;

namespace TaskCenter.View.Components.Extention
{
    /// <summary>
    /// Control that exposes a sort direction for its template to draw.
    /// </summary>
    public class ListSortDecorator : Control
    {
        public static readonly DependencyProperty SortDirectionProperty =
            DependencyProperty.Register("SortDirection", typeof(System.ComponentModel.ListSortDirection), typeof(ListSortDecorator));

        static ListSortDecorator()
        {
            // Makes WPF look up a default style keyed by this type instead of Control's. Without a
            // matching theme style, nothing is drawn.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ListSortDecorator), new FrameworkPropertyMetadata(typeof(ListSortDecorator)));
        }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        /// <value>The sort direction.</value>
        public System.ComponentModel.ListSortDirection SortDirection
        {
            get { return (System.ComponentModel.ListSortDirection)GetValue(SortDirectionProperty); }
            set { SetValue(SortDirectionProperty, value); }
        }
    }

    /// <summary>
    /// Keeps the state of the last column sort: the header, the adorner drawn on it, the field name
    /// and the direction.
    /// </summary>
    public class SortInfo
    {
        /// <summary>
        /// Gets or sets the last sorted column.
        /// </summary>
        /// <value>The last sorted column.</value>
        public GridViewColumnHeader LastSortColumn { get; set; }

        /// <summary>
        /// Gets or sets the current sort adorner.
        /// </summary>
        /// <value>The current sort adorner.</value>
        public UIElementAdorner CurrentAdorner { get; set; }

        /// <summary>
        /// The name of the sorting field.
        /// </summary>
        internal string SortField;

        /// <summary>
        /// The sort direction.
        /// </summary>
        internal System.ComponentModel.ListSortDirection SortDirection;
    }
}
