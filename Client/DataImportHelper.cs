/*
 * Reads a spreadsheet into a DataTable, turns each row into a BillGoods object and then inserts
 * the objects one by one, collecting a MyFailedInfo for every row it rejects. ImportWorker_Goods
 * and ImportWorker_Model work in two passes. The first pass parses rows, reports progress to the
 * frmProcess and checks the import permission on every row. The second pass gives each queued item
 * its own DataAccess, closed in finally, for the database checks and the insert. Cells are read by
 * position, so the sheet must follow ListColumns_Goods or ListColumns_Model, and the failures go
 * back through frm.ReturnShowInfo.
 */
using BarcodeLib;
using Common;
using Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Client
{
    public class DataImportHelper
    {
        /// <summary>
        /// Template of the goods sheet: each entry's position is the cell index ImportWorker_Goods
        /// reads, for example 商品编码 at 0 becomes mGoodId and 单位名称 at 14 becomes mUnitName, so
        /// reordering entries changes which cell feeds which field. The trailing entry with an
        /// empty name is never read. The Default of "true" on the two enable columns matches the
        /// parser, which treats an empty cell as true.
        /// </summary>
        public static List<MyTemplateColumn> ListColumns_Goods = new List<MyTemplateColumn>()
        {
            new MyTemplateColumn(){ Name = "商品编码", Width=20, IsRequired=true, Default="",Desc="系统中的唯一编码" },
            new MyTemplateColumn(){ Name = "分类编码", Width=20, IsRequired=false, Default="",Desc="为空时将使用第一个分类" },
            new MyTemplateColumn(){ Name = "商品名称", Width=20, IsRequired=true, Default="",Desc="商品名称，显示在商品列表和商品环节中" },
            new MyTemplateColumn(){ Name = "助记码", Width=20, IsRequired=false, Default="",Desc="例如 漢字 的助记码 hz，方便记忆和查找的拼音，数字码等" },
            new MyTemplateColumn(){ Name = "商品可用", Width=10, IsRequired=false, Default="true",Desc="为true时表示将商品设置为可用，否则无法在各个环节中使用，为空时表示可用" },
            new MyTemplateColumn(){ Name = "规格型号", Width=20, IsRequired=false, Default="",Desc="为空时将使用第一个型号" },
            new MyTemplateColumn(){ Name = "分类名称", Width=10, IsRequired=false, Default="",Desc="仅显示，导入时不需要该列"},
            new MyTemplateColumn(){ Name = "型号可用", Width=10, IsRequired=false, Default="true",Desc="为true时表示将商品型号设置为可用，否则无法在各个环节中使用，为空时表示可用"},
            new MyTemplateColumn(){ Name = "颜色", Width=10, IsRequired=false, Default="",Desc="" },
            new MyTemplateColumn(){ Name = "尺码", Width=10, IsRequired=false, Default="",Desc="" },
            new MyTemplateColumn(){ Name = "质保期", Width=10, IsRequired=false, Default="",Desc="" },
            new MyTemplateColumn(){ Name = "排序", Width=10, IsRequired=false, Default="",Desc="" },
            new MyTemplateColumn(){ Name = "备注", Width=10, IsRequired=false, Default="",Desc="" },
            
            new MyTemplateColumn(){ Name = "单位编码", Width=20, IsRequired=false, Default="",Desc="基本单位编码" },
            new MyTemplateColumn(){ Name = "单位名称", Width=20, IsRequired=false, Default="",Desc="基本单位名称，仅显示，在导入时不需要该列"},
            new MyTemplateColumn(){ Name = "", Width=10, IsRequired=false, Default="",Desc=""},
        };

        /// <summary>
        /// Template of the model sheet, read by position in ImportWorker_Model: cell 0 is the goods
        /// id, 1 the price and 2 the model name; the parser does not apply the name column's
        /// Default, so an empty name stays empty.
        /// </summary>
        public static List<MyTemplateColumn> ListColumns_Model = new List<MyTemplateColumn>()
        {
            new MyTemplateColumn(){ Name = "商品编码", Width=20, IsRequired=true, Default="",Desc="要为哪个商品添加型号"},
            new MyTemplateColumn(){ Name = "型号价格", Width=20, IsRequired=true, Default="",Desc=""},
            new MyTemplateColumn(){ Name = "型号名称", Width=20, IsRequired=false, Default="默认型号",Desc=""}
        };
        #region 导入商品

        /// <summary>
        /// args[0] must be the spreadsheet path. Nothing is written while rows are parsed, so a
        /// permission refusal or a parse exception in the first loop leaves the database untouched.
        /// An exception in either loop leaves the method without setting ReturnShowInfo or
        /// DialogResult, though items inserted before an exception in the second loop stay
        /// inserted.
        /// </summary>
        public static void ImportWorker_Goods(frmProcess frm, params object[] args)
        {
            string filePath = args[0].ToString();
            // Each index is looked up by column name in the template and handed to the row checks,
            // while the cell values below are still read by fixed position.
            int n1 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "商品编码"; });
            int n2 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "分类编码"; });
            int n3 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "商品名称"; });
            int n4 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "助记码"; });
            int n5 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "商品可用"; });
            int n6 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "规格型号"; });
            int n7 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "分类名称"; });
            int n8 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "型号可用"; });
            int n9 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "颜色"; });
            int n10 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "尺码"; });
            int n11 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "质保期"; });
            int n12 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "排序"; });
            int n13 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "备注"; });
            int n14 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "单位编码"; });
            int n15 = DataImportHelper.ListColumns_Goods.FindIndex((o) => { return o.Name == "单位名称"; });

            // The using block disposes the table when the import ends; a null or empty table
            // returns at once and leaves frm's result unset.
            using (DataTable dt = ExcelHelper.ExcelToTable(filePath))
            {
                if (dt == null || dt.Rows.Count <= 0)
                    return;
                List<BillGoods> listData = new List<BillGoods>();
                List<MyFailedInfo> listFailed = new List<MyFailedInfo>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Integer percentage of rows already handled: with 4 rows it reports 0, 25, 50
                    // and 75, so the value never reaches 100 inside this loop.
                    frm.SetPorcessValue(i * 100 / dt.Rows.Count);

                    DataRow dr = dt.Rows[i];
                    // Cells 0 to 14 are read by index, so a sheet with fewer than 15 columns
                    // throws IndexOutOfRangeException here; every value is trimmed, so a cell
                    // holding only spaces counts as empty.
                    String s1 = dr[0].ToString().Trim();
                    String s2 = dr[1].ToString().Trim();
                    String s3 = dr[2].ToString().Trim();
                    String s4 = dr[3].ToString().Trim();
                    String s5 = dr[4].ToString().Trim();
                    String s6 = dr[5].ToString().Trim();
                    String s7 = dr[6].ToString().Trim();
                    String s8 = dr[7].ToString().Trim();
                    String s9 = dr[8].ToString().Trim();
                    String s10 = dr[9].ToString().Trim();
                    String s11 = dr[10].ToString().Trim();
                    String s12 = dr[11].ToString().Trim();
                    String s13 = dr[12].ToString().Trim();
                    String s14 = dr[13].ToString().Trim();
                    String s15 = dr[14].ToString().Trim();

                    // 表格
                    DataAccess dalTmp = new DataAccess();
                    // The import permission is checked again for every row; on refusal the method
                    // returns in the middle of parsing, nothing has been inserted yet and no
                    // failure list is reported.
                    if (!Common.FuncRole.Role_GetRole(GM.Goods.Import, dalTmp))
                    {
                        dalTmp.Close();
                        return;
                    }

                    dalTmp.Close();

                    // The checks only append to listFailed; a row without a goods id is not
                    // queued, the others are parsed and queued below.
                    CheckGoodsRow(s1, i, n1, n2, n3, n4, n5, listFailed);
                    CheckUnitRow(s14, i, n14, n15, n13, listFailed);
                    if (string.IsNullOrWhiteSpace(s1))
                        continue;

                    // An empty enable cell means true and an empty sort cell means 0; any other
                    // text goes to bool.Parse or int.Parse, which throw FormatException unless it
                    // is true or false in any case, or an integer, ending the whole import. The
                    // mnemonic is upper-cased, so hz is stored as HZ, and s7, the class name cell,
                    // is not copied.
                    var billData = new BillGoods()
                                       {
                                           mGoodId = s1,
                                           mClassId = s2,
                                           mGoodName = s3,
                                           mCode = s4.ToUpper(),
                                           mIsEnable = s5 == "" ? true : bool.Parse(s5),
                                           mModel = s6,
                                           mModelIsEnable = s8 == ""? true:bool.Parse(s8),
                                           mColor = s9,
                                           mSize = s10,
                                           mWarranty = s11,
                                           mOrderBy = s12 == "" ? 0 : int.Parse(s12),
                                           mDesc = s13,
                                           mUnitCode = s14,
                                           mUnitName = s15
                                       };
                    listData.Add(billData);
                }

                foreach (var mdl in listData)
                {
                    // The finally block closes this DataAccess on every path, including the
                    // continue statements that skip a rejected item.
                    DataAccess dal = new DataAccess();
                    try
                    {
                        dal.DataOp = DataOption.Insert;
                        // The trimmed class id is written back to the item; when it is empty, the
                        // first row returned by myclass is used, and without an order by that
                        // choice follows the database's row order.
                        if ((mdl.mClassId = Utils.TrimEx(mdl.mClassId)) == "")
                            mdl.mClassId = dal.GetValue("select top 1 mClassId from myclass");

                        // The checks run in a fixed order (class, goods id, goods name, unit code)
                        // and each one stops at its first failure, so an item collects at most one
                        // reason from this loop.
                        if (dal.GetValueInt(string.Format("select count(1) from myclass where mClassId='{0}'", Utils.SqlEncode(mdl.mClassId))) <= 0)
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format("商品[{0}, {1}], 不存在分类编号[{2}]而导入失败, ", mdl.mGoodId, mdl.mGoodName, mdl.mClassId)
                            });
                            continue;
                        }

                        // An id already present in mygoods rejects the item.
                        int goodid = dal.GetValueInt(string.Format("select count(1) from mygoods where mgoodid='{0}'", Utils.SqlEncode(mdl.mGoodId)));
                        if (goodid > 0)
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format("商品[{0}, {1}], 商品编码已经存在, 导入失败, ", mdl.mGoodId, mdl.mGoodName)
                            });
                            continue;
                        }

                        // Goods names must be unique as well: an existing record with the same
                        // name rejects the item even when its id is new.
                        var ret = dal.GetValueBool(string.Format(@"select count(1) from mygoods where mGoodName='{0}'", Utils.SqlEncode(mdl.mGoodName)));//商品名称已存在
                        if (ret)
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format("商品[{0}, {1}], 商品名称已经存在, 导入失败, ", mdl.mGoodId, mdl.mGoodName)
                            });
                            continue;
                        }

                        // The unit code must exist in myunit, so this is where an unknown unit
                        // code is rejected.
                        if (!dal.GetValueBool(string.Format("select count(1) from myunit where mUnitCode='{0}'", Utils.SqlEncode(mdl.mUnitCode))))
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format(@"商品[{0}, {1}],  基本单位编码[{2}]不存在, 导入失败", mdl.mGoodId, mdl.mGoodName, mdl.mUnitCode)
                            });
                            continue;
                        }

                        // Only items that passed all four checks reach here; the ERP values and
                        // the insert state are set on the object before DataAccess_Insert writes
                        // it with UserInfo.I.
                        mdl.FillErpValue(dal, UserInfo.I);
                        mdl.mState = Utils.DataAccess_GetDataState_WhenInsert();
                        mdl.DataAccess_Insert(dal, UserInfo.I);
                    }
                    finally
                    {
                        dal.Close();
                    }
                }

                // The list is returned even when empty, so OK means every queued item was
                // attempted, whether or not any insert succeeded.
                frm.ReturnShowInfo = listFailed;
                frm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Adds a failure when the goods id is blank; the reason gives a 1-based row number, so
        /// rowIndex 0 is reported as row 1.
        /// </summary>
        private static void CheckGoodsRow(string goodId, int rowIndex, int idColumn, int classColumn, int nameColumn, int codeColumn, int enableColumn, List<MyFailedInfo> failedList)
        {
            if (string.IsNullOrWhiteSpace(goodId))
                failedList.Add(new MyFailedInfo()
                {
                    Id = goodId,
                    Reason = string.Format("第{0}行的商品编码为空, 导入失败", rowIndex + 1)
                });
        }

        /// <summary>
        /// Adds a failure with the unit-code message when the passed unit code is blank, using the same
        /// 1-based numbering; whether the unit code exists is checked against myunit in the insert
        /// pass.
        /// </summary>
        private static void CheckUnitRow(string unitCode, int rowIndex, int unitCodeColumn, int unitNameColumn, int descColumn, List<MyFailedInfo> failedList)
        {
            if (string.IsNullOrWhiteSpace(unitCode))
                failedList.Add(new MyFailedInfo()
                {
                    Id = unitCode,
                    Reason = string.Format(@"第{0}行的基本单位编码为空, 导入失败", rowIndex + 1)
                });
        }
        #endregion

        #region 导入型号

        /// <summary>
        /// Same two-pass flow as ImportWorker_Goods for the three-column model sheet: rows are
        /// parsed first, then each queued model is checked against mygoods and myGoodsModel and
        /// inserted.
        /// </summary>
        public static void ImportWorker_Model(frmProcess frm, params object[] args)
        {
            string filePath = args[0].ToString();

            using (DataTable dt = ExcelHelper.ExcelToTable(filePath))
            {
                if (dt == null || dt.Rows.Count <= 0)
                    return;
                List<BillGoods> listData = new List<BillGoods>();
                List<MyFailedInfo> listFailed = new List<MyFailedInfo>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    frm.SetPorcessValue(i * 100 / dt.Rows.Count);

                    DataRow dr = dt.Rows[i];
                    String s1 = dr[0].ToString().Trim();
                    String s2 = dr[1].ToString().Trim();
                    String s3 = dr[2].ToString().Trim();

                    // 表格
                    DataAccess dalTmp = new DataAccess();
                    // Per-row permission check as in the goods import; a refusal returns before
                    // anything is inserted and reports nothing.
                    if (!Common.FuncRole.Role_GetRole(GM.Goods.Import, dalTmp))
                    {
                        dalTmp.Close();
                        return;
                    }
                    

                    // 检查商品编码
                    if (string.IsNullOrWhiteSpace(s1))
                    {
                        // Unlike the goods import, a blank goods id keeps the row out of the
                        // queue; dalTmp is closed on both paths.
                        listFailed.Add(new MyFailedInfo()
                                           {
                                               Id = s1,
                                               Reason =
                                                   string.Format("第{0}行的商品编码为空, 导入失败", i + 1)
                                           });
                        dalTmp.Close();
                        continue;                        
                    }
                    dalTmp.Close();

                    // An empty price becomes 0; any other text goes to decimal.Parse, and a
                    // non-number throws FormatException, ending the import before any insert.
                    var billData = new BillGoods()
                                       {
                                           mGoodId = s1,
                                           mPriceD = s2 == "" ? 0 : decimal.Parse(s2),
                                           mModel = s3
                                       };
                    listData.Add(billData);
                }

                foreach (var mdl in listData)
                {
                    DataAccess dal = new DataAccess();
                    try
                    {
                        dal.DataOp = DataOption.Render;
                        // The target goods must already exist in mygoods, otherwise the model is
                        // refused.
                        if (!dal.GetValueBool(string.Format("select count(1) from mygoods where mGoodId='{0}'", Utils.SqlEncode(mdl.mGoodId))))
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format(@"商品[{0}],  不存在, 型号无法创建", mdl.mGoodId)
                            });
                            continue;
                        }

                        // A model is also refused when the same goods id already has a model with
                        // exactly this name.
                        if (dal.GetValueBool(string.Format("select count(1) from myGoodsModel where mGoodId='{0}' and mModel='{1}'", Utils.SqlEncode(mdl.mGoodId), Utils.SqlEncode(mdl.mModel))))
                        {
                            listFailed.Add(new MyFailedInfo()
                            {
                                Id = mdl.mGoodId,
                                Reason = string.Format(@"商品[{0}],  型号已存在, 型号无法创建", mdl.mGoodId)
                            });
                            continue;
                        }

                        // Items that pass both checks are filled, given the insert state and
                        // written, as in the goods import.
                        mdl.FillErpValue(dal, UserInfo.I);
                        mdl.mState = Utils.DataAccess_GetDataState_WhenInsert();
                        mdl.DataAccess_Insert(dal, UserInfo.I);
                    }
                    finally
                    {
                        dal.Close();
                    }
                }

                // Returns the failures with OK once every queued model has been attempted.
                frm.ReturnShowInfo = listFailed;
                frm.DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
