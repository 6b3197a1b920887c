/*
 * A paging bar whose four buttons call Go, which checks the target page, sets PageIndex, then
 * calls the Bind callback and raises ButtonClick and PageChanged in that order. Setting
 * RecordCount derives PageCount from PageSize, and each change of PageCount or PageIndex redraws
 * the label and the button states through ShowPage. PageSize must be set before RecordCount, as
 * Bind does, or the page count is worked out with the old size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public enum PageStyle
    {
        Simple,
        Full
    }

    public delegate void PageButtonClickedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A pager under a list: first, previous, next and last buttons and the page shown. Bind sets
    /// the pages and the callback that loads a page; ButtonClick and PageChanged are raised after
    /// each page change.
    /// </summary>
    public class WinFormPager : UserControl
    {
        private readonly Button btnFirst = new Button { Name = "btnFirst", Text = "首页", Width = 50 };
        private readonly Button btnPrev = new Button { Name = "btnPrev", Text = "上一页", Width = 60 };
        private readonly Button btnNext = new Button { Name = "btnNext", Text = "下一页", Width = 60 };
        private readonly Button btnLast = new Button { Name = "btnLast", Text = "末页", Width = 50 };
        private readonly Label lblPage = new Label { Name = "lblPage", AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        private Action<int, int> changed;
        /// <summary>
        /// Starts at 1; the PageIndex setter stores any value without clamping, and only Go checks
        /// the range.
        /// </summary>
        private int pageIndex = 1;
        private int pageCount = 1;
        private int recordCount;

        public event PageButtonClickedEventHandler ButtonClick;

        public event EventHandler PageChanged;

        public WinFormPager()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            flow.Controls.AddRange(new Control[] { btnFirst, btnPrev, btnNext, btnLast, lblPage });
            this.Controls.Add(flow);
            this.Height = 30;
            this.PageSize = 20;
            btnFirst.Click += (s, e) => Go(1);
            btnPrev.Click += (s, e) => Go(PageIndex - 1);
            btnNext.Click += (s, e) => Go(PageIndex + 1);
            btnLast.Click += (s, e) => Go(PageCount);
            ShowPage();
        }

        public bool AutoRecordCount { get; set; }

        public bool EnabledSummary { get; set; }

        public int[] PageSizeItems { get; set; }

        public PageStyle PageStyle { get; set; }

        public string SummaryText { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// 记录数; 设置时按每页条数算出页数
        /// </summary>
        public int RecordCount
        {
            get { return recordCount; }
            // Rounds up: 45 records at 20 a page gives 3 pages, while 0 records gives 0, which
            // PageCount raises to 1. A zero or negative PageSize gives 1 page.
            set { recordCount = value; PageCount = PageSize <= 0 ? 1 : (int)Math.Ceiling(1.0 * value / PageSize); }
        }

        public int PageCount
        {
            get { return pageCount; }
            // Never below one page, so an empty list still shows 1/1.
            set { pageCount = Math.Max(value, 1); ShowPage(); }
        }

        public int TotalPage
        {
            get { return PageCount; }
            set { }
        }

        /// <summary>
        /// 当前页(从 1 起)
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; ShowPage(); }
        }

        public int Index
        {
            get { return PageIndex; }
        }

        public void SetRecordCount(int count)
        {
            RecordCount = count;
        }

        /// <summary>
        /// The page shown, the number of rows, the rows per page and the page loader.
        /// </summary>
        public void Bind(int pageIndex, int count, int pageSize, Action<int, int> onPageChanged)
        {
            PageSize = pageSize;
            changed = onPageChanged;
            // RecordCount follows PageSize so the page count uses the new size, and PageIndex
            // comes last so ShowPage sees the final count; Bind itself does not call the loader.
            RecordCount = count;
            PageIndex = pageIndex;
        }

        private void Go(int page)
        {
            // Pages out of range and the current page are ignored, so no loader call and no event
            // follow.
            if (page < 1 || page > PageCount || page == PageIndex)
                return;
            PageIndex = page;
            changed?.Invoke(page, PageSize);
            ButtonClick?.Invoke(this, EventArgs.Empty);
            PageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowPage()
        {
            lblPage.Text = PageIndex + "/" + PageCount;
            // At 1/3, First and Previous are off and Next and Last are on; on a single page all
            // four are off.
            btnFirst.Enabled = btnPrev.Enabled = PageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = PageIndex < PageCount;
        }
    }
}
