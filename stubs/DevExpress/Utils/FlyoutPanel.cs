// Stands in for the DevExpress library (DevExpress.Utils): a panel that flies out beside its owner
// control (in a drop-down) and closes when the user clicks elsewhere.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class FlyoutPanel : XtraEditors.PanelControl
    {
        private ToolStripDropDown dropDown;

        public Control OwnerControl { get; set; }

        /// <summary>Kept for the designer code of panels made as user controls; the panel is not scaled.</summary>
        public SizeF AutoScaleDimensions { get; set; }
        public AutoScaleMode AutoScaleMode { get; set; }

        public void ShowBeakForm()
        {
            dropDown?.Close();
            var host = new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = Size };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => { Visible = false; Parent = null; };
            Visible = true;
            if (OwnerControl != null) dropDown.Show(OwnerControl, new Point(0, OwnerControl.Height));
            else dropDown.Show(Cursor.Position);
        }

    }
}
