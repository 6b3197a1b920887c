/*
 * Flat print model of one service ticket. It holds ids, store, customer, device and dates as
 * ready-to-print strings, problem and parts lists in two forms, and money totals.
 */
namespace Client
{
	using Entity;
	using System.Collections;
	using System.Collections.Generic;
	
	public class MyPrintServiceModel
	{
		public ulong Id
		{
			get;
			set;
		}
		
		public MyStore Store
		{
			get;
			set;
		}
		
		public string No
		{
			get;
			set;
		}
		
		/// <summary>
		/// CreateTime and TargetTime are plain strings, so the model does no date parsing or
		/// formatting.
		/// </summary>
		public string CreateTime
		{
			get;
			set;
		}
		
		public string CustomerName
		{
			get;
			set;
		}
		
		public string CustomerPhone
		{
			get;
			set;
		}
		
		public string Model
		{
			get;
			set;
		}
		
		public string ModelRemark
		{
			get;
			set;
		}
		
		public string SN
		{
			get;
			set;
		}
		
		public string TargetTime
		{
			get;
			set;
		}
		
		public string Remark
		{
			get;
			set;
		}
		
		/// <summary>
		/// Problem and Parts hold non-generic DictionaryEntry items, so Key and Value are typed
		/// object and readers must cast them; like every list here, they are null until assigned.
		/// </summary>
		public List<DictionaryEntry> Problem
		{
			get;
			set;
		}
		
		public List<DictionaryEntry> Parts
		{
			get;
			set;
		}
		
		/// <summary>
		/// DetailsProblem and DetailsParts hold typed entity rows beside the DictionaryEntry lists,
		/// and nothing in this class keeps the two forms in step.
		/// </summary>
		public List<MyServiceDetailProblem> DetailsProblem
		{
			get;
			set;
		}
		
		public List<MyServiceDetailParts> DetailsParts
		{
			get;
			set;
		}
		
		/// <summary>
		/// Amount and FreeAmount are independent values, and the class derives no total from them.
		/// </summary>
		public decimal Amount
		{
			get;
			set;
		}
		
		public decimal FreeAmount
		{
			get;
			set;
		}
		
		public string User
		{
			get;
			set;
		}
	}
}
