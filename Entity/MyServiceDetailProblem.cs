/*
 * Records one problem entry on a service document: the service and problem it points to, remark
 * and solution text, a service fee, a finished flag and a timestamp. It is a standalone class with
 * no base type or interface, built from private fields behind get/set properties, and it computes
 * nothing. The attributes attach table, foreign-key, relation and display metadata for code that
 * reads them by reflection. Every FieldAttribute here uses PutIndex 0, so PutIndex does not tell
 * the fields of this class apart.
 */
using System;
using System.Data.SqlClient;
using Common;
using Config;

namespace Entity
{
    [DataTableAttribute(TableName = "服务单详情问题", IsReferenceOtherTable = false, AutoBuildTableField = true, BuildTableFieldFailReport = false)]
    public class MyServiceDetailProblem
    {
        /// <summary>
        /// 0 on a new object. It is the only property here with IgnoreAttribute and no
        /// FieldAttribute.
        /// </summary>
        private ulong _Id = 0;

        [IgnoreAttribute]
        public ulong Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Null until set; it links the entry to its service document. Unlike Problem, it has no
        /// QueryBindSearchObject attribute.
        /// </summary>
        private MyService _Service = null;

        [ForeignKeyAttribute(ReferenceTable = "服务单", ReferenceTableField = "服务单", IsRecommonField = true, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "服务单", FieldType = FieldType.Long, PutIndex = 0,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false
          )]
        [RelationAttribute(RelationTable = "ms97FDf03QTHcEnit", Alias = "theobjectT", RelationTableField = "theobject", IsReferenceOtherTable = true, IsSingle = true, ForeignRelationType = ORMForeignRelationType.Left, RelationTableOwnerType = ORMRelationTableOwnerType.None, AutoBuildForeignKeyField = false, AutoBuildForeignKeyFieldFailReport = false, DeleteRelationType = ORMDeleteRelationType.None)]
        [DiyItemAttribute(SortID = 0, Width = 71, ParameterName = "MyServiceDetailProblem_Service")]
        public MyService Service
        {
            get { return _Service; }
            set { _Service = value; }
        }

        /// <summary>
        /// Null until set. Its QueryBindSearchObject uses QueryBind.IncludeEquals, where the sales
        /// detail references use QueryBind.None.
        /// </summary>
        private MyProblem _Problem = null;

        [ForeignKeyAttribute(ReferenceTable = "问题", ReferenceTableField = "问题", IsRecommonField = true, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "问题", FieldType = FieldType.Long, PutIndex = 0,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false
          )]
        [RelationAttribute(RelationTable = "ms97FDf03QTHcEnit", Alias = "theobjectT", RelationTableField = "theobject", IsReferenceOtherTable = true, IsSingle = true, ForeignRelationType = ORMForeignRelationType.Left, RelationTableOwnerType = ORMRelationTableOwnerType.None, AutoBuildForeignKeyField = false, AutoBuildForeignKeyFieldFailReport = false, DeleteRelationType = ORMDeleteRelationType.None)]
        [QueryBindSearchObject("MyProblemFilter", QueryBind.IncludeEquals)]
        [DiyItemAttribute(SortID = 1, Width = 68, ParameterName = "MyServiceDetailProblem_Problem")]
        public MyProblem Problem
        {
            get { return _Problem; }
            set { _Problem = value; }
        }

        /// <summary>
        /// Null by default. Remark and Solution have the same FieldAttribute limits and differ only
        /// in column name and display order.
        /// </summary>
        private string _Remark = null;

        [FieldAttribute(FieldName = "备注", FieldType = FieldType.String, PutIndex = 0,
          IsNullable = false, Max = 200, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 4, Width = 79, ParameterName = "MyServiceDetailProblem_Remark")]
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        private string _Solution = null;

        [FieldAttribute(FieldName = "解决方案", FieldType = FieldType.String, PutIndex = 0,
          IsNullable = false, Max = 200, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 5, Width = 103, ParameterName = "MyServiceDetailProblem_Solution")]
        public string Solution
        {
            get { return _Solution; }
            set { _Solution = value; }
        }

        /// <summary>
        /// Service fee, defaulting to 0 with four-place scale. Its AccruedAttribute sets AllowSales
        /// to true, the only Allow flag switched on anywhere in these classes.
        /// </summary>
        private decimal _Amount = 0.0000M;

        [FieldAttribute(FieldName = "服务费用", FieldType = FieldType.Decimal, PutIndex = 0,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = true,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [AccruedAttribute(InitialValue = "0.0000", SysHintInitialValue = true, AllowNegative = false, AllowSales = true, AllowStock = false, AllowOutStock = false,
          AllowScrap = false, AllowPurchase = false, AllowPurchaseReturn = false, AllowSalesReturn = false, AllowBalance = false, AllowCompanyIndex = false,
          AllowAutoGenerateIncomeBill = false, CompanyBalanceReverseDirection = false, AllowManualAdjust = false, AllowRetailSales = false)]
        [DiyItemAttribute(SortID = 6, Width = 107, ParameterName = "MyServiceDetailProblem_Amount")]
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// Nullable but starts false, so null appears only when assigned. The filter subclass
        /// inherits this false default.
        /// </summary>
        private bool? _IsFinished = false;

        [FieldAttribute(FieldName = "是否完成", FieldType = FieldType.Boolean, PutIndex = 0,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 7, Width = 70, ParameterName = "MyServiceDetailProblem_IsFinished")]
        public bool? IsFinished
        {
            get { return _IsFinished; }
            set { _IsFinished = value; }
        }

        /// <summary>
        /// Captured from DateTime.Now, in local time, when the object is constructed.
        /// </summary>
        private DateTime _CreateTime = DateTime.Now;

        [FieldAttribute(FieldName = "时间", FieldType = FieldType.DateTime, PutIndex = 0,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        [DiyItemAttribute(SortID = 8, Width = 70, ParameterName = "MyServiceDetailProblem_CreateTime")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
    }
}
