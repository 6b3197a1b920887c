/*
 * Holds one line of a sales document as a plain mutable record. The line holds references to a
 * goods item, a warehouse and the parent sales object, plus unit, quantities, amount, cost,
 * status, remark, creation time and serial number. Each stored value sits in a private backing
 * field behind a get/set property. The attributes on each property carry table, column, relation
 * and display metadata for whatever code reads them by reflection; the class itself runs no such
 * logic. UnitPrice and Price are read-only and are computed from other members on every read
 * rather than stored.
 */
using System;
using System.Data.SqlClient;
using Common;
using Config;

namespace Entity
{
    /// <summary>
    /// MySalesDetailFilter repeats this table name with AutoBuildTableField set to false, so a
    /// change to the name here needs the same change there for the two to keep naming one table.
    /// </summary>
    [DataTableAttribute(TableName = "销售单详情", IsReferenceOtherTable = false, AutoBuildTableField = true, BuildTableFieldFailReport = false)]
    public class MySalesDetail : IBaseDetail_Out, IBaseDetail
    {
        /// <summary>
        /// Starts at 0 for a new detail line. Unlike the other stored properties, it carries
        /// IgnoreAttribute and no FieldAttribute.
        /// </summary>
        private ulong _Id = 0;

        [IgnoreAttribute]
        public ulong Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Null until assigned. UnitPrice reads RetailPrice through this reference and falls back
        /// to 0 while it is null.
        /// </summary>
        private MyGoods _Goods = null;

        /// <summary>
        /// Goods, Warehouse and Sales carry identical RelationAttribute settings, including alias
        /// and relation field. They differ only in the ForeignKeyAttribute target and in the filter
        /// name passed to QueryBindSearchObject.
        /// </summary>
        [ForeignKeyAttribute(ReferenceTable = "商品", ReferenceTableField = "商品", IsRecommonField = true, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "商品", FieldType = FieldType.Long, PutIndex = 1,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false
          )]
        [RelationAttribute(RelationTable = "ms97FDf03QTHcEnit", Alias = "theobjectT", RelationTableField = "theobject", IsReferenceOtherTable = true, IsSingle = true, ForeignRelationType = ORMForeignRelationType.Left, RelationTableOwnerType = ORMRelationTableOwnerType.None, AutoBuildForeignKeyField = false, AutoBuildForeignKeyFieldFailReport = false, DeleteRelationType = ORMDeleteRelationType.None)]
        [QueryBindSearchObject("MyGoodsFilter", QueryBind.None)]
        [DiyItemAttribute(SortID = 0, Width = 76, ParameterName = "MySalesDetail_Goods")]
        public MyGoods Goods
        {
            get { return _Goods; }
            set { _Goods = value; }
        }

        /// <summary>
        /// Starts as null. The AccruedAttribute expression on this property is a string: read as
        /// C#, it gives the four-letter text NULL, not a null reference, when Goods is null, and
        /// otherwise Goods.Unit1.ToString().
        /// </summary>
        private string _Unit = null;

        [FieldAttribute(FieldName = "单位", FieldType = FieldType.String, PutIndex = 2,
          IsNullable = false, Max = 20, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "Goods==null?\"NULL\":Goods.Unit1.ToString()", SysHintInitialValue = true, AllowNegative = false, AllowSales = false, AllowStock = false, AllowOutStock = false,
          AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false, AllowBalance = false, AllowCompanyIndex = false,
          AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false, AllowManualAdjust = false, AllowRetailSales = false)]
        [DiyItemAttribute(SortID = 1, Width = 100, ParameterName = "MySalesDetail_Unit")]
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        /// <summary>
        /// Quantity in the chosen unit. It defaults to 0 written with four decimal places of scale
        /// (0.0000M), in line with DecimalDigit = 4.
        /// </summary>
        private decimal _UnitCount = 0.0000M;

        [FieldAttribute(FieldName = "单位数量", FieldType = FieldType.Decimal, PutIndex = 3,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = false,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 2, Width = 116, ParameterName = "MySalesDetail_UnitCount")]
        public decimal UnitCount
        {
            get { return _UnitCount; }
            set { _UnitCount = value; }
        }

