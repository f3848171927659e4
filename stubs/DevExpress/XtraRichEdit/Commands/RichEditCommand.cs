// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the commands the program runs or replaces (page colour, fit to page) and their ids.
using System.Drawing;
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId { None, ChangePageColor, FitToPage, FileSaveAs, EditPageHeader }

    public abstract class RichEditCommand
    {
        protected RichEditCommand(IRichEditControl control)
        {
            Control = control;
        }

        public IRichEditControl Control { get; }

        /// <summary>The state the command runs with, set by ForceExecute.</summary>
        protected ICommandUIState State { get; private set; }

        public virtual ICommandUIState CreateDefaultCommandUIState() => new CommandUIState();

        public virtual void Execute() => ForceExecute(CreateDefaultCommandUIState());

        public virtual void ForceExecute(ICommandUIState state)
        {
            State = state;
            ExecuteCore();
        }

        protected abstract void ExecuteCore();
    }

    /// <summary>Sets the page colour to the colour in the state's EditValue.</summary>
    public class ChangePageColorCommand : RichEditCommand
    {
        public ChangePageColorCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore()
        {
            if (State?.EditValue is Color color)
                Control.Document.PageBackColor = color;
        }
    }

    /// <summary>Zooms the view so that a page fits; the plain view shows the text at its own size.</summary>
    public class FitToPageCommand : RichEditCommand
    {
        public FitToPageCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore()
        {
            if (Control is RichEditControl c) c.Box.ZoomFactor = 1f;
        }
    }

    internal class CommandUIState : ICommandUIState
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object EditValue { get; set; }
    }
}
