// Stand-in for DevExpress XtraRichEdit (DevExpress.XtraRichEdit.API.Native tables: TableCollection, Table, rows, cells,
// borders); commercial, not served. PDF through PdfSharpCore.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum TableBorderLineStyle { Nil, None, Single, Thick, Double, Dotted, Dashed }

    public class TableCollection
    {
        private readonly SubDocument document;

        internal TableCollection(SubDocument document)
        {
            this.document = document;
        }

        private List<Table> List() => document.Blocks.FindAll(block => block is Table).ConvertAll(block => (Table)block);

        public Table this[int index] => List()[index];

        public int Count => List().Count;
    }

    public class Table
    {
        internal readonly SubDocument Document;
        internal readonly List<TableRow> RowList = new List<TableRow>();
        internal float WidthPercent = 100f;
        internal string Align;
        internal bool NoBorders;

        internal Table(SubDocument document)
        {
            Document = document;
        }

        public TableRowCollection Rows => new TableRowCollection(this);
    }

    public class TableRowCollection
    {
        private readonly Table table;

        internal TableRowCollection(Table table)
        {
            this.table = table;
        }

        public TableRow this[int index] => table.RowList[index];

        public int Count => table.RowList.Count;

        // A new row shaped like the last one (its cells' widths, alignment and borders), empty.
        public TableRow Append()
        {
            TableRow row = CopyShape(table.RowList[table.RowList.Count - 1]);
            table.RowList.Add(row);
            return row;
        }

        // A new row shaped like row `index`, placed right after it.
        public TableRow InsertAfter(int index)
        {
            TableRow row = CopyShape(table.RowList[index]);
            table.RowList.Insert(index + 1, row);
            return row;
        }

        private TableRow CopyShape(TableRow model)
        {
            TableRow row = new TableRow(table);
            foreach (TableCell modelCell in model.CellList)
            {
                TableCell cell = new TableCell(row) { WidthPercent = modelCell.WidthPercent };
                cell.Content.Alignment = modelCell.Content.Alignment;
                cell.Borders.CopyFrom(modelCell.Borders);
                row.CellList.Add(cell);
            }
            return row;
        }
    }

    public class TableRow
    {
        internal readonly Table Table;
        internal readonly List<TableCell> CellList = new List<TableCell>();

        internal TableRow(Table table)
        {
            Table = table;
        }

        public TableCellCollection Cells => new TableCellCollection(this);
    }

    public class TableCellCollection : IEnumerable<TableCell>
    {
        private readonly TableRow row;

        internal TableCellCollection(TableRow row)
        {
            this.row = row;
        }

        public TableCell this[int index] => row.CellList[index];

        public int Count => row.CellList.Count;

        public IEnumerator<TableCell> GetEnumerator() => row.CellList.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TableCell
    {
        internal readonly TableRow Row;
        internal readonly TextBlock Content = new TextBlock();
        internal float WidthPercent;

        internal TableCell(TableRow row)
        {
            Row = row;
        }

        public DocumentRange Range => new DocumentRange(Row.Table.Document, Content, null);

        public Color BackgroundColor { get; set; }

        public TableCellBorders Borders { get; } = new TableCellBorders();
    }

    public class TableCellBorders
    {
        public TableCellBorder Top { get; } = new TableCellBorder();
        public TableCellBorder Bottom { get; } = new TableCellBorder();
        public TableCellBorder Left { get; } = new TableCellBorder();
        public TableCellBorder Right { get; } = new TableCellBorder();

        internal void CopyFrom(TableCellBorders other)
        {
            Top.LineStyle = other.Top.LineStyle;
            Bottom.LineStyle = other.Bottom.LineStyle;
            Left.LineStyle = other.Left.LineStyle;
            Right.LineStyle = other.Right.LineStyle;
        }
    }

    /// <summary>
    /// Only the line style is kept in this stub; DevExpress cell borders also carry members such as
    /// LineColor and LineThickness.
    /// </summary>
    public class TableCellBorder
    {
        public TableBorderLineStyle LineStyle { get; set; }
    }
}
