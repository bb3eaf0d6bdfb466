/*
 * A fixed-size dialog that takes an activation code and passes it, with the host's licence data
 * given to the constructor, to ExportConnectorSettings.Instance.Activate. On success it shows the
 * returned message and closes with OK. A refusal or a failed request shows the exception's message
 * and leaves the dialog open for another try. Cancel closes it with Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	// Sends an activation code to the licence server and shows its answer
	public class ActivationDialog : XtraForm
	{
		#region Member variables

		private readonly IApplication m_LicenseData;

		#endregion

		#region Controls

		private IContainer components;
		private LabelControl lblActivationCode;
		private TextEdit txtActivationCode;
		private SimpleButton btnActivate;
		private SimpleButton btnCancel;

		#endregion

		public string ActivationCode
		{
			// Surrounding spaces are trimmed, so the code that is sent may differ from what was
			// typed.
			get { return txtActivationCode.Text.Trim(); }
			set { txtActivationCode.Text = value ?? String.Empty; }
		}

		public ActivationDialog(IApplication licenseData)
		{
			InitializeComponent();
			m_LicenseData = licenseData;
		}

		#region Event Handlers

		private void btnActivate_Click(object sender, EventArgs e)
		{
			// Activate is the accept button but has no DialogResult of its own, so only the OK set
			// below closes the modal form.
			DialogResult = DialogResult.None;
			try
			{
				XtraMessageBox.Show(ExportConnectorSettings.Instance.Activate(m_LicenseData, ActivationCode), Text);
				DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				// Refused: the dialog stays open
				XtraMessageBox.Show(exception.Message, Text);
			}
		}

		#endregion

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
			this.components = new System.ComponentModel.Container();
			this.lblActivationCode = new DevExpress.XtraEditors.LabelControl();
			this.txtActivationCode = new DevExpress.XtraEditors.TextEdit();
			this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblActivationCode
			// 
			this.lblActivationCode.Location = new System.Drawing.Point(12, 15);
			this.lblActivationCode.Name = "lblActivationCode";
			this.lblActivationCode.Size = new System.Drawing.Size(85, 13);
			this.lblActivationCode.TabIndex = 0;
			this.lblActivationCode.Text = "Activation &code:";
			// 
			// txtActivationCode
			// 
			this.txtActivationCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtActivationCode.Location = new System.Drawing.Point(103, 12);
			this.txtActivationCode.Name = "txtActivationCode";
			this.txtActivationCode.Size = new System.Drawing.Size(265, 20);
			this.txtActivationCode.TabIndex = 1;
			// 
			// btnActivate
			// 
			this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnActivate.Location = new System.Drawing.Point(192, 48);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(85, 23);
			this.btnActivate.TabIndex = 2;
			this.btnActivate.Text = "&Activate";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(283, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// ActivationDialog
			// 
			this.AcceptButton = this.btnActivate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 83);
			this.Controls.Add(this.lblActivationCode);
			this.Controls.Add(this.txtActivationCode);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActivationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export to Database - Activation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
