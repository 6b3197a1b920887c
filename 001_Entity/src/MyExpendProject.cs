using System;

namespace Entity
{
    public class MyExpendProject
    {
        public ulong Id { get; set; }

        public string Cate { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
