/*
 * Lets the user choose how the MS Access link names the image file, and shows the result on a
 * sample file. The radio group's index is the choice, read and set through AccessName. A custom
 * name pattern goes through EvaluateDocumentName's Localize when it is set and through its
 * Normalize when it is read. Each change of the choice or of the pattern reruns UpdateSample,
 * which fills the sample label. The Setup button opens a popup menu built from the index field
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GALRANIA.Common;

namespace CB_Database.Dialogs
{
	// Chooses the text that the MS Access link shows for the image file
	public class AccessLinkSetupDialog : XtraForm
	{
		#region Member variables

		private readonly List<string> m_IndexFieldNames;
		private readonly List<string> m_IndexFieldValues;
		private readonly DateTime m_SetupStart;
		private readonly string m_ExportFolder;
		private readonly string m_SampleFullPath;
		private readonly string m_Extension;

		#endregion

		#region Controls

		private IContainer components;
		private RadioGroup radAccessName;
		private TextEdit txtCustomName;
		private SimpleButton btnCustomName;
		private LabelControl lblSampleCaption;
		private LabelControl lblSample;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		private BarManager barManagerForPopupMenu;
		private PopupMenu popupMenuCustomName;

		#endregion

		/// <summary>
		/// The index follows the order of the radio items: 0 full path, 1 path under the export
		/// folder, 2 file name, 3 file name without extension, 4 custom name.
		/// </summary>
		public int AccessName
		{
			get { return radAccessName.SelectedIndex; }
			set { radAccessName.SelectedIndex = value; }
		}

		public string AccessCustomName
		{
			get { return EvaluateDocumentName.Instance.Normalize(txtCustomName.Text); }
			set { txtCustomName.Text = EvaluateDocumentName.Instance.Localize(value); }
		}

		// sampleFullPath: the sample image file in the export folder; extension: with its leading dot
		public AccessLinkSetupDialog(List<string> indexFieldNames, DateTime setupStart, string exportFolder, string sampleFullPath, string extension)
		{
			InitializeComponent();

			m_IndexFieldNames = indexFieldNames;
			// In the sample, each index field shows as its name after "@", so a field "Invoice"
			// gives "@Invoice" where its value would go.
			m_IndexFieldValues = indexFieldNames.ConvertAll(name => "@" + name);
			m_SetupStart = setupStart;
			m_ExportFolder = exportFolder;
			m_SampleFullPath = sampleFullPath;
			m_Extension = extension;

			barManagerForPopupMenu.ForceLinkCreate();
			EvaluateDocumentName.Instance.UpdateMenu(popupMenuCustomName, popupMenuCustomName_ItemClick, m_IndexFieldNames);
			// Run once here so that the label and the enabled state of the custom controls match
			// the selection before any change event fires.
			UpdateSample();
		}

		private void radAccessName_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateSample();
		}

		private void txtCustomName_EditValueChanged(object sender, EventArgs e)
		{
			UpdateSample();
		}

		private void UpdateSample()
		{
			txtCustomName.Enabled = btnCustomName.Enabled = (4 == radAccessName.SelectedIndex);
			try
			{
				switch (radAccessName.SelectedIndex)
				{
					case 0: lblSample.Text = m_SampleFullPath; break;
					// For example, an export folder "C:\Export" and a sample "C:\Export\A\b.tif"
					// give "A\b.tif" once the leading separator is trimmed. A sample that does not
					// start with the folder text is shown as its full path.
					case 1: lblSample.Text = m_SampleFullPath.StartsWith(m_ExportFolder) ? m_SampleFullPath.Substring(m_ExportFolder.Length).TrimStart('\\', '/') : m_SampleFullPath; break;
					case 2: lblSample.Text = Path.GetFileName(m_SampleFullPath); break;
					case 3: lblSample.Text = Path.GetFileNameWithoutExtension(m_SampleFullPath); break;
					case 4:
						// The normalized pattern is evaluated with fixed sample arguments and the
						// "@" placeholders, and then the extension, with its dot, is appended.
						lblSample.Text =
							EvaluateDocumentName.Instance.Evaluate(EvaluateDocumentName.Instance.Normalize(txtCustomName.Text), "Batch001", m_SetupStart, 12345, 456, DateTime.Now, m_IndexFieldValues, "Original File Name") + m_Extension;
						break;
					default: lblSample.Text = String.Empty; break;
				}
				txtCustomName.Properties.Appearance.ForeColor = Color.Empty;
			}
			catch (Exception)
			{
				// Any exception while building the sample blanks the label and turns the pattern
				// text red. The next pass without an exception sets the color back to the default.
				lblSample.Text = String.Empty;
				txtCustomName.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnCustomName_Click(object sender, EventArgs e)
		{
			// Pop up menu
			Point point = btnCustomName.Location;
			// The menu opens just below the Setup button; the point is in the form's client
			// coordinates until PointToScreen converts it.
			point.Offset(0, btnCustomName.Height);
			popupMenuCustomName.ShowPopup(PointToScreen(point));
		}

		private void popupMenuCustomName_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtCustomName, e.Item);
		}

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
			this.radAccessName = new DevExpress.XtraEditors.RadioGroup();
			this.txtCustomName = new DevExpress.XtraEditors.TextEdit();
			this.btnCustomName = new DevExpress.XtraEditors.SimpleButton();
			this.lblSampleCaption = new DevExpress.XtraEditors.LabelControl();
			this.lblSample = new DevExpress.XtraEditors.LabelControl();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.popupMenuCustomName = new DevExpress.XtraBars.PopupMenu(this.components);
			this.SuspendLayout();
			// 
			// radAccessName
			// 
			this.radAccessName.Location = new System.Drawing.Point(12, 12);
			this.radAccessName.Name = "radAccessName";
			this.radAccessName.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "&Full path"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Path &under the export folder"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "File &name"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "File name &without extension"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "&Custom name:")});
			this.radAccessName.Size = new System.Drawing.Size(436, 110);
			this.radAccessName.TabIndex = 0;
			this.radAccessName.SelectedIndexChanged += new System.EventHandler(this.radAccessName_SelectedIndexChanged);
			// 
			// txtCustomName
			// 
			this.txtCustomName.Location = new System.Drawing.Point(30, 128);
			this.txtCustomName.Name = "txtCustomName";
			this.txtCustomName.Size = new System.Drawing.Size(327, 20);
			this.txtCustomName.TabIndex = 1;
			this.txtCustomName.EditValueChanged += new System.EventHandler(this.txtCustomName_EditValueChanged);
			// 
			// btnCustomName
			// 
			this.btnCustomName.Location = new System.Drawing.Point(363, 126);
			this.btnCustomName.Name = "btnCustomName";
			this.btnCustomName.Size = new System.Drawing.Size(85, 23);
			this.btnCustomName.TabIndex = 2;
			this.btnCustomName.Text = "&Setup...";
			this.btnCustomName.Click += new System.EventHandler(this.btnCustomName_Click);
			// 
			// lblSampleCaption
			// 
			this.lblSampleCaption.Location = new System.Drawing.Point(12, 160);
			this.lblSampleCaption.Name = "lblSampleCaption";
			this.lblSampleCaption.Size = new System.Drawing.Size(40, 13);
			this.lblSampleCaption.TabIndex = 3;
			this.lblSampleCaption.Text = "Sample:";
			// 
			// lblSample
			// 
			this.lblSample.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblSample.Location = new System.Drawing.Point(60, 160);
			this.lblSample.Name = "lblSample";
			this.lblSample.Size = new System.Drawing.Size(388, 26);
			this.lblSample.TabIndex = 4;
			this.lblSample.UseMnemonic = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(264, 190);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(363, 190);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// barManagerForPopupMenu
			// 
			this.barManagerForPopupMenu.Form = this;
			// 
			// popupMenuCustomName
			// 
			this.popupMenuCustomName.Manager = this.barManagerForPopupMenu;
			this.popupMenuCustomName.Name = "popupMenuCustomName";
			// 
			// AccessLinkSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(460, 225);
			this.Controls.Add(this.radAccessName);
			this.Controls.Add(this.txtCustomName);
			this.Controls.Add(this.btnCustomName);
			this.Controls.Add(this.lblSampleCaption);
			this.Controls.Add(this.lblSample);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccessLinkSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MS Access Link Setup";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
