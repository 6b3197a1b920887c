/*
 * Holds one company's amount figures: stored opening, due, settled and Wo amounts, plus read-only
 * properties that derive remainders, totals and a running balance from them. The derived values
 * are recomputed on every read, so changing any stored amount changes them at once.
 */
using Common;
using System;

namespace Entity;

public class MyCompanyAmountItem2
{
	public ulong Id
	{
		get;
		set;
	}

	public string Cate
	{
		get;
		set;
	}

	public string Name
	{
		get;
		set;
	}

	public string Tel
	{
		get;
		set;
	}

	public string Remark
	{
		get;
		set;
	}

	public CompanyType Type
	{
		get;
		set;
	}

	public decimal InitAmount
	{
		get;
		set;
	}

	public decimal NeedReceiveAmount
	{
		get;
		set;
	}

	public decimal NeedReceiveWoAmount
	{
		get;
		set;
	}

	/// <summary>
	/// Nothing clamps this result, so it goes negative when NeedReceiveWoAmount exceeds
	/// NeedReceiveAmount.
	/// </summary>
	public decimal NeedReceiveUnWoAmount
	{
		get
		{
			return NeedReceiveAmount - NeedReceiveWoAmount;
		}
	}

	public decimal ReceiveAmount
	{
		get;
		set;
	}

	public decimal ReceiveWoAmount
	{
		get;
		set;
	}

	public decimal ReceiveUnWoAmount
	{
		get
		{
			return ReceiveAmount - ReceiveWoAmount;
		}
	}

	public decimal NeedPayAmount
	{
		get;
		set;
	}

	public decimal NeedPayWoAmount
	{
		get;
		set;
	}

	public decimal NeedPayUnWoAmount
	{
		get
		{
			return NeedPayAmount - NeedPayWoAmount;
		}
	}

	public decimal PayAmount
	{
		get;
		set;
	}

	public decimal PayWoAmount
	{
		get;
		set;
	}

	public decimal PayUnWoAmount
	{
		get
		{
			return PayAmount - PayWoAmount;
		}
	}

	public decimal TotalNeedRpAmount
	{
		get
		{
			return NeedReceiveAmount + NeedPayAmount;
		}
	}

	public decimal TotalRpAmount
	{
		get
		{
			return ReceiveAmount + PayAmount;
		}
	}

	public decimal TotalWoAmount
	{
		get
		{
			return ReceiveWoAmount + PayWoAmount;
		}
	}

	public decimal CurrentAmount
	{
		get
		{
			// The two Wo amounts take opposite signs from their bases; for example 100 + 50 - 10 -
			// 30 + 5 gives 115.
			return InitAmount + ReceiveAmount - ReceiveWoAmount - PayAmount + PayWoAmount;
		}
	}
}
