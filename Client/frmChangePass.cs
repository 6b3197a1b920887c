/*
 * Changes the user's password. OK checks the typed old password against the locally stored one and
 * requires the new and confirm boxes to match. It then saves the trimmed new password locally and
 * sends it to the server through the data agent. The dialog closes with OK only if that call
 * succeeds.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Common;
using DataAgent;
using Entity;
using Client.Properties;

namespace Client
{
	public class frmChangePass : Form
	{
		private IContainer components = null;
		private Button btnOk;
		private TextBox txtConfirmPass;
		private Label lblOldPass;
		private TextBox txtOldPass;
		private Label lblNewPass;
		private TextBox txtNewPass;
		private Label lblConfirmPass;
		public frmChangePass()
		{
			this.InitializeComponent();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The typed old password is trimmed before the comparison, so surrounding spaces are
			// ignored.
			if (!this.txtOldPass.Text.Trim().Equals(LocalConfigHelper.Password))
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("flXnbqTSq5mJ9+7xaUuix1Rx+1LhrL/KJ4etPK0yxGSED38bhBbTT/ZZG8RoPh3x"));
				this.txtOldPass.Focus();
				return;
			}
			// This comparison is not trimmed, so the two boxes must match exactly, spaces
			// included.
			if (this.txtNewPass.Text != this.txtConfirmPass.Text)
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("ffFtNgeFNiQnUXATYmLmlQ=="));
				this.txtConfirmPass.Focus();
				return;
			}
			// A confirm box holding only spaces leaves the local password unchanged.
			if (this.txtConfirmPass.Text.Trim().Length > 0)
				LocalConfigHelper.Password = this.txtConfirmPass.Text.Trim();
			try
			{
				ClientContent.MainDataAgent.users.UpdatePass(ClientContent.CurrentUser, this.txtConfirmPass.Text.Trim());
			}
			catch (Exception ex)
			{
				// The local password goes back to the old one, so it still matches the stored one.
				LocalConfigHelper.Password = this.txtOldPass.Text.Trim();
				MessageUtil.ShowError(ex.Message);
				return;
			}
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblOldPass = new Label();
			this.txtOldPass = new TextBox();
			this.lblNewPass = new Label();
			this.txtNewPass = new TextBox();
			this.lblConfirmPass = new Label();
			this.txtConfirmPass = new TextBox();
			this.btnOk = new Button();
			this.SuspendLayout();
			this.lblOldPass.Image = Resources.KEY__dark_;
			this.lblOldPass.Location = new System.Drawing.Point(12, 11);
			this.lblOldPass.Name = DESEncrypt.Decrypt("Lc7sU8q/mGfkepZ0FFoLaNC1iXMhWUjQ");
			this.lblOldPass.Size = new Size(24, 24);
			this.lblOldPass.TabIndex = 7;
			this.txtOldPass.Location = new System.Drawing.Point(119, 11);
			this.txtOldPass.Name = DESEncrypt.Decrypt("PqGR3deqUCJhmsf5UUCr2UGICOtMuAFfjvl5Fcr5Scs=");
			this.txtOldPass.PasswordChar = '*';
			this.txtOldPass.Size = new Size(150, 21);
			this.txtOldPass.TabIndex = 8;
			this.lblNewPass.Image = Resources.KEY__dark_;
			this.lblNewPass.Location = new System.Drawing.Point(12, 46);
			this.lblNewPass.Name = DESEncrypt.Decrypt("J2pygJ4fZltLEpQF2gVCFzFn02Hnts9di6B+1mEbxbc=");
			this.lblNewPass.Size = new Size(24, 24);
			this.lblNewPass.TabIndex = 9;
			this.txtNewPass.Location = new System.Drawing.Point(119, 48);
			this.txtNewPass.Name = DESEncrypt.Decrypt("ASc1wqgsY6VrifSAkVSJgSNzCtFmijPfx8ds+yxje/M=");
			this.txtNewPass.PasswordChar = '*';
			this.txtNewPass.Size = new Size(150, 21);
			this.txtNewPass.TabIndex = 10;
			this.lblConfirmPass.Image = Resources.KEY__dark_;
			this.lblConfirmPass.Location = new System.Drawing.Point(12, 82);
			this.lblConfirmPass.Name = DESEncrypt.Decrypt("xHkgG/KIzzT+EoTYt2gg7aB7m8TmJLC0QiP2OfdKqLM=");
			this.lblConfirmPass.Size = new Size(24, 24);
			this.lblConfirmPass.TabIndex = 11;
			this.txtConfirmPass.Location = new System.Drawing.Point(119, 84);
			this.txtConfirmPass.Name = DESEncrypt.Decrypt("5L6q1FOMA7CGJA2MgCZInRF5zgklK4rkxcr7PaJF7KU=");
			this.txtConfirmPass.PasswordChar = '*';
			this.txtConfirmPass.Size = new Size(150, 21);
			this.txtConfirmPass.TabIndex = 12;
			this.btnOk.Location = new System.Drawing.Point(194, 121);
			this.btnOk.Name = DESEncrypt.Decrypt("9KAeYspBVZDlhHpyHiQYfRmI9Q3tkTXFS7ss0Uk6n4Q=");
			this.btnOk.Size = new Size(75, 25);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = DESEncrypt.Decrypt("O5iav/HFKFg=");
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(292, 161);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.txtConfirmPass);
			base.Controls.Add(this.txtNewPass);
			base.Controls.Add(this.lblConfirmPass);
			base.Controls.Add(this.lblNewPass);
			base.Controls.Add(this.txtOldPass);
			base.Controls.Add(this.lblOldPass);
			this.Font = new System.Drawing.Font(DESEncrypt.Decrypt("FWiaTmfm11zuLsm89hkYlA=="), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = Resources.MAIN;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = DESEncrypt.Decrypt("wL5dADK4QvRHEl1gpxeo8g==");
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = DESEncrypt.Decrypt("4CbgyJcImBgBfyRC/jVBSTTf");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
