// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the RichEditControl. Its Document is a .docx held in memory (see API.Native); the control shows
// the document's text in a plain WinForms RichTextBox, and typing there edits the document.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Menu;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Doc }

    public enum RichEditRulerVisibility { Auto, Visible, Hidden }

    public enum RichEditViewType { PrintLayout, Draft, Simple }

    public enum DocumentLayoutUnit { Document, Twip, Pixel }

    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }

    public interface IRichEditControl
    {
        Document Document { get; }
    }

    public class DocumentSaveOptions
    {
        public string CurrentFileName { get; set; } = "";
        public string DefaultFileName { get; set; } = "Document";
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditBehaviorOptions
    {
        public DocumentCapability ShowPopupMenu { get; set; }
    }

    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
    }

    public class SimpleView
    {
        private readonly RichEditControl owner;
        internal SimpleView(RichEditControl owner) { this.owner = owner; }

        public Color BackColor
        {
            get => owner.Box.BackColor;
            set { if (!value.IsEmpty) owner.Box.BackColor = Color.FromArgb(255, value); }
        }
    }

    public class RichEditViewRepository
    {
        internal RichEditViewRepository(RichEditControl owner) { SimpleView = new SimpleView(owner); }
        public SimpleView SimpleView { get; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(RichEditPopupMenu menu) { Menu = menu; }
        public RichEditPopupMenu Menu { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class RichEditControl : Control, IRichEditControl, IPrintable
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private string shown = "";
        private bool syncing, editing, modified;

        public RichEditControl()
        {
            Box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, HideSelection = false, DetectUrls = false };
            Controls.Add(Box);
            Document = new Document();
            Document.ContentChanged += (s, e) => OnDocumentChanged();
            Document.SelectionGetter = () => Document.CreateRange(Math.Min(Box.SelectionStart, Document.Range.Length), Box.SelectionLength);
            Document.SelectionSetter = r => Box.Select(r.Start.ToInt(), r.Length);
            Box.TextChanged += (s, e) => OnBoxTextChanged();
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowPopupMenu(e.Location); };
            Box.DragOver += (s, e) => OnDragOver(e);
            Box.DragDrop += (s, e) => OnDragDrop(e);
            Box.DragEnter += (s, e) => OnDragEnter(e);
            Views = new RichEditViewRepository(this);
            services[typeof(IRichEditCommandFactoryService)] = new RichEditCommandFactoryService(this);
            ShowDocument();
        }

        internal RichTextBox Box { get; }

        public Document Document { get; }

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViewRepository Views { get; }

        public RichEditViewType ActiveViewType { get; set; }

        public DocumentLayoutUnit LayoutUnit { get; set; }

        public bool ReadOnly
        {
            get => Box.ReadOnly;
            set => Box.ReadOnly = value;
        }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set { base.AllowDrop = value; Box.AllowDrop = value; }
        }

        public bool Modified
        {
            get => modified;
            set
            {
                if (modified == value) return;
                modified = value;
                ModifiedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The document's text; setting it replaces the whole content.</summary>
        public override string Text
        {
            get => Document?.Text ?? "";
            set
            {
                Document.Delete(Document.Range);
                Document.InsertText(Document.Range.Start, value ?? "");
            }
        }

        public event EventHandler ContentChanged;
        public event EventHandler ModifiedChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        #region Documents

        public bool LoadDocument(string fileName)
        {
            try
            {
                Document.LoadDocument(fileName);
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException
                                       || ex is FormatException || ex is global::DocumentFormat.OpenXml.Packaging.OpenXmlPackageException)
            {
                return false;
            }
            Options.DocumentSaveOptions.CurrentFileName = fileName;
            Modified = false;
            return true;
        }

        public bool LoadDocument(string fileName, DocumentFormat format) => LoadDocument(fileName);

        public bool LoadDocument(Stream stream)
        {
            try
            {
                Document.LoadDocument(stream);
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is FormatException
                                       || ex is global::DocumentFormat.OpenXml.Packaging.OpenXmlPackageException)
            {
                return false;
            }
            Modified = false;
            return true;
        }

        public bool LoadDocument(Stream stream, DocumentFormat format) => LoadDocument(stream);

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            Document.SaveDocument(fileName, format);
            Options.DocumentSaveOptions.CurrentFileName = fileName;
            Modified = false;
        }

        public void SaveDocument(Stream stream, DocumentFormat format) => Document.SaveDocument(stream, format);

        public bool CreateNewDocument(bool raiseInvalidOperation = false)
        {
            Document.CreateNew();
            Options.DocumentSaveOptions.CurrentFileName = "";
            Modified = false;
            return true;
        }

        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            options = options ?? new PdfExportOptions();
            new PdfRenderer(Document.Package, Document.PageBackColor).Write(stream, options.DocumentOptions.Author, options.Compressed);
        }

        public void ExportToPdf(Stream stream) => ExportToPdf(stream, new PdfExportOptions());

        public void ExportToPdf(string fileName)
        {
            using (var fs = File.Create(fileName)) ExportToPdf(fs);
        }

        public void BeginUpdate() => Document.BeginUpdate();

        public void EndUpdate() => Document.EndUpdate();

        public void ClearUndo() => Box.ClearUndo();

        #endregion

        #region Services

        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out var s) ? (T)s : null;

        public void AddService(Type serviceType, object serviceInstance) => services[serviceType] = serviceInstance;

        public void RemoveService(Type serviceType) => services.Remove(serviceType);

        /// <summary>Runs a command through the command factory service (which a caller may have replaced).</summary>
        internal void ExecuteCommand(RichEditCommandId id, object value)
        {
            var command = GetService<IRichEditCommandFactoryService>()?.CreateCommand(id);
            if (command == null) return;
            var state = command.CreateDefaultCommandUIState();
            state.EditValue = value;
            command.ForceExecute(state);
        }

        #endregion

        #region Showing and typing

        private static string Display(Document d)
        {
            var raw = d.Story.RawText;
            return raw.Length == 0 ? "" : raw.Substring(0, raw.Length - 1).Replace('\r', '\n');
        }

        private void OnDocumentChanged()
        {
            if (!editing)
            {
                ShowDocument();
                Modified = !Document.Loading;
            }
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowDocument()
        {
            syncing = true;
            try
            {
                int sel = Box.SelectionStart;
                shown = Display(Document);
                Box.Text = shown;
                Box.BackColor = Document.PageBackColor.IsEmpty ? SystemColors.Window : Color.FromArgb(255, Document.PageBackColor);
                Box.SelectionStart = Math.Min(sel, shown.Length);
            }
            finally
            {
                syncing = false;
            }
        }

        /// <summary>Applies what was typed: the changed middle of the text is replaced in the document.</summary>
        private void OnBoxTextChanged()
        {
            if (syncing) return;
            var now = Box.Text.Replace("\r\n", "\n");
            int p = 0;
            while (p < shown.Length && p < now.Length && shown[p] == now[p]) p++;
            int s = 0;
            while (s < shown.Length - p && s < now.Length - p && shown[shown.Length - 1 - s] == now[now.Length - 1 - s]) s++;
            editing = true;
            try
            {
                if (shown.Length - s - p > 0) Document.Delete(Document.CreateRange(p, shown.Length - s - p));
                var inserted = now.Substring(p, now.Length - s - p);
                if (inserted.Length > 0) Document.InsertText(Document.CreatePosition(p), inserted);
            }
            finally
            {
                editing = false;
            }
            shown = now;
            Modified = true;
        }

        private void ShowPopupMenu(Point location)
        {
            if (Options.Behavior.ShowPopupMenu == DocumentCapability.Disabled || Options.Behavior.ShowPopupMenu == DocumentCapability.Hidden)
                return;
            var args = new PopupMenuShowingEventArgs(new RichEditPopupMenu(this));
            PopupMenuShowing?.Invoke(this, args);
            args.Menu?.Show(Box, location);
        }

        #endregion
    }
}
