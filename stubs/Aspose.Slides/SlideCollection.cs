// Stands in for Aspose.Slides' slides and slide collection (not to be used): the slides of the
// presentation part, in the order of its slide list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    public interface ISlide
    {
        ShapeCollection Shapes { get; }
    }

    public class Slide : ISlide
    {
        internal Slide(SlidePart part)
        {
            Part = part;
            Shapes = new ShapeCollection(part);
        }

        internal SlidePart Part { get; }

        public ShapeCollection Shapes { get; }
    }

    public class SlideCollection : IEnumerable<ISlide>
    {
        private readonly PresentationPart part;

        internal SlideCollection(PresentationPart part)
        {
            this.part = part;
        }

        private P.SlideIdList IdList => part.Presentation.SlideIdList;

        private List<P.SlideId> Ids => IdList?.Elements<P.SlideId>().ToList() ?? new List<P.SlideId>();

        public int Count => Ids.Count;

        public ISlide this[int index] => new Slide((SlidePart)part.GetPartById(Ids[index].RelationshipId));

        public void RemoveAt(int index)
        {
            var id = Ids[index];
            var slidePart = part.GetPartById(id.RelationshipId);
            id.Remove();
            part.DeletePart(slidePart);
        }

        /// <summary>Puts a copy of the slide, sharing its layout and pictures, at the index.</summary>
        public ISlide InsertClone(int index, ISlide sourceSlide)
        {
            var source = ((Slide)sourceSlide).Part;
            var copy = part.AddNewPart<SlidePart>();
            copy.Slide = (P.Slide)source.Slide.CloneNode(true);
            foreach (var pair in source.Parts.Where(p => !(p.OpenXmlPart is NotesSlidePart)))
            {
                copy.AddPart(pair.OpenXmlPart, pair.RelationshipId);
            }
            foreach (var link in source.HyperlinkRelationships)
            {
                copy.AddHyperlinkRelationship(link.Uri, link.IsExternal, link.Id);
            }
            var ids = Ids;
            var newId = new P.SlideId { Id = ids.Max(i => i.Id.Value) + 1, RelationshipId = part.GetIdOfPart(copy) };
            if (index < ids.Count)
            {
                IdList.InsertBefore(newId, ids[index]);
            }
            else
            {
                IdList.Append(newId);
            }
            return new Slide(copy);
        }

        public IEnumerator<ISlide> GetEnumerator()
        {
            return Enumerable.Range(0, Count).Select(i => this[i]).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
