/*
 * Dialog that collects a user name and key and verifies them through License.VerifyLicenseData. On
 * any result other than Demo, it calls License.Remove, writes a license file with the entered
 * values, reports the license type and closes. ActivationResult holds the last verification
 * result; RegResult is only a stored value here.
 */
using System;
using System.Windows.Forms;

namespace norvolix.Licensing
{
	public class Registration : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel header;

		private System.Windows.Forms.TextBox txtBoxKey;

		private System.Windows.Forms.TextBox txtBoxUser;

		private System.Windows.Forms.Label lblKey;

		private System.Windows.Forms.Label lblUserName;

		private System.Windows.Forms.Button btnActivate;

		private System.Windows.Forms.Button btnCancel;

		private string regResult;

		private License.LicenseType activationResult;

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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Registration));
			this.header = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtBoxKey = new System.Windows.Forms.TextBox();
			this.txtBoxUser = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.btnActivate = new System.Windows.Forms.Button();
			this.header.SuspendLayout();
			this.SuspendLayout();
			this.header.Controls.Add(this.btnCancel);
			this.header.Controls.Add(this.txtBoxKey);
			this.header.Controls.Add(this.txtBoxUser);
			this.header.Controls.Add(this.lblKey);
			this.header.Controls.Add(this.lblUserName);
			this.header.Controls.Add(this.btnActivate);
			this.header.Location = new System.Drawing.Point(2, 2);
			this.header.Name = "pnlRegMain";
			this.header.Size = new System.Drawing.Size(288, 119);
			this.header.TabIndex = 0;
			this.btnCancel.Location = new System.Drawing.Point(205, 79);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.txtBoxKey.Location = new System.Drawing.Point(48, 44);
			this.txtBoxKey.Name = "txtBoxKey";
			this.txtBoxKey.Size = new System.Drawing.Size(232, 20);
			this.txtBoxKey.TabIndex = 4;
			this.txtBoxUser.Location = new System.Drawing.Point(48, 18);
			this.txtBoxUser.Name = "txtBoxUser";
			this.txtBoxUser.Size = new System.Drawing.Size(232, 20);
			this.txtBoxUser.TabIndex = 3;
			this.lblKey.AutoSize = true;
			this.lblKey.Location = new System.Drawing.Point(14, 47);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(28, 13);
			this.lblKey.TabIndex = 2;
			this.lblKey.Text = "Key:";
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(10, 21);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(32, 13);
			this.lblUserName.TabIndex = 1;
			this.lblUserName.Text = "User:";
			this.btnActivate.Location = new System.Drawing.Point(124, 79);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(75, 23);
			this.btnActivate.TabIndex = 0;
			this.btnActivate.Text = "Activate";
			this.btnActivate.UseVisualStyleBackColor = true;
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 123);
			this.Controls.Add(this.header);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Registration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "License Updating";
			this.header.ResumeLayout(false);
			this.header.PerformLayout();
			this.ResumeLayout(false);
		}

		public string RegResult
		{
			get
			{
				return this.regResult;
			}
			set
			{
				this.regResult = value;
			}
		}

		public License.LicenseType ActivationResult
		{
			get
			{
				return this.activationResult;
			}
			set
			{
				this.activationResult = value;
			}
		}

		public Registration()
		{
			this.InitializeComponent();
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			// The empty checks use exact comparison, so a name or key made only of spaces still
			// goes on to verification.
			if (this.txtBoxUser.Text == string.Empty || this.txtBoxKey.Text == string.Empty)
			{
				MessageBox.Show("Username or key can't be empty");
			}
			else
			{
				this.ActivationResult = License.VerifyLicenseData(this.txtBoxUser.Text, this.txtBoxKey.Text);
				// Demo is the only result treated as failure; every other license type counts as a
				// successful activation.
				if (this.ActivationResult != License.LicenseType.Demo)
				{
					License.Remove();
					License.WriteLicenseFile(this.txtBoxUser.Text, this.txtBoxKey.Text);
				}
				else
				{
					MessageBox.Show("Username or key is incorrect");
					return;
				}
				// Enum.GetName turns the verified value into its member name for display in the
				// message.
				MessageBox.Show("Program is activated successfully. Your current license is '" + Enum.GetName(typeof(License.LicenseType), this.ActivationResult) + "'");
				base.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel leaves ActivationResult unchanged, which is its default value if no
			// activation was attempted.
			MessageBox.Show("Your license wasn't updated");
			base.Close();
		}
	}
}
