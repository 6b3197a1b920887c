/*
 * Carries one service order's values as a property bag with no logic of its own. It is the
 * preview's document, a PrintDocument whose PrintPage the preview draws. Callers fill the
 * properties and readers take them as they are, so nothing is validated, defaulted or computed
 * here.
 */
using System.Collections.Generic;
using Entity;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using DataAgent;

namespace Client
{
    public class MyPrintServiceModel_QC : PrintDocument
    {
        public ulong Id { get; set; }

        public MyStore Store { get; set; }

        public string No { get; set; }

        /// <summary>
        /// Held as a string rather than a date, so it is stored as already-formatted text.
        /// </summary>
        public string CreateTime { get; set; }

        public string CustomerName { get; set; }

        public string CustomerPhone { get; set; }

        public string QC_CarNo { get; set; }

        public string QC_Brand { get; set; }

        public string QC_Color { get; set; }

        public string QC_VIN { get; set; }

        public string QC_VEN { get; set; }

        public string QC_VCN { get; set; }

        public int QC_Mileage { get; set; }

        public int QC_Fuel { get; set; }

        public string TargetTime { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Each entry's Key and Value are typed as object, so readers must cast them.
        /// </summary>
        public List<DictionaryEntry> Problem { get; set; }

        public List<DictionaryEntry> Parts { get; set; }

        public List<MyServiceDetailProblem> DetailsProblem { get; set; }

        public List<MyServiceDetailParts> DetailsParts { get; set; }

        /// <summary>
        /// Amount and FreeAmount are separate values; nothing here derives one from the other.
        /// </summary>
        public decimal Amount { get; set; }

        public decimal FreeAmount { get; set; }

        public string User { get; set; }
    }
}
