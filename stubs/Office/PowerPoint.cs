// Stand-in for PowerPoint's automation library (Microsoft.Office.Interop.PowerPoint): Mono has neither
// COM nor PowerPoint, so these plain classes do the work on .pptx files with DocumentFormat.OpenXml.
// Only the members the add-in calls; those only its clipboard paste branches reach throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpPasteDataType
    {
        ppPasteDefault = 0, ppPasteBitmap = 1, ppPasteEnhancedMetafile = 2, ppPasteMetafilePicture = 3,
        ppPasteGIF = 4, ppPasteJPG = 5, ppPastePNG = 6, ppPasteText = 7, ppPasteHTML = 8, ppPasteRTF = 9,
        ppPasteOLEObject = 10, ppPasteShape = 11,
    }

    // Base of the collections: enumerable, Count and a 1-based indexer as in Office.
    public abstract class PpCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Items;
        internal PpCollection(IEnumerable<T> items) => Items = items.ToList();
        public int Count => Items.Count;
        public T this[int index] => Items[index - 1];
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal static class Parts
    {
        // The parts an id list (p:sldIdLst and the like) names by r:id, in its order.
        internal static IEnumerable<T> ById<T>(OpenXmlPart owner, OpenXmlElement ids) where T : OpenXmlPart =>
            (ids?.Elements() ?? Enumerable.Empty<OpenXmlElement>()).Select(id => (T)owner.GetPartById(
                id.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships").Value));
    }

    // PowerPoint without a window: it only keeps the presentations it has open.
    public class Application
    {
        public Presentations Presentations { get; } = new Presentations();
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

        // Closes every open presentation without saving it.
        public void Quit() => Presentations.ToList().ForEach(presentation => presentation.Close());
    }

    public class Presentations : PpCollection<Presentation>
    {
        internal Presentations() : base(Enumerable.Empty<Presentation>()) { }

        // Opens the file read-write (or ReadOnly); Untitled works on a copy in memory, so Save never changes
        // the file. There is no window: WithWindow is ignored.
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse,
            MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            // Without AutoSave, Close drops unsaved changes as PowerPoint does; only Save writes.
            var settings = new OpenSettings { AutoSave = false };
            PresentationDocument document;
            if (Untitled == MsoTriState.msoTrue || Untitled == MsoTriState.msoCTrue)
            {
                var copy = new MemoryStream();
                using (FileStream file = File.OpenRead(FileName)) file.CopyTo(copy);
                document = PresentationDocument.Open(copy, true, settings);
            }
            else document = PresentationDocument.Open(FileName, ReadOnly == MsoTriState.msoFalse, settings);
            Items.Add(new Presentation(document, this));
            return Items.Last();
        }
    }

    public class Presentation
    {
        private readonly PresentationDocument _document;
        private readonly Presentations _owner;

        internal Presentation(PresentationDocument document, Presentations owner) { _document = document; _owner = owner; }
        private PresentationPart Part => _document.PresentationPart;

        public Designs Designs => new Designs(Parts.ById<SlideMasterPart>(Part, Part.Presentation.SlideMasterIdList).Select(p => new Design(p)));
        public Slides Slides => new Slides(Parts.ById<SlidePart>(Part, Part.Presentation.SlideIdList).Select(p => new Slide(p)));

        public void Save() => _document.Save();
        public void Close() { _document.Dispose(); _owner.Items.Remove(this); }
    }

    public class Designs : PpCollection<Design> { internal Designs(IEnumerable<Design> items) : base(items) { } }

    public class Slides : PpCollection<Slide> { internal Slides(IEnumerable<Slide> items) : base(items) { } }

    public class CustomLayouts : PpCollection<CustomLayout> { internal CustomLayouts(IEnumerable<CustomLayout> items) : base(items) { } }

    public class Design
    {
        internal Design(SlideMasterPart part) => SlideMaster = new Master(part);
        public Master SlideMaster { get; }
    }

    public class Master
    {
        private readonly SlideMasterPart _part;
        internal Master(SlideMasterPart part) => _part = part;
        public CustomLayouts CustomLayouts => new CustomLayouts(
            Parts.ById<SlideLayoutPart>(_part, _part.SlideMaster.SlideLayoutIdList).Select(p => new CustomLayout(p)));
    }

    public class CustomLayout
    {
        private readonly SlideLayoutPart _part;
        internal CustomLayout(SlideLayoutPart part) => _part = part;
        public Shapes Shapes => new Shapes(_part.SlideLayout.CommonSlideData.ShapeTree);
    }

    public class Slide
    {
        private readonly SlidePart _part;
        internal Slide(SlidePart part) => _part = part;
        public Shapes Shapes => new Shapes(_part.Slide.CommonSlideData.ShapeTree);
    }

    // The shapes of a slide or layout, read afresh each time, so deleting one in a loop is safe.
    public class Shapes : PpCollection<Shape>
    {
        internal Shapes(OpenXmlElement tree) : base(Shape.Children(tree)) { }
        public ShapeRange PasteSpecial(PpPasteDataType DataType = PpPasteDataType.ppPasteDefault, MsoTriState DisplayAsIcon = MsoTriState.msoFalse)
            => throw new NotSupportedException("No clipboard of Office objects here.");
    }

    public class ShapeRange : PpCollection<Shape> { internal ShapeRange(IEnumerable<Shape> items) : base(items) { } }

    // The shapes of a group; as in Office, nested groups are flattened into their shapes.
    public class GroupShapes : PpCollection<Shape>
    {
        internal GroupShapes(P.GroupShape group) : base(Leaves(group)) { }
        private static IEnumerable<Shape> Leaves(P.GroupShape group) =>
            Shape.Children(group).SelectMany(shape => shape.Element is P.GroupShape inner ? Leaves(inner) : new[] { shape });
    }

    // A shape of the tree: p:sp, p:grpSp, p:pic, p:graphicFrame or p:cxnSp.
    public class Shape
    {
        private const float EmuPerPoint = 12700f;
        internal readonly OpenXmlElement Element;
        internal Shape(OpenXmlElement element) => Element = element;
        internal static IEnumerable<Shape> Children(OpenXmlElement parent) => parent.ChildElements
            .Where(e => e is P.Shape || e is P.GroupShape || e is P.Picture || e is P.GraphicFrame || e is P.ConnectionShape)
            .Select(e => new Shape(e));

        // Every p:sp has a text frame, even one whose text body is still missing.
        public MsoTriState HasTextFrame => Element is P.Shape ? MsoTriState.msoTrue : MsoTriState.msoFalse;

        // Charts, tables, OLE objects and connectors are not told apart: msoShapeTypeMixed.
        public MsoShapeType Type => Element is P.GroupShape ? MsoShapeType.msoGroup
            : Element is P.Picture ? MsoShapeType.msoPicture
            : !(Element is P.Shape sp) ? MsoShapeType.msoShapeTypeMixed
            : sp.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape != null ? MsoShapeType.msoPlaceholder
            : sp.NonVisualShapeProperties?.NonVisualShapeDrawingProperties?.TextBox?.Value == true ? MsoShapeType.msoTextBox
            : MsoShapeType.msoAutoShape;

        // Only a group has items; for any other shape PowerPoint fails, and so does this.
        public GroupShapes GroupItems => Element is P.GroupShape group
            ? new GroupShapes(group) : throw new InvalidOperationException("Only a group has GroupItems.");

        public TextFrame TextFrame => Element is P.Shape sp
            ? new TextFrame(sp) : throw new InvalidOperationException("This shape does not have a text frame.");

        public float Left { get => (Offset?.X?.Value ?? 0) / EmuPerPoint; set => Position(Offset).X = Emu(value); }
        public float Top { get => (Offset?.Y?.Value ?? 0) / EmuPerPoint; set => Position(Offset).Y = Emu(value); }
        public float Width { get => (Extents?.Cx?.Value ?? 0) / EmuPerPoint; set => Position(Extents).Cx = Emu(value); }

        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft)
            => throw new NotSupportedException();
        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft)
            => throw new NotSupportedException();

        public void Delete() => Element.Remove();

        private OpenXmlElement Properties =>
            Element.Elements().FirstOrDefault(e => e is P.ShapeProperties || e is P.GroupShapeProperties || e is P.Transform);

        private A.Offset Offset => Properties?.Descendants<A.Offset>().FirstOrDefault();
        private A.Extents Extents => Properties?.Descendants<A.Extents>().FirstOrDefault();

        private static T Position<T>(T element) where T : class => element
            ?? throw new NotSupportedException("The shape takes its position from its layout.");

        private static long Emu(float points) => (long)Math.Round(points * EmuPerPoint);
    }

    public class TextFrame
    {
        private readonly P.Shape _shape;
        internal TextFrame(P.Shape shape) => _shape = shape;
        public TextRange TextRange => new TextRange(_shape, 0, int.MaxValue);
    }

    // A stretch of a shape's text. As in PowerPoint, paragraphs are joined with "\r", a line break is "\v"
    // and the search ignores case. A match may span several runs (a:r) of one paragraph.
    public class TextRange
    {
        private readonly P.Shape _shape;
        private readonly int _start, _length;

        internal TextRange(P.Shape shape, int start, int length) { _shape = shape; _start = start; _length = length; }

        public string Text
        {
            get
            {
                string all = string.Join("\r", Paragraphs().Select(p => string.Concat(Pieces(p).Select(TextOf))));
                int start = Math.Min(_start, all.Length);
                return all.Substring(start, Math.Min(_length, all.Length - start));
            }
        }

        public TextRange Find(string FindWhat) => Search(FindWhat, null);

        // Replaces the first occurrence: the range of the new text, or null once none is left.
        public TextRange Replace(string FindWhat, string ReplaceWhat) => Search(FindWhat, ReplaceWhat ?? "");

        private TextRange Search(string findWhat, string replaceWhat)
        {
            if (string.IsNullOrEmpty(findWhat)) return null;
            long end = (long)_start + _length;
            int paragraphStart = 0;
            foreach (A.Paragraph paragraph in Paragraphs())
            {
                List<OpenXmlElement> pieces = Pieces(paragraph);
                string text = string.Concat(pieces.Select(TextOf));
                int from = Math.Max(0, _start - paragraphStart);
                int to = (int)Math.Min(text.Length, end - paragraphStart);
                int at = from < to ? text.IndexOf(findWhat, from, to - from, StringComparison.OrdinalIgnoreCase) : -1;
                if (at >= 0)
                {
                    if (replaceWhat != null) Rewrite(pieces, at, findWhat.Length, replaceWhat);
                    return new TextRange(_shape, paragraphStart + at, (replaceWhat ?? findWhat).Length);
                }
                paragraphStart += text.Length + 1;
            }
            return null;
        }

        // The first piece the match touches takes the replacement and keeps its formatting; the other
        // touched pieces lose the replaced characters and are dropped once empty.
        private static void Rewrite(List<OpenXmlElement> pieces, int at, int length, string replacement)
        {
            int position = 0, end = at + length;
            bool first = true;
            foreach (OpenXmlElement piece in pieces)
            {
                string text = TextOf(piece);
                int start = position;
                position += text.Length;
                if (position <= at || start >= end) continue;
                if (piece is A.Break)
                {
                    if (first) piece.InsertBeforeSelf(new A.Run(new A.Text(replacement)));
                    piece.Remove();
                    first = false;
                    continue;
                }
                string kept = text.Substring(0, Math.Max(0, at - start)) + (first ? replacement : "")
                    + text.Substring(Math.Min(text.Length, end - start));
                if (kept.Length == 0 && !first) piece.Remove();
                else (piece.GetFirstChild<A.Text>() ?? piece.AppendChild(new A.Text())).Text = kept;
                first = false;
            }
        }

        private IEnumerable<A.Paragraph> Paragraphs() =>
            _shape.TextBody?.Elements<A.Paragraph>() ?? Enumerable.Empty<A.Paragraph>();

        // The runs, fields (both hold a:t) and line breaks of a paragraph.
        private static List<OpenXmlElement> Pieces(A.Paragraph paragraph) =>
            paragraph.ChildElements.Where(e => e is A.Run || e is A.Field || e is A.Break).ToList();

        private static string TextOf(OpenXmlElement piece) => piece is A.Break ? "\v" : piece.GetFirstChild<A.Text>()?.Text ?? "";
    }
}
