using System;

namespace Entity
{
    /// <summary>
    /// A slip of goods returned by a customer.
    /// </summary>
    public class MySalesReject
    {
        public ulong Id { get; set; }

        public string Title { get; set; }

        public RecordStatus RecordStatus { get; set; }

        public string Code { get; set; }

        public DateTime CreateTime { get; set; }

        public MyCustomer Customer { get; set; }

        public MyUser User { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// The slip as a printed line: number, title and status.
        /// </summary>
        public override string ToString()
        {
            return Code + "  " + Title + "  " + RecordStatus;
        }
    }
}
