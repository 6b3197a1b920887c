using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
	public class MyClientPaper
	{
		public MyClientPaper(string name, int width, int height, Margins margins)
		{
			this.Name = name;
			this.PaperSize = new PaperSize("A4", width, height);
			this.Margins = margins;
		}

		public string Name { get; set; }

		public PaperSize PaperSize { get; set; }

		public Margins Margins { get; set; }
	}
	public class ClientContent
	{
		public static string NoRegMessage = "软件未注册，请联系我们！";
		public static string NoPermMessage = "您没有权限进行该操作，请联系管理员。";
		public static string DataHasError = "数据有误，无法保存。";
		public static string URL_ARGS_FOR_UPAN = string.Empty;
		public static MyUser CurrentUser;
		public static bool WebSiteEnable = true;
		public static string ConfigDataBase = Path.Combine(Application.StartupPath, "BrimeLor.MyOTAConfig");
		public static string SettingDataBase = Path.Combine(Application.StartupPath, "Taurus.MyOTASetting");
		public static string MainDataBaseFile;
		public static IMainDataAgent MainDataAgent;
		private static DataGridViewCellStyle disableCellStyle = null;
		private static DataGridViewCellStyle editCellStyle = null;
		private static DataGridViewCellStyle spareCellStyle1 = null;
		private static DataGridViewCellStyle spareCellStyle2 = null;
		public static DataGridViewSkinEntry DgvSkinForStatus = new DataGridViewSkinEntry
		{
			Name = "Status",
			HeaderBorderStyle = DataGridViewHeaderBorderStyle.Single,
			HeaderBackColor = "",
			HeaderForeColor = "",
			RowBackColor1 = "White",
			RowForeColor1 = "Black",
			RowBackColor2 = "White",
			RowForeColor2 = "Black",
			RowSelectionBackColor = "LightGreen",
			RowSelectionForeColor = "Black",
			GridLineColor = "DodgerBlue"
		};
		public static DataGridViewSkinEntry DgvSkin = new DataGridViewSkinEntry
		{
			Name = "Data",
			HeaderBorderStyle = DataGridViewHeaderBorderStyle.Single,
			HeaderBackColor = "",
			HeaderForeColor = "",
			RowBackColor1 = "White",
			RowForeColor1 = "Black",
			RowBackColor2 = "White",
			RowForeColor2 = "Black",
			RowSelectionBackColor = "LightSteelBlue",
			RowSelectionForeColor = "Black",
			GridLineColor = "DodgerBlue"
		};
		public static List<MyClientPaper> ListBillPapers = new List<MyClientPaper>();
		public static List<MyClientPaper> ListTagPapers = new List<MyClientPaper>();

		public static string DataDir
		{
			get
			{
				return Path.Combine(Application.StartupPath, "Temp");
			}
		}

		public static bool IsLicenssed()
		{
			return true;
		}

		public static bool CheckPassword()
		{
			return true;
		}

		public static ArrayList GetDataSourceOfGoodsVisible(bool showAll = false)
		{
			ArrayList list = new ArrayList();
			foreach (GoodsVisible item in Enum.GetValues(typeof(GoodsVisible)))
			{
				list.Add(new
				{
					Value = item,
					DisplayMember = item.ToDesc()
				});
			}
			return list;
		}
		public static ArrayList GetDataSourceOfPayAmountBatchUpdate(bool showAll = false)
		{
			ArrayList list = new ArrayList();
			foreach (PayAmountBatchUpdate item in Enum.GetValues(typeof(PayAmountBatchUpdate)))
			{
				list.Add(new
				{
					Value = item,
					DisplayMember = item.ToDesc()
				});
			}
			return list;
		}

		public static ArrayList GetDataSourceOfUserRole(bool showAll = false)
		{
			ArrayList list = new ArrayList();
			foreach (UserRole item in Enum.GetValues(typeof(UserRole)))
			{
				list.Add(new
				{
					Value = item,
					DisplayMember = item.ToDesc()
				});
			}
			return list;
		}
		public static ArrayList GetDataSourceOfRecordStatus(bool showAll = false)
		{
			ArrayList list = new ArrayList();
			foreach (RecordStatus item in Enum.GetValues(typeof(RecordStatus)))
			{
				list.Add(new
				{
					Value = item,
					DisplayMember = item.ToDesc()
				});
			}
			return list;
		}

		public static ArrayList GetDataSourceOfPayStatus(bool showAll = false)
		{
			ArrayList list = new ArrayList();
			foreach (PayForStatus item in Enum.GetValues(typeof(PayForStatus)))
			{
				list.Add(new
				{
					Value = item,
					DisplayMember = item.ToDesc()
				});
			}
			return list;
		}

		public static string GetCommissionValueUnit(CommissionStyle type)
		{
			switch (type)
			{
				case CommissionStyle.Point: return "%";
				default: return DESEncrypt.Decrypt("i6FUB/ARxG7dzbOzD98hyg==");
			}
		}

		public static string CommissionStyleInputCheck(ComboBox cmbStyle, TextBox txtValue)
		{
			if (txtValue.Text.Trim().Length == 0)
				return null;
			if (cmbStyle.SelectedValue == null)
				return "佣金类型不能为空";

			CommissionStyle CommissionStyle =
				(CommissionStyle)cmbStyle.SelectedValue;
			decimal outValue = 0;
			bool result = false;

			{
				result = decimal.TryParse(txtValue.Text.Trim(),
						out outValue);
				if (!result)
					return "佣金内容必须为数字";
			}


			return null;
		}

		public static string FormatCommissionStyleString(CommissionStyle type, decimal value)
		{
			switch (type)
			{
				case CommissionStyle.Point:
				default: return "";
			}
		}

		public static DataGridViewCellStyle GetStatusCellStyle(RecordStatus status)
		{
			if (status == RecordStatus.Cancel)
				return GetDisableCellStyle();
			else if (status == RecordStatus.Done)
				return GetDisableCellStyle();
			else
				return GetEditCellStyle();
		}

		public static DataGridViewCellStyle GetUnPayAmountCellStyle(decimal unPayAmount)
		{
			if (unPayAmount != 0)
				return GetDisableCellStyle();
			else
				return GetEditCellStyle();
		}

		public static DataGridViewCellStyle GetDisableCellStyle()
		{
			if (disableCellStyle == null)
			{
				disableCellStyle = new DataGridViewCellStyle();
				disableCellStyle.SelectionBackColor = Color.Khaki;
				disableCellStyle.SelectionForeColor = Color.Black;
			}
			return disableCellStyle;
		}

		public static DataGridViewCellStyle GetEditCellStyle()
		{
			if (editCellStyle == null)
			{
				editCellStyle = new DataGridViewCellStyle();
				editCellStyle.SelectionBackColor = Color.Pink;
				editCellStyle.SelectionForeColor = Color.Black;
			}
			return editCellStyle;
		}

		public static DataGridViewCellStyle StatusRowStyle_Draft
		{
			get
			{
				return null;
			}
		}
		public static DataGridViewCellStyle StatusRowStyle_Cancel
		{
			get
			{
				return null;
			}
		}
		public static DataGridViewCellStyle StatusRowStyle_Done
		{
			get
			{
				return null;
			}
		}
		public static DataGridViewCellStyle StatusRowStyle_Default
		{
			get
			{
				return null;
			}
		}

		public static DataGridViewCellStyle GetStatusRowCellStyle(RecordStatus status)
		{
			switch (status)
			{
				default: return null;
			}
		}

		public static void InitBillPapers()
		{
			ListBillPapers.Clear();

			ListBillPapers.Add(new MyClientPaper(DESEncrypt.Decrypt("j7Dz0ZoVHdjukByJLvzgCA=="),
				690, 420,
				new Margins(50, 50, 150, 50)));
			ListBillPapers.Add(new MyClientPaper(DESEncrypt.Decrypt("kQYDr0GJdQd48ZUpgFOuxA=="),
				670, 430,
				new Margins(31, 31, 31, 31)));
		}

		public static void InitTagPapers()
		{
			ListTagPapers.Clear();

			ListTagPapers.Add(new MyClientPaper(DESEncrypt.Decrypt("WwB6gfzpgx8Y+w4CmOFBBg=="),
				260, 100,
				new Margins(0, 0, 0, 0)));

			ListTagPapers.Add(new MyClientPaper(DESEncrypt.Decrypt("YmjMUjo/mmo="),
				600, 100,
				new Margins(0, 0, 0, 0)));
		}

		public static List<string> GetDataErrors(List<DataCheckResult> results)
		{
			results.RemoveAll(p => p.Rows.Count == 0);//清除没有错误的项
			List<string> list = new List<string>();
			results.ForEach(p => list.Add(p.ErrorString));
			return list;
		}

		public static string GetWantSource(MyInventoryFlowItem source)
		{
			string sSource = "";
			if (source.Stock != null)
			{
				if (source.BillCodeType == DataAgent.BillCodeType.Bill)
					return "来自库存的单号：" + source.Stock.Code;
				else
					return "来自盘点的单号：" + source.Stock.Code;
			}
			else if (source.MyBillGoods != null)
			{
				return "来自单据的单号：" + source.MyBillGoods.MyBill.Code;
			}

			return sSource;
		}
	}
}
