// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the Document API (documents, sub-documents, positions, ranges, character and paragraph
// properties). The document is a .docx package held in memory and edited through
// DocumentFormat.OpenXml; loading and saving read and write that package.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.VariantTypes;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition
    {
        internal DocumentPosition(SubDocument doc, int pos)
        {
            Doc = doc;
            Pos = pos;
        }

        internal SubDocument Doc { get; }
        internal int Pos { get; }

        public int ToInt() => Pos;

        public override string ToString() => Pos.ToString();
    }

    public class DocumentRange
    {
        internal DocumentRange(SubDocument doc, int start, int length)
        {
            Doc = doc;
            StartPos = start;
            Length = Math.Max(0, length);
        }

        internal SubDocument Doc { get; }
        internal int StartPos { get; }
        public int Length { get; }
        public DocumentPosition Start => new DocumentPosition(Doc, StartPos);
        public DocumentPosition End => new DocumentPosition(Doc, StartPos + Length);

        public SubDocument BeginUpdateDocument() => Doc;

        public void EndUpdateDocument(SubDocument document) => document.Changed();
    }

    public enum SearchOptions { None = 0, CaseSensitive = 1, WholeWord = 2 }

    public enum ParagraphAlignment { Left, Right, Center, Justify }

    public enum HeaderFooterType { First = 0, Primary = 1, Odd = 1, Even = 2 }

    public enum EndnotePosition { EndOfSection, EndOfDocument }

    /// <summary>Character formatting for a range: the values set are applied on EndUpdateCharacters.</summary>
    public class CharacterProperties
    {
        internal DocumentRange Range;
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public Color? ForeColor { get; set; }
    }

    public class ParagraphProperties
    {
        internal DocumentRange Range;
        public ParagraphAlignment? Alignment { get; set; }
    }

    /// <summary>A story of the document: the main text, a header, a footer or a text box.</summary>
    public class SubDocument
    {
        private int updateLevel;
        private bool changedInUpdate;

        internal SubDocument(Document owner, Story story)
        {
            Owner = owner ?? (Document)this;
            Story = story;
        }

        internal Document Owner { get; }
        internal Story Story { get; set; }

        public DocumentRange Range => new DocumentRange(this, 0, Story.Length);

        public ShapeCollection Shapes => new ShapeCollection(this);

        public TableCollection Tables => new TableCollection(this);

        public ParagraphCollection Paragraphs => new ParagraphCollection(this);

        public DocumentPosition CreatePosition(int start) => new DocumentPosition(this, Math.Max(0, Math.Min(start, Story.Length)));

        public DocumentRange CreateRange(int start, int length) => new DocumentRange(this, start, length);

        public string GetText(DocumentRange range) =>
            Story.RawText.Substring(range.StartPos, Math.Min(range.Length, Story.Length - range.StartPos)).Replace("\r", "\r\n");

        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            int n = Story.InsertText(pos.Pos, text);
            Changed();
            return new DocumentRange(this, pos.Pos, n);
        }

        public void Delete(DocumentRange range)
        {
            Story.Delete(range.StartPos, range.Length);
            Changed();
        }

        public DocumentRange Replace(DocumentRange range, string text)
        {
            int n = Story.InsertText(range.StartPos, text, true);
            Story.Delete(range.StartPos + n, range.Length);
            Changed();
            return new DocumentRange(this, range.StartPos, n);
        }

        /// <summary>Replaces every occurrence of find; returns how many were replaced.</summary>
        public int ReplaceAll(string find, string replaceWith, SearchOptions options)
        {
            if (string.IsNullOrEmpty(find)) return 0;
            var text = Story.RawText;
            var cmp = (options & SearchOptions.CaseSensitive) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var found = new List<int>();
            for (int i = text.IndexOf(find, cmp); i >= 0; i = text.IndexOf(find, i + find.Length, cmp))
            {
                if ((options & SearchOptions.WholeWord) != 0
                    && (i > 0 && char.IsLetterOrDigit(text[i - 1]) || i + find.Length < text.Length && char.IsLetterOrDigit(text[i + find.Length])))
                    continue;
                found.Add(i);
            }
            for (int k = found.Count - 1; k >= 0; k--)
            {
                int n = Story.InsertText(found[k], replaceWith ?? "", true);
                Story.Delete(found[k] + n, find.Length);
            }
            if (found.Count > 0) Changed();
            return found.Count;
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties { Range = range };

        public void EndUpdateCharacters(CharacterProperties cp)
        {
            var (runs, marks) = Story.Isolate(cp.Range.StartPos, cp.Range.StartPos + cp.Range.Length);
            foreach (var r in runs)
                Formatting.Apply(r.RunProperties ?? r.PrependChild(new W.RunProperties()), cp);
            foreach (var p in marks)
            {
                var pPr = Formatting.EnsurePPr(p);
                var mark = pPr.ParagraphMarkRunProperties ?? (pPr.ParagraphMarkRunProperties = new W.ParagraphMarkRunProperties());
                Formatting.Apply(mark, cp);
            }
            Story.Invalidate();
            Changed();
        }

        public ParagraphProperties BeginUpdateParagraphs(DocumentRange range) => new ParagraphProperties { Range = range };

        public void EndUpdateParagraphs(ParagraphProperties pp)
        {
            foreach (var p in Story.ParagraphsIn(pp.Range.StartPos, pp.Range.StartPos + pp.Range.Length))
            {
                if (pp.Alignment != null)
                    Formatting.EnsurePPr(p).Justification = new W.Justification { Val = Formatting.Justify(pp.Alignment.Value) };
            }
            Changed();
        }

        public void BeginUpdate() => updateLevel++;

        public void EndUpdate()
        {
            if (updateLevel > 0 && --updateLevel == 0 && changedInUpdate)
            {
                changedInUpdate = false;
                Owner.RaiseChanged();
            }
        }

        internal void Changed()
        {
            Story.Invalidate();
            if (updateLevel > 0 || Owner.updateLevelOwner > 0) changedInUpdate = true;
            else Owner.RaiseChanged();
        }
    }

    /// <summary>The main document: a .docx package in memory.</summary>
    public class Document : SubDocument
    {
        private MemoryStream buffer;
        private WordprocessingDocument package;
        private Color pageBackColor = Color.Empty;
        internal int updateLevelOwner;
        internal readonly Dictionary<string, Image> NativeImages = new Dictionary<string, Image>();

        internal Document() : base(null, null)
        {
            CreateNew();
        }

        internal event EventHandler ContentChanged;

        /// <summary>True while ContentChanged reports a newly loaded or created document.</summary>
        internal bool Loading { get; private set; }

        internal MainDocumentPart MainPart => package.MainDocumentPart;

        internal WordprocessingDocument Package => package;

        public string Text => Story.RawText.Length == 0 ? "" : Story.RawText.Substring(0, Story.RawText.Length - 1).Replace("\r", "\r\n");

        public SectionCollection Sections => new SectionCollection(this);

        public DocumentCustomProperties CustomProperties => new DocumentCustomProperties(this);

        public EndnotePosition EndnotePosition { get; set; }

        /// <summary>The range the owning control has selected (the document start when none).</summary>
        public DocumentRange Selection
        {
            get => SelectionGetter?.Invoke() ?? new DocumentRange(this, 0, 0);
            set => SelectionSetter?.Invoke(value);
        }

        internal Func<DocumentRange> SelectionGetter;
        internal Action<DocumentRange> SelectionSetter;

        public Color PageBackColor
        {
            get => pageBackColor;
            set
            {
                pageBackColor = value;
                var doc = MainPart.Document;
                doc.DocumentBackground = value.IsEmpty ? null : new W.DocumentBackground { Color = Formatting.Hex(value) };
                Changed();
            }
        }

        public new void BeginUpdate() => updateLevelOwner++;

        public new void EndUpdate()
        {
            if (updateLevelOwner > 0 && --updateLevelOwner == 0) RaiseChanged();
        }

        internal void RaiseChanged()
        {
            Story.Invalidate();
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        #region Load / save

        internal void CreateNew()
        {
            var ms = new MemoryStream();
            using (var doc = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.Document = new W.Document(new W.Body(new W.Paragraph(),
                    new W.SectionProperties(
                        new W.PageSize { Width = 11906, Height = 16838 },
                        new W.PageMargin { Top = 1440, Right = 1800, Bottom = 1440, Left = 1800, Header = 851, Footer = 992, Gutter = 0 })));
            }
            Open(ms.ToArray());
        }

        /// <summary>Loads a .docx (or a plain text file, by extension) from a file.</summary>
        public void LoadDocument(string fileName)
        {
            if (string.Equals(Path.GetExtension(fileName), ".txt", StringComparison.OrdinalIgnoreCase))
            {
                CreateNew();
                InsertText(Range.Start, File.ReadAllText(fileName));
                return;
            }
            Open(File.ReadAllBytes(fileName));
        }

        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            Open(ms.ToArray());
        }

        public void LoadDocument(Stream stream, DocumentFormat format) => LoadDocument(stream);

        public void LoadDocument(string fileName, DocumentFormat format) => LoadDocument(fileName);

        private void Open(byte[] bytes)
        {
            var ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            ms.Position = 0;
            var pkg = WordprocessingDocument.Open(ms, true);
            if (pkg.MainDocumentPart?.Document?.Body == null)
            {
                pkg.Dispose();
                throw new InvalidDataException("The file is not a Word document.");
            }
            package?.Dispose();
            buffer = ms;
            package = pkg;
            NativeImages.Clear();
            var body = MainPart.Document.Body;
            if (!body.Elements<W.Paragraph>().Any() && !body.Elements<W.Table>().Any())
                body.InsertAt(new W.Paragraph(), 0);
            var bg = MainPart.Document.DocumentBackground?.Color?.Value;
            pageBackColor = Formatting.ParseColor(bg);
            Story = new Story(body, MainPart);
            Loading = true;
            try { RaiseChanged(); }
            finally { Loading = false; }
        }

        /// <summary>The document as .docx bytes.</summary>
        internal byte[] ToDocx()
        {
            var ms = new MemoryStream();
            using (package.Clone(ms, true)) { }
            return ms.ToArray();
        }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            File.WriteAllBytes(fileName, Export(format));
        }

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            var bytes = Export(format);
            stream.Write(bytes, 0, bytes.Length);
        }

        private byte[] Export(DocumentFormat format)
        {
            if (format == DocumentFormat.PlainText)
                return System.Text.Encoding.UTF8.GetBytes(Text);
            return ToDocx();
        }

        #endregion

        internal SubDocument HeaderFooter(W.SectionProperties sectPr, HeaderFooterType type, bool header)
        {
            var kind = type == HeaderFooterType.First ? W.HeaderFooterValues.First
                : type == HeaderFooterType.Even ? W.HeaderFooterValues.Even : W.HeaderFooterValues.Default;
            OpenXmlPart part = null;
            if (header)
            {
                var reference = sectPr.Elements<W.HeaderReference>().FirstOrDefault(h => (h.Type?.Value ?? W.HeaderFooterValues.Default) == kind);
                if (reference != null) part = MainPart.GetPartById(reference.Id);
                else
                {
                    var hp = MainPart.AddNewPart<HeaderPart>();
                    hp.Header = new W.Header(new W.Paragraph());
                    sectPr.PrependChild(new W.HeaderReference { Type = kind, Id = MainPart.GetIdOfPart(hp) });
                    part = hp;
                }
                return new SubDocument(this, new Story(((HeaderPart)part).Header, part));
            }
            var fref = sectPr.Elements<W.FooterReference>().FirstOrDefault(h => (h.Type?.Value ?? W.HeaderFooterValues.Default) == kind);
            if (fref != null) part = MainPart.GetPartById(fref.Id);
            else
            {
                var fp = MainPart.AddNewPart<FooterPart>();
                fp.Footer = new W.Footer(new W.Paragraph());
                var after = sectPr.Elements<W.HeaderReference>().LastOrDefault();
                var fr = new W.FooterReference { Type = kind, Id = MainPart.GetIdOfPart(fp) };
                if (after != null) after.InsertAfterSelf(fr); else sectPr.PrependChild(fr);
                part = fp;
            }
            return new SubDocument(this, new Story(((FooterPart)part).Footer, part));
        }

        internal CustomFilePropertiesPart CustomPart(bool create)
        {
            var part = package.CustomFilePropertiesPart;
            if (part == null && create)
            {
                part = package.AddCustomFilePropertiesPart();
                part.Properties = new Properties();
            }
            return part;
        }
    }

    public class DocumentCustomProperties
    {
        private const string FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        private readonly Document document;

        internal DocumentCustomProperties(Document document)
        {
            this.document = document;
        }

        private IEnumerable<CustomDocumentProperty> Items =>
            document.CustomPart(false)?.Properties?.Elements<CustomDocumentProperty>() ?? Enumerable.Empty<CustomDocumentProperty>();

        public int Count => Items.Count();

        public object this[string name]
        {
            get => Items.FirstOrDefault(p => p.Name == name)?.InnerText;
            set => Add(name, value);
        }

        public void Add(string name, object value)
        {
            var props = document.CustomPart(true).Properties;
            props.Elements<CustomDocumentProperty>().FirstOrDefault(p => p.Name == name)?.Remove();
            int pid = props.Elements<CustomDocumentProperty>().Select(p => p.PropertyId?.Value ?? 1).DefaultIfEmpty(1).Max() + 1;
            props.AppendChild(new CustomDocumentProperty(new VTLPWSTR(value?.ToString() ?? ""))
            {
                FormatId = FormatId,
                PropertyId = pid,
                Name = name
            });
        }

        public void Clear() => document.CustomPart(false)?.Properties?.RemoveAllChildren<CustomDocumentProperty>();
    }

    public class Paragraph
    {
        private readonly SubDocument doc;

        internal Paragraph(SubDocument doc, W.Paragraph element)
        {
            this.doc = doc;
            Element = element;
        }

        internal W.Paragraph Element { get; }

        public DocumentRange Range
        {
            get
            {
                var s = doc.Story.Span(Element);
                return new DocumentRange(doc, s[0], s[1] - s[0] + 1);
            }
        }
    }

    public class ParagraphCollection : IEnumerable<Paragraph>
    {
        private readonly SubDocument doc;

        internal ParagraphCollection(SubDocument doc)
        {
            this.doc = doc;
        }

        public int Count => doc.Story.Paragraphs.Count();

        public Paragraph this[int index] => new Paragraph(doc, doc.Story.Paragraphs.ElementAt(index));

        public IEnumerator<Paragraph> GetEnumerator() => doc.Story.Paragraphs.ToList().Select(p => new Paragraph(doc, p)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SectionPage
    {
        private readonly W.SectionProperties sectPr;

        internal SectionPage(W.SectionProperties sectPr)
        {
            this.sectPr = sectPr;
        }

        /// <summary>Page width in document units (1/300 inch).</summary>
        public float Width => (sectPr.GetFirstChild<W.PageSize>()?.Width?.Value ?? 11906) / 4.8f;

        public float Height => (sectPr.GetFirstChild<W.PageSize>()?.Height?.Value ?? 16838) / 4.8f;
    }

    public class Section
    {
        private readonly Document document;

        internal Section(Document document, W.SectionProperties sectPr)
        {
            this.document = document;
            Element = sectPr;
        }

        internal W.SectionProperties Element { get; }

        public SectionPage Page => new SectionPage(Element);

        public SubDocument BeginUpdateHeader(HeaderFooterType type) => document.HeaderFooter(Element, type, true);

        public void EndUpdateHeader(SubDocument document) => document.Changed();

        public SubDocument BeginUpdateHeader() => BeginUpdateHeader(HeaderFooterType.Primary);

        public SubDocument BeginUpdateFooter(HeaderFooterType type) => document.HeaderFooter(Element, type, false);

        public SubDocument BeginUpdateFooter() => BeginUpdateFooter(HeaderFooterType.Primary);

        public void EndUpdateFooter(SubDocument document) => document.Changed();
    }

    public class SectionCollection : IEnumerable<Section>
    {
        private readonly Document document;

        internal SectionCollection(Document document)
        {
            this.document = document;
        }

        private List<W.SectionProperties> Items
        {
            get
            {
                var body = document.MainPart.Document.Body;
                var list = body.Descendants<W.SectionProperties>().ToList();
                if (list.Count == 0)
                {
                    var s = new W.SectionProperties(new W.PageSize { Width = 11906, Height = 16838 });
                    body.AppendChild(s);
                    list.Add(s);
                }
                return list;
            }
        }

        public int Count => Items.Count;

        public Section this[int index] => new Section(document, Items[index]);

        public IEnumerator<Section> GetEnumerator() => Items.Select(s => new Section(document, s)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Writes run, paragraph and cell formatting in the order the schema asks for.</summary>
    internal static class Formatting
    {
        private static readonly Type[] RunOrder =
        {
            typeof(W.Inserted), typeof(W.Deleted), typeof(W.RunStyle), typeof(W.RunFonts), typeof(W.Bold),
            typeof(W.BoldComplexScript), typeof(W.Italic), typeof(W.ItalicComplexScript), typeof(W.Caps),
            typeof(W.SmallCaps), typeof(W.Strike), typeof(W.DoubleStrike), typeof(W.Outline), typeof(W.Shadow),
            typeof(W.Emboss), typeof(W.Imprint), typeof(W.NoProof), typeof(W.SnapToGrid), typeof(W.Vanish),
            typeof(W.WebHidden), typeof(W.Color), typeof(W.Spacing), typeof(W.CharacterScale), typeof(W.Kern),
            typeof(W.Position), typeof(W.FontSize), typeof(W.FontSizeComplexScript)
        };

        public static void Apply(OpenXmlCompositeElement rPr, CharacterProperties cp)
        {
            if (cp.FontName != null)
                Set(rPr, new W.RunFonts { Ascii = cp.FontName, HighAnsi = cp.FontName, EastAsia = cp.FontName, ComplexScript = cp.FontName });
            if (cp.FontSize != null)
            {
                var half = ((int)Math.Round(cp.FontSize.Value * 2)).ToString();
                Set(rPr, new W.FontSize { Val = half });
                Set(rPr, new W.FontSizeComplexScript { Val = half });
            }
            if (cp.ForeColor != null)
                Set(rPr, new W.Color { Val = Hex(cp.ForeColor.Value) });
        }

        private static void Set(OpenXmlCompositeElement parent, OpenXmlElement el)
        {
            foreach (var old in parent.ChildElements.Where(c => c.GetType() == el.GetType()).ToList()) old.Remove();
            int idx = Array.IndexOf(RunOrder, el.GetType());
            var next = parent.ChildElements.FirstOrDefault(c =>
            {
                int i = Array.IndexOf(RunOrder, c.GetType());
                return i < 0 || i > idx;
            });
            if (next != null) next.InsertBeforeSelf(el); else parent.AppendChild(el);
        }

        public static W.ParagraphProperties EnsurePPr(W.Paragraph p) =>
            p.ParagraphProperties ?? p.PrependChild(new W.ParagraphProperties());

        public static W.JustificationValues Justify(ParagraphAlignment a) =>
            a == ParagraphAlignment.Center ? W.JustificationValues.Center
            : a == ParagraphAlignment.Right ? W.JustificationValues.Right
            : a == ParagraphAlignment.Justify ? W.JustificationValues.Both : W.JustificationValues.Left;

        public static string Hex(Color c) => $"{c.R:X2}{c.G:X2}{c.B:X2}";

        public static Color ParseColor(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex == "auto" || hex.Length != 6) return Color.Empty;
            try { return Color.FromArgb(Convert.ToInt32(hex, 16) | unchecked((int)0xFF000000)); }
            catch (FormatException) { return Color.Empty; }
        }
    }
}
