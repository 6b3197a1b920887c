using System.Windows.Forms;

namespace Client
{
    partial class frmProblemAdd
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtBigCategory;
        private ComboBox cmbCategory;
        private TextBox txtName;
        private TextBox txtDescription;
        private TextBox txtControlCase;
        private ComboBox cmbControlType;
        private NumericUpDown numDefaultScore;
        private Button btnOK;
        private Button btnDel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtBigCategory = new TextBox();
            this.cmbCategory = new ComboBox();
            this.txtName = new TextBox();
            this.txtDescription = new TextBox();
            this.txtControlCase = new TextBox();
            this.cmbControlType = new ComboBox();
            this.numDefaultScore = new NumericUpDown();
            this.btnOK = new Button();
            this.btnDel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultScore)).BeginInit();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5, label6, label7 };
            string[] texts = { "大类", "分类", "名称", "描述", "控制方法", "控制类型", "默认分值" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
            }
            Control[] inputs = { txtBigCategory, cmbCategory, txtName, txtDescription, txtControlCase, cmbControlType, numDefaultScore };
            string[] names = { "txtBigCategory", "cmbCategory", "txtName", "txtDescription", "txtControlCase", "cmbControlType", "numDefaultScore" };
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i].Location = new System.Drawing.Point(90, 12 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new System.Drawing.Size(220, 21);
                inputs[i].TabIndex = i;
            }
            this.txtBigCategory.Leave += new System.EventHandler(this.txtBigCategory_Leave);
            this.cmbControlType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbControlType.Items.AddRange(new object[] { "默认" });
            this.cmbControlType.SelectedIndex = 0;
            this.numDefaultScore.DecimalPlaces = 2;
            this.numDefaultScore.Maximum = 10000;
            this.btnOK.Location = new System.Drawing.Point(154, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnDel.Location = new System.Drawing.Point(235, 225);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.ClientSize = new System.Drawing.Size(330, 262);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(inputs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmProblemAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "问题";
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultScore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
