// Stands in for the DevExpress library (DevExpress.Utils.Commands): the state a command's UI
// element shows.
namespace DevExpress.Utils.Commands
{
    public interface ICommandUIState
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }
}
