using System;

namespace Common
{
    /// <summary>
    /// Column type of a mapped field.
    /// </summary>
    public enum FieldType
    {
        Long,
        String,
        Decimal,
        Int,
        DateTime,
        Boolean
    }

    /// <summary>
    /// How a search object is bound to a query.
    /// </summary>
    public enum QueryBind
    {
        None,
        IncludeEquals
    }

    public enum ORMForeignRelationType
    {
        Left
    }

    public enum ORMRelationTableOwnerType
    {
        None
    }

    public enum ORMDeleteRelationType
    {
        None
    }

    /// <summary>
    /// Maps a class to a table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DataTableAttribute : Attribute
    {
        public string TableName { get; set; }
        public bool IsReferenceOtherTable { get; set; }
        public bool AutoBuildTableField { get; set; }
        public bool BuildTableFieldFailReport { get; set; }
    }

    /// <summary>
    /// Maps a property to a column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class FieldAttribute : Attribute
    {
        public string FieldName { get; set; }
        public FieldType FieldType { get; set; }
        public int PutIndex { get; set; }
        public bool IsNullable { get; set; }
        public int Max { get; set; }
        public int Min { get; set; }
        public bool IsNeedCount { get; set; }
        public int DecimalDigit { get; set; }
        public bool AllowLeftRightSearch { get; set; }
    }

    /// <summary>
    /// Marks a property that is not stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class IgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property as a reference to another table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class ForeignKeyAttribute : Attribute
    {
        public string ReferenceTable { get; set; }
        public string ReferenceTableField { get; set; }
        public bool IsRecommonField { get; set; }
        public bool AutoBuildIndex { get; set; }
    }

    /// <summary>
    /// How a referenced table is joined.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class RelationAttribute : Attribute
    {
        public string RelationTable { get; set; }
        public string Alias { get; set; }
        public string RelationTableField { get; set; }
        public bool IsReferenceOtherTable { get; set; }
        public bool IsSingle { get; set; }
        public ORMForeignRelationType ForeignRelationType { get; set; }
        public ORMRelationTableOwnerType RelationTableOwnerType { get; set; }
        public bool AutoBuildForeignKeyField { get; set; }
        public bool AutoBuildForeignKeyFieldFailReport { get; set; }
        public ORMDeleteRelationType DeleteRelationType { get; set; }
    }

    /// <summary>
    /// Names the filter class used to search a referenced property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class QueryBindSearchObject : Attribute
    {
        public QueryBindSearchObject(string filterClassName, QueryBind bind)
        {
            FilterClassName = filterClassName;
            Bind = bind;
        }

        public string FilterClassName { get; private set; }
        public QueryBind Bind { get; private set; }
    }

    /// <summary>
    /// Display column of a property: order, width, name and format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class DiyItemAttribute : Attribute
    {
        public int SortID { get; set; }
        public int Width { get; set; }
        public string ParameterName { get; set; }
        public string FormatStr { get; set; }
    }

    /// <summary>
    /// Initial value text of a property and the business flags it takes part in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class AccruedAttribute : Attribute
    {
        public string InitialValue { get; set; }
        public bool SysHintInitialValue { get; set; }
        public bool AllowNegative { get; set; }
        public bool AllowSales { get; set; }
        public bool AllowStock { get; set; }
        public bool AllowOutStock { get; set; }
        public bool AllowScrap { get; set; }
        public bool AllowPurchase { get; set; }
        public bool AllowPurchaseReturn { get; set; }
        public bool AllowSalesReturn { get; set; }
        public bool AllowBalance { get; set; }
        public bool AllowCompanyIndex { get; set; }
        public bool AllowAutoGenerateIncomeBill { get; set; }
        public bool CompanyBalanceReverseDirection { get; set; }
        public bool AllowManualAdjust { get; set; }
        public bool AllowRetailSales { get; set; }
    }

    /// <summary>
    /// Marks a property that is summed in query totals.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class QueryTotalSummary : Attribute
    {
    }
}

namespace Common.Kernel
{
    /// <summary>
    /// Placeholder: the entity files import this namespace but use nothing from it.
    /// </summary>
    internal static class KernelPlaceholder
    {
    }
}

namespace Config
{
    /// <summary>
    /// Placeholder: the entity files import this namespace but use nothing from it.
    /// </summary>
    internal static class ConfigPlaceholder
    {
    }
}

namespace ExtendFormula
{
    /// <summary>
    /// Placeholder: the entity files import this namespace but use nothing from it.
    /// </summary>
    internal static class ExtendFormulaPlaceholder
    {
    }
}
