// Plain stand-in for lxzh.MainForm, the screenshot tool's window, which no registry serves: it
// holds the program's two callbacks and takes no screenshot.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lxzh
{
    public class MainForm : Form
    {
        public MainForm(int language)
        {
        }

        /// <summary>Called with a captured picture to send.</summary>
        public Action<Bitmap> GetBitmapEventHandler { get; set; }

        /// <summary>Called with a captured picture to save.</summary>
        public Action<Bitmap> SaveBitmapEventHandler { get; set; }
    }
}
