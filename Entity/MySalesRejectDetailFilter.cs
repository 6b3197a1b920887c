/*
 * Adds optional time and amount ranges plus an inventory flag; a null value leaves that criterion
 * unset.
 */
using System;
using Common;

namespace Entity
{
	public class MySalesRejectDetailFilter : MySalesRejectDetail
	{
		public DateTime? CreateTimeMin { get; set; }

		public DateTime? CreateTimeMax { get; set; }

		public double? AmountMin { get; set; }

		public double? AmountMax { get; set; }

		public bool? HasInventory { get; set; }
	}
}
