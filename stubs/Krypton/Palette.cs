// Stands in for the Krypton toolkit: the palette values that the installer's designer code sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager
    {
        Office2013
    }

    public enum PaletteButtonSpecStyle
    {
        ArrowUp
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    public class PaletteBack
    {
        public Color Color1 { get; set; }
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }

        public PaletteDrawBorders DrawBorders { get; set; }

        public int Rounding { get; set; }

        public int Width { get; set; }
    }

    public class PaletteContentText
    {
        public Font Font { get; set; }
    }

    public class PaletteContent
    {
        public PaletteContentText ShortText { get; } = new PaletteContentText();
    }

    public class PaletteHeader
    {
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteState
    {
        public PaletteBack Back { get; } = new PaletteBack();

        public PaletteBorder Border { get; } = new PaletteBorder();

        public PaletteHeader HeaderPrimary { get; } = new PaletteHeader();

        // Gives a text box the back colour and border that this state sets.
        internal void ApplyTo(TextBoxBase box)
        {
            if (!Back.Color1.IsEmpty)
            {
                box.BackColor = Back.Color1;
            }
            box.BorderStyle = Border.DrawBorders == PaletteDrawBorders.None ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    public class HeaderValues
    {
        public string Heading { get; set; }

        public string Description { get; set; }

        public Image Image { get; set; }

        // Draws a header bar: its image, then its heading, then its description.
        internal void Draw(Graphics graphics, Rectangle bounds, Font headingFont, Font descriptionFont)
        {
            using (Brush back = new SolidBrush(Color.FromArgb(240, 240, 240)))
            {
                graphics.FillRectangle(back, bounds);
            }
            int x = bounds.X + 4;
            if (Image != null)
            {
                int side = bounds.Height - 8;
                graphics.DrawImage(Image, x, bounds.Y + 4, side, side);
                x += side + 4;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            Rectangle text = new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height);
            TextRenderer.DrawText(graphics, Heading, headingFont, text, Color.FromArgb(30, 57, 91), flags);
            if (!string.IsNullOrEmpty(Description))
            {
                int width = TextRenderer.MeasureText(graphics, Heading ?? "", headingFont).Width;
                text = new Rectangle(x + width + 4, bounds.Y, bounds.Right - x - width - 4, bounds.Height);
                TextRenderer.DrawText(graphics, Description, descriptionFont, text, Color.DimGray, flags);
            }
        }
    }
}
