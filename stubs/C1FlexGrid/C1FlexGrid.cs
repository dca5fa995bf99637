// Replacement for ComponentOne's commercial grid C1.Win.C1FlexGrid (not available), written from its callers
// (FASTWIN's BetaHedge): rows bound from a list under a header row, one column per public property of the item
// type, named styles read from StyleInfo, owner-drawn cells, the cell under the mouse and the clicked cell.
// StyleInfo holds named styles one after another, Name{Key:Value;Key:Value}, with the keys ForeColor and
// BackColor (a colour name or #RRGGBB), TextAlign (Left, Center or Right) and Font (Bold).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None }
}

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum { None }
    public enum AllowResizingEnum { None }
    public enum AllowSortingEnum { None }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum HighLightEnum { WithFocus }
    public enum KeyActionEnum { None }
    public enum SelectionModeEnum { Cell }
    public enum ShowSortPositionEnum { None }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class OwnerDrawCellEventArgs : EventArgs
    {
        internal OwnerDrawCellEventArgs(int row, int col, CellStyle style) { Row = row; Col = col; Style = style; }
        public int Row { get; }
        public int Col { get; }
        public CellStyle Style { get; }
    }

    public class CellStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
        internal Color BackColor = Color.Empty;
        internal StringAlignment Align = StringAlignment.Near;
        internal bool Bold;
        internal CellStyle Copy() => (CellStyle)MemberwiseClone();
    }

    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();
        public CellStyle this[string name] => styles[name];

        internal void Parse(string info)
        {
            styles.Clear();
            foreach (var entry in info.Trim().Split(new[] { '}' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var brace = entry.IndexOf('{');
                var style = new CellStyle();
                // Keys other than these four are ignored, and Font can only set bold. C1FlexGrid's
                // style strings take more elements, such as borders and margins.
                foreach (var pair in entry.Substring(brace + 1).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = pair.Split(':');
                    var value = kv[1].Trim();
                    switch (kv[0].Trim())
                    {
                        case "ForeColor": style.ForeColor = ColorTranslator.FromHtml(value); break;
                        case "BackColor": style.BackColor = ColorTranslator.FromHtml(value); break;
                        case "TextAlign": style.Align = value == "Right" ? StringAlignment.Far : value == "Center" ? StringAlignment.Center : StringAlignment.Near; break;
                        case "Font": style.Bold = value == "Bold"; break;
                    }
                }
                styles[entry.Substring(0, brace).Trim()] = style;
            }
        }
    }

    public class Column
    {
        readonly List<Column> owner;
        internal readonly PropertyDescriptor Property;
        internal Column(List<Column> owner, PropertyDescriptor property) { this.owner = owner; Property = property; Name = Caption = property.Name; }
        public string Name { get; }
        public string Caption { get; set; }
        public CellStyle Style { get; set; }
        public int Width { get; set; } = 80;
        public int Index => owner.IndexOf(this);
        public void Move(int index) { owner.Remove(this); owner.Insert(index, this); }
    }

    public class ColumnCollection
    {
        internal readonly List<Column> List = new List<Column>();
        public Column this[int index] => List[index];
        public Column this[string name] => List.Find(c => c.Name == name);
        public int Count => List.Count;
    }

    public class Row
    {
        public CellStyle Style { get; set; }
    }

    public class RowCollection
    {
        readonly C1FlexGrid grid;
        internal readonly Dictionary<int, Row> Made = new Dictionary<int, Row>();
        internal RowCollection(C1FlexGrid grid) { this.grid = grid; }
        public Row this[int index] => Made.TryGetValue(index, out var row) ? row : Made[index] = new Row();
        public int Count => (grid.List?.Count ?? 0) + 1;
        public int DefaultSize { get; set; } = 19;
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        readonly CellStyle normal = new CellStyle();
        string styleInfo;
        internal IList List;

        public C1FlexGrid()
        {
            Rows = new RowCollection(this);
            DoubleBuffered = true;
        }

        public ColumnCollection Cols { get; } = new ColumnCollection();
        public RowCollection Rows { get; }
        public CellStyleCollection Styles { get; } = new CellStyleCollection();
        public int MouseRow { get; private set; } = -1;
        public int MouseCol { get; private set; } = -1;
        public int RowSel { get; private set; } = -1;
        public int ColSel { get; private set; } = -1;
        /// <summary>
        /// These options are only stored in this stub: nothing here edits, drags, resizes, sorts,
        /// scrolls or draws a border. C1FlexGrid acts on each of them.
        /// </summary>
        public bool AllowEditing { get; set; }
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public HighLightEnum HighLight { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        /// <summary>
        /// Only stored here, whereas C1FlexGrid applies a ColumnInfo string to its column layout.
        /// </summary>
        public string ColumnInfo { get; set; }
        public event OwnerDrawCellEventHandler OwnerDrawCell;

        public string StyleInfo
        {
            get => styleInfo;
            set { styleInfo = value; Styles.Parse(value); }
        }

        public object DataSource
        {
            get => List;
            set
            {
                List = (IList)value;
                Cols.List.Clear();
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(value))
                    Cols.List.Add(new Column(Cols.List, property));
                Invalidate();
            }
        }

        /// <summary>
        /// Read-only here, whereas C1FlexGrid's cell indexer also sets values.
        /// </summary>
        public object this[int row, int col] => row == 0 ? Cols[col].Caption : Cols[col].Property.GetValue(List[row - 1]);

        public void Clear()
        {
            DataSource = null;
            Rows.Made.Clear();
        }

        public void Invalidate(int row, int col) => Invalidate(CellBounds(row, col));

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        Rectangle CellBounds(int row, int col)
        {
            int x = 0;
            for (int i = 0; i < col; i++)
                x += Cols[i].Width;
            return new Rectangle(x, row * Rows.DefaultSize, Cols[col].Width, Rows.DefaultSize);
        }

        (int, int) HitTest(Point point)
        {
            int row = point.Y / Rows.DefaultSize, right = 0;
            if (row < Rows.Count)
                foreach (var column in Cols.List)
                    if (point.X < (right += column.Width))
                        return (row, column.Index);
            return (-1, -1);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            (MouseRow, MouseCol) = HitTest(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseRow = MouseCol = -1;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            (RowSel, ColSel) = HitTest(e.Location);
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(Font, FontStyle.Bold))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                for (int row = 0; row < Rows.Count; row++)
                    for (int col = 0; col < Cols.Count; col++)
                    {
                        var bounds = CellBounds(row, col);
                        if (!e.ClipRectangle.IntersectsWith(bounds))
                            continue;
                        var style = ((Rows.Made.TryGetValue(row, out var r) ? r.Style : null) ?? Cols[col].Style ?? normal).Copy();
                        if (DrawMode == DrawModeEnum.OwnerDraw)
                            OwnerDrawCell?.Invoke(this, new OwnerDrawCellEventArgs(row, col, style));
                        if (!style.BackColor.IsEmpty)
                            using (var back = new SolidBrush(style.BackColor))
                                e.Graphics.FillRectangle(back, bounds);
                        e.Graphics.DrawLine(Pens.LightGray, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                        e.Graphics.DrawLine(Pens.LightGray, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                        format.Alignment = style.Align;
                        using (var fore = new SolidBrush(style.ForeColor))
                            e.Graphics.DrawString(Convert.ToString(this[row, col]), style.Bold ? bold : Font, fore, Rectangle.Inflate(bounds, -2, 0), format);
                    }
        }
    }
}
