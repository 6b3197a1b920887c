namespace Entity
{
    /// <summary>
    /// 打印设置
    /// </summary>
    public class MyPrintSettingJournal
    {


        /// <summary>
        /// 抬头
        /// </summary>
        public string Title
        { get;  set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public string CreateTime
        { get;  set; }

        /// <summary>
        /// 日期列标签
        /// </summary>
        public string ColDateLabel { get;  set; }

        /// <summary>
        /// 摘要列标签
        /// </summary>
        public string ColProjectLabel { get;  set; }

        /// <summary>
        /// 说明列标签
        /// </summary>
        public string ColRemarkLabel { get;  set; }

        /// <summary>
        /// 收入金额列标签
        /// </summary>
        public string ColIncomeAmountLabel { get;  set; }

        /// <summary>
        /// 支出金额列标签
        /// </summary>
        public string ColExpenseAmountLabel { get;  set; }

        /// <summary>
        /// 资金列标签
        /// </summary>
        public string ColFundLabel { get;  set; }

        /// <summary>
        /// 员工列标签
        /// </summary>
        public string ColEmployeeLabel { get;  set; }

        /// <summary>
        /// 底部
        /// </summary>
        public string Bottom
        { get;  set; }


        /// <summary>
        /// logo
        /// </summary>
        public string  LogoBase64
        { get; set; }

        /// <summary>
        /// logo 坐标
        /// </summary>
        public string  LogoPoint
        { get; set; }

        /// <summary>
        /// 表格边线宽度
        /// </summary>
        public int TableLineWidth
        { get; set; }

        /// <summary>
        /// 表格行高度
        /// </summary>
        public int TableRowHeight
        { get; set; }

        /// <summary>
        /// 表格行默认数量，小于改数量会补空行
        /// </summary>
        public int TableRowsCount
        { get; set; }

        /// <summary>
        /// 抬头字体
        /// </summary>
        public string FontTitle { get; set; }
        /// <summary>
        /// 底部字体
        /// </summary>
        public string FontBottom { get; set; }
        /// <summary>
        /// 其他字体
        /// </summary>
        public string FontOther { get;  set; }


    }

}
