// Stands in for Aspose.Slides' text (not to be used): the paragraphs of a text body, their runs
// (portions) and the runs' size and colour.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;

namespace Aspose.Slides
{
    public enum FillType
    {
        NotDefined,
        Solid
    }

    public class TextFrame
    {
        private readonly OpenXmlCompositeElement body;

        internal TextFrame(OpenXmlCompositeElement body)
        {
            this.body = body;
        }

        public IReadOnlyList<Paragraph> Paragraphs => body.Elements<A.Paragraph>().Select(p => new Paragraph(p)).ToList();

        /// <summary>
        /// The paragraphs' text, one "\r" between paragraphs. Set, each line becomes a paragraph with
        /// one run, formatted as the paragraph at its place (or the last one) and its first run.
        /// </summary>
        public string Text
        {
            get => string.Join("\r", body.Elements<A.Paragraph>().Select(p => string.Concat(p.Descendants<A.Text>().Select(t => t.Text))));
            set
            {
                var old = body.Elements<A.Paragraph>().ToList();
                var lines = Regex.Split(value ?? "", "\r\n|\r|\n");
                for (int i = 0; i < lines.Length; i++)
                {
                    var model = old.Count > 0 ? old[System.Math.Min(i, old.Count - 1)] : new A.Paragraph();
                    var paragraph = new A.Paragraph();
                    if (model.ParagraphProperties != null)
                    {
                        paragraph.Append(model.ParagraphProperties.CloneNode(true));
                    }
                    var run = new A.Run();
                    var format = model.Elements<A.Run>().FirstOrDefault()?.RunProperties;
                    if (format != null)
                    {
                        run.Append(format.CloneNode(true));
                    }
                    run.Append(new A.Text(lines[i]));
                    paragraph.Append(run);
                    var end = model.GetFirstChild<A.EndParagraphRunProperties>();
                    if (end != null)
                    {
                        paragraph.Append(end.CloneNode(true));
                    }
                    body.Append(paragraph);
                }
                old.ForEach(p => p.Remove());
            }
        }
    }

    public class Paragraph
    {
        private readonly A.Paragraph element;

        internal Paragraph(A.Paragraph element)
        {
            this.element = element;
        }

        public IReadOnlyList<Portion> Portions => element.Elements<A.Run>().Select(r => new Portion(r)).ToList();
    }

    public class Portion
    {
        internal Portion(A.Run run)
        {
            PortionFormat = new PortionFormat(run.RunProperties ?? run.PrependChild(new A.RunProperties()));
        }

        public PortionFormat PortionFormat { get; }
    }

    public class PortionFormat
    {
        private readonly A.RunProperties properties;

        internal PortionFormat(A.RunProperties properties)
        {
            this.properties = properties;
            FillFormat = new FillFormat(properties);
        }

        /// <summary>In points.</summary>
        public float FontHeight
        {
            get => (properties.FontSize?.Value ?? 1800) / 100f;
            set => properties.FontSize = (int)System.Math.Round(value * 100);
        }

        /// <summary>The colour of the text.</summary>
        public FillFormat FillFormat { get; }
    }

    public class FillFormat
    {
        private readonly A.RunProperties properties;

        internal FillFormat(A.RunProperties properties)
        {
            this.properties = properties;
            SolidFillColor = new ColorFormat(properties);
        }

        public FillType FillType
        {
            get => properties.GetFirstChild<A.SolidFill>() != null ? FillType.Solid : FillType.NotDefined;
            set
            {
                if (value == FillType.Solid && properties.GetFirstChild<A.SolidFill>() == null)
                {
                    SolidFillColor.Color = Color.Black;
                }
            }
        }

        public ColorFormat SolidFillColor { get; }
    }

    public class ColorFormat
    {
        private readonly A.RunProperties properties;

        internal ColorFormat(A.RunProperties properties)
        {
            this.properties = properties;
        }

        public Color Color
        {
            get => SlideRenderer.ColorOf(properties.GetFirstChild<A.SolidFill>()) ?? Color.Black;
            set
            {
                properties.GetFirstChild<A.SolidFill>()?.Remove();
                var fill = new A.SolidFill(new A.RgbColorModelHex { Val = $"{value.R:X2}{value.G:X2}{value.B:X2}" });
                // The fill comes after an outline and before everything else a run's format holds.
                var outline = properties.GetFirstChild<A.Outline>();
                if (outline != null)
                {
                    outline.InsertAfterSelf(fill);
                }
                else
                {
                    properties.PrependChild(fill);
                }
            }
        }
    }
}
