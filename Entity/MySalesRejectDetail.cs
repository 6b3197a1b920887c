/*
 * Holds one line of a sales reject, linking goods, warehouse and parent reject; both price
 * properties are derived from Amount rather than stored.
 */
using System;
using Common;

namespace Entity
{
	public class MySalesRejectDetail : IBaseDetail_In, IBaseDetail
	{
		public ulong Id { get; set; }

		public MyGoods Goods { get; set; }

		public string Unit { get; set; }

		public decimal UnitCount { get; set; }

		public decimal UnitPrice
		{
			get
			{
				// Amount over UnitCount, e.g. 30 over 4 gives 7.5; a zero UnitCount yields 0
				// instead of throwing DivideByZeroException.
				return UnitCount == 0m ? 0m : Amount / UnitCount;
			}
		}

		public decimal Count { get; set; }

		public decimal Amount { get; set; }

		public decimal Price
		{
			get
			{
				// Same rule over Count instead of UnitCount.
				return Count == 0m ? 0m : Amount / Count;
			}
		}

		public decimal Inventory { get; set; }

		public decimal InventoryAmount { get; set; }

		public MyWarehouse Warehouse { get; set; }

		public MySalesReject SalesReject { get; set; }

		public string Remark { get; set; }

		public string SN { get; set; }

		public RecordStatus? Status { get; set; }

		public DateTime CreateTime { get; set; }
	}
}
