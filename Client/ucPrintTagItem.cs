/*
 * A print-tag option row with a check box docked on the left and a text box filling the rest. It
 * also holds the option's settings as read-only properties. A click on either child control is
 * passed to the host through ControlClick, with this row as the sender.
 */
using Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    public class ucPrintTagItem : UserControl
    {
        /// <summary>
        /// Public delegate field rather than an event, so any holder can assign or replace it.
        /// Control_Click checks it for null before calling.
        /// </summary>
        public EventHandler ControlClick;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.CheckBox chkName;

        /// <summary>
        /// The full constructor sets each Item property once and shows name, value, checked and
        /// read-only in the controls; typing sets ItemValue and the check box ItemIsChecked, and
        /// only ItemValue can be changed from outside afterwards.
        /// </summary>
        public TagPrintItemType ItemType { get; private set; }

        public int ItemHeight { get; private set; }

        public bool ItemIsShowLine { get; private set; }

        public string ItemName { get; private set; }

        public string ItemValue { get; set; }

        public bool ItemIsReadOnly { get; private set; }

        public bool ItemIsChecked { get; private set; }

        public bool ItemMust { get; private set; }

        public ucPrintTagItem(TagPrintItemType type, int height, string name, string value, bool isReadOnly, bool isChecked, bool must, bool isShowLine)
        {
            InitializeComponent();

            this.ItemType = type;
            this.ItemHeight = height;
            this.ItemName = name;
            this.ItemValue = value;
            this.ItemIsReadOnly = isReadOnly;
            this.ItemIsChecked = isChecked;
            this.ItemMust = must;
            this.ItemIsShowLine = isShowLine;
            this.chkName.Text = name;
            this.chkName.Checked = isChecked;
            this.txtValue.Text = value;
            this.txtValue.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Leaves every Item property at its default value: null strings, false, zero height and
        /// the enum's zero value.
        /// </summary>
        public ucPrintTagItem()
        {
            InitializeComponent();
        }

        private void chkName_CheckedChanged(object sender, EventArgs e)
        {
            this.ItemIsChecked = this.chkName.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValue.Location = new System.Drawing.Point(72, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(181, 26);
            this.txtValue.TabIndex = 0;
            this.txtValue.Click += new System.EventHandler(this.Control_Click);
            this.txtValue.TextChanged += delegate { this.ItemValue = this.txtValue.Text; };
            // 
            // chkName
            // 
            this.chkName.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkName.Location = new System.Drawing.Point(0, 0);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(72, 26);
            this.chkName.TabIndex = 1;
            this.chkName.Text = "打印名称";
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.chkName_CheckedChanged);
            this.chkName.Click += new System.EventHandler(this.Control_Click);
            // 
            // ucPrintTagItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.chkName);
            this.Name = "ucPrintTagItem";
            this.Size = new System.Drawing.Size(253, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both child controls' Click events are wired here. The sender is always this row and the
        /// args are always null, so handlers must not read them.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            if (ControlClick != null)
                ControlClick(this, null);
        }
        #endregion
    }
}
