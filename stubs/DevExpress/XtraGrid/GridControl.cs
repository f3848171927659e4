// Stands in for the DevExpress library (DevExpress.XtraGrid): the grid control. It hosts its main
// view's display, whose mouse events are its own too, and hands the view its DataSource;
// RefreshDataSource re-reads the rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private BaseView mainView;
        private object dataSource;
        private Control display;
        private ToolTipController toolTipController;

        public GridControl()
        {
            ViewCollection = new ViewCollectionList(this);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                foreach (var v in ViewCollection) if (v.GridControl == this) v.OnDataSourceChanged();
            }
        }


        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                if (display != null) { Controls.Remove(display); display.Dispose(); display = null; }
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
                var shown = display = value.CreateDisplay();
                // The display's mouse is the grid's own too, in the grid's coordinates, as for one window.
                MouseEventArgs ToGrid(MouseEventArgs e) => new DXMouseEventArgs(e.Button, e.Clicks, e.X + shown.Left, e.Y + shown.Top, e.Delta);
                display.MouseDown += (s, e) => OnMouseDown(ToGrid(e));
                display.MouseUp += (s, e) => OnMouseUp(ToGrid(e));
                display.MouseMove += (s, e) => OnMouseMove(ToGrid(e));
                display.MouseClick += (s, e) => OnMouseClick(ToGrid(e));
                display.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToGrid(e));
                Controls.Add(display);
                display.BringToFront();
                value.OnDataSourceChanged();
            }
        }

        public BaseView DefaultView => mainView;
        private BaseView focusedView;

        /// <summary>The view the user works in: the main view unless another was focused.</summary>
        public BaseView FocusedView { get => focusedView ?? mainView; set => focusedView = value; }
        public ViewCollectionList ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Asks its GetActiveObjectInfo handlers for a tip as the mouse moves over the rows.</summary>
        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                if (display != null && value != null) display.MouseMove += (s, e) => value.RaiseGetActiveObjectInfo(this, new Point(e.X + display.Left, e.Y + display.Top));
            }
        }

        public void RefreshDataSource()
        {
            foreach (var v in ViewCollection)
            {
                if (v.GridControl != this) continue;
                v.OnDataSourceChanged();
                (v as ColumnView)?.ReloadServerRows();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); mainView?.RefreshData(); }

        public class ViewCollectionList : NotifyingCollection<BaseView>
        {
            private readonly GridControl grid;
            internal ViewCollectionList(GridControl grid) { this.grid = grid; }

            protected override void InsertItem(int index, BaseView item)
            {
                if (item.GridControl == null) item.GridControl = grid;
                base.InsertItem(index, item);
            }
        }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    /// <summary>The grid's navigator settings; the grid shows no navigator.</summary>
    public class GridControlNavigator
    {
        public event NavigatorButtonClickEventHandler ButtonClick;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NotifyingCollection<NavigatorCustomButton> CustomButtons { get; } = new NotifyingCollection<NavigatorCustomButton>();
        public Padding Margin { get; set; }
        public string TextStringFormat { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }
}
