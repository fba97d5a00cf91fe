// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel): pictures kept as shapes
// of a sheet with their place and size.
using Microsoft.Office.Core;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps a sheet's pictures in a 1-based list; AddPicture2 loads a file, appends it and calls
    /// the sheet parent's OnChanged.
    /// </summary>
    public class Shapes : IEnumerable
    {
        private readonly Worksheet sheet;
        private readonly List<Shape> shapes = new List<Shape>();

        internal Shapes(Worksheet sheet) => this.sheet = sheet;

        public int Count => shapes.Count;

        public Shape Item(int index) => shapes[index - 1];

        /// <summary>Loads the picture; a width or height of -1 keeps the picture's own size in points.</summary>
        public Shape AddPicture2(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
            float Left, float Top, float Width = -1, float Height = -1,
            MsoPictureCompress Compress = MsoPictureCompress.msoPictureCompressDocDefault)
        {
            var image = Image.FromFile(Filename);
            var shape = new Shape
            {
                Name = "Рисунок " + (shapes.Count + 1),
                Picture = image,
                Left = Left,
                Top = Top,
                Width = Width < 0 ? image.Width * 0.75f : Width,
                Height = Height < 0 ? image.Height * 0.75f : Height,
            };
            shapes.Add(shape);
            sheet.Parent.OnChanged();
            return shape;
        }

        public IEnumerator GetEnumerator() => shapes.GetEnumerator();
    }

    public class Shape
    {
        public string Name { get; set; }

        public Image Picture { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        /// <summary>Puts the picture on the clipboard.</summary>
        public object CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen,
            XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture)
        {
            // This stub ignores Appearance and Format and copies the stored image as is, unlike
            // Excel, which renders the picture by them.
            Clipboard.SetImage(Picture);
            return true;
        }
    }
}
