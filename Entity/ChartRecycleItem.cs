/*
 * Holds one row of per-item figures (name, config, unit, counts and money totals) as a plain
 * property bag.
 */
namespace Entity
{
	public class ChartRecycleItem
	{
		public ulong Id { get; set; }

		public string Name { get; set; }

		public string Config { get; set; }

		public string Unit { get; set; }

		/// <summary>
		/// Count is a whole number, while SumCount is decimal.
		/// </summary>
		public int Count { get; set; }

		public decimal SumCount { get; set; }

		public decimal Amount { get; set; }

		public decimal Cost { get; set; }

		public decimal Profit { get; set; }
	}
}
