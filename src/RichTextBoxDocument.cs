/*
 * Paginates a RichTextBox's plain text for printing. When the print job begins, the cached state
 * is reset. The first page event wraps the text to the margin width and fixes the number of lines
 * per page, and each page event then draws its slice of lines with the header and footer. The
 * wrapped lines, lines per page and page counter carry over between page events of one job, so
 * OnBeginPrint must run before the first OnPrintPage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintPreviewRichTextBox
{
    /// <summary>
    /// Prints the text of a RichTextBox page by page inside the margins, in the box's font,
    /// with the Header above and the Footer below the text on every page.
    /// A tab in the Header or Footer splits it into left, centre and right parts;
    /// [page] becomes the page number and [pages] the number of pages.
    /// </summary>
    public class RichTextBoxDocument : PrintDocument
    {
        private RichTextBox richTextBox;
        private List<string> lines;
        private int linesPerPage;
        private int page;

        public RichTextBoxDocument(RichTextBox richTextBox)
        {
            this.richTextBox = richTextBox;
        }

        public string Header { get; set; }

        public string Footer { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // A null list makes the first page of each job rewrap the text with that job's
            // graphics and margins.
            lines = null;
            page = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Font font = richTextBox.Font;
            float lineHeight = font.GetHeight(e.Graphics);
            Rectangle margins = e.MarginBounds;
            if (lines == null)
            {
                lines = WrapLines(e.Graphics, font, margins.Width);
                // For example, a margin height of 900 and a line height of 18 give 50 lines. The
                // floor of 1 keeps the division on the next line from dividing by zero.
                linesPerPage = Math.Max(1, (int)(margins.Height / lineHeight));
            }
            // This is ceiling division: 101 lines at 50 per page gives (101 + 49) / 50 = 3 pages.
            int pages = Math.Max(1, (lines.Count + linesPerPage - 1) / linesPerPage);
            page++;

            // The header sits two line heights above the top margin and the footer one line height
            // below the bottom margin, both outside the text area.
            DrawParts(e.Graphics, font, Header, new RectangleF(margins.Left, margins.Top - 2 * lineHeight, margins.Width, lineHeight), pages);
            int first = (page - 1) * linesPerPage;
            for (int i = first; i < lines.Count && i < first + linesPerPage; i++)
            {
                e.Graphics.DrawString(lines[i], font, Brushes.Black, margins.Left, margins.Top + (i - first) * lineHeight);
            }
            DrawParts(e.Graphics, font, Footer, new RectangleF(margins.Left, margins.Bottom + lineHeight, margins.Width, lineHeight), pages);
            e.HasMorePages = page < pages;
        }

        // Splits the text into the lines that fit the width, breaking at spaces.
        private List<string> WrapLines(Graphics graphics, Font font, int width)
        {
            List<string> wrapped = new List<string>();
            foreach (string paragraph in richTextBox.Text.Split('\n'))
            {
                string line = "";
                // Trimming '\r' drops the carriage return that CRLF text leaves after splitting on
                // '\n'.
                foreach (string word in paragraph.Trim('\r').Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    // A word is moved only when the line already holds text, so a single word
                    // wider than the margin stays alone on an overflowing line.
                    if (line.Length > 0 && graphics.MeasureString(longer, font).Width > width)
                    {
                        wrapped.Add(line);
                        longer = word;
                    }
                    line = longer;
                }
                // This keeps each paragraph's last line, and an empty line for a blank paragraph.
                wrapped.Add(line);
            }
            return wrapped;
        }

        private void DrawParts(Graphics graphics, Font font, string text, RectangleF bounds, int pages)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // On page 2 of 3, "Page [page] of [pages]" becomes "Page 2 of 3". "a\tb\tc" draws a at
            // the left, b centred and c at the right; parts after the third are ignored.
            string[] parts = text.Replace("[page]", page.ToString()).Replace("[pages]", pages.ToString()).Split('\t');
            StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < parts.Length && i < alignments.Length; i++)
            {
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = alignments[i];
                    graphics.DrawString(parts[i], font, Brushes.Black, bounds, format);
                }
            }
        }
    }
}
