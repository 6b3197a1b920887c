using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A service (repair) job.
    /// </summary>
    public class MyService
    {
        public ulong Id { get; set; }
        public MyPatient Patient { get; set; }

        public string PatientId { get; set; }

        /// <summary>
        /// Name of the shop that took the job.
        /// </summary>
        public string CreaterShopName { get; set; }

        public List<ProblemModel> Problems { get; set; }

        /// <summary>
        /// Model of the goods to repair.
        /// </summary>
        public MyModel RGoodsModel { get; set; }

        public ServiceBillStatus? Status { get; set; }

        /// <summary>
        /// True for a bill returned to the factory.
        /// </summary>
        public bool? IsReturnBill { get; set; }

        /// <summary>
        /// How often the bill was printed.
        /// </summary>
        public int? Prints { get; set; }

        public string Attendant { get; set; }

        public string Recordor { get; set; }

        public string Prill { get; set; }

        public string Dispatcher { get; set; }

        public string Technician { get; set; }

        public string No { get; set; }

        public DateTime CreateTime { get; set; }

        public MyStore Store { get; set; }

        public MyCustomer Customer { get; set; }

        /// <summary>
        /// The engineer who does the job.
        /// </summary>
        public MyUser Worker { get; set; }

        /// <summary>
        /// The charge item.
        /// </summary>
        public MyPayType PayType { get; set; }

        /// <summary>
        /// The repair station or service provider.
        /// </summary>
        public MyProcess Process { get; set; }

        public string SN { get; set; }

        public string ModelRemark { get; set; }

        public DateTime? TargetTime { get; set; }

        public string Remark { get; set; }

        public List<MyServiceDetailProblem> DetailsProblem { get; set; } = new List<MyServiceDetailProblem>();

        public List<MyServiceDetailParts> DetailsParts { get; set; } = new List<MyServiceDetailParts>();

        /// <summary>
        /// Amount charged, and the part of it waived.
        /// </summary>
        public decimal Amount { get; set; }

        public decimal FreeAmount { get; set; }
    }
}
