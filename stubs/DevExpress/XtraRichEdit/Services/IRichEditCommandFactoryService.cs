// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the command factory service a RichEditControl creates its commands through; a caller may
// replace it (AddService/RemoveService) to swap in its own commands.
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services
{
    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }

    internal class RichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly RichEditControl control;

        public RichEditCommandFactoryService(RichEditControl control)
        {
            this.control = control;
        }

        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            switch (id)
            {
                case RichEditCommandId.ChangePageColor: return new ChangePageColorCommand(control);
                case RichEditCommandId.FitToPage: return new FitToPageCommand(control);
                default: return null;
            }
        }
    }
}
