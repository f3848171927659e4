// Stands in for the DevExpress library (DevExpress.Utils.Commands), which no registry serves: the
// state a command runs with (the rich edit commands read the value chosen in their bar item).
namespace DevExpress.Utils.Commands
{
    public interface ICommandUIState
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }

    public class DefaultCommandUIState : ICommandUIState
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object EditValue { get; set; }
    }
}
