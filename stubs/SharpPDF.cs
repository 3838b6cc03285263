// Stand-in for the sharpPDF library (sharpPDF, sharpPDF.Enumerators): the members SimplePDF calls,
// drawn by PdfSharpCore. As in sharpPDF, y counts up from the page's bottom.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using PdfSharpCore.Drawing;
using PdfSharpCore.Drawing.Layout;
using PdfSharpCore.Drawing.Layout.enums;
using PdfSharpCore.Pdf;
using PdfSharpCore.Utils;
using sharpPDF.Enumerators;
using SixLabors.ImageSharp.PixelFormats;

namespace sharpPDF.Enumerators
{
    public enum predefinedFont
    {
        csTimesRoman,
        csHelvetica,
    }

    public enum predefinedAlignment
    {
        csLeft,
        csCenter,
    }

    public enum predefinedColor
    {
        csBlack,
        csWhite,
    }
}

namespace sharpPDF
{
    public class pdfColor
    {
        internal readonly XColor Color;

        public pdfColor(predefinedColor color)
        {
            Color = color == predefinedColor.csWhite ? XColors.White : XColors.Black;
        }
    }

    public class pdfTable
    {
        public int borderSize;
        public pdfColor borderColor;
    }

    public class pdfDocument
    {
        private readonly PdfDocument _document = new PdfDocument();
        private readonly List<XGraphics> _pages = new List<XGraphics>();

        public pdfDocument(string title, string author, bool compressed)
        {
            _document.Info.Title = title;
            _document.Info.Author = author;
            _document.Options.CompressContentStreams = compressed;
        }

        public pdfPage addPage(int width, int height)
        {
            var page = _document.AddPage();
            page.Width = width;
            page.Height = height;
            var graphics = XGraphics.FromPdfPage(page);
            _pages.Add(graphics);
            return new pdfPage(graphics, width, height);
        }

        public void createPDF(string outputFile)
        {
            _pages.ForEach(graphics => graphics.Dispose());
            _pages.Clear();
            _document.Save(outputFile);
        }
    }

    public class pdfPage
    {
        private readonly XGraphics _graphics;
        private readonly int _height;

        internal pdfPage(XGraphics graphics, int width, int height)
        {
            _graphics = graphics;
            this.width = width;
            _height = height;
        }

        public int width { get; private set; }

        public void addParagraph(string text, int x, int y, predefinedFont font, int fontSize, int paragraphWidth)
        {
            addParagraph(text, x, y, font, fontSize, paragraphWidth, fontSize / 5, predefinedAlignment.csLeft, predefinedColor.csBlack);
        }

        /// <summary>
        /// Wraps the text within paragraphWidth, its first line's top at y, lineSpacing points
        /// between its lines.
        /// </summary>
        public void addParagraph(string text, int x, int y, predefinedFont font, int fontSize, int paragraphWidth, int lineSpacing, predefinedAlignment alignment, predefinedColor color)
        {
            // This stub picks DejaVu Serif or Sans, whereas sharpPDF writes the PDF standard
            // Times-Roman and Helvetica fonts, so glyph widths and line wrapping can differ.
            var family = font == predefinedFont.csTimesRoman ? "DejaVu Serif" : "DejaVu Sans";
            var layout = new TextFormatAlignment
            {
                Horizontal = alignment == predefinedAlignment.csCenter ? XParagraphAlignment.Center : XParagraphAlignment.Left,
                Vertical = XVerticalAlignment.Top
            };
            new XTextFormatter(_graphics).DrawString(text.Replace("\r", string.Empty), new XFont(family, fontSize), new XSolidBrush(new pdfColor(color).Color),
                new XRect(x, _height - y, paragraphWidth, y), layout, fontSize + lineSpacing);
        }

        /// <summary>
        /// Reads the image of a "FILE://" address and draws it at its own size, its bottom-left
        /// corner at (x, y); as a coroutine, it yields once while the image loads.
        /// </summary>
        public IEnumerator newAddImage(string url, int x, int y)
        {
            yield return null;
            if (ImageSource.ImageSourceImpl == null)
            {
                ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
            }
            var path = url.StartsWith("FILE://", StringComparison.OrdinalIgnoreCase) ? url.Substring("FILE://".Length) : url;
            using (var image = XImage.FromFile(Path.GetFullPath(path)))
            {
                _graphics.DrawImage(image, x, _height - y - image.PointHeight, image.PointWidth, image.PointHeight);
            }
        }
    }
}
