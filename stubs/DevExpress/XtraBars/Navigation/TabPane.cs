// Stands in for the DevExpress library (DevExpress.XtraBars.Navigation): a tab pane. A row of
// buttons (the pages' captions and images) selects the page shown below, raising
// SelectedPageChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Navigation
{
    public enum ItemShowMode { Default, Image, Text, ImageAndText }

    public class NavigationPageProperties
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public ItemShowMode ShowMode { get; set; }
    }

    public class NavigationPageBase : Panel
    {
        private string caption;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public NavigationPageProperties Properties { get; } = new NavigationPageProperties();
        public ItemShowMode ItemShowMode { get; set; }

        public NavigationPageBase()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            ImageOptions.Changed += (s, e) => (Parent as TabPane)?.UpdateButtons();
        }

        public string Caption { get => caption; set { caption = value; (Parent as TabPane)?.UpdateButtons(); } }
    }

    public class TabNavigationPage : NavigationPageBase { }

    public class TabPaneAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class TabPane : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
        private NavigationPageBase selected;

        public TabPane()
        {
            Controls.Add(header);
            Pages.CollectionChanged += (s, e) => UpdateButtons();
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public NotifyingCollection<NavigationPageBase> Pages { get; } = new NotifyingCollection<NavigationPageBase>();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabPaneAppearances AppearanceButton { get; } = new TabPaneAppearances();
        public NavigationPageProperties PageProperties { get; } = new NavigationPageProperties();
        public Size RegularSize { get; set; }
        public Utils.Animation.Transitions TransitionType { get; set; }

        public NavigationPageBase SelectedPage
        {
            get => selected;
            set
            {
                if (value == selected || value == null) return;
                selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                value.BringToFront();
                UpdateButtons();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(value));
            }
        }

        public int SelectedPageIndex
        {
            get => selected == null ? -1 : Pages.IndexOf(selected);
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() => UpdateButtons();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase page)
            {
                page.Dock = DockStyle.Fill;
                page.Visible = page == selected;
                page.BringToFront();
            }
        }

        internal void UpdateButtons()
        {
            header.SuspendLayout();
            foreach (Control c in header.Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var page in Pages)
            {
                bool active = page == selected;
                var look = active ? AppearanceButton.Pressed : AppearanceButton.Normal;
                var mode = page.Properties.ShowMode != ItemShowMode.Default ? page.Properties.ShowMode : PageProperties.ShowMode;
                var button = new Button
                {
                    Text = mode == ItemShowMode.Image ? "" : page.Caption,
                    Image = mode == ItemShowMode.Text ? null : page.ImageOptions.GetImage(),
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    AutoSize = true,
                    FlatStyle = FlatStyle.Flat,
                    Tag = page,
                };
                button.FlatAppearance.BorderSize = active ? 1 : 0;
                if (look.Options.UseForeColor) button.ForeColor = look.ForeColor;
                if (look.Options.UseBackColor && look.BackColor.A == 255) button.BackColor = look.BackColor;
                button.Click += (s, e) => SelectedPage = (NavigationPageBase)((Button)s).Tag;
                header.Controls.Add(button);
            }
            header.ResumeLayout();
            if (selected == null && Pages.Count > 0) SelectedPage = Pages[0];
        }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase page) { Page = page; }
        public NavigationPageBase Page { get; }
    }
}

namespace DevExpress.Utils.Animation
{
    public enum Transitions { Dissolve, Fade, Shape, Clock, SlideFade, Cover, Push, Comb }
}
