using System;

namespace Entity
{
    public class MyExpendProject
    {
        public ulong Id { get; set; }

        public string Cate { get; set; }

        /// <summary>
        /// Code of a fixed project (such as INTEREST).
        /// </summary>
        public string ProjectId { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Code of the project: the parent type, ">" and the name.
        /// </summary>
        public string Code { get; set; }

        public decimal Amount { get; set; }

        public decimal Share { get; set; }

        public string MerchandiseType { get; set; }

        /// <summary>
        /// The parent type, as the number of its item in the type list.
        /// </summary>
        public string ItemGroup { get; set; }

        /// <summary>
        /// Text shown for the project in a list.
        /// </summary>
        public string Showing { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
