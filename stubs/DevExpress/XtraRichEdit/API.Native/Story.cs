// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the editing core under the Document API. A story (body, header, footer or text box) is edited
// in place in its Open XML (DocumentFormat.OpenXml) element tree. Positions count characters as
// the real library does: one per character, one per picture or shape anchor, and one per
// paragraph mark.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.API.Native
{
    internal enum AtomKind { Char, Object, Mark }

    /// <summary>One position of a story: a character, an object (drawing) or a paragraph mark.</summary>
    internal sealed class Atom
    {
        public AtomKind Kind;
        public W.Paragraph Para;
        public W.Text Text;          // a character of a w:t
        public int Offset;
        public OpenXmlElement Elem;  // a tab or break, or the object element, inside a run
        public char Ch;
    }

    internal sealed class Story
    {
        private List<Atom> atoms;
        private Dictionary<OpenXmlElement, int[]> spans;   // paragraph or table -> {first, last}

        public Story(OpenXmlElement root, OpenXmlPart part)
        {
            Root = root;
            Part = part;
        }

        /// <summary>Body, Header, Footer or TextBoxContent.</summary>
        public OpenXmlElement Root { get; }
        public OpenXmlPart Part { get; }

        public void Invalidate() { atoms = null; }

        public List<Atom> Atoms
        {
            get
            {
                if (atoms == null)
                {
                    atoms = new List<Atom>();
                    spans = new Dictionary<OpenXmlElement, int[]>();
                    WalkBlocks(Root);
                }
                return atoms;
            }
        }

        public int Length => Atoms.Count;

        public int[] Span(OpenXmlElement block)
        {
            var _ = Atoms;
            return spans.TryGetValue(block, out var s) ? s : null;
        }

        private void WalkBlocks(OpenXmlElement container)
        {
            foreach (var child in container.ChildElements)
            {
                int first = atoms.Count;
                if (child is W.Paragraph p)
                {
                    WalkInline(p, p);
                    atoms.Add(new Atom { Kind = AtomKind.Mark, Para = p, Ch = '\r' });
                }
                else if (child is W.Table t)
                {
                    foreach (var row in t.Elements<W.TableRow>())
                        foreach (var cell in row.Elements<W.TableCell>())
                        {
                            int cellFirst = atoms.Count;
                            WalkBlocks(cell);
                            spans[cell] = new[] { cellFirst, atoms.Count - 1 };
                        }
                }
                else if (child is W.SdtBlock sdt && sdt.SdtContentBlock != null)
                    WalkBlocks(sdt.SdtContentBlock);
                else
                    continue;
                spans[child] = new[] { first, atoms.Count - 1 };
            }
        }

        private void WalkInline(OpenXmlElement parent, W.Paragraph p)
        {
            foreach (var child in parent.ChildElements)
            {
                if (child is W.Run r)
                {
                    foreach (var rc in r.ChildElements)
                    {
                        if (rc is W.Text t)
                            for (int i = 0; i < t.Text.Length; i++)
                                atoms.Add(new Atom { Kind = AtomKind.Char, Para = p, Text = t, Offset = i, Ch = t.Text[i] });
                        else if (rc is W.TabChar)
                            atoms.Add(new Atom { Kind = AtomKind.Char, Para = p, Elem = rc, Ch = '\t' });
                        else if (rc is W.Break || rc is W.CarriageReturn)
                            atoms.Add(new Atom { Kind = AtomKind.Char, Para = p, Elem = rc, Ch = '\v' });
                        else if (rc is W.Drawing || rc is W.Picture || rc is AlternateContent || rc is W.EmbeddedObject)
                            atoms.Add(new Atom { Kind = AtomKind.Object, Para = p, Elem = rc, Ch = '\uFFFC' });
                    }
                }
                else if (child is W.Hyperlink || child is W.InsertedRun || child is W.SimpleField
                         || child is W.CustomXmlRun)
                    WalkInline(child, p);
                else if (child is W.SdtRun sr && sr.SdtContentRun != null)
                    WalkInline(sr.SdtContentRun, p);
            }
        }

        /// <summary>The story's text with paragraph marks as '\r' and objects as U+FFFC.</summary>
        public string RawText => new string(Atoms.Select(a => a.Ch).ToArray());

        public IEnumerable<W.Paragraph> Paragraphs => Atoms.Where(a => a.Kind == AtomKind.Mark).Select(a => a.Para);

        public static W.Run RunOf(Atom a) => (a.Text ?? a.Elem)?.Parent as W.Run;

        #region Splitting

        /// <summary>
        /// Splits runs so that position pos starts a run; returns the element to insert before
        /// (a run, or null for the end of the paragraph), its parent and the paragraph.
        /// </summary>
        public (OpenXmlElement parent, OpenXmlElement before, W.Paragraph para) Boundary(int pos)
        {
            var list = Atoms;
            if (list.Count == 0)
                throw new InvalidOperationException("The document has no paragraph.");
            if (pos >= list.Count) pos = list.Count - 1;
            if (pos < 0) pos = 0;
            var a = list[pos];
            if (a.Kind == AtomKind.Mark)
                return (a.Para, null, a.Para);
            var run = RunOf(a);
            var r2 = SplitRun(run, a.Text ?? a.Elem, a.Text != null ? a.Offset : 0);
            Invalidate();
            return (r2.Parent, r2, a.Para);
        }

        private static W.Run SplitRun(W.Run r, OpenXmlElement child, int off)
        {
            if (child is W.Text t && off > 0)
            {
                var t2 = new W.Text(t.Text.Substring(off)) { Space = SpaceProcessingModeValues.Preserve };
                t.Text = t.Text.Substring(0, off);
                t.Space = SpaceProcessingModeValues.Preserve;
                t.InsertAfterSelf(t2);
                child = t2;
            }
            if (child.ElementsBefore().All(e => e is W.RunProperties))
                return r;
            var r2 = new W.Run();
            if (r.RunProperties != null) r2.AppendChild(r.RunProperties.CloneNode(true));
            var move = new List<OpenXmlElement> { child };
            move.AddRange(child.ElementsAfter());
            foreach (var m in move) { m.Remove(); r2.AppendChild(m); }
            r.InsertAfterSelf(r2);
            return r2;
        }

        /// <summary>
        /// Moves firstToMove's top-level element of p and what follows it (nothing when null)
        /// into a new paragraph after p, which keeps p's paragraph properties.
        /// </summary>
        public static W.Paragraph SplitParagraphBefore(W.Paragraph p, OpenXmlElement firstToMove)
        {
            var np = new W.Paragraph();
            if (p.ParagraphProperties != null)
            {
                np.AppendChild(p.ParagraphProperties.CloneNode(true));
                p.ParagraphProperties.RemoveAllChildren<W.SectionProperties>();
            }
            var top = TopChild(p, firstToMove);
            if (top != null)
            {
                var move = new List<OpenXmlElement> { top };
                move.AddRange(top.ElementsAfter());
                foreach (var m in move) { m.Remove(); np.AppendChild(m); }
            }
            p.InsertAfterSelf(np);
            return np;
        }

        private static OpenXmlElement TopChild(W.Paragraph p, OpenXmlElement e)
        {
            while (e != null && e.Parent != p) e = e.Parent;
            return e;
        }

        #endregion

        #region Insert / delete

        /// <summary>
        /// Inserts text at pos. New text takes the formatting of the character before it, or at
        /// a paragraph start of the character after it (of the character at pos when
        /// takeFromNext); line breaks in the text start new paragraphs. Returns the inserted length.
        /// </summary>
        public int InsertText(int pos, string text, bool takeFromNext = false)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            var segs = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            var list = Atoms;
            W.RunProperties rPr = null;
            var prev = pos > 0 && pos - 1 < list.Count ? list[pos - 1] : null;
            var at = pos < list.Count ? list[Math.Max(pos, 0)] : null;
            Atom source = takeFromNext ? (at?.Kind != AtomKind.Mark ? at : null) : null;
            if (source == null && prev != null && prev.Kind != AtomKind.Mark && (at == null || prev.Para == at.Para)) source = prev;
            if (source == null && at != null && at.Kind != AtomKind.Mark) source = at;
            if (source != null) rPr = RunOf(source)?.RunProperties?.CloneNode(true) as W.RunProperties;
            else if (at != null) rPr = MarkRunProperties(at.Para);

            var (parent, before, para) = Boundary(pos);
            for (int i = 0; i < segs.Length; i++)
            {
                if (i > 0)
                {
                    para = SplitParagraphBefore(para, before);
                    if (before == null) parent = para;
                }
                if (segs[i].Length == 0) continue;
                var run = new W.Run();
                if (rPr != null) run.AppendChild(rPr.CloneNode(true));
                run.AppendChild(new W.Text(segs[i]) { Space = SpaceProcessingModeValues.Preserve });
                if (before != null) before.InsertBeforeSelf(run);
                else parent.AppendChild(run);
            }
            Invalidate();
            return text.Replace("\r\n", "\n").Length;
        }

        internal static W.RunProperties MarkRunProperties(W.Paragraph p)
        {
            var mark = p.ParagraphProperties?.ParagraphMarkRunProperties;
            if (mark == null) return null;
            var r = new W.RunProperties();
            foreach (var c in mark.ChildElements) r.AppendChild(c.CloneNode(true));
            return r;
        }

        /// <summary>Deletes the positions [start, start+length).</summary>
        public void Delete(int start, int length)
        {
            var list = Atoms;
            int end = Math.Min(start + length, list.Count);
            if (start < 0) start = 0;
            if (end <= start) return;

            // whole tables and whole paragraphs (not the last block of their container) go as elements
            var whole = new List<OpenXmlElement>();
            foreach (var kv in spans)
            {
                var el = kv.Key;
                if (!(el is W.Table || el is W.Paragraph)) continue;
                if (kv.Value[0] < start || kv.Value[1] >= end || kv.Value[1] < kv.Value[0]) continue;
                if (el is W.Paragraph && IsLastBlock(el)) continue;
                if (el.Ancestors<W.Table>().Any(t => whole.Contains(t))) continue;
                whole.Add(el);
            }
            whole.RemoveAll(e => whole.Any(o => o != e && e.Ancestors().Contains(o)));
            bool InWhole(Atom a) => whole.Any(w => w == a.Para || a.Para.Ancestors().Contains(w));

            var marks = new List<W.Paragraph>();
            for (int i = end - 1; i >= start; i--)
            {
                var a = list[i];
                if (InWhole(a)) continue;
                switch (a.Kind)
                {
                    case AtomKind.Char when a.Text != null:
                        a.Text.Text = a.Text.Text.Remove(a.Offset, 1);
                        if (a.Text.Text.Length == 0) RemoveRunChild(a.Text);
                        break;
                    case AtomKind.Char:
                    case AtomKind.Object:
                        RemoveRunChild(a.Elem);
                        break;
                    case AtomKind.Mark:
                        marks.Add(a.Para);
                        break;
                }
            }
            foreach (var w in whole) w.Remove();
            foreach (var p in marks)
            {
                if (p.NextSibling() is W.Paragraph next)
                {
                    foreach (var m in next.ChildElements.Where(e => !(e is W.ParagraphProperties)).ToList())
                    {
                        m.Remove();
                        p.AppendChild(m);
                    }
                    next.Remove();
                }
            }
            Invalidate();
        }

        private static bool IsLastBlock(OpenXmlElement el) =>
            !el.ElementsAfter().Any(e => e is W.Paragraph || e is W.Table || e is W.SdtBlock);

        private static void RemoveRunChild(OpenXmlElement e)
        {
            var run = e.Parent;
            e.Remove();
            if (run is W.Run && !run.ChildElements.Any(c => !(c is W.RunProperties)))
                run.Remove();
        }

        #endregion

        #region Formatting

        /// <summary>Runs, and paragraphs whose marks lie, in [start, end), after splitting runs at both ends.</summary>
        public (List<W.Run> runs, List<W.Paragraph> marks) Isolate(int start, int end)
        {
            if (end < Length) Boundary(end);
            if (start < Length) Boundary(start);
            var list = Atoms;
            var runs = new List<W.Run>();
            var marks = new List<W.Paragraph>();
            for (int i = Math.Max(0, start); i < Math.Min(end, list.Count); i++)
            {
                var a = list[i];
                if (a.Kind == AtomKind.Mark) marks.Add(a.Para);
                else
                {
                    var r = RunOf(a);
                    if (r != null && (runs.Count == 0 || runs[runs.Count - 1] != r) && !runs.Contains(r)) runs.Add(r);
                }
            }
            return (runs, marks);
        }

        public List<W.Paragraph> ParagraphsIn(int start, int end)
        {
            var list = Atoms;
            var result = new List<W.Paragraph>();
            for (int i = Math.Max(0, start); i < Math.Min(Math.Max(end, start + 1), list.Count); i++)
                if (!result.Contains(list[i].Para)) result.Add(list[i].Para);
            return result;
        }

        #endregion
    }
}
