// Stand-in for DevComponents DotNetBar: the form, label, button, panel and message box.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An ordinary Form in this stub; DotNetBar's Office2007Form draws its own Office 2007 style
    /// frame.
    /// </summary>
    public class Office2007Form : Form
    {
    }

    /// <summary>A Label whose BackgroundStyle.BackColor (when set and not transparent) paints over its BackColor.</summary>
    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle(this);
        }

        public ElementStyle BackgroundStyle { get; }

        /// <summary>Horizontal place of the text; it is always centred vertically.</summary>
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }

        public int PaddingTop { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundStyle.BackColor.A == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new SolidBrush(BackgroundStyle.BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(ForeColor))
            using (var format = new StringFormat { Alignment = textAlignment, LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
    }

    /// <summary>A Panel painted in Style.BackColor1.Color.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new PanelStyle(this);
        }

        public PanelStyle Style { get; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public static class MessageBoxEx
    {
        public static bool UseSystemLocalizedString { get; set; }

        /// <summary>
        /// Shows the plain WinForms MessageBox, unlike DotNetBar's own styled message box;
        /// UseSystemLocalizedString has no effect here.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
