using System;
using Common;

namespace Entity
{
    /// <summary>
    /// 统计-按商品类的明细报表
    /// </summary>
    public class MyChartGoodsDetailItem
    {
        /// <summary>
        /// 单据编号
        /// </summary>
        public ulong JournalId { get; set; }

        /// <summary>
        /// 单据单号
        /// </summary>
        public string JournalNo { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public JournalType JournalType { get; set; }

        /// <summary>
        /// 单据备注
        /// </summary>
        public string JournalRemark { get; set; }

        /// <summary>
        /// 单据时间
        /// </summary>
        public DateTime JournalCreateTime { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public ulong CompanyId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 员工编号
        /// </summary>
        public ulong EmployeeId { get; set; }

        /// <summary>
        /// 员工名称
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 录入员工编号
        /// </summary>
        public ulong UserId { get; set; }

        /// <summary>
        /// 录入员工名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public ulong GoodsId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品型号
        /// </summary>
        public string GoodsConfig { get; set; }

        /// <summary>
        /// 商品单位
        /// </summary>
        public string GoodsUnit { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string GoodsNo { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal GoodsCount { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal GoodsPrice => GoodsCount != 0 ? Math.Round(GoodsAmount / GoodsCount, 2) : 0M;

        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal GoodsAmount { get; set; }

        /// <summary>
        /// 商品备注
        /// </summary>
        public string GoodsRemark { get; set; }
    }
}
