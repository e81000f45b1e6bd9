/*
 * Builds a PDF from plain text with MigraDoc. The text is split into paragraphs, each set in a
 * style that carries the given font, rendered through PdfSharp, and returned as an in-memory
 * stream. The caller reads the stream from its start and owns it afterwards.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using System;
using System.IO;

namespace OBMERA.Core.NORSAVAN.PDFGenerator
{
    public class AB_PDFCreator
    {
        /// <summary>
        /// Shorthand for a portrait page with the single-value margin constructor applied to all
        /// four sides.
        /// </summary>
        public Stream am_CreateFromText(string text, string fontName, int fontSize)
        {
            return am_CreateFromText(text, fontName, fontSize, AB_PDFOrientation.Portrait, new AB_PDFMargin(1));
        }

        public Stream am_CreateFromText(string text, string fontName, int fontSize, AB_PDFOrientation pageOrientation, AB_PDFMargin margins)
        {
            var document = new Document();
            // Any orientation other than Portrait, which today means only Landscape, maps to
            // MigraDoc landscape.
            document.DefaultPageSetup.Orientation = (pageOrientation == AB_PDFOrientation.Portrait) ? Orientation.Portrait : Orientation.Landscape;
            // document.DefaultPageSetup.LineBreakOnHyphen = false; (a member of a patched MigraDoc: MigraDocCore 1.3.67 has none)
            document.DefaultPageSetup.LeftMargin = margins.ap_LeftMargin;
            document.DefaultPageSetup.RightMargin = margins.ap_RightMargin;
            document.DefaultPageSetup.TopMargin = margins.ap_TopMargin;
            document.DefaultPageSetup.BottomMargin = margins.ap_BottomMargin;

            // Basing the style on "Normal" lets every attribute not set below be inherited from
            // MigraDoc's default style.
            var style = document.AddStyle("CustomFont", "Normal");
            style.Font.Name = fontName;
            style.Font.Size = fontSize;

            // Keeps each paragraph's lines on one page rather than splitting it across a page
            // break.
            style.ParagraphFormat.KeepTogether = true;

            var section = document.AddSection();
            // Only the platform's own Environment.NewLine splits the text, and
            // StringSplitOptions.None keeps empty entries, so blank lines become empty paragraphs.
            // For example, "a" + NewLine + NewLine + "b" gives three paragraphs.
            var paragraphs = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            foreach(var paragraph in paragraphs)
            {
                section.AddParagraph(paragraph, "CustomFont");
            }

            var pdfRenderer = new PdfDocumentRenderer(false);
            pdfRenderer.Document = document;
            pdfRenderer.RenderDocument();
            var stream = new MemoryStream();
            pdfRenderer.PdfDocument.Save(stream, false);
            // Rewinds the stream after saving so a reader starts at the first byte of the PDF.
            stream.Position = 0;
            return stream;
        }
    }
}
