// Stands in for the DevExpress library (DevExpress.XtraEditors.ImageEditor): the image editor
// dialog. It shows the image under a tool bar of commands (rotate, flip, desaturate, undo, redo,
// and those the Showing handlers add); OK keeps the edited image as the result.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors.ImageEditor
{
    public interface IGraphicCommand
    {
        SvgImage Image { get; }
        string ToolTip { get; }
        void Execute(ImageEditorControl editorControl);
    }

    public class ToolMenuControl : Panel
    {
        internal readonly StackPanel Buttons = new StackPanel { Dock = DockStyle.Fill };
        public ToolMenuControl() { Controls.Add(Buttons); }
    }

    public class ImageEditorControl : XtraUserControl
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.DimGray };
        private readonly Stack<Image> undo = new Stack<Image>();
        private readonly Stack<Image> redo = new Stack<Image>();
        private readonly ToolMenuControl menu = new ToolMenuControl { Dock = DockStyle.Fill };

        public ImageEditorControl()
        {
            panelTop = new SidePanel { Dock = DockStyle.Top, Height = 40 };
            panelFooter = new SidePanel { Dock = DockStyle.Bottom, Height = 44 };
            var ok = new SimpleButton { Text = "确定", Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.Location = new Point(panelFooter.Width - ok.Width - 10, (panelFooter.Height - ok.Height) / 2);
            ok.Click += (s, e) => { var form = FindForm(); if (form != null) { form.DialogResult = DialogResult.OK; form.Close(); } };
            panelFooter.Controls.Add(ok);
            panelTop.Controls.Add(menu);
            Controls.Add(picture);
            Controls.Add(panelFooter);
            Controls.Add(panelTop);
        }

        public SidePanel panelTop { get; }
        public SidePanel panelFooter { get; }

        /// <summary>The image as edited so far.</summary>
        public Image Image => picture.Image;

        /// <summary>Starts over with an image, dropping the edit history.</summary>
        public void Init(Image image)
        {
            undo.Clear();
            redo.Clear();
            picture.Image = image;
        }

        /// <summary>Replaces the image by an edited one, keeping the old one for undo.</summary>
        public void Apply(Func<Image, Image> edit)
        {
            if (picture.Image == null) return;
            undo.Push(picture.Image);
            redo.Clear();
            picture.Image = edit(picture.Image);
        }

        internal void Undo() { if (undo.Count > 0) { redo.Push(picture.Image); picture.Image = undo.Pop(); } }
        internal void Redo() { if (redo.Count > 0) { undo.Push(picture.Image); picture.Image = redo.Pop(); } }

        internal void SetCommands(IEnumerable<IGraphicCommand> commands)
        {
            menu.Buttons.Controls.Clear();
            foreach (var command in commands)
            {
                var button = new SimpleButton { Size = new Size(34, 30), ToolTip = command.ToolTip, Tag = command };
                button.ImageOptions.SvgImageSize = new Size(20, 20);
                button.ImageOptions.SvgImage = command.Image;
                if (command.Image == null) button.Text = command.ToolTip;
                if (command.Image == null) button.AutoSize = true;
                button.Click += (s, e) => ((IGraphicCommand)((SimpleButton)s).Tag).Execute(this);
                menu.Buttons.Controls.Add(button);
            }
        }
    }

    public class ImageEditorDialogForm : XtraForm
    {
        internal ImageEditorDialogForm(Image image)
        {
            Size = new Size(800, 600);
            EditorControl = new ImageEditorControl { Dock = DockStyle.Fill };
            EditorControl.Init(image);
            Controls.Add(EditorControl);
        }

        internal ImageEditorControl EditorControl { get; }

        public Image GetResultImage() => EditorControl.Image;
    }

    public class ImageEditorDialogShowingEventArgs : EventArgs
    {
        internal ImageEditorDialogShowingEventArgs(ImageEditorDialogForm form, List<IGraphicCommand> commands) { Form = form; Commands = commands; }
        public ImageEditorDialogForm Form { get; }
        public List<IGraphicCommand> Commands { get; }
    }

    public class ImageEditorDialog : Component
    {
        public event EventHandler<ImageEditorDialogShowingEventArgs> Showing;

        public Image ResultImage { get; private set; }

        public DialogResult ShowDialog(Image image) => ShowDialog(null, image);

        public DialogResult ShowDialog(IWin32Window owner, Image image)
        {
            using (var form = new ImageEditorDialogForm(image))
            {
                var commands = new List<IGraphicCommand>
                {
                    new EditCommand("旋转", img => { var b = new Bitmap(img); b.RotateFlip(RotateFlipType.Rotate90FlipNone); return b; }),
                    new EditCommand("水平翻转", img => { var b = new Bitmap(img); b.RotateFlip(RotateFlipType.RotateNoneFlipX); return b; }),
                    new EditCommand("垂直翻转", img => { var b = new Bitmap(img); b.RotateFlip(RotateFlipType.RotateNoneFlipY); return b; }),
                    new EditCommand("降低饱和度", Desaturate),
                    new HistoryCommand("撤消", c => c.Undo()),
                    new HistoryCommand("重做", c => c.Redo()),
                };
                Showing?.Invoke(this, new ImageEditorDialogShowingEventArgs(form, commands));
                form.EditorControl.SetCommands(commands);
                var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
                if (result == DialogResult.OK) ResultImage = form.GetResultImage();
                return result;
            }
        }

        private static Image Desaturate(Image image)
        {
            var result = new Bitmap(image.Width, image.Height);
            var gray = new ColorMatrix(new[]
            {
                new[] { .299f, .299f, .299f, 0, 0 }, new[] { .587f, .587f, .587f, 0, 0 }, new[] { .114f, .114f, .114f, 0, 0 },
                new[] { 0f, 0, 0, 1, 0 }, new[] { 0f, 0, 0, 0, 1 },
            });
            using (var g = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(gray);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        private sealed class EditCommand : IGraphicCommand
        {
            private readonly Func<Image, Image> edit;
            public EditCommand(string toolTip, Func<Image, Image> edit) { ToolTip = toolTip; this.edit = edit; }
            public SvgImage Image => null;
            public string ToolTip { get; }
            public void Execute(ImageEditorControl editorControl) => editorControl.Apply(edit);
        }

        private sealed class HistoryCommand : IGraphicCommand
        {
            private readonly Action<ImageEditorControl> action;
            public HistoryCommand(string toolTip, Action<ImageEditorControl> action) { ToolTip = toolTip; this.action = action; }
            public SvgImage Image => null;
            public string ToolTip { get; }
            public void Execute(ImageEditorControl editorControl) => action(editorControl);
        }
    }
}
