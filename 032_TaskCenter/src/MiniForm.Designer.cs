namespace TaskCenter
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MiniForm
    {
        public enum MiniFormLocation
        {
            topLeft,
            topRigh,
            bottomLeft,
            bottomRight
        }

        private IContainer components;

        private ContextMenuStrip mainContextMenu;

        private ToolStripMenuItem transparecy;

        private ToolStripSeparator toolStripSeparator1;

        private CustomControl.MainBallControl ball;

        private CustomControl.MainBallControl miniBallControl;

        public Timer showDetailFormTimer;

        public Timer hideDetailFormTimer;

        private ToolStripMenuItem showhide;

        private ToolStripMenuItem opacity95;

        private ToolStripMenuItem opacity85;

        private ToolStripMenuItem opacity80;

        private ToolStripMenuItem opacity75;

        private ToolStripMenuItem opacity50;

        private ToolStripMenuItem opacity25;

        private ToolStripMenuItem opacity100;

        private ToolStripMenuItem showStyle;

        private ToolStripMenuItem showStyle1;

        private ToolStripMenuItem showStyle2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MiniForm));
            this.mainContextMenu = new ContextMenuStrip(this.components);
            this.showhide = new ToolStripMenuItem();
            this.showStyle = new ToolStripMenuItem();
            this.showStyle1 = new ToolStripMenuItem();
            this.showStyle2 = new ToolStripMenuItem();
            this.transparecy = new ToolStripMenuItem();
            this.opacity100 = new ToolStripMenuItem();
            this.opacity95 = new ToolStripMenuItem();
            this.opacity85 = new ToolStripMenuItem();
            this.opacity80 = new ToolStripMenuItem();
            this.opacity75 = new ToolStripMenuItem();
            this.opacity50 = new ToolStripMenuItem();
            this.opacity25 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.showDetailFormTimer = new Timer(this.components);
            this.hideDetailFormTimer = new Timer(this.components);
            this.miniBallControl = new CustomControl.MainBallControl();
            this.ball = new CustomControl.MainBallControl();
            this.mainContextMenu.SuspendLayout();
            base.SuspendLayout();
            this.mainContextMenu.Items.AddRange(new ToolStripItem[]
            {
                this.showhide,
                this.showStyle,
                this.transparecy,
                this.toolStripSeparator1
            });
            this.mainContextMenu.Name = "mainContextMenu";
            this.mainContextMenu.Size = new Size(125, 76);
            this.showhide.Name = "showhide";
            this.showhide.ShowShortcutKeys = false;
            this.showhide.Size = new Size(124, 22);
            this.showhide.Text = "隐藏";
            this.showhide.Click += new System.EventHandler(this.showhide_Click);
            this.showStyle.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.showStyle1,
                this.showStyle2
            });
            this.showStyle.Name = "showStyle";
            this.showStyle.Size = new Size(124, 22);
            this.showStyle.Text = "显示方式";
            this.showStyle1.Name = "showStyle1";
            this.showStyle1.Size = new Size(172, 22);
            this.showStyle1.Text = "不在前端显示";
            this.showStyle1.Click += new System.EventHandler(this.showStyle1_Click);
            this.showStyle2.Name = "showStyle2";
            this.showStyle2.Size = new Size(172, 22);
            this.showStyle2.Text = "在其他窗口前显示";
            this.showStyle2.Click += new System.EventHandler(this.showStyle2_Click);
            this.transparecy.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.opacity100,
                this.opacity95,
                this.opacity85,
                this.opacity80,
                this.opacity75,
                this.opacity50,
                this.opacity25
            });
            this.transparecy.Name = "transparecy";
            this.transparecy.ShowShortcutKeys = false;
            this.transparecy.Size = new Size(124, 22);
            this.transparecy.Text = "透明度";
            this.opacity100.AutoSize = false;
            this.opacity100.Name = "opacity100";
            this.opacity100.ShowShortcutKeys = false;
            this.opacity100.Size = new Size(152, 22);
            this.opacity100.Text = "不透明";
            this.opacity100.TextAlign = ContentAlignment.MiddleLeft;
            this.opacity100.Click += new System.EventHandler(this.opacity100_Click);
            this.opacity95.Name = "opacity95";
            this.opacity95.ShowShortcutKeys = false;
            this.opacity95.Size = new Size(104, 22);
            this.opacity95.Text = "95";
            this.opacity95.Click += new System.EventHandler(this.opacity95_Click);
            this.opacity85.Name = "opacity85";
            this.opacity85.ShowShortcutKeys = false;
            this.opacity85.Size = new Size(104, 22);
            this.opacity85.Text = "85";
            this.opacity85.Click += new System.EventHandler(this.opacity85_Click);
            this.opacity80.Name = "opacity80";
            this.opacity80.ShowShortcutKeys = false;
            this.opacity80.Size = new Size(104, 22);
            this.opacity80.Text = "80";
            this.opacity80.Click += new System.EventHandler(this.opacity80_Click);
            this.opacity75.Name = "opacity75";
            this.opacity75.ShowShortcutKeys = false;
            this.opacity75.Size = new Size(104, 22);
            this.opacity75.Text = "75";
            this.opacity75.Click += new System.EventHandler(this.opacity75_Click);
            this.opacity50.Name = "opacity50";
            this.opacity50.ShowShortcutKeys = false;
            this.opacity50.Size = new Size(104, 22);
            this.opacity50.Text = "50";
            this.opacity50.Click += new System.EventHandler(this.opacity50_Click);
            this.opacity25.Name = "opacity25";
            this.opacity25.ShowShortcutKeys = false;
            this.opacity25.Size = new Size(104, 22);
            this.opacity25.Text = "25";
            this.opacity25.Click += new System.EventHandler(this.opacity25_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(121, 6);
            this.showDetailFormTimer.Interval = 1000;
            this.showDetailFormTimer.Tick += new System.EventHandler(this.showDetailFormTimer_Tick);
            this.hideDetailFormTimer.Interval = 1000;
            this.hideDetailFormTimer.Tick += new System.EventHandler(this.hideDetailFormTimer_Tick);
            this.miniBallControl.BackColor = System.Drawing.Color.White;
            this.miniBallControl.Location = new Point(0, 0);
            this.miniBallControl.Name = "miniBallControl";
            this.miniBallControl.progress = 0f;
            this.miniBallControl.Size = new Size(105, 104);
            this.miniBallControl.speed = 0f;
            this.miniBallControl.TabIndex = 5;
            this.miniBallControl.Text = "miniBallControl";
            this.miniBallControl.VisibleChanged += new System.EventHandler(this.miniBallControl_VisibleChanged);
            this.miniBallControl.DoubleClick += new System.EventHandler(this.miniBallControl_DoubleClick);
            this.miniBallControl.MouseDown += new MouseEventHandler(this.miniBigFormSpace_MouseDown);
            this.miniBallControl.MouseEnter += new System.EventHandler(this.miniBigFormSpace_MouseEnter);
            this.miniBallControl.MouseLeave += new System.EventHandler(this.miniBigFormSpace_MouseLeave);
            this.miniBallControl.MouseMove += new MouseEventHandler(this.miniBigFormSpace_MouseMove);
            this.miniBallControl.MouseUp += new MouseEventHandler(this.miniBigFormSpace_MouseUp);
            this.ball.BackColor = Color.FromArgb(128, 255, 128);
            this.ball.Location = new Point(0, 0);
            this.ball.Name = "ball";
            this.ball.progress = 0f;
            this.ball.Size = new Size(100, 50);
            this.ball.speed = 0f;
            this.ball.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new Size(106, 106);
            base.ContextMenuStrip = this.mainContextMenu;
            base.Controls.Add(this.miniBallControl);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "MiniForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "悬浮球";
            base.TopMost = true;
            base.TransparencyKey = Color.White;
            this.mainContextMenu.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
