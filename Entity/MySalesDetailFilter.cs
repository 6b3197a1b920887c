/*
 * Extends the sales detail record with optional lower and upper bounds on CreateTime and Amount,
 * for use as search criteria against the same table name. The class only stores these bounds and
 * interprets none of them. Every instance also carries the inherited defaults, such as Status
 * Valid and CreateTime set to construction time.
 */
using System;
using System.Data.SqlClient;
using Common;
using Config;

namespace Entity
{
    [DataTableAttribute(TableName = "销售单详情", IsReferenceOtherTable = false, AutoBuildTableField = false, BuildTableFieldFailReport = false)]
    public class MySalesDetailFilter : MySalesDetail
    {
        /// <summary>
        /// Null means no lower time bound has been set. Both time bounds repeat the FieldAttribute
        /// settings of the inherited CreateTime.
        /// </summary>
        private DateTime? _CreateTimeMin;

        [FieldAttribute(FieldName = "创建时间", FieldType = FieldType.DateTime, PutIndex = 13,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        public DateTime? CreateTimeMin
        {
            get { return _CreateTimeMin; }
            set { _CreateTimeMin = value; }
        }

        private DateTime? _CreateTimeMax;

        [FieldAttribute(FieldName = "创建时间", FieldType = FieldType.DateTime, PutIndex = 13,
          IsNullable = false, Max = 19, Min = 19, IsNeedCount = false
          )]
        public DateTime? CreateTimeMax
        {
            get { return _CreateTimeMax; }
            set { _CreateTimeMax = value; }
        }

        /// <summary>
        /// This bound is double? while the inherited Amount is decimal, so comparing the two needs
        /// a conversion between the types.
        /// </summary>
        private double? _AmountMin;

        [FieldAttribute(FieldName = "金额", FieldType = FieldType.Decimal, PutIndex = 5,
          IsNullable = false, Max = 9, Min = 9, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [IgnoreAttribute]
        public double? AmountMin
        {
            get { return _AmountMin; }
            set { _AmountMin = value; }
        }

        private double? _AmountMax;

        [FieldAttribute(FieldName = "金额", FieldType = FieldType.Decimal, PutIndex = 5,
          IsNullable = false, Max = 9, Min = 9, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [IgnoreAttribute]
        public double? AmountMax
        {
            get { return _AmountMax; }
            set { _AmountMax = value; }
        }
    }
}
