// Stand-in for DevComponents DotNetBar: text box, check box, group panel and the grid with its button column.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle(this);
        }

        public ElementStyle Border { get; }
    }

    public class CheckBoxX : CheckBox
    {
        public CheckBoxX()
        {
            BackgroundStyle = new ElementStyle(this);
        }

        public ElementStyle BackgroundStyle { get; }
        public Size CheckSignSize { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A GroupBox: its Text is the group title. The styles are stored.</summary>
    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            Style = new ElementStyle(this);
            StyleMouseDown = new ElementStyle(this);
            StyleMouseOver = new ElementStyle(this);
        }

        public ElementStyle Style { get; }
        public ElementStyle StyleMouseDown { get; }
        public ElementStyle StyleMouseOver { get; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public bool ShowFocusRectangle { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    /// <summary>A button column whose cells' clicks raise Click (sender: the column) after making the clicked cell current.</summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public DataGridViewButtonXColumn()
        {
            CellTemplate = new DataGridViewButtonXCell();
        }

        public event EventHandler<EventArgs> Click;
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        /// <summary>False: clicks on the buttons are ignored.</summary>
        public bool Enabled { get; set; } = true;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        internal void OnBeforeCellPaint(int rowIndex)
        {
            BeforeCellPaint?.Invoke(this, new BeforeCellPaintEventArgs(rowIndex, Index));
        }

        internal void OnCellClick(int rowIndex)
        {
            if (!Enabled || rowIndex < 0)
                return;
            DataGridView.CurrentCell = DataGridView.Rows[rowIndex].Cells[Index];
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DataGridViewButtonXCell : DataGridViewButtonCell
    {
        private DataGridViewButtonXColumn Column => OwningColumn as DataGridViewButtonXColumn;

        // Mono and .NET both call this when the cell's button is clicked (checked under Mono with a real mouse click).
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            Column?.OnCellClick(e.RowIndex);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Column?.OnBeforeCellPaint(rowIndex);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
