/*
 * Places one UIElement over another element through the adorner layer and makes it the adorner's
 * only visual and logical child; SortInfo keeps such an adorner as CurrentAdorner.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace TaskCenter.View.Components.Extention
{
    public class UIElementAdorner : Adorner
    {
        private UIElement child;

        public UIElementAdorner(UIElement element, UIElement child)
            : base(element)
        {
            this.child = child;
            // The child must be registered both logically and visually to be rendered and to take
            // part in the element tree.
            this.AddLogicalChild(child);
            this.AddVisualChild(child);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            this.child.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            this.child.Measure(constraint);
            // The child is measured, but the adorner reports the adorned element's rendered size,
            // so arrange fills exactly that area.
            return this.AdornedElement.RenderSize;
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return 1;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return child;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                ArrayList list = new ArrayList();
                list.Add(child);
                return list.GetEnumerator();
            }
        }

        public UIElement Child
        {
            get { return child; }
        }
    }
}
