using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A pager under a list: previous and next buttons and the page shown. Bind sets the pages and
    /// the callback that loads a page; PageChanged is raised after each page change.
    /// </summary>
    public class WinFormPager : UserControl
    {
        private readonly Button btnPrev = new Button { Name = "btnPrev", Text = "上一页", Dock = DockStyle.Left };
        private readonly Button btnNext = new Button { Name = "btnNext", Text = "下一页", Dock = DockStyle.Left };
        private readonly Label lblPage = new Label { Name = "lblPage", Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private Action<int, int> changed;
        private int pageCount = 1;

        public event EventHandler PageChanged;

        public int Index { get; private set; } = 1;

        public int PageIndex { get { return Index; } set { Index = value; ShowPage(); } }

        public int PageSize { get; set; } = 20;

        public int PageCount { get { return pageCount; } set { pageCount = Math.Max(value, 1); ShowPage(); } }

        public WinFormPager()
        {
            this.Height = 27;
            this.Controls.Add(lblPage);
            this.Controls.Add(btnNext);
            this.Controls.Add(btnPrev);
            btnPrev.Click += (s, e) => Go(Index - 1);
            btnNext.Click += (s, e) => Go(Index + 1);
            ShowPage();
        }

        /// <summary>
        /// The page shown, the number of rows, the rows per page and the page loader.
        /// </summary>
        public void Bind(int pageIndex, int count, int pageSize, Action<int, int> onPageChanged)
        {
            PageSize = pageSize;
            changed = onPageChanged;
            Index = pageIndex;
            PageCount = (int)Math.Ceiling(1.0 * count / pageSize);
        }

        private void Go(int page)
        {
            if (page < 1 || page > PageCount)
                return;
            Index = page;
            ShowPage();
            changed?.Invoke(Index, PageSize);
            PageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowPage()
        {
            lblPage.Text = Index + "/" + PageCount;
            btnPrev.Enabled = Index > 1;
            btnNext.Enabled = Index < PageCount;
        }
    }
}
