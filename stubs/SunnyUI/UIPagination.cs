// Stands in for the Sunny.UI control library: UIPagination, a pager that shows page buttons for
// TotalCount rows at PageSize rows a page and raises PageChanged when the user picks a page.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIPagination : FlowLayoutPanel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);
        /// <summary>翻页，pageIndex 从 1 起，count 为每页行数</summary>
        public event OnPageChangeEventHandler PageChanged;

        private int totalCount;
        private int pageSize = 20;
        private int activePage = 1;
        private int pagerCount = 7;

        public UIPagination()
        {
            CreatePager();
        }

        /// <summary>总行数</summary>
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = Math.Max(0, value); CreatePager(); }
        }

        /// <summary>每页行数</summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); CreatePager(); }
        }

        /// <summary>显示的页码按钮个数</summary>
        public int PagerCount
        {
            get { return pagerCount; }
            set { pagerCount = Math.Max(1, value); CreatePager(); }
        }

        public int PageCount
        {
            get { return Math.Max(1, (totalCount + pageSize - 1) / pageSize); }
        }

        /// <summary>当前页，从 1 起；改变时触发 PageChanged</summary>
        public int ActivePage
        {
            get { return activePage; }
            set
            {
                value = Math.Max(1, Math.Min(PageCount, value));
                if (value == activePage) return;
                activePage = value;
                CreatePager();
                // This stub has no DataSource and always passes null as pagingSource, whereas
                // Sunny.UI passes the current page's part of its DataSource.
                PageChanged?.Invoke(this, null, activePage, pageSize);
            }
        }

        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        /// <summary>
        /// ShowJumpButton is only stored here and adds no control, whereas Sunny.UI shows a
        /// page-jump box when it is set.
        /// </summary>
        public bool ShowJumpButton { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        private void CreatePager()
        {
            activePage = Math.Max(1, Math.Min(PageCount, activePage));
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            AddButton("<", activePage - 1, activePage > 1);
            int first = Math.Max(1, Math.Min(activePage - pagerCount / 2, PageCount - pagerCount + 1));
            for (int p = first; p <= PageCount && p < first + pagerCount; p++)
                AddButton(p.ToString(), p, p != activePage);
            AddButton(">", activePage + 1, activePage < PageCount);
            Controls.Add(new Label { Text = "共 " + totalCount + " 条，" + PageCount + " 页", AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(8, 8, 3, 3) });
            ResumeLayout();
        }

        private void AddButton(string text, int page, bool enabled)
        {
            Button b = new Button { Text = text, Enabled = enabled, AutoSize = true, MinimumSize = new Size(32, 0) };
            // 按钮在自己的 Click 里会被重建，故延后翻页
            b.Click += (s, e) => BeginInvoke((Action)(() => ActivePage = page));
            Controls.Add(b);
        }
    }
}
