// Stand-in for DevExpress XtraGrid and DevExpress.Data (served by no registry): a GridControl
// over a plain Windows Forms DataGridView, with only the members the SyriTia Import module uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// Only None and Count exist here, while DevExpress also offers Sum, Min, Max, Average and
    /// Custom.
    /// </summary>
    public enum SummaryItemType { None, Count }
}

namespace DevExpress.Data.Linq
{
    public class LinqServerModeSource : Component
    {
        public IQueryable QueryableSource { get; set; }
        public string KeyExpression { get; set; }
    }
}

namespace DevExpress.Data.Linq.Helpers { }
namespace DevExpress.XtraPrinting { }
namespace DevExpress.XtraGrid.Views.BandedGrid { }

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        int visibleIndex = -1;

        // As in DevExpress, a column with a VisibleIndex is shown.
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Visible = value >= 0; } }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridSummaryItem
    {
        public string DisplayFormat { get; set; }
        public SummaryItemType SummaryType { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event MouseEventHandler MouseDown;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

        internal string RaiseCustomColumnDisplayText(GridColumn column, object value, string displayText)
        {
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs { Column = column, Value = value, DisplayText = displayText };
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowAutoFilterRow and ShowGroupPanel are stored but never read by this GridControl, so
        /// no filter row or group panel appears, whereas DevExpress shows them when they are true.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    // Shows DataSource (a DataTable, a list or a LinqServerModeSource) with the columns of its GridView.
    public class GridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        readonly Label footer = new Label { Dock = DockStyle.Bottom, Visible = false };
        object dataSource;

        public GridControl()
        {
            Controls.Add(grid);
            Controls.Add(footer);
            grid.CellFormatting += Grid_CellFormatting;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.DataBindingComplete += (sender, e) => ShowFooter();
            grid.MouseDown += (sender, e) => View.RaiseMouseDown(e);
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        GridView View => (GridView)MainView;

        public void BeginInit() { }

        public void EndInit() { }

        void Bind()
        {
            object rows = dataSource;
            LinqServerModeSource source = rows as LinqServerModeSource;
            if (source != null)
            {
                // The whole query is read into memory at once, unlike DevExpress server mode,
                // which fetches rows from the database in portions as they are needed.
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(source.QueryableSource.ElementType));
                // Server mode fetches each row by its key: rows that share a key all show the first of them.
                System.Reflection.PropertyInfo[] keyProperties = source.KeyExpression.Split(';').Select(name => source.QueryableSource.ElementType.GetProperty(name)).ToArray();
                Dictionary<string, object> firstByKey = new Dictionary<string, object>();
                foreach (object row in source.QueryableSource)
                {
                    string key = string.Join(";", keyProperties.Select(property => property.GetValue(row, null)));
                    object first;
                    if (!firstByKey.TryGetValue(key, out first))
                        firstByKey[key] = first = row;
                    list.Add(first);
                }
                rows = list;
            }
            grid.Columns.Clear();
            foreach (GridColumn column in View.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn { Name = column.Name, DataPropertyName = column.FieldName, HeaderText = column.Caption, ReadOnly = !column.OptionsColumn.AllowEdit, Tag = column };
                if (column.AppearanceCell.Options.UseBackColor)
                    shown.DefaultCellStyle.BackColor = column.AppearanceCell.BackColor;
                grid.Columns.Add(shown);
            }
            grid.AutoGenerateColumns = grid.Columns.Count == 0;
            grid.DataSource = rows;
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
                return;
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            object shown = lookUp == null ? e.Value : lookUp.GetDisplayValue(e.Value);
            e.Value = View.RaiseCustomColumnDisplayText(column, e.Value, Convert.ToString(shown));
            e.FormattingApplied = true;
        }

        void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            RepositoryItemTextEdit edit = (grid.CurrentCell.OwningColumn.Tag as GridColumn)?.ColumnEdit as RepositoryItemTextEdit;
            if (box != null)
                box.CharacterCasing = edit == null ? CharacterCasing.Normal : edit.CharacterCasing;
        }

        void ShowFooter()
        {
            // Count summaries are joined into one label below the grid, each formatted with the
            // number of shown rows, rather than placed under their own columns as in DevExpress.
            footer.Visible = View.OptionsView.ShowFooter;
            footer.Text = string.Join("   ", View.Columns.Where(c => c.SummaryItem.SummaryType == SummaryItemType.Count)
                .Select(c => string.Format(c.SummaryItem.DisplayFormat, grid.Rows.Count)));
        }
    }
}
