using System.ComponentModel;
using DevExpress.XtraEditors;

namespace TelteRel
{
    /// <summary>
    /// The track bar inside EvVertTrackBarControlEx. Its range, orientation and label appearance
    /// are set through Properties by the designer of the control that holds it.
    /// </summary>
    [ToolboxItem(true)]
    public class EvTrackBarControlEx : TrackBarControl
    {
    }
}
