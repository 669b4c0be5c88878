// Stand-in for DevExpress WinForms (commercial, not served): XtraGrid (GridControl, GridView, GridColumn).
// GridControl holds a WinForms DataGridView (no auto-generated columns: one column per visible GridColumn,
// bound by FieldName to the DataSource) and a footer strip that shows the columns' summaries (Sum).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Table = new DataGridView();
        readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        BaseView mainView;
        object dataSource;
        BindingSource bound;
        int initCount;
        Point editingCell = new Point(-1, -1);

        public GridControl()
        {
            Table.Dock = DockStyle.Fill;
            Table.AutoGenerateColumns = false;
            Table.AllowUserToAddRows = false;
            Table.AllowUserToDeleteRows = false;
            // The row indicator column at the left is hidden in this stub, while a DevExpress
            // GridView shows it by default through OptionsView.ShowIndicator.
            Table.RowHeadersVisible = false;
            Table.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Table.MultiSelect = false;
            Table.BackgroundColor = SystemColors.Window;
            Table.CellFormatting += OnCellFormatting;
            Table.CellBeginEdit += OnCellBeginEdit;
            Table.CellEndEdit += (s, e) => { editingCell = new Point(-1, -1); footer.Invalidate(); };
            Table.CellValueChanged += (s, e) => footer.Invalidate();
            Table.DataBindingComplete += (s, e) => footer.Invalidate();
            Table.ColumnWidthChanged += (s, e) => footer.Invalidate();
            Table.Scroll += (s, e) => footer.Invalidate();
            // Data errors from the table, such as a typed value that does not convert to the
            // field's type, are neither thrown nor shown in this stub, while DevExpress reports an
            // invalid entered value to the user.
            Table.DataError += (s, e) => e.ThrowException = false;
            footer.Paint += OnFooterPaint;
            Controls.Add(Table);
            Controls.Add(footer);
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                RefreshLayout();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (mainView is ColumnView view && view.Columns.Count == 0 && value != null)
                    view.PopulateColumns();
                RefreshLayout();
            }
        }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; RefreshLayout(); }

        internal ColumnView View => mainView as ColumnView;
        internal BindingSource Bound => bound;

        internal PropertyDescriptorCollection ItemProperties =>
            dataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(dataSource);

        /// <summary>The rows of the data source (DataRowView for a DataTable, the objects of a list).</summary>
        internal IList Rows => dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;

        /// <summary>Rebuilds the table's columns from the view's visible columns and binds the data source again.</summary>
        internal void RefreshLayout()
        {
            if (initCount > 0) return;
            var view = View;
            var props = ItemProperties;
            Table.DataSource = null;
            Table.Columns.Clear();
            if (view != null)
            {
                foreach (GridColumn column in view.Columns.Cast<GridColumn>().Where(c => c.Visible))
                {
                    PropertyDescriptor prop = string.IsNullOrEmpty(column.FieldName) ? null : props.Find(column.FieldName, true);
                    bool check = column.ColumnEdit is RepositoryItemCheckEdit || prop?.PropertyType == typeof(bool);
                    // Only RepositoryItemCheckEdit, or a bool field, maps to a special column
                    // here; every other ColumnEdit, such as a combo box, lookup or spin editor,
                    // becomes a plain text box column, while DevExpress edits the cell with that
                    // repository item.
                    DataGridViewColumn col = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                    col.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                    col.Tag = column;
                    if (prop != null) col.DataPropertyName = prop.Name;
                    col.ReadOnly = prop == null || prop.IsReadOnly;
                    Table.Columns.Add(col);
                }
                footer.Visible = view is GridView gv && gv.OptionsView.ShowFooter;
            }
            // a fresh BindingSource per binding: a plain list changed behind the grid's back starts at row 0 again
            if (bound != null) bound.ListChanged -= OnListChanged;
            bound = dataSource == null ? null : dataSource as BindingSource ?? new BindingSource(dataSource, null);
            if (bound != null) bound.ListChanged += OnListChanged;
            if (bound != null) Table.DataSource = bound;
            footer.Invalidate();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) => footer.Invalidate();

        internal void RefreshFooter()
        {
            footer.Visible = mainView is GridView gv && gv.OptionsView.ShowFooter;
            footer.Invalidate();
        }

        static bool CanEdit(GridColumn column) =>
            column != null && !column.OptionsColumn.ReadOnly;

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!CanEdit(Table.Columns[e.ColumnIndex].Tag as GridColumn)) { e.Cancel = true; return; }
            editingCell = new Point(e.ColumnIndex, e.RowIndex);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // the editor of the cell being edited shows the raw value, the others the column's DisplayFormat
            if (e.RowIndex < 0 || (e.ColumnIndex == editingCell.X && e.RowIndex == editingCell.Y)) return;
            if (!(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || column.DisplayFormat.FormatType == FormatType.None) return;
            if (e.DesiredType != typeof(string) || e.Value == null || e.Value == DBNull.Value) return;
            e.Value = column.DisplayFormat.GetDisplayText(e.Value);
            e.FormattingApplied = true;
        }

        /// <summary>The summary value of a column (Sum of its SummaryItem's field over all rows), or null.</summary>
        internal object GetSummaryValue(GridColumn column)
        {
            var item = column.SummaryItem;
            // Only Sum is computed in this stub; Min, Max, Count, Average and Custom give null and
            // so no footer text, whereas DevExpress computes those summaries too.
            if (item.SummaryType != SummaryItemType.Sum) return null;
            var rows = Rows;
            string field = string.IsNullOrEmpty(item.FieldName) ? column.FieldName : item.FieldName;
            PropertyDescriptor prop = rows == null ? null : ItemProperties.Find(field, true);
            if (prop == null) return null;
            decimal sum = 0m;
            foreach (object row in rows)
            {
                object v = prop.GetValue(row);
                if (v != null && v != DBNull.Value && !(v is string s && s.Length == 0)) sum += Convert.ToDecimal(v);
            }
            return sum;
        }

        void OnFooterPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, footer.Width, 0);
            int x = (Table.RowHeadersVisible ? Table.RowHeadersWidth : 0) - Table.HorizontalScrollingOffset;
            foreach (DataGridViewColumn col in Table.Columns)
            {
                if (!col.Visible) continue;
                if (col.Tag is GridColumn column && column.SummaryText.Length > 0)
                    TextRenderer.DrawText(e.Graphics, column.SummaryText, Font, new Rectangle(x + 2, 1, col.Width - 6, footer.Height - 2),
                        ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += col.Width;
            }
        }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) List.Add(v); }
    }

    public class GridSummaryItem
    {
        internal GridColumn Column;
        SummaryItemType summaryType = SummaryItemType.None;
        string fieldName = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Column?.View?.GridControl?.RefreshFooter(); } }
        public SummaryItemType SummaryType { get => summaryType; set { summaryType = value; Column?.View?.GridControl?.RefreshFooter(); } }
        /// <summary>A format for the footer text, e.g. "{0:n2}"; empty: "SUM=" and the column's DisplayFormat.</summary>
        public string DisplayFormat { get; set; } = "";
        public object SummaryValue => Column?.View?.GridControl?.GetSummaryValue(Column);
    }

    public class GridColumnSummaryItem : GridSummaryItem { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        public BaseView() { }
        public string Name { get; set; } = "";
        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }
        public void BeginInit() { }
        public void EndInit() => LayoutChanged();
        public void LayoutChanged() { if (gridControl?.MainView == this) gridControl.RefreshLayout(); }
    }

    public class ColumnView : BaseView
    {
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }

        /// <summary>The index of the current row in the data source; -1 when there is none.</summary>
        public int FocusedRowHandle
        {
            // An empty view gives -1 in this stub, while DevExpress gives
            // GridControl.InvalidRowHandle (int.MinValue) and uses negative handles such as -1 for
            // group rows.
            get
            {
                var table = GridControl?.Table;
                if (table == null || table.Rows.Count == 0) return -1;
                if (table.CurrentCell != null) return table.CurrentCell.RowIndex;
                return GridControl.Bound == null || GridControl.Bound.Count == 0 ? -1 : GridControl.Bound.Position;
            }
            set
            {
                var table = GridControl?.Table;
                if (table == null || value < 0 || value >= table.Rows.Count || table.Columns.Count == 0) return;
                var cell = table.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) table.CurrentCell = cell;
                GridControl.Bound.Position = value;
            }
        }

        /// <summary>The index in the data source of the item a row handle (a row of the table) shows; -1 when there is none.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            var table = GridControl?.Table;
            var rows = GridControl?.Rows;
            return table == null || rows == null || rowHandle < 0 || rowHandle >= table.Rows.Count ? -1 : rows.IndexOf(table.Rows[rowHandle].DataBoundItem);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var rows = GridControl?.Rows;
            var prop = GridControl?.ItemProperties.Find(column.FieldName, true);
            return rows == null || prop == null || rowHandle < 0 || rowHandle >= rows.Count ? null : prop.GetValue(rows[rowHandle]);
        }

        /// <summary>Creates a visible column per field of the data source (what DevExpress does for a view without columns).</summary>
        internal void PopulateColumns()
        {
            foreach (PropertyDescriptor p in GridControl.ItemProperties)
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, Visible = true });
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { OptionsView = new GridOptionsView(this); }
        public GridView(GridControl gridControl) : this() { GridControl = gridControl; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
    }

    public class GridOptionsView
    {
        readonly GridView view;
        bool showFooter;
        internal GridOptionsView(GridView view) { this.view = view; }
        public bool ShowFooter { get => showFooter; set { showFooter = value; view.GridControl?.RefreshFooter(); } }
        /// <summary>
        /// ShowGroupPanel is only stored here and no group panel is ever drawn, while DevExpress
        /// shows the group panel above the grid when it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// The options in this class and the ones after it are only stored in this stub and nothing
    /// reads them: the table always blocks adding and deleting rows, whereas DevExpress uses these
    /// settings for row adding and deleting, column moving, filtering, master-detail, the column
    /// and footer menus and the focused-cell look.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A card view in DevExpress; here a column view like the others.</summary>
    public class LayoutView : ColumnView { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        string caption = "", fieldName = "", name = "";
        bool visible;
        RepositoryItem columnEdit;

        public GridColumn() { SummaryItem = new GridColumnSummaryItem { Column = this }; }
        internal ColumnView View { get; set; }
        void Changed() => View?.LayoutChanged();

        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Name { get => name; set { name = value ?? ""; Changed(); } }
        /// <summary>New columns are hidden until Visible is set (as in DevExpress).</summary>
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; }

        /// <summary>The footer text of the column's summary ("" when it has none).</summary>
        public string SummaryText
        {
            get
            {
                object value = SummaryItem.SummaryValue;
                if (value == null) return "";
                if (!string.IsNullOrEmpty(SummaryItem.DisplayFormat)) return string.Format(SummaryItem.DisplayFormat, value);
                return "SUM=" + (DisplayFormat.FormatType == FormatType.None ? Convert.ToString(value) : DisplayFormat.GetDisplayText(value));
            }
        }
    }

    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }

    public class GridColumnCollection : CollectionBase
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] => (GridColumn)List[index];
        /// <summary>The column with this FieldName (or else this Name); null when there is none.</summary>
        public GridColumn this[string fieldName] =>
            InnerList.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName)
            ?? InnerList.Cast<GridColumn>().FirstOrDefault(c => c.Name == fieldName);

        public int Add(GridColumn column) => List.Add(column);
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) List.Add(c); }

        protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.LayoutChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.LayoutChanged(); }
        protected override void OnClearComplete() => view.LayoutChanged();
    }
}
