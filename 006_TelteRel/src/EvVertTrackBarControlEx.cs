/*
 * Wraps an EvTrackBarControlEx in a three-row table, with a value label above it and a caption
 * label below it, and keeps the value label in step with the track bar. Minimum, maximum and
 * caption are designer properties that cache their value and push it straight into the inner
 * controls. InitializeComponent builds the children, then SetDefaultProperties colors the labels
 * and writes the starting value. After that, the ValueChanged handler updates the label on each
 * change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace TelteRel
{
    [ToolboxItem(true)]
    public partial class EvVertTrackBarControlEx : XtraUserControl
    {
        private int maxValue;
        private int minValue;
        private string trackCaption = "Caption";

        /// <summary>
        /// DefaultValue(0) means the designer writes no code while this is 0. The getter returns
        /// the cached field, not the track bar's current Maximum.
        /// </summary>
        [Browsable(true)]
        [Description("TrackBar最大值")]
        [DefaultValue(0)]
        [Category("ExtendProperties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                evTrackBarControlEx1.Properties.Maximum = maxValue;
            }
        }

        [Browsable(true)]
        [Description("TrackBar最小值")]
        [DefaultValue(0)]
        [Category("ExtendProperties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                evTrackBarControlEx1.Properties.Minimum = minValue;
            }
        }

        [Browsable(true)]
        [Description("TrackBar标题")]
        [DefaultValue("Caption")]
        [Category("ExtendProperties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string TrackCaption
        {
            get { return trackCaption; }
            set
            {
                trackCaption = value;
                labCaption.Text = trackCaption;
            }
        }

        /// <summary>
        /// Content serialization makes the designer save the inner track bar's own settings rather
        /// than a reference to it.
        /// </summary>
        [Browsable(true)]
        [Description("TrackBar控件")]
        [Category("ExtendProperties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EvTrackBarControlEx TrackBar
        {
            get { return evTrackBarControlEx1; }
            set { evTrackBarControlEx1 = value; }
        }

        public EvVertTrackBarControlEx()
        {
            // Must run first: SetDefaultProperties uses labCaption, labValue and the track bar,
            // which are only created here.
            InitializeComponent();
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置EvVertTrackBarControlEx默认属性
        /// </summary>
        public void SetDefaultProperties()
        {
            labCaption.Appearance.ForeColor = Color.Black;
            labValue.Appearance.ForeColor = Color.Black;
            // ValueChanged fires only on later changes, so the starting value is written here,
            // e.g. a value of 5 shows "5".
            labValue.Text = evTrackBarControlEx1.Value.ToString();
        }

        private void evTrackBarControlEx1_ValueChanged(object sender, EventArgs e)
        {
            labValue.Text = (sender as EvTrackBarControlEx).Value.ToString();
        }
    }
}