        /// <summary>
        /// Has only a getter, so it cannot be assigned; every read reflects whatever Goods
        /// currently points to, and changing Goods changes the next read.
        /// </summary>
        [FieldAttribute(FieldName = "单价", FieldType = FieldType.Decimal, PutIndex = 4,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = false,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "Goods.RetailPrice", SysHintInitialValue = false, AllowNegative = false, AllowSales = false, AllowStock = false,
          AllowOutStock = false, AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false,
          AllowBalance = false, AllowCompanyIndex = false, AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false,
          AllowManualAdjust = false, AllowRetailSales = false)]
        [IgnoreAttribute]
        public decimal UnitPrice
        {
            get
            {
                // With Goods null, the null-conditional yields null and ?? turns it into 0. With
                // Goods.RetailPrice at 12.5, the result is 12.5.
                return Goods?.RetailPrice ?? 0 ;
            }
        }

        /// <summary>
        /// Defaults to 0. Unlike UnitCount, it carries QueryTotalSummary and IsNeedCount = true.
        /// </summary>
        private decimal _Count = 0.0000M;

        /// <summary>
        /// The AccruedAttribute expression names UnitCount times Goods.UnitConversion; as written,
        /// UnitCount 2 with UnitConversion 12 would give 24. Nothing in this class computes it, so
        /// the setter stores whatever the caller supplies.
        /// </summary>
        [FieldAttribute(FieldName = "数量", FieldType = FieldType.Decimal, PutIndex = 5,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = true,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "UnitCount*Goods.UnitConversion", SysHintInitialValue = false, AllowNegative = false, AllowSales = false, AllowStock = false,
          AllowOutStock = false, AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false,
          AllowBalance = false, AllowCompanyIndex = false, AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false,
          AllowManualAdjust = false, AllowRetailSales = false)]
        [QueryTotalSummary]
        [DiyItemAttribute(SortID = 3, Width = 99, ParameterName = "MySalesDetail_Count")]
        public decimal Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        /// <summary>
        /// Stored independently of Count and UnitPrice: no member here multiplies them, so keeping
        /// Amount in line with them is up to the code that sets it. Price reads it as the dividend.
        /// </summary>
        private decimal _Amount = 0.0000M;

