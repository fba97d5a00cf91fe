/*
 * Fills a PowerPoint template by replacing "{Name}" placeholders with text or with pasted Excel
 * objects and images, through PowerPoint and Excel interop. Callers run CreateNewApplication
 * first, set WillBeOpen, then call Open or Add to load a presentation, Replace once per field, and
 * finally SaveAndClose or Activate. Every method works on the shared _application and
 * _presentation fields. Replace either rewrites text in place or has ProcessAllSlides swap each
 * placeholder shape for a pasted object. GetShapes and GetChildShapes supply the shapes to search,
 * with groups flattened.
 */
using DocFiller.Model;
using DocFiller.Model.Interfaces;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using PowerPoint=Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DocFiller.Modules
{
    class PowerPointDocumentTemplate : IDocumentTemplate, IDisposable
    {
        /// <summary>
        /// Created by CreateNewApplication and quit by Dispose; Open, Add and Activate throw if it
        /// is still null.
        /// </summary>
        private PowerPoint.Application _application;
        /// <summary>
        /// Set by Open or Add; Replace, ProcessAllSlides and SaveAndClose all depend on it.
        /// </summary>
        private PowerPoint.Presentation _presentation;

        public void CreateNewApplication() => _application = new PowerPoint.Application();

        /// <summary>
        /// Passed as the WithWindow argument when Open or Add loads a file, so it must be set
        /// before either call.
        /// </summary>
        public bool WillBeOpen { get; set; }

        /// <summary>
        /// Откроет окно с документом
        /// </summary>
        public void Activate() => _application.Visible = MsoTriState.msoTrue;

        /// <summary>
        /// Сохранит и закроет документ
        /// </summary>
        public void SaveAndClose()
        {
            _presentation.Save();
            _presentation.Close();
            // Quits the whole PowerPoint application, so this object cannot open another file
            // until CreateNewApplication runs again.
            Dispose();
        }

        /// <summary>
        /// Открывает документ из шаблона проекта
        /// </summary>
        /// <param name="fileName">Шаблон документа</param>
        public void Open(string fileName)
        {
            // Opens the file itself, not read-only and not as an untitled copy.
            _presentation = _application.Presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoFalse, WillBeOpen ? MsoTriState.msoTrue : MsoTriState.msoFalse);
        }

        /// <summary>
        /// Приступить к работе с документом
        /// </summary>
        /// <param name="fileName">Шаблон документа</param>
        public void Add(string fileName)
        {
            // Differs from Open only in Untitled = msoTrue, which opens the template as a new
            // untitled presentation.
            _presentation = _application.Presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoTrue, WillBeOpen ? MsoTriState.msoTrue : MsoTriState.msoFalse);
        }

        /// <summary>
        /// Замена поля в документе методом поиска и замены слова
        /// </summary>
        /// <param name="field">Данные</param>
        public void Replace(DocFiller.Model.Field field)
        {
            // The placeholder searched for is the field name in braces: a Name of "Title" gives
            // "{Title}".
            switch (field.FieldType)
            {
                case FieldTypeEnum.Picture:
                    ProcessAllSlides(field, slide =>
                    {
                        // PasteSpecial returns a ShapeRange; its index is 1-based, so [1] is the
                        // first pasted shape.
                        field.ObjectShape.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlPicture);
                        return slide.Shapes.PasteSpecial(PpPasteDataType.ppPasteDefault, MsoTriState.msoFalse)[1];
                    });
                    break;
                case FieldTypeEnum.Chart:
                    ProcessAllSlides(field, slide =>
                    {
                        field.ObjectChart.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlPicture);
                        return slide.Shapes.PasteSpecial(PpPasteDataType.ppPasteDefault, MsoTriState.msoFalse)[1];
                    });
                    break;
                case FieldTypeEnum.Range:
                    // Several cells are pasted as an OLE object. A single cell is read as a
                    // possible image path, and its text then replaces any "{Name}" left in layouts
                    // and slides.
                    if(field.Range.Count > 1)
                    {
                        ProcessAllSlides(field, slide =>
                        {
                            field.Range.Copy();
                            return slide.Shapes.PasteSpecial(PpPasteDataType.ppPasteOLEObject, MsoTriState.msoFalse)[1];
                        });
                    }
                    else
                    {
                        string fileImage = (string)field.Value;
                        // The part after the last dot, in any case, is compared with the extension
                        // list: "logo.png", "my.logo.png" and "LOGO.PNG" all match.
                        string[] words = fileImage.ToLowerInvariant().Split('.');
                        if (words.Length > 1)
                        {
                            string extension = words[words.Length - 1];
                            if (extension == "jpg" || extension == "png" || extension == "jpeg" ||
                                extension == "pnm" || extension == "bmp" || extension == "ico" ||
                                extension == "tga" || extension == "tiff" || extension == "psd")
                            {
                                // The image is disposed after SetImage, so each later paste in
                                // ProcessAllSlides takes the clipboard copy, not the file.
                                using (Image image = Image.FromFile(fileImage))
                                    Clipboard.SetImage(image);
                                ProcessAllSlides(field, slide =>
                                {
                                    return slide.Shapes.PasteSpecial(PpPasteDataType.ppPasteDefault, MsoTriState.msoFalse)[1];
                                });
                            }
                        }
                        // Layouts are searched as well as slides, so placeholders in master
                        // layouts are replaced too.
                        foreach (Design design in _presentation.Designs)
                        {
                            foreach (CustomLayout layout in design.SlideMaster.CustomLayouts)
                            {
                                foreach (PowerPoint.Shape shape in GetShapes(layout.Shapes))
                                {
                                    // TextRange.Replace changes only the first match and returns
                                    // null when none is left, so the loop runs until every
                                    // occurrence in the shape is gone.
                                    while (shape.TextFrame.TextRange.Replace($"{{{field.Name}}}", field.Text) != null) { }
                                }
                            }

                        }
                        foreach (Slide slide in _presentation.Slides)
                        {
                            foreach (PowerPoint.Shape shape in GetShapes(slide.Shapes))
                            {
                                while (shape.TextFrame.TextRange.Replace($"{{{field.Name}}}", field.Text) != null) { }
                            }
                        }
                    }
                   
                    break;
                case FieldTypeEnum.Text:
                    foreach (Design design in _presentation.Designs)
                    {
                        foreach(CustomLayout layout in design.SlideMaster.CustomLayouts)
                        {
                            foreach(PowerPoint.Shape shape in GetShapes(layout.Shapes))
                            {
                                while (shape.TextFrame.TextRange.Replace($"{{{field.Name}}}", field.Text) != null) { }
                            }
                        }
                        
                    }
                    foreach (Slide slide in _presentation.Slides)
                    {
                        foreach (PowerPoint.Shape shape in GetShapes(slide.Shapes))
                        {
                            while (shape.TextFrame.TextRange.Replace($"{{{field.Name}}}", field.Text) != null) { }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Вставляет объект на место каждой фигуры, содержащей поле
        /// </summary>
        /// <param name="field">Данные</param>
        /// <param name="action">Вставка объекта на слайд</param>
        private void ProcessAllSlides(DocFiller.Model.Field field, Func<Slide, PowerPoint.Shape> action)
        {
            // Only slides are searched here. A placeholder that sits only in a layout is never
            // replaced by an object.
            foreach (Slide slide in _presentation.Slides)
            {
                foreach (PowerPoint.Shape shape in GetShapes(slide.Shapes))
                {
                    // The action runs once for each matching shape. A slide with two "{Logo}"
                    // shapes therefore gets two pasted copies.
                    if (shape.TextFrame.TextRange.Find($"{{{field.Name}}}") != null)
                    {
                        // GetShapes has already built a complete list, so the pasted shape is not
                        // visited in this loop. Deleting the placeholder does not disturb the
                        // enumeration either.
                        PowerPoint.Shape inserted = action(slide);
                        inserted.Left = shape.Left;
                        inserted.Top = shape.Top;
                        // Scaling by 1 relative to the original size undoes any scaling PowerPoint
                        // applied on paste, before the width is taken from the placeholder.
                        inserted.ScaleHeight(1f, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                        inserted.ScaleWidth(1f, MsoTriState.msoTrue, MsoScaleFrom.msoScaleFromTopLeft);
                        inserted.Width = shape.Width;
                        // Deleting the whole shape also removes any other text it held besides the
                        // placeholder.
                        shape.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Returns every shape that has a text frame, including those nested at any depth inside
        /// groups. Shapes that are neither text-bearing nor groups, such as pictures, are left out.
        /// </summary>
        private List<PowerPoint.Shape> GetShapes(PowerPoint.Shapes shapes, List<PowerPoint.Shape> list_shapes = null)
        {
            if (list_shapes == null)
            {
                list_shapes = new List<PowerPoint.Shape>();
            }
            foreach (PowerPoint.Shape item in shapes)
            {
                if (item.HasTextFrame == MsoTriState.msoTrue)
                {
                    list_shapes.Add(item);
                }
                else if (item.Type == MsoShapeType.msoGroup
                    && item.GroupItems.Count > 0)
                {
                    // Adds to the same list and returns it, so shapes from the group join the
                    // top-level results in document order.
                    list_shapes = GetChildShapes(item.GroupItems, list_shapes);
                }
            }
            return list_shapes;
        }
        /// <summary>
        /// Does the same work as GetShapes for a group's items, recursing into nested groups.
        /// </summary>
        private List<PowerPoint.Shape> GetChildShapes(PowerPoint.GroupShapes shapes, List<PowerPoint.Shape> list_shapes)
        {
            foreach (PowerPoint.Shape item in shapes)
            {
                if (item.HasTextFrame == MsoTriState.msoTrue)
                {
                    list_shapes.Add(item);
                }
                else if (item.Type == MsoShapeType.msoGroup && item.GroupItems.Count > 0)
                {
                    list_shapes = GetChildShapes(item.GroupItems, list_shapes);
                }
            }
            return list_shapes;
        }

        public void Dispose()
        {
            // Clearing the reference does not close the presentation; PowerPoint's Quit does. A
            // second Dispose does nothing more, because _application is then null.
            _presentation = default;
            _application?.Quit();
            _application = default;
        }
    }
}
