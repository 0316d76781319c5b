// Stand-in for DevComponents DotNetBar: bar manager, bars and their items, shown with WinForms tool strips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Holds a form's bars and raises ItemClick (sender: the item) when one of their items is clicked.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container)
        {
            container?.Add(this);
            Bars = new BarCollection(this);
        }

        public event EventHandler ItemClick;

        public BarCollection Bars { get; }

        /// <summary>Where a bar docked Top is shown.</summary>
        public DockSite TopDockSite { get; set; }

        /// <summary>Where a bar docked Bottom is shown.</summary>
        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public Form ParentForm { get; set; }
        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public eDotNetBarStyle Style { get; set; }
        public eMenuDropShadow MenuDropShadow { get; set; }
        public bool SuspendLayout { get; set; }

        internal void OnItemClick(BaseItem item)
        {
            ItemClick?.Invoke(item, EventArgs.Empty);
        }
    }

    /// <summary>The manager's bars, by position or by Name.</summary>
    public class BarCollection
    {
        private readonly DotNetBarManager manager;
        private readonly List<Bar> bars = new List<Bar>();

        internal BarCollection(DotNetBarManager manager)
        {
            this.manager = manager;
        }

        public Bar this[int index] => bars[index];
        public Bar this[string name] => bars.Find(bar => bar.Name == name);

        public void Add(Bar bar)
        {
            bars.Add(bar);
            bar.Manager = manager;
            bar.Place();
        }
    }

    /// <summary>A bar: once in a manager and given a DockSide, a MenuStrip in TopDockSite or a StatusStrip in BottomDockSite.</summary>
    public class Bar
    {
        private readonly string text;
        private eDockSide? dockSide;
        private int width;

        public Bar(string text)
        {
            this.text = text;
            Items = new ItemCollection(this, null);
        }

        public string Name { get; set; }
        public ItemCollection Items { get; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDotNetBarStyle Style { get; set; }
        public bool Stretch { get; set; }
        public bool MenuBar { get; set; }
        public bool EqualButtonSize { get; set; }
        public bool DisplayMoreItemsOnMenu { get; set; }
        public Image BackgroundImage { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }

        public eDockSide DockSide
        {
            get { return dockSide ?? eDockSide.Top; }
            set { dockSide = value; Place(); }
        }

        /// <summary>The docked strip's width; before docking, the last width set (setting it once docked has no effect).</summary>
        public int Width
        {
            get { return Strip != null ? Strip.Width : width; }
            set { width = value; }
        }

        internal DotNetBarManager Manager { get; set; }
        internal ToolStrip Strip { get; private set; }

        internal void Place()
        {
            if (Manager == null || dockSide == null || Strip != null)
                return;
            DockSite site = dockSide == eDockSide.Top ? Manager.TopDockSite : Manager.BottomDockSite;
            if (site == null)
                return;
            Strip = dockSide == eDockSide.Top ? new MenuStrip() : (ToolStrip)new StatusStrip { SizingGrip = false, Padding = new Padding(1, 0, 1, 0) };
            Strip.Name = Name;
            Strip.Text = text;
            for (int i = 0; i < Items.Count; i++)
                Strip.Items.Add(Items[i].ToolItem);
            site.AddStrip(Strip);
        }
    }

    /// <summary>A bar's items or a menu's entries, by position or by Name.</summary>
    public class ItemCollection
    {
        private readonly Bar bar;
        private readonly BaseItem parent;
        private readonly List<BaseItem> items = new List<BaseItem>();

        internal ItemCollection(Bar bar, BaseItem parent)
        {
            this.bar = bar;
            this.parent = parent;
        }

        public int Count => items.Count;
        public BaseItem this[int index] => items[index];
        public BaseItem this[string name] => items.Find(item => item.Name == name);

        public void Add(BaseItem item)
        {
            items.Add(item);
            item.Bar = bar;
            item.Parent = parent;
            if (bar != null)
                bar.Strip?.Items.Add(item.ToolItem);
            else
                (parent.ToolItem as ToolStripDropDownItem)?.DropDownItems.Add(item.ToolItem);
        }
    }

    /// <summary>An item of a bar or menu, shown by a ToolStripItem; Text and Enabled show at once.</summary>
    public abstract class BaseItem
    {
        internal BaseItem(ToolStripItem toolItem, string name, string text)
        {
            ToolItem = toolItem;
            ToolItem.Name = name;
            ToolItem.Text = text;
            ToolItem.Click += (sender, e) => OnClick();
            SubItems = new ItemCollection(null, this);
        }

        public string Name
        {
            get { return ToolItem.Name; }
            set { ToolItem.Name = value; }
        }

        public string Text
        {
            get { return ToolItem.Text; }
            set { ToolItem.Text = value; }
        }

        public bool Enabled
        {
            get { return ToolItem.Enabled; }
            set { ToolItem.Enabled = value; }
        }

        /// <summary>Always false: the stand-in adds no items of its own.</summary>
        public bool SystemItem => false;

        public ItemCollection SubItems { get; }

        internal ToolStripItem ToolItem { get; }
        internal Bar Bar { get; set; }
        internal BaseItem Parent { get; set; }

        private void OnClick()
        {
            BaseItem root = this;
            while (root.Parent != null)
                root = root.Parent;
            root.Bar?.Manager?.OnItemClick(this);
        }
    }

    /// <summary>A menu entry (ToolStripMenuItem); with SubItems it opens a menu of them.</summary>
    public class ButtonItem : BaseItem
    {
        public ButtonItem(string name, string text)
            : base(new ToolStripMenuItem(), name, text)
        {
        }

        public bool BeginGroup { get; set; }
    }

    /// <summary>A text with an optional image (ToolStripStatusLabel), of fixed Width once set.</summary>
    public class LabelItem : BaseItem
    {
        private StringAlignment textAlignment;

        public LabelItem(string name, string text)
            : base(new ToolStripStatusLabel(), name, text)
        {
        }

        public Image Image
        {
            get { return ToolItem.Image; }
            set { ToolItem.Image = value; }
        }

        public int Width
        {
            get { return ToolItem.Width; }
            set
            {
                ToolItem.AutoSize = false;
                ToolItem.Width = value;
                ToolItem.Owner?.PerformLayout(); // Mono does not lay the strip out again by itself
            }
        }

        /// <summary>Horizontal place of the image and text.</summary>
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                ContentAlignment align = value == StringAlignment.Near ? ContentAlignment.MiddleLeft
                    : value == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                ToolItem.TextAlign = align;
                ToolItem.ImageAlign = align;
            }
        }

        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Cursor Cursor { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
    }

    /// <summary>A docked panel that takes the height of the bars placed in it.</summary>
    public class DockSite : Panel
    {
        internal void AddStrip(ToolStrip strip)
        {
            strip.Dock = DockStyle.Top;
            strip.SizeChanged += (sender, e) => FitHeight();
            Controls.Add(strip);
            FitHeight();
        }

        private void FitHeight()
        {
            int height = 0;
            foreach (Control control in Controls)
                height += control.Height;
            Height = height;
        }
    }
}
