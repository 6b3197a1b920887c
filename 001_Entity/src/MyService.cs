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
    }
}
