// Stand-in for Syncfusion's ToolStripCheckBox (Syncfusion.Windows.Forms.Tools, a licensed library that
// is not used here): a check box hosted in a ToolStrip, with only the members MainForm uses.
namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.Windows.Forms;

    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox())
        {
            ((CheckBox)this.Control).CheckedChanged += (sender, e) => this.CheckedChanged?.Invoke(this, e);
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return ((CheckBox)this.Control).Checked; }
            set { ((CheckBox)this.Control).Checked = value; }
        }
    }
}
