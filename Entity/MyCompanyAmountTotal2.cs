/*
 * Carries the same amount fields and derived properties as MyCompanyAmountItem2, plus a Count and
 * a start and end time. The derivations compute identically in both classes.
 */
using Common;
using System;

namespace Entity;

public class MyCompanyAmountTotal2
{
	public int Count
	{
		get;
		set;
	}

	public DateTime TimeStart
	{
		get;
		set;
	}

	public DateTime TimeEnd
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

	/// <summary>
	/// This adds the receivable and payable figures together rather than netting them: 80 and 30
	/// give 110.
	/// </summary>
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
			// For example, InitAmount 0, ReceiveAmount 40, ReceiveWoAmount 5, PayAmount 20 and
			// PayWoAmount 2 give 17.
			return InitAmount + ReceiveAmount - ReceiveWoAmount - PayAmount + PayWoAmount;
		}
	}
}
