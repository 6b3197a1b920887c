/*
 * Search criteria for service problem entries. It inherits every stored field of the entry and
 * adds time and fee ranges. It also adds conditions naming fields of the related service document:
 * whether it is finished or paid, and its customer id. It only stores these values and builds no
 * query itself. Nullable members start as null, while ServiceCustomerId starts at 0, and every
 * instance also carries the inherited defaults, such as IsFinished false and CreateTime set at
 * construction.
 */
using System;
using System.Data.SqlClient;
using Common;
using Config;

namespace Entity
{
    [DataTableAttribute(TableName = "服务单详情问题", IsReferenceOtherTable = false, AutoBuildTableField = false, BuildTableFieldFailReport = false)]
    public class MyServiceDetailProblemFilter : MyServiceDetailProblem
    {
        /// <summary>
        /// Both time bounds carry PutIndex 6, while the inherited CreateTime uses 0. Neither time
        /// bound has a DiyItemAttribute.
        /// </summary>
        private DateTime? _CreateTimeMin;

        [FieldAttribute(FieldName = "时间", FieldType = FieldType.DateTime, PutIndex = 6,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        public DateTime? CreateTimeMin
        {
            get { return _CreateTimeMin; }
            set { _CreateTimeMin = value; }
        }

        private DateTime? _CreateTimeMax;

        [FieldAttribute(FieldName = "时间", FieldType = FieldType.DateTime, PutIndex = 6,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        public DateTime? CreateTimeMax
        {
            get { return _CreateTimeMax; }
            set { _CreateTimeMax = value; }
        }

        /// <summary>
        /// This bound is double? against the inherited decimal Amount, so a comparison must convert
        /// types. The format {0:n4} shows four decimals with group separators, for example 1234.5
        /// as 1,234.5000 under an en-US culture.
        /// </summary>
        private double? _AmountMin;

        [FieldAttribute(FieldName = "服务费用", FieldType = FieldType.Decimal, PutIndex = 3,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = false,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 3, Width = 107, ParameterName = "MyServiceDetailProblemFilter_Amount", FormatStr = "{0:n4}")]
        [IgnoreAttribute]
        public double? AmountMin
        {
            get { return _AmountMin; }
            set { _AmountMin = value; }
        }

        /// <summary>
        /// Shares ParameterName and SortID with AmountMin, so the two bounds differ only by
        /// property name, not by these attribute values.
        /// </summary>
        private double? _AmountMax;

        [FieldAttribute(FieldName = "服务费用", FieldType = FieldType.Decimal, PutIndex = 3,
          IsNullable = false, Max = 15, Min = 15, IsNeedCount = false,
          DecimalDigit = 4, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 3, Width = 107, ParameterName = "MyServiceDetailProblemFilter_Amount", FormatStr = "{0:n4}")]
        [IgnoreAttribute]
        public double? AmountMax
        {
            get { return _AmountMax; }
            set { _AmountMax = value; }
        }

        /// <summary>
        /// Can hold null, true or false. It defaults to null, and its FieldAttribute names a
        /// service-level column rather than one of this entry's own fields.
        /// </summary>
        private bool? _IsServiceFinished = null;

        [FieldAttribute(FieldName = "服务单是否完成", FieldType = FieldType.Boolean, PutIndex = 8,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 8, Width = 89, ParameterName = "MyServiceDetailProblemFilter_IsServiceFinished")]
        public bool? IsServiceFinished
        {
            get { return _IsServiceFinished; }
            set { _IsServiceFinished = value; }
        }

        /// <summary>
        /// A plain ulong, so 0 is its value when no customer has been set. Its ForeignKeyAttribute
        /// points at the customer field of the service table, with IsRecommonField false.
        /// AllowLeftRightSearch is true only on this property among these classes.
        /// </summary>
        private ulong _ServiceCustomerId = 0;

        [ForeignKeyAttribute(ReferenceTable = "服务单", ReferenceTableField = "客户", IsRecommonField = false, AutoBuildIndex = false)]
        [FieldAttribute(FieldName = "客户", FieldType = FieldType.Long, PutIndex = 7,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = true
          )]
        [QueryBindSearchObject("MyCustomerFilter", QueryBind.IncludeEquals)]
        [DiyItemAttribute(SortID = 7, Width = 128, ParameterName = "MyServiceDetailProblemFilter_ServiceCustomerId")]
        public ulong ServiceCustomerId
        {
            get { return _ServiceCustomerId; }
            set { _ServiceCustomerId = value; }
        }

        /// <summary>
        /// Nullable and starting as null, like IsServiceFinished. The class itself never assigns
        /// it.
        /// </summary>
        private bool? _ServiceIsPay = null;

        [FieldAttribute(FieldName = "服务单已经结款", FieldType = FieldType.Boolean, PutIndex = 9,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [DiyItemAttribute(SortID = 9, Width = 107, ParameterName = "MyServiceDetailProblemFilter_ServiceIsPay")]
        public bool? ServiceIsPay
        {
            get { return _ServiceIsPay; }
            set { _ServiceIsPay = value; }
        }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MyServiceDetailProblemFilter()
        {
        }
    }
}
