/*
 * Wraps an existing rich-edit command factory. Requests for ChangePageColor get the custom
 * page-colour command bound to the given control, and every other command id is passed on to the
 * wrapped service.
 */
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;

namespace QuanoVio.CephPro.ReporterLib
{
    //夜晚模式黑色背景字体变白
    public class CustomRichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly IRichEditCommandFactoryService service;
        private readonly RichEditControl control;

        public CustomRichEditCommandFactoryService(RichEditControl control, IRichEditCommandFactoryService service)
        {
            // Both arguments are checked here, so a null fails at construction rather than at the
            // first CreateCommand call.
            Guard.ArgumentNotNull(control, "control");
            Guard.ArgumentNotNull(service, "service");
            this.control = control;
            this.service = service;
        }

        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            if (id == RichEditCommandId.ChangePageColor)
                return new CustomChangePageColorCommand(this.control);
            return this.service.CreateCommand(id);
        }
    }
}
