// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// shapes (pictures and text boxes) of the Document API, kept as DrawingML drawings in the .docx
// through DocumentFormat.OpenXml. Sizes and offsets are in document units (1/300 inch).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum TextWrappingType
    {
        Inline = 0, InLineWithText = 0, Square, Tight, Through, TopAndBottom, BehindText, InFrontOfText
    }

    public enum ShapeRelativeHorizontalPosition { Column, Page, Margin, LeftMargin, RightMargin, InsideMargin, OutsideMargin, Character }

    public enum ShapeRelativeVerticalPosition { Paragraph, Page, Margin, TopMargin, BottomMargin, InsideMargin, OutsideMargin, Line }

    public enum ShapeHorizontalAlignment { None, Left, Center, Right, Inside, Outside }

    public enum ShapeType { Picture, TextBox, Shape }

    public class ShapeFill
    {
        private readonly Shape shape;
        internal ShapeFill(Shape shape) { this.shape = shape; }

        public Color Color
        {
            get => Formatting.ParseColor(shape.SpPr?.GetFirstChild<A.SolidFill>()?.RgbColorModelHex?.Val?.Value);
            set
            {
                var spPr = shape.SpPr;
                if (spPr == null) return;
                spPr.RemoveAllChildren<A.SolidFill>();
                spPr.RemoveAllChildren<A.NoFill>();
                OpenXmlElement fill = value.A == 0 ? (OpenXmlElement)new A.NoFill()
                    : new A.SolidFill(new A.RgbColorModelHex { Val = Formatting.Hex(value) });
                var after = spPr.ChildElements.LastOrDefault(c => c is A.Transform2D || c is A.PresetGeometry || c is A.CustomGeometry);
                if (after != null) after.InsertAfterSelf(fill); else spPr.PrependChild(fill);
                shape.Changed();
            }
        }
    }

    public class ShapeLine
    {
        private readonly Shape shape;
        internal ShapeLine(Shape shape) { this.shape = shape; }

        private A.Outline Outline
        {
            get
            {
                var spPr = shape.SpPr;
                if (spPr == null) return null;
                return spPr.GetFirstChild<A.Outline>() ?? spPr.AppendChild(new A.Outline());
            }
        }

        public Color Color
        {
            get => Formatting.ParseColor(shape.SpPr?.GetFirstChild<A.Outline>()?.GetFirstChild<A.SolidFill>()?.RgbColorModelHex?.Val?.Value);
            set
            {
                var ln = Outline;
                if (ln == null) return;
                ln.RemoveAllChildren<A.SolidFill>();
                ln.RemoveAllChildren<A.NoFill>();
                ln.PrependChild(value.A == 0 ? (OpenXmlElement)new A.NoFill() : new A.SolidFill(new A.RgbColorModelHex { Val = Formatting.Hex(value) }));
                shape.Changed();
            }
        }

        /// <summary>Line width in points.</summary>
        public float Thickness
        {
            get => (shape.SpPr?.GetFirstChild<A.Outline>()?.Width?.Value ?? 0) / 12700f;
            set
            {
                var ln = Outline;
                if (ln == null) return;
                ln.Width = (int)(value * 12700);
                shape.Changed();
            }
        }
    }

    public class TextBox
    {
        internal TextBox(SubDocument document) { Document = document; }
        public SubDocument Document { get; }
    }

    public class ShapeFormat
    {
        internal ShapeFormat(TextBox textBox) { TextBox = textBox; }
        public TextBox TextBox { get; }
    }

    public class DocumentImage
    {
        internal DocumentImage(Image image) { NativeImage = image; }
        public Image NativeImage { get; }
    }

    public class PictureFormat
    {
        internal PictureFormat(DocumentImage picture) { Picture = picture; }
        public DocumentImage Picture { get; }
    }

    /// <summary>A picture or a text box: a drawing in a run of the document.</summary>
    public class Shape
    {
        private const float Emu = 3048f;   // EMU per document unit
        private readonly SubDocument doc;

        internal Shape(SubDocument doc, OpenXmlElement element)
        {
            this.doc = doc;
            Element = element;
        }

        /// <summary>The run child: a w:drawing, or an mc:AlternateContent holding one.</summary>
        internal OpenXmlElement Element { get; }

        private W.Drawing Drawing => Element as W.Drawing ?? Element.Descendants<W.Drawing>().FirstOrDefault();
        private DW.Anchor Anchor => Drawing?.Anchor;
        private DW.Inline Inline => Drawing?.Inline;
        private OpenXmlCompositeElement Frame => (OpenXmlCompositeElement)Anchor ?? Inline;
        private DW.Extent Extent => Frame?.GetFirstChild<DW.Extent>();
        private DW.DocProperties DocPr => Frame?.GetFirstChild<DW.DocProperties>();
        private A.GraphicData GraphicData => Frame?.GetFirstChild<A.Graphic>()?.GraphicData;
        private A.Blip Blip => GraphicData?.Descendants<A.Blip>().FirstOrDefault();

        internal OpenXmlCompositeElement SpPr =>
            GraphicData?.Descendants().FirstOrDefault(e => e.LocalName == "spPr") as OpenXmlCompositeElement;

        internal void Changed() => doc.Changed();

        public DocumentRange Range
        {
            get
            {
                int i = doc.Story.Atoms.FindIndex(a => a.Elem == Element);
                return new DocumentRange(doc, Math.Max(i, 0), 1);
            }
        }

        public ShapeType Type =>
            Blip != null ? ShapeType.Picture
            : GraphicData?.Descendants().Any(e => e.LocalName == "txbx") == true ? ShapeType.TextBox : ShapeType.Shape;

        public string Name
        {
            get => DocPr?.Name?.Value;
            set { if (DocPr != null) DocPr.Name = value ?? ""; Changed(); }
        }

        public SizeF Size
        {
            get => new SizeF((Extent?.Cx?.Value ?? 0) / Emu, (Extent?.Cy?.Value ?? 0) / Emu);
            set
            {
                long cx = (long)(value.Width * Emu), cy = (long)(value.Height * Emu);
                if (Extent != null) { Extent.Cx = cx; Extent.Cy = cy; }
                var ext = SpPr?.GetFirstChild<A.Transform2D>()?.Extents;
                if (ext != null) { ext.Cx = cx; ext.Cy = cy; }
                Changed();
            }
        }

        public float Width => Size.Width;

        public float Height => Size.Height;

        /// <summary>For a picture, the image's own size in document units; else the current size.</summary>
        public SizeF OriginalSize
        {
            get
            {
                var img = Type == ShapeType.Picture ? PictureFormat.Picture.NativeImage : null;
                if (img == null) return Size;
                float dx = img.HorizontalResolution > 0 ? img.HorizontalResolution : 96f;
                float dy = img.VerticalResolution > 0 ? img.VerticalResolution : 96f;
                return new SizeF(img.Width * 300f / dx, img.Height * 300f / dy);
            }
        }

        /// <summary>Width over the original width; with the aspect ratio locked, setting it scales both sides.</summary>
        public float ScaleX
        {
            get => OriginalSize.Width == 0 ? 1 : Width / OriginalSize.Width;
            set
            {
                var o = OriginalSize;
                Size = new SizeF(o.Width * value, LockAspectRatio ? o.Height * value : Size.Height);
            }
        }

        public float ScaleY
        {
            get => OriginalSize.Height == 0 ? 1 : Height / OriginalSize.Height;
            set
            {
                var o = OriginalSize;
                Size = new SizeF(LockAspectRatio ? o.Width * value : Size.Width, o.Height * value);
            }
        }

        public bool LockAspectRatio
        {
            get => Frame?.Descendants<A.GraphicFrameLocks>().FirstOrDefault()?.NoChangeAspect?.Value == true;
            set
            {
                var props = Frame?.GetFirstChild<DW.NonVisualGraphicFrameDrawingProperties>();
                if (props == null && Frame != null)
                {
                    props = new DW.NonVisualGraphicFrameDrawingProperties();
                    DocPr?.InsertAfterSelf(props);
                }
                if (props == null) return;
                var locks = props.GetFirstChild<A.GraphicFrameLocks>() ?? props.AppendChild(new A.GraphicFrameLocks());
                locks.NoChangeAspect = value;
                Changed();
            }
        }

        public TextWrappingType TextWrapping
        {
            get
            {
                var an = Anchor;
                if (an == null) return TextWrappingType.Inline;
                if (an.GetFirstChild<DW.WrapSquare>() != null) return TextWrappingType.Square;
                if (an.GetFirstChild<DW.WrapTight>() != null) return TextWrappingType.Tight;
                if (an.GetFirstChild<DW.WrapThrough>() != null) return TextWrappingType.Through;
                if (an.GetFirstChild<DW.WrapTopBottom>() != null) return TextWrappingType.TopAndBottom;
                return an.BehindDoc?.Value == true ? TextWrappingType.BehindText : TextWrappingType.InFrontOfText;
            }
            set
            {
                if (value == TextWrappingType.Inline) { ToInline(); Changed(); return; }
                var an = Anchor ?? ToAnchor();
                foreach (var w in an.ChildElements.Where(c => c is DW.WrapNone || c is DW.WrapSquare || c is DW.WrapTight
                                                               || c is DW.WrapThrough || c is DW.WrapTopBottom).ToList())
                    w.Remove();
                OpenXmlElement wrap;
                switch (value)
                {
                    case TextWrappingType.Square: wrap = new DW.WrapSquare { WrapText = DW.WrapTextValues.BothSides }; break;
                    case TextWrappingType.Tight: wrap = new DW.WrapTight(Polygon()) { WrapText = DW.WrapTextValues.BothSides }; break;
                    case TextWrappingType.Through: wrap = new DW.WrapThrough(Polygon()) { WrapText = DW.WrapTextValues.BothSides }; break;
                    case TextWrappingType.TopAndBottom: wrap = new DW.WrapTopBottom(); break;
                    default: wrap = new DW.WrapNone(); break;
                }
                an.BehindDoc = value == TextWrappingType.BehindText;
                an.GetFirstChild<DW.EffectExtent>().InsertAfterSelf(wrap);
                Changed();
            }
        }

        private static DW.WrapPolygon Polygon() => new DW.WrapPolygon(
            new DW.StartPoint { X = 0, Y = 0 }, new DW.LineTo { X = 0, Y = 21600 }, new DW.LineTo { X = 21600, Y = 21600 },
            new DW.LineTo { X = 21600, Y = 0 }, new DW.LineTo { X = 0, Y = 0 }) { Edited = false };

        public PointF Offset
        {
            get
            {
                var an = Anchor;
                if (an == null) return PointF.Empty;
                float x = long.TryParse(an.HorizontalPosition?.PositionOffset?.Text, out var px) ? px / Emu : 0;
                float y = long.TryParse(an.VerticalPosition?.PositionOffset?.Text, out var py) ? py / Emu : 0;
                return new PointF(x, y);
            }
            set
            {
                var an = Anchor ?? ToAnchor();
                an.HorizontalPosition.RemoveAllChildren();
                an.HorizontalPosition.AppendChild(new DW.PositionOffset(((long)(value.X * Emu)).ToString()));
                an.VerticalPosition.RemoveAllChildren();
                an.VerticalPosition.AppendChild(new DW.PositionOffset(((long)(value.Y * Emu)).ToString()));
                Changed();
            }
        }

        public ShapeHorizontalAlignment HorizontalAlignment
        {
            get
            {
                var text = Anchor?.HorizontalPosition?.HorizontalAlignment?.Text;
                return Enum.TryParse(text, true, out ShapeHorizontalAlignment a) ? a : ShapeHorizontalAlignment.None;
            }
            set
            {
                var an = Anchor ?? ToAnchor();
                an.HorizontalPosition.RemoveAllChildren();
                if (value == ShapeHorizontalAlignment.None) an.HorizontalPosition.AppendChild(new DW.PositionOffset("0"));
                else an.HorizontalPosition.AppendChild(new DW.HorizontalAlignment(value.ToString().ToLowerInvariant()));
                Changed();
            }
        }

        private static readonly string[] HRel = { "column", "page", "margin", "leftMargin", "rightMargin", "insideMargin", "outsideMargin", "character" };
        private static readonly string[] VRel = { "paragraph", "page", "margin", "topMargin", "bottomMargin", "insideMargin", "outsideMargin", "line" };

        public ShapeRelativeHorizontalPosition RelativeHorizontalPosition
        {
            get
            {
                int i = Array.IndexOf(HRel, Anchor?.HorizontalPosition?.GetAttribute("relativeFrom", "").Value);
                return i < 0 ? ShapeRelativeHorizontalPosition.Column : (ShapeRelativeHorizontalPosition)i;
            }
            set
            {
                var an = Anchor ?? ToAnchor();
                an.HorizontalPosition.SetAttribute(new OpenXmlAttribute("relativeFrom", "", HRel[(int)value]));
                Changed();
            }
        }

        public ShapeRelativeVerticalPosition RelativeVerticalPosition
        {
            get
            {
                int i = Array.IndexOf(VRel, Anchor?.VerticalPosition?.GetAttribute("relativeFrom", "").Value);
                return i < 0 ? ShapeRelativeVerticalPosition.Paragraph : (ShapeRelativeVerticalPosition)i;
            }
            set
            {
                var an = Anchor ?? ToAnchor();
                an.VerticalPosition.SetAttribute(new OpenXmlAttribute("relativeFrom", "", VRel[(int)value]));
                Changed();
            }
        }

        public int ZOrder
        {
            get => (int)(Anchor?.RelativeHeight?.Value ?? 0);
            set
            {
                var an = Anchor ?? ToAnchor();
                an.RelativeHeight = (uint)Math.Max(0, value);
                Changed();
            }
        }

        public ShapeFill Fill => new ShapeFill(this);

        public ShapeLine Line => new ShapeLine(this);

        public ShapeFormat ShapeFormat
        {
            get
            {
                var content = GraphicData?.Descendants<W.TextBoxContent>().FirstOrDefault();
                return new ShapeFormat(content == null ? null : new TextBox(new SubDocument(doc.Owner, new Story(content, doc.Story.Part))));
            }
        }

        public PictureFormat PictureFormat => new PictureFormat(new DocumentImage(LoadImage()));

        private Image LoadImage()
        {
            var id = Blip?.Embed?.Value;
            if (id == null) return null;
            var part = doc.Story.Part.GetPartById(id);
            var key = part.Uri.ToString();
            if (doc.Owner.NativeImages.TryGetValue(key, out var img)) return img;
            using (var s = part.GetStream())
            {
                var ms = new MemoryStream();
                s.CopyTo(ms);
                ms.Position = 0;
                img = new Bitmap(Image.FromStream(ms));
            }
            doc.Owner.NativeImages[key] = img;
            return img;
        }

        internal void ToInline()
        {
            var an = Anchor;
            if (an == null) return;
            var inline = new DW.Inline { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
            foreach (var c in an.ChildElements)
                if (c is DW.Extent || c is DW.EffectExtent || c is DW.DocProperties || c is DW.NonVisualGraphicFrameDrawingProperties || c is A.Graphic)
                    inline.AppendChild(c.CloneNode(true));
            an.InsertBeforeSelf(inline);
            an.Remove();
        }

        internal DW.Anchor ToAnchor()
        {
            var inl = Inline;
            var an = new DW.Anchor(
                new DW.SimplePosition { X = 0, Y = 0 },
                new DW.HorizontalPosition(new DW.PositionOffset("0")) { RelativeFrom = DW.HorizontalRelativePositionValues.Column },
                new DW.VerticalPosition(new DW.PositionOffset("0")) { RelativeFrom = DW.VerticalRelativePositionValues.Paragraph })
            {
                DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 114300U, DistanceFromRight = 114300U,
                SimplePos = false, RelativeHeight = (uint)(doc.Shapes.Select(s => s.ZOrder).DefaultIfEmpty(0).Max() + 1),
                BehindDoc = false, Locked = false, LayoutInCell = true, AllowOverlap = true
            };
            an.AppendChild(inl?.GetFirstChild<DW.Extent>()?.CloneNode(true) ?? new DW.Extent { Cx = 0, Cy = 0 });
            an.AppendChild(inl?.GetFirstChild<DW.EffectExtent>()?.CloneNode(true) ?? new DW.EffectExtent { LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0 });
            an.AppendChild(new DW.WrapSquare { WrapText = DW.WrapTextValues.BothSides });
            if (inl != null)
            {
                foreach (var c in inl.ChildElements)
                    if (c is DW.DocProperties || c is DW.NonVisualGraphicFrameDrawingProperties || c is A.Graphic)
                        an.AppendChild(c.CloneNode(true));
                inl.InsertBeforeSelf(an);
                inl.Remove();
            }
            return an;
        }
    }

    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly SubDocument doc;

        internal ShapeCollection(SubDocument doc)
        {
            this.doc = doc;
        }

        private List<Shape> Items => doc.Story.Atoms.Where(a => a.Kind == AtomKind.Object
                && (a.Elem is W.Drawing || a.Elem is AlternateContent && a.Elem.Descendants<W.Drawing>().Any()))
            .Select(a => new Shape(doc, a.Elem)).ToList();

        public int Count => Items.Count;

        public Shape this[int index] => Items[index];

        public IEnumerator<Shape> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Inserts a floating picture (square wrapping) at pos, at the image's own size.</summary>
        public Shape InsertPicture(DocumentPosition pos, Image image)
        {
            var part = doc.Story.Part;
            ImagePart imagePart;
            var ms = new MemoryStream();
            if (ImageFormat.Jpeg.Equals(image.RawFormat))
            {
                imagePart = AddImagePart(part, ImagePartType.Jpeg);
                image.Save(ms, ImageFormat.Jpeg);
            }
            else
            {
                imagePart = AddImagePart(part, ImagePartType.Png);
                image.Save(ms, ImageFormat.Png);
            }
            ms.Position = 0;
            imagePart.FeedData(ms);
            doc.Owner.NativeImages[imagePart.Uri.ToString()] = image;
            string rid = part.GetIdOfPart(imagePart);

            float dx = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dy = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            long cx = (long)(image.Width * 914400L / dx), cy = (long)(image.Height * 914400L / dy);
            uint id = NextId();
            var graphic = new A.Graphic(new A.GraphicData(
                new PIC.Picture(
                    new PIC.NonVisualPictureProperties(
                        new PIC.NonVisualDrawingProperties { Id = 0U, Name = "Picture " + id },
                        new PIC.NonVisualPictureDrawingProperties()),
                    new PIC.BlipFill(new A.Blip { Embed = rid }, new A.Stretch(new A.FillRectangle())),
                    new PIC.ShapeProperties(
                        new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }),
                        new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
            { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" });
            return Insert(pos, id, cx, cy, graphic, "Picture " + id);
        }

        private static ImagePart AddImagePart(OpenXmlPart part, PartTypeInfo type)
        {
            switch (part)
            {
                case MainDocumentPart m: return m.AddImagePart(type);
                case HeaderPart h: return h.AddImagePart(type);
                case FooterPart f: return f.AddImagePart(type);
                default: throw new NotSupportedException("Pictures can't be added to " + part.Uri);
            }
        }

        /// <summary>Inserts a floating text box at pos holding one empty paragraph.</summary>
        public Shape InsertTextBox(DocumentPosition pos)
        {
            long cx = 914400, cy = 457200;
            uint id = NextId();
            const string wps = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape";
            var data = new A.GraphicData { Uri = wps };
            data.InnerXml =
                "<wps:wsp xmlns:wps=\"" + wps + "\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
                "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">" +
                "<wps:cNvSpPr txBox=\"1\"/><wps:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm>" +
                "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom><a:solidFill><a:srgbClr val=\"FFFFFF\"/></a:solidFill>" +
                "<a:ln w=\"9525\"><a:solidFill><a:srgbClr val=\"000000\"/></a:solidFill></a:ln></wps:spPr>" +
                "<wps:txbx><w:txbxContent><w:p/></w:txbxContent></wps:txbx><wps:bodyPr/></wps:wsp>";
            return Insert(pos, id, cx, cy, new A.Graphic(data), "Text Box " + id);
        }

        private uint NextId()
        {
            var main = doc.Owner.MainPart;
            var parts = new List<OpenXmlPartRootElement> { main.Document };
            parts.AddRange(main.HeaderParts.Select(h => (OpenXmlPartRootElement)h.Header));
            parts.AddRange(main.FooterParts.Select(f => (OpenXmlPartRootElement)f.Footer));
            return parts.Where(p => p != null).SelectMany(p => p.Descendants<DW.DocProperties>())
                .Select(d => d.Id?.Value ?? 0U).DefaultIfEmpty(0U).Max() + 1;
        }

        private Shape Insert(DocumentPosition pos, uint id, long cx, long cy, A.Graphic graphic, string name)
        {
            var inline = new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.EffectExtent { LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0 },
                new DW.DocProperties { Id = id, Name = name },
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                graphic)
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
            var drawing = new W.Drawing(inline);
            var (parent, before, para) = doc.Story.Boundary(pos.Pos);
            var run = new W.Run(drawing);
            if (before != null) before.InsertBeforeSelf(run); else parent.AppendChild(run);
            doc.Story.Invalidate();
            var shape = new Shape(doc, drawing);
            shape.ToAnchor();
            doc.Changed();
            return shape;
        }

        public void Remove(Shape shape)
        {
            var range = shape.Range;
            doc.Story.Delete(range.StartPos, 1);
            doc.Changed();
        }

        public void Clear()
        {
            foreach (var s in Items.AsEnumerable().Reverse()) doc.Story.Delete(s.Range.StartPos, 1);
            doc.Changed();
        }
    }
}
