// Stands in for the PTControl control library: DBLookupCombox, a text box with a drop-down grid
// bound to DataSource; typing filters the rows by the key fields, and choosing a row (double
// click or Enter) fills the text and raises AfterSelector with that DataGridViewRow in e.Value.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PTControl
{
    public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);

    public class AfterSelectorEventArgs : EventArgs
    {
        public AfterSelectorEventArgs(object value)
        {
            Value = value;
        }

        /// <summary>选中的 DataGridViewRow</summary>
        public object Value { get; private set; }
    }

    public class DBLookupCombox : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly DataGridView grid = new DataGridView();
        private object dataSource;
        private DataView view;
        private bool choosing;

        /// <summary>选中一行之后</summary>
        public event AfterSelectorEventHandler AfterSelector;

        public DBLookupCombox()
        {
            textBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            textBox.Width = Width;
            Controls.Add(textBox);
            grid.Visible = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(300, 200);
            grid.BindingContext = new BindingContext();
            textBox.TextChanged += (s, e) => { if (!choosing && textBox.Focused) { Filter(); ShowGrid(); } };
            textBox.Click += (s, e) => { Filter(); ShowGrid(); };
            textBox.KeyDown += TextBoxKeyDown;
            textBox.LostFocus += (s, e) => HideUnlessFocused();
            grid.LostFocus += (s, e) => HideUnlessFocused();
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(grid.Rows[e.RowIndex]); };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && grid.CurrentRow != null) { Choose(grid.CurrentRow); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { grid.Visible = false; textBox.Focus(); }
            };
        }

        public TextBox TextBox { get { return textBox; } }
        public DataGridView DataGridView { get { return grid; } }

        public override string Text
        {
            get { return textBox.Text; }
            set { choosing = true; textBox.Text = value; choosing = false; }
        }

        /// <summary>下拉表格的数据（通常为 DataTable）</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataTable table = value as DataTable;
                view = table == null ? null : new DataView(table);
                string[] fields = Fields(sDisplayField);
                grid.Columns.Clear();
                grid.AutoGenerateColumns = fields.Length == 0;
                foreach (string f in fields)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = f, DataPropertyName = f });
                grid.DataSource = view ?? value;
            }
        }

        /// <summary>下拉表格显示的字段，逗号分隔，按此顺序成列</summary>
        public string sDisplayField { get; set; }
        /// <summary>选中后填入文本框的列（列名或字段名）</summary>
        public string sDisplayMember { get; set; }
        /// <summary>输入文字时用来过滤的字段，逗号分隔</summary>
        public string sKeyWords { get; set; }
        /// <summary>选中后作为 Value 的列（列名或字段名）</summary>
        public string sValueMember { get; set; }
        /// <summary>选中行的 sValueMember 值；未选时为 NullValue</summary>
        public string Value { get; set; }
        public string NullValue { get; set; }
        /// <summary>为 true 时按输入文字过滤下拉行</summary>
        public bool RowFilterVisible { get; set; }
        public bool FormattingEnabled { get; set; }
        public bool PopupGridAutoSize { get; set; }
        public string SeparatorChar { get; set; }

        private static string[] Fields(string list)
        {
            return (list ?? "").Split(',').Select(f => f.Trim()).Where(f => f != "").ToArray();
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down) { ShowGrid(); grid.Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && grid.Visible && grid.CurrentRow != null) { Choose(grid.CurrentRow); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) grid.Visible = false;
        }

        /// <summary>按 sKeyWords 字段模糊匹配输入文字</summary>
        private void Filter()
        {
            if (view == null) return;
            string[] keys = Fields(sKeyWords).Where(k => view.Table.Columns.Contains(k)).ToArray();   //表里没有的字段不参与过滤
            if (!RowFilterVisible || textBox.Text == "" || keys.Length == 0) { view.RowFilter = ""; return; }
            StringBuilder pattern = new StringBuilder();
            foreach (char c in textBox.Text)
                pattern.Append("[]*%".IndexOf(c) >= 0 ? "[" + c + "]" : c == '\'' ? "''" : c.ToString());
            view.RowFilter = string.Join(" OR ", keys.Select(k => "Convert([" + k + "], 'System.String') LIKE '%" + pattern + "%'"));
        }

        private void ShowGrid()
        {
            Form form = FindForm();
            if (form == null || !Enabled) return;
            if (grid.Parent != form) form.Controls.Add(grid);
            grid.Location = form.PointToClient(PointToScreen(new Point(0, Height)));
            grid.Visible = true;
            grid.BringToFront();
        }

        private void HideUnlessFocused()
        {
            if (IsHandleCreated) BeginInvoke((Action)(() => { if (!grid.Focused && !textBox.Focused) grid.Visible = false; }));
        }

        private void Choose(DataGridViewRow row)
        {
            Text = CellText(row, sDisplayMember);
            Value = string.IsNullOrEmpty(sValueMember) ? NullValue : CellText(row, sValueMember);
            grid.Visible = false;
            textBox.Focus();
            AfterSelector?.Invoke(this, new AfterSelectorEventArgs(row));
        }

        /// <summary>行中某列的文字：先按列名，再按字段名；未指定时取第一列</summary>
        private string CellText(DataGridViewRow row, string member)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                if (string.IsNullOrEmpty(member) || c.Name == member || c.DataPropertyName == member)
                    return Convert.ToString(row.Cells[c.Index].Value);
            DataRowView drv = row.DataBoundItem as DataRowView;
            return drv != null && drv.Row.Table.Columns.Contains(member) ? Convert.ToString(drv[member]) : NullValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) grid.Dispose();
            base.Dispose(disposing);
        }
    }
}
