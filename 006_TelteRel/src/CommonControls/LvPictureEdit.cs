/*
 * Preconfigures a DevExpress picture box as a borderless image display that does not take focus
 * and has no context menu.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvPictureEdit : PictureEdit
    {
        public LvPictureEdit()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvPictureEdit默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Properties.BorderStyle = BorderStyles.NoBorder;
            Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            // Zoom scales the image to fit while keeping its aspect ratio, e.g. a 200x100 image in
            // a 100x100 box draws at 100x50.
            Properties.SizeMode = PictureSizeMode.Zoom;
            Properties.AllowFocused = false;
            // Hiding the menu removes the built-in commands for cutting, copying, pasting and
            // loading images.
            Properties.ShowMenu = false;
        }
    }
}
