/*
 * Shows an image in a borderless form sized to it. After a short delay it captures the whole
 * primary screen and opens FrmFreezeScreenPrototype on the capture, with this form's screen area
 * as bounds and a centered 9:16 starting selection. A confirmed crop is stored in picImage and the
 * form closes with Yes; any other result closes it with No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.ImageUtility;
using QuanoVio.CephPro.PatientDataControl;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmImageEditPrototype : DevExpress.XtraEditors.XtraForm
    {
        private Rectangle peRect;
        private Rectangle iniRect;
        private DateTime beginTime;

        /// <summary>
        /// 平静图像
        /// </summary>
        public Image picImage;

        public FrmImageEditPrototype()
        {
            InitializeComponent();
        }
        public FrmImageEditPrototype(Image image)
            : this()
        {
            this.Width = image.Width + 2;
            this.Height = image.Height + 2;
            this.peImage.Image = image;
            beginTime = DateTime.Now;
        }

        private void CreateRect()
        {
            peRect.Location = this.Location;
            peRect.Width = peImage.Width;
            peRect.Height = peImage.Height;
            // Takes the largest 9:16 rectangle that fits and centers it. Example: 800x800 gives
            // 800/9=88 > 800/16=50, so 450x800, 175 pixels right of peRect's left. Because of
            // integer division, other sizes only approximate 9:16.
            if ((peImage.Width / 9) > (peImage.Height / 16))
            {
                iniRect.Width = peImage.Height / 16 * 9;
                iniRect.Height = peImage.Height;
            }
            else
            {
                iniRect.Width = peImage.Width;
                iniRect.Height = peImage.Width / 9 * 16;
            }
            iniRect.Location = new Point(peRect.Location.X + (peImage.Width - iniRect.Width) / 2,
                peRect.Location.Y + (peImage.Height - iniRect.Height) / 2);
        }

        private void timerDlay_Tick(object sender, EventArgs e)
        {
            // The timer is stopped so the capture and the dialog run only once.
            if ((DateTime.Now - beginTime).TotalMilliseconds > 200)
            {
                timerDlay.Enabled = false;

                var DestImage = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);

                //以DestImage作为截取的图片内容 
                var DestGraphics = System.Drawing.Graphics.FromImage(DestImage);
                DestGraphics.CopyFromScreen(0, 0, 0, 0, new Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height));
                CreateRect();

                using (var fscp = new FrmFreezeScreenPrototype(DestImage, peRect, iniRect))
                {
                    if (fscp.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        picImage = fscp.ResultImage;
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        return;
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }
        }
    }
}
