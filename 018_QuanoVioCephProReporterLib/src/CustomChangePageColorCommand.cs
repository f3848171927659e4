/*
 * Extends the editor's page-colour command so that, after the base command sets the page
 * background, the text colour is switched to contrast with it. A black page turns the body text
 * and the first section's odd-page header text white, and a white page turns them black. The
 * custom factory service returns this command in place of the stock one whenever ChangePageColor
 * is requested.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

using System;
using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Utils.Commands;

namespace QuanoVio.CephPro.ReporterLib
{
    //夜晚模式黑色背景字体变白
    public class CustomChangePageColorCommand : ChangePageColorCommand
    {

        public CustomChangePageColorCommand(IRichEditControl control) : base(control) { }

        public override void ForceExecute(ICommandUIState state)
        {
            base.ForceExecute(state);
        }

        protected override void ExecuteCore()
        {
            // The base command runs first, so PageBackColor already holds the newly chosen colour
            // when it is tested below.
            base.ExecuteCore();
            // Colours are compared by their ARGB values, so only a black or white page colour
            // recolours text; any other page colour leaves it as it
            // was.
            if (Control.Document.PageBackColor.ToArgb() == Color.Black.ToArgb())
            {
                // Recolours every character in the main document range within a single
                // Begin/EndUpdateCharacters pair, handing the same properties object back to close
                // the update.
                CharacterProperties charPr = Control.Document.BeginUpdateCharacters(Control.Document.Range);
                charPr.ForeColor = Color.White;
                Control.Document.EndUpdateCharacters(charPr);

                // Only the first section is touched, so the headers of any later sections keep
                // their colour.
                Section section = Control.Document.Sections[0];
                SubDocument headerSub = section.BeginUpdateHeader(HeaderFooterType.Odd);
                CharacterProperties leftcharPr = headerSub.BeginUpdateCharacters(headerSub.Range);
                leftcharPr.ForeColor = Color.White;
                headerSub.EndUpdateCharacters(leftcharPr);
                section.EndUpdateHeader(headerSub);

                // A second update of the same odd-page header repeats the recolouring.
                SubDocument HeaderSub2 = section.BeginUpdateHeader(HeaderFooterType.Odd);
                CharacterProperties rightcharPr = HeaderSub2.BeginUpdateCharacters(HeaderSub2.Range);
                rightcharPr.ForeColor = Color.White;
                HeaderSub2.EndUpdateCharacters(rightcharPr);
                section.EndUpdateHeader(HeaderSub2);
            }
            else if (Control.Document.PageBackColor.ToArgb() == Color.White.ToArgb())
            {
                // Mirrors the black branch, using black text for a white page.
                CharacterProperties charPr = Control.Document.BeginUpdateCharacters(Control.Document.Range);
                charPr.ForeColor = Color.Black;
                Control.Document.EndUpdateCharacters(charPr);

                Section section = Control.Document.Sections[0];
                SubDocument headerSub = section.BeginUpdateHeader(HeaderFooterType.Odd);
                CharacterProperties leftcharPr = headerSub.BeginUpdateCharacters(headerSub.Range);
                leftcharPr.ForeColor = Color.Black;
                headerSub.EndUpdateCharacters(leftcharPr);
                section.EndUpdateHeader(headerSub);

                SubDocument HeaderSub2 = section.BeginUpdateHeader(HeaderFooterType.Odd);
                CharacterProperties rightcharPr = HeaderSub2.BeginUpdateCharacters(HeaderSub2.Range);
                rightcharPr.ForeColor = Color.Black;
                HeaderSub2.EndUpdateCharacters(rightcharPr);
                section.EndUpdateHeader(HeaderSub2);
            }
            
        }
    }
}
