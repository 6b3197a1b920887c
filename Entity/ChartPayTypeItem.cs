namespace Entity
{
	/// <summary>
	/// 统图表付类图表中的一项数据
	/// </summary>
	public class ChartPayTypeItem
	{
		/// <summary>
		/// ID
		/// </summary>
		public ulong Id { get; set; }
		/// <summary>
		/// 支付方式名称
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 库存量
		/// </summary>
		public int StockCount { get; set; }
		/// <summary>
		/// 库存总金额
		/// </summary>
		public decimal StockAmount { get; set; }
		/// <summary>
		/// 退货数量
		/// </summary>
		public int StockRejectCount { get; set; }
		/// <summary>
		/// 退货总金额
		/// </summary>
		public decimal StockRejectAmount { get; set; }
		/// <summary>
		/// 回收量
		/// </summary>
		public int RecycleCount { get; set; }
		/// <summary>
		/// 回收总金额
		/// </summary>
		public decimal RecycleAmount { get; set; }
		/// <summary>
		/// 销售量
		/// </summary>
		public int SalesCount { get; set; }
		/// <summary>
		/// 销售总金额
		/// </summary>
		public decimal SalesAmount { get; set; }
		/// <summary>
		/// 退货数量
		/// </summary>
		public int SalesRejectCount { get; set; }
		/// <summary>
		/// 退货总金额
		/// </summary>
		public decimal SalesRejectAmount { get; set; }
		/// <summary>
		/// 服务量
		/// </summary>
		public int ServiceCount { get; set; }
		/// <summary>
		/// 服务总金额
		/// </summary>
		public decimal ServiceAmount { get; set; }
    }
}