        [FieldAttribute(FieldName = "金额", FieldType = FieldType.Decimal, PutIndex = 5,
          IsNullable = false, Max = 9, Min = 9, IsNeedCount = true,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "O_Amount", SysHintInitialValue = false, AllowNegative = false, AllowSales = false, AllowStock = false,
          AllowOutStock = false, AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false,
          AllowBalance = false, AllowCompanyIndex = false, AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false,
          AllowManualAdjust = false, AllowRetailSales = false)]
        [QueryTotalSummary]
        [DiyItemAttribute(SortID = 4, Width = 85, ParameterName = "MySalesDetail_Amount")]
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// Not stored: the amount per base count, or 0 when Count is 0.
        /// </summary>
        [FieldAttribute(FieldName = "价格", FieldType = FieldType.Decimal, PutIndex = 5,
          IsNullable = false, Max = 9, Min = 9, IsNeedCount = true,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [IgnoreAttribute]
        public decimal Price
        {
            get
            {
                // The Count check avoids a DivideByZeroException. Otherwise this is plain decimal
                // division: Amount 120 and Count 8 give 15, and Amount 10 with Count 3 gives
                // 3.3333333333333333333333333333, with no rounding to DecimalDigit. A negative
                // Count yields a negative price.
                return Count == 0 ? 0 : Amount / Count;
            }
        }

        /// <summary>
        /// Nullable, yet a new object starts at RecordStatus.Valid, so null appears only if a
        /// caller assigns it.
        /// </summary>
        private RecordStatus? _Status = RecordStatus.Valid;

        [FieldAttribute(FieldName = "状态", FieldType = FieldType.Int, PutIndex = 6,
          IsNullable = false, Max = 4, Min = 4, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 6, Width = 77, ParameterName = "MySalesDetail_Status")]
        public RecordStatus? Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Defaults to 0. Its AccruedAttribute initial expression is the constant 0, and no member
        /// here derives it from Goods.
        /// </summary>
        private decimal _Cost = 0.0000M;

        [FieldAttribute(FieldName = "成本", FieldType = FieldType.Decimal, PutIndex = 7,
          IsNullable = false, Max = 15, Min = 0, IsNeedCount = false,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "0", SysHintInitialValue = false, AllowNegative = false, AllowSales = false, AllowStock = false,
          AllowOutStock = false, AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false,
          AllowBalance = false, AllowCompanyIndex = false, AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false,
          AllowManualAdjust = false, AllowRetailSales = false)]
        [DiyItemAttribute(SortID = 12, Width = 99, ParameterName = "MySalesDetail_Cost")]
        public decimal Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        /// <summary>
        /// Free text that is null on a new object. Nothing in this class reads or checks it.
        /// </summary>
        private string _WantSource = null;

        [FieldAttribute(FieldName = "优先源", FieldType = FieldType.String, PutIndex = 8,
          IsNullable = false, Max = 40, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 8, Width = 107, ParameterName = "MySalesDetail_WantSource")]
        public string WantSource
        {
            get { return _WantSource; }
            set { _WantSource = value; }
        }

        /// <summary>
        /// Null until assigned. Unlike Goods, no computed member of this class reads it.
        /// </summary>
        private MyWarehouse _Warehouse = null;

        [ForeignKeyAttribute(ReferenceTable = "仓库", ReferenceTableField = "仓库", IsRecommonField = true, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "仓库", FieldType = FieldType.Long, PutIndex = 9,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false
          )]
        [RelationAttribute(RelationTable = "ms97FDf03QTHcEnit", Alias = "theobjectT", RelationTableField = "theobject", IsReferenceOtherTable = true, IsSingle = true, ForeignRelationType = ORMForeignRelationType.Left, RelationTableOwnerType = ORMRelationTableOwnerType.None, AutoBuildForeignKeyField = false, AutoBuildForeignKeyFieldFailReport = false, DeleteRelationType = ORMDeleteRelationType.None)]
        [QueryBindSearchObject("MyWarehouseFilter", QueryBind.None)]
        [DiyItemAttribute(SortID = 9, Width = 71, ParameterName = "MySalesDetail_Warehouse")]
        public MyWarehouse Warehouse
        {
            get { return _Warehouse; }
            set { _Warehouse = value; }
        }

        /// <summary>
        /// Reference to the parent sales object, null until assigned. This class keeps no list of
        /// sibling lines, so the link runs only from detail to sales.
        /// </summary>
        private MySales _Sales = null;

        [ForeignKeyAttribute(ReferenceTable = "销售单", ReferenceTableField = "销售单", IsRecommonField = true, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "销售单", FieldType = FieldType.Long, PutIndex = 10,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false
          )]
        [RelationAttribute(RelationTable = "ms97FDf03QTHcEnit", Alias = "theobjectT", RelationTableField = "theobject", IsReferenceOtherTable = true, IsSingle = true, ForeignRelationType = ORMForeignRelationType.Left, RelationTableOwnerType = ORMRelationTableOwnerType.None, AutoBuildForeignKeyField = false, AutoBuildForeignKeyFieldFailReport = false, DeleteRelationType = ORMDeleteRelationType.None)]
        [QueryBindSearchObject("MySalesFilter", QueryBind.None)]
        [DiyItemAttribute(SortID = 10, Width = 100, ParameterName = "MySalesDetail_Sales")]
        public MySales Sales
        {
            get { return _Sales; }
            set { _Sales = value; }
        }

        /// <summary>
        /// Null on a new object. The AccruedAttribute expression is a quoted string literal, so
        /// evaluated as C# it gives the text NULL, not null.
        /// </summary>
        private string _Remark = null;

        [FieldAttribute(FieldName = "备注", FieldType = FieldType.String, PutIndex = 11,
          IsNullable = false, Max = 200, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "\"NULL\"", SysHintInitialValue = false, AllowNegative = false, AllowSales = false, AllowStock = false,
          AllowOutStock = false, AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false,
          AllowBalance = false, AllowCompanyIndex = false, AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false,
          AllowManualAdjust = false, AllowRetailSales = false)]
        [DiyItemAttribute(SortID = 11, Width = 93, ParameterName = "MySalesDetail_Remark")]
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// DateTime.Now is read once per instance, when the field initializer runs during
        /// construction, so the value is local time at creation. Instances of the filter subclass
        /// receive it as well.
        /// </summary>
        private DateTime _CreateTime = DateTime.Now;

        [FieldAttribute(FieldName = "创建时间", FieldType = FieldType.DateTime, PutIndex = 13,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        [DiyItemAttribute(SortID = 13, Width = 140, ParameterName = "MySalesDetail_CreateTime")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// Starts as the empty string, whereas the other string fields in this class start as null.
        /// </summary>
        private string _SN = "";

        [FieldAttribute(FieldName = "序列号", FieldType = FieldType.String, PutIndex = 15,
          IsNullable = false, Max = 50, Min = 4, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 14, Width = 120, ParameterName = "MySalesDetail_SN")]
        public string SN
        {
            get { return _SN; }
            set { _SN = value; }
        }
    }
}
