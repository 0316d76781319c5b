// Stand-in for DevComponents DotNetBar: the enums and style holders GALROLOR's forms set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Fewer styles than DotNetBar's enum, which also has Office2010 and Windows7 among others; the
    /// stub only stores the chosen style.
    /// </summary>
    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2003, VS2005, Office2007, Metro, StyleManagerControlled }

    public enum eColorSchemePart { ItemBackground, ItemBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }

    public enum eButtonColor { OrangeWithBackground, BlueWithBackground }

    public enum eCornerType { Square, Rounded }

    public enum eStyleBorderType { Solid }

    public enum eStyleTextAlignment { Near }

    public enum eBorderType { DoubleLine }

    public enum eBorderSide { None }

    public enum eMenuDropShadow { SystemDefault }

    /// <summary>
    /// Only a few shortcuts here; DotNetBar's eShortcut lists many more key combinations.
    /// </summary>
    public enum eShortcut { F1, CtrlA, CtrlC, CtrlV, CtrlX, CtrlZ, Del, Ins }

    /// <summary>
    /// Only Top and Bottom here; DotNetBar's eDockSide also has Left and Right.
    /// </summary>
    public enum eDockSide { Top, Bottom }

    public enum eBackgroundImagePosition { Tile }

    /// <summary>Look of a LabelX, CheckBoxX, TextBoxX or GroupPanel. Only BackColor is drawn (by LabelX); the rest is stored.</summary>
    public class ElementStyle
    {
        private readonly Control owner;
        private Color backColor;

        internal ElementStyle(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>Background colour; Empty or Transparent leaves the control's own BackColor showing.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; owner.Invalidate(); }
        }

        public string Class { get; set; }
        public Font Font { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public int CornerDiameter { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderBottomColor { get; set; }
    }

    /// <summary>A colour given directly (Color) or by a colour-scheme part.</summary>
    public class ColorEx
    {
        private readonly Action<Color> changed;
        private Color color;

        internal ColorEx(Action<Color> changed)
        {
            this.changed = changed;
        }

        public Color Color
        {
            get { return color; }
            set { color = value; changed?.Invoke(value); }
        }

        /// <summary>
        /// ColorSchemePart and Alpha are only stored; DotNetBar takes the colour from a set scheme
        /// part and applies Alpha, while here only setting Color has any effect.
        /// </summary>
        public eColorSchemePart ColorSchemePart { get; set; }
        public byte Alpha { get; set; }
    }

    /// <summary>Look of a PanelEx. BackColor1.Color becomes the panel's BackColor; the rest is stored.</summary>
    public class PanelStyle
    {
        internal PanelStyle(Control owner)
        {
            BackColor1 = new ColorEx(color => owner.BackColor = color);
        }

        public ColorEx BackColor1 { get; }
        public ColorEx BackColor2 { get; } = new ColorEx(null);
        public ColorEx BorderColor { get; } = new ColorEx(null);
        public ColorEx ForeColor { get; } = new ColorEx(null);
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Colours of a Bar and its menus; only stored.</summary>
    public class ColorScheme
    {
        public Color BarBackground { get; set; }
        public Color BarBackground2 { get; set; }
        public Color MenuBackground { get; set; }
        public Color MenuBackground2 { get; set; }
        public Color MenuBarBackground { get; set; }
        public Color MenuBarBackground2 { get; set; }
        public Color MenuBorder { get; set; }
        public Color MenuSide { get; set; }
        public Color MenuSide2 { get; set; }
        public Color ItemBackground { get; set; }
        public Color ItemBackground2 { get; set; }
        public Color ItemText { get; set; }
        public Color ItemHotBackground { get; set; }
        public Color ItemHotBackground2 { get; set; }
        public Color ItemHotBorder { get; set; }
        public Color ItemHotText { get; set; }
        public Color ItemPressedBackground { get; set; }
        public Color ItemPressedBackground2 { get; set; }
        public Color ItemPressedBorder { get; set; }
        public Color ItemPressedText { get; set; }
        public Color ItemExpandedBackground { get; set; }
        public Color ItemExpandedBackground2 { get; set; }
        public Color ItemExpandedBorder { get; set; }
        public Color ItemExpandedShadow { get; set; }
        public Color ItemExpandedText { get; set; }
    }
}
