/*
 * Search criteria over the stock detail record. It adds optional CreateTime and Amount ranges, a
 * nullable inventory flag and paging values to what MyStockDetail defines. All members are plain
 * stored properties; none is computed or checked here, and the table name matches the detail table
 * with AutoBuildTableField false.
 */
using System;
using System.Data.SqlClient;
using Common;
using Config;

namespace Entity
{
    [DataTableAttribute(TableName = "进货单详情", IsReferenceOtherTable = false, AutoBuildTableField = false, BuildTableFieldFailReport = false)]
    public class MyStockDetailFilter : MyStockDetail
    {
        /// <summary>
        /// Null until set. It is paired with CreateTimeMax and uses the same FieldAttribute
        /// settings as the sales detail filter's time bounds.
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
        /// This bound is double?. Its FieldAttribute matches the one on the sales detail filter's
        /// amount bounds, including PutIndex 5 and DecimalDigit 0.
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

        /// <summary>
        /// Null by default, so it can hold three values. Like the amount bounds and the paging
        /// properties, it carries IgnoreAttribute.
        /// </summary>
        private bool? _HasInventory = null;

        [FieldAttribute(FieldName = "有库存", FieldType = FieldType.Boolean, PutIndex = 7,
          IsNullable = false, Max = 0, Min = 0, IsNeedCount = false,
          DecimalDigit = 0, AllowLeftRightSearch = false
          )]
        [IgnoreAttribute]
        public bool? HasInventory
        {
            get { return _HasInventory; }
            set { _HasInventory = value; }
        }

        /// <summary>
        /// Page to read, counted from 1, and rows on a page.
        /// </summary>
        [IgnoreAttribute]
        public int PageIndex { get; set; }

        /// <summary>
        /// An auto-property with no initializer, so it is 0 until assigned, as is PageIndex. The
        /// class does not check either value for zero or negatives.
        /// </summary>
        [IgnoreAttribute]
        public int PageSize { get; set; }

    }
}
