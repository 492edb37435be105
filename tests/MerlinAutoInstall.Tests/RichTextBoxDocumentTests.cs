using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrintPreviewRichTextBox;
using Xunit;

namespace MerlinAutoInstall.Tests
{
    public class RichTextBoxDocumentTests
    {
        // Prints into a preview and gives each page as PNG bytes.
        private static byte[][] Pages(RichTextBox box, string footer)
        {
            RichTextBoxDocument document = new RichTextBoxDocument(box);
            document.Header = "left\tMerlin Log";
            document.Footer = footer;
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return controller.GetPreviewPageInfo().Select(page =>
            {
                using (MemoryStream png = new MemoryStream())
                {
                    page.Image.Save(png, ImageFormat.Png);
                    return png.ToArray();
                }
            }).ToArray();
        }

        [Fact]
        public void LongTextPrintsOnSeveralPagesWithPageNumbersInTheFooter()
        {
            Ui.Run(() =>
            {
                using (RichTextBox box = new RichTextBox())
                {
                    box.Text = string.Join("\n", Enumerable.Range(1, 80).Select(i => "Exit Code: " + i + " The action completed successfully"));
                    byte[][] numbered = Pages(box, "date\ttime\tPage [page] of [pages]");
                    Assert.Equal(2, numbered.Length);
                    Assert.Equal(Pages(box, "date\ttime\tPage 1 of 2")[0], numbered[0]);
                    Assert.Equal(Pages(box, "date\ttime\tPage 2 of 2")[1], numbered[1]);
                    Assert.NotEqual(numbered[0], numbered[1]);
                }
            });
        }
    }
}
