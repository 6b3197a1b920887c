/*
 * Flat print model of one service ticket. It holds ids, store, customer, device and dates as
 * ready-to-print strings, problem and parts lists in two forms, and money totals.
 */
namespace Client
{
	using Entity;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	public class MyPrintServiceModel
	{
		public ulong Id
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public MyStore Store
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string No
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		/// <summary>
		/// CreateTime and TargetTime are plain strings, so the model does no date parsing or
		/// formatting.
		/// </summary>
		public string CreateTime
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string CustomerName
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string CustomerPhone
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string Model
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string ModelRemark
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string SN
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string TargetTime
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string Remark
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		/// <summary>
		/// Problem and Parts hold non-generic DictionaryEntry items, so Key and Value are typed
		/// object and readers must cast them; like every list here, they are null until assigned.
		/// </summary>
		public List<DictionaryEntry> Problem
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public List<DictionaryEntry> Parts
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		/// <summary>
		/// DetailsProblem and DetailsParts hold typed entity rows beside the DictionaryEntry lists,
		/// and nothing in this class keeps the two forms in step.
		/// </summary>
		public List<MyServiceDetailProblem> DetailsProblem
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public List<MyServiceDetailParts> DetailsParts
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		/// <summary>
		/// Amount and FreeAmount are independent values, and the class derives no total from them.
		/// </summary>
		public decimal Amount
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public decimal FreeAmount
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
		
		public string User
		{
			[CompilerGenerated]
			get;
			[CompilerGenerated]
			set;
		}
	}
}
