// Stands in for the Krypton toolkit: the form, the manager and the text boxes that the installer uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
        public bool AlwaysActive { get; set; }

        public PaletteState StateCommon { get; } = new PaletteState();

        public PaletteState StateNormal { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        public bool AlwaysActive { get; set; }

        public PaletteState StateCommon { get; } = new PaletteState();

        public PaletteState StateActive { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }
    }
}
