using System.Drawing;
using System.Windows.Forms;
using Entity;

namespace Client
{
    /// <summary>
    /// The customer of the sale at the till: name and phone, or 散客 (walk-in) when none.
    /// </summary>
    public class ucCustomerInfo : UserControl
    {
        private readonly Label lblName = new Label { Name = "lblName", Dock = DockStyle.Left, Width = 160, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label lblPhone = new Label { Name = "lblPhone", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private MyCustomer customer;

        public ucCustomerInfo()
        {
            this.Controls.Add(lblPhone);
            this.Controls.Add(lblName);
            this.Height = 30;
            this.Customer = null;
        }

        /// <summary>
        /// "会员: " and the member's name, 散客 for a walk-in customer or none.
        /// </summary>
        public static string MemberText(MyCustomer customer)
        {
            return "会员: " + (customer == null || customer.IsSanke == true ? "散客" : customer.Name);
        }

        public MyCustomer Customer
        {
            get { return customer; }
            set
            {
                customer = value;
                lblName.Text = MemberText(value);
                lblPhone.Text = value == null ? "" : value.Phone;
            }
        }
    }
}
