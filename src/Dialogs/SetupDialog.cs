/*
 * Runs a modal setup form that edits a DatabaseSettings object for exporting documents to an ODBC
 * or SQL database. The constructor builds lists from the job's index fields and the exporters,
 * then Display copies the settings into the controls. A one-shot timer started in Load connects
 * after the form is shown. Connecting fills the table list, and choosing a table fills every field
 * list and the mapping tree that UpdateIndexFieldMapping rebuilds. OK validates the controls and
 * only then writes them back through Save, and the Settings menu copies or pastes the same values
 * through the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using CB_Database.Db;
using CB_Database.Db.Odbc;
using CB_Database.Db.Sql;
using CB_Database_3._3.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using CB_Database.Dialogs;

namespace CB_Database.Dialogs
{
	public class SetupDialog : XtraForm
	{
		#region Member variables

		/// <summary>
		/// Settings object given to the constructor; Display reads it at start and Save writes it
		/// only after every OK check passes.
		/// </summary>
		private readonly CB_Database_3._3.DatabaseSettings m_Settings;
		/// <summary>
		/// Shown as the first entry of lstRecordName for "no key field"; RecordName turns it into
		/// an empty string, so it must be kept out of every other field list.
		/// </summary>
		private const string StrNoLookup = "{No lookup, always add records}";
		/// <summary>
		/// The designer caption, with {0} for the assembly version and {1} for the licence suffix,
		/// kept in Load before the caption is first replaced.
		/// </summary>
		private string m_CaptionFormat;
		private readonly string m_LogDirectory;
		/// <summary>
		/// Mapping last loaded from settings or paste; UpdateIndexFieldMapping reads it to refill
		/// the tree rows each time the tree is rebuilt.
		/// </summary>
		private Dictionary<string, string> m_IndexFieldMapping;
		private readonly List<string> m_IndexFieldNames;
		private readonly List<string> m_IndexFieldValues;
		private readonly List<string> m_IndexFieldValueNames;
		private readonly IApplication m_LicenseData;
		private IDbConnector m_Db;
		private bool m_Connected;
		private string m_Connected_Dsn;
		private string m_Connected_UserName;
		private string m_Connected_Password;
		/// <summary>
		/// Export date taken from the release data; it is used as the sample batch date when
		/// previewing names.
		/// </summary>
		private readonly DateTime m_SetupStart;
		private readonly List<GALRANIA.Common.FileType> m_FileType;
		private int m_AccessName;
		private string m_AccessCustomName;

		#endregion

		#region Controls

		private IContainer components;
		private GroupControl grpDatabase;
		private GroupControl grpImageFile;
		private SimpleButton btnExportFolder;
		private LabelControl lblExportFolder;
		private SimpleButton btnDocumentName;
		private TextEdit txtDocumentName;
		private LabelControl lblDocumentName;
		private SimpleButton btnFileType;
		private LabelControl lblFileType;
		private ComboBoxEdit lstFileType;

		private SimpleButton btnRefreshDsn;
		private LabelControl lblDsn;
		private ComboBoxEdit lstDsn;
		private SimpleButton btnOK;
		private SimpleButton btnActivate;
		private SimpleButton btnCancel;
		private SimpleButton btnConnect;
		private TextEdit txtPassword;
		private LabelControl lblPassword;
		private TextEdit txtUserName;
		private LabelControl lblUserName;
		private LabelControl lblRecordName;
		private ComboBoxEdit lstRecordName;
		private LabelControl lblTable;
		private ComboBoxEdit lstTable;
		private System.Windows.Forms.Timer timerLoadConnect;
		private BarManager barManagerForPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private PopupMenu popupMenuDocumentName;
		private LabelControl txtSampleDocumentName;
		private LabelControl lblRecordValue;
		private ComboBoxEdit lstRecordValue;
		private TreeList lstMapping;
		private TreeListColumn colDB;
		private TreeListColumn colExpress;
		private RepositoryItemComboBox lstExpressIndexField;
		private LabelControl lblIndexFields;
		private ComboBoxEdit lstField;
		private CheckEdit chkLog;
		private SimpleButton btnDateFormat;
		private TextEdit txtDateFormat;
		private LabelControl lblDateFormat;
		private PopupMenu popupMenuDateFormat;
		private CheckEdit chkConvertBackSlash;
		private ComboBoxEdit lstImage;
		private RadioGroup radUploadImage;
		private XtraTabControl tabControl;
		private XtraTabPage tabLookup;
		private XtraTabPage tabFields;
		private System.Windows.Forms.Panel grpLookup;
		private System.Windows.Forms.Panel grpFieldMapping;

		private RadioGroup radDBType;
		private TextEdit txtSQLConnectString;
		private LabelControl lblSQLConnectString;
		private GroupControl grpConnect;
		private GroupControl grpTable;
		private PanelControl grpODBC;
		private PanelControl grpSQL;
		private PanelControl grpImageData;
		private PanelControl grpImageFileName;
		private System.Windows.Forms.Panel grpDocumentName;
		private System.Windows.Forms.Panel grpExportFolder;

		#endregion
		private ToolTipController toolTipController;
		private SimpleButton btnHelp;
		private LabelControl lblSeconds;
		private TextEdit txtTimeOut;
		private LabelControl lblTimeOut;
		private CheckEdit chkAccessLink;
		private SimpleButton btnAccessLink;
		private PanelControl grpAccessLink;
		private PictureEdit tipMultiCreate;
		private ComboBoxEdit lstMultiField;
		private CheckEdit chkMultiCreate;
		private PanelControl grpMultiCreate;
		private LabelControl lblLineNumber;
		private ComboBoxEdit lstLineNumber;
		private PictureEdit tipLineNumber;
		private ComboBoxEdit lstMultiDb;
		private LabelControl lblImageBackup;
		private ComboBoxEdit lstImageBackup;
		private SimpleButton btnImageBackup;
		private ComboBoxEdit lstExportFolder;
        private CheckEdit chkImageFile;
        private System.Windows.Forms.Panel panelImageFile;
		private PanelControl panelImage;
		private LabelControl lblDsnByField;
		private ComboBoxEdit lstDsnByField;
		private PictureEdit tipDsnByField;
		private SimpleButton btnSettings;
		private PopupMenu popupMenuSettings;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private CheckEdit chkLower;

        /// <summary>
        /// Index 0 of the radio group is ODBC and index 1 is SQL; btnConnect picks the connector
        /// class from it.
        /// </summary>
        private int DbType
		{
			get { return radDBType.SelectedIndex; }
			set { radDBType.SelectedIndex = value; }
		}

		private string Dsn
		{
			get { return lstDsn.Text.Trim(); }
			set { lstDsn.Text = value.Trim(); }
		}

		private string DsnByField
		{
			get { return lstDsnByField.Text.Trim(); }
			set { lstDsnByField.Text = value.Trim(); }
		}
		private bool Connected
		{
			get { return m_Connected; }
		}

		private string UserName
		{
			get { return txtUserName.Text.Trim(); }
			set { txtUserName.Text = value.Trim(); }
		}

		private string Password
		{
			get { return txtPassword.Text.Trim(); }
			set { txtPassword.Text = value.Trim(); }
		}

		/// <summary>
		/// Convert.ToInt32 throws on empty text, so a blank timeout fails inside Save and is
		/// reported by the OK handler's message box.
		/// </summary>
		private Int32 Timeout
		{
			get { return Convert.ToInt32(txtTimeOut.Text); }
			set { txtTimeOut.Text = value.ToString(); }
		}

		private bool Log
		{
			get { return chkLog.Checked; }
			set { chkLog.Checked = value; }
		}

		private string SqlConnectString
		{
			get { return txtSQLConnectString.Text.Trim(); }
			set { txtSQLConnectString.Text = value.Trim(); }
		}

		/// <summary>
		/// Returns the listed TableName whose Name equals the shown text, or null when the text
		/// matches no item, for example before a connection is made.
		/// </summary>
		private TableName Table
		{
			get
			{
				foreach (TableName table in lstTable.Properties.Items)
				{
					if (table.Name == lstTable.Text) return table;
				}
				return null;
			}
			set { lstTable.Text = value.ToString(); }
		}

		private bool ConvertBackSlash
		{
			get { return chkConvertBackSlash.Checked; }
			set { chkConvertBackSlash.Checked = value; }
		}

        private bool UseAccessName
        {
            get { return chkAccessLink.Checked; }
            set { chkAccessLink.Checked = value; }
        }

        private int AccessName
        {
            get { return m_AccessName; }
            set { m_AccessName = value; }
        }

        private string AccessCustomName
        {
            get { return m_AccessCustomName; }
            set { m_AccessCustomName = value; }
        }

		private bool MultiCreate
		{
			get { return chkMultiCreate.Checked; }
			set { chkMultiCreate.Checked = value; }
		}

		private string MultiCreateField
		{
			get { return lstMultiField.Text; }
			set { lstMultiField.Text = value; }
		}

		/// <summary>
		/// Calls the selection handler directly, so the mapping tree is rebuilt without the new
		/// line-number field.
		/// </summary>
		private string MultiLineNumber
		{
			get { return lstLineNumber.Text; }
			set
			{
				lstLineNumber.Text = value;
				lstLineNumber_SelectedIndexChanged(null, null);
			}
		}

		private string RecordName
		{
			// Returns an empty string when the no-lookup entry is selected, so callers treat "no
			// key field" as empty.
			get
			{
				string recordName = lstRecordName.Text;
				return (StrNoLookup == recordName) ? String.Empty : recordName;
			}
			set
			{
				// Maps an empty value back to the no-lookup entry, then runs the selection handler
				// so the value list, the multi-line group and the upload option follow the change.
				lstRecordName.Text = String.IsNullOrEmpty(value) ? StrNoLookup : value;
				lstRecordName_SelectedIndexChanged(null, null);
			}
		}

		private string RecordValue
		{
			get { return lstRecordValue.Text; }
			set { lstRecordValue.Text = value; }
		}

        private bool ImageFileCreate
        {
            get { return chkImageFile.Checked; }
            set { chkImageFile.Checked = value; }
        }

		private bool UploadImage
		{
			// Radio item 1 means upload image data; item 0 means store an image file name.
			get { return radUploadImage.SelectedIndex == 1; }
			set { radUploadImage.SelectedIndex = (value) ? 1 : 0; }
		}

		private string ImageField
		{
			get { return lstImage.Text; }
			set { lstImage.Text = value; }
		}

		private string Field
		{
			get { return lstField.Text; }
			set { lstField.Text = value; }
		}

		private string ExportFolder
		{
			get { return lstExportFolder.Text; }
			set { lstExportFolder.Text = value; }
		}

		private Guid FileType
		{
			// Throws if no file type is selected, because the cast of a null SelectedItem gives
			// null.
			get { return ((GALRANIA.Common.FileType)lstFileType.SelectedItem).Id; }
			set
			{
				// Clears the selection first, so an Id with no matching file type leaves the list
				// with nothing selected.
				lstFileType.SelectedIndex = -1;
				foreach (GALRANIA.Common.FileType fileType in m_FileType)
				{
					if (value == fileType.Id)
					{
						lstFileType.SelectedItem = fileType;
						break;
					}
				}
			}
		}

		private string DocumentName
		{
			// Normalize and Localize convert between the stored pattern and the text shown in the
			// edit box.
			get { return EvaluateDocumentName.Instance.Normalize(txtDocumentName.Text); }
			set { txtDocumentName.Text = EvaluateDocumentName.Instance.Localize(value); }
		}

		private string BackupFolder
		{
			get { return lstImageBackup.Text; }
			set { lstImageBackup.Text = value; }
		}

		private Dictionary<string, string> IndexFieldMapping
		{
			get
			{
                // Keys are database field names and values are index field labels; rows whose
                // database field has an empty name are skipped.
                Dictionary<string, string> indexFieldMapping = new Dictionary<string, string>();
				foreach (TreeListNode node in lstMapping.Nodes)
				{
					if (!String.IsNullOrEmpty(((Field)node.GetValue(colDB)).Name))
						indexFieldMapping.Add(((Field)node.GetValue(colDB)).Name, (string)node.GetValue(colExpress));
				}
				// The multi-line pair is added only when there is no lookup, the image is not
				// uploaded and both multi-line lists are set; ContainsKey keeps Add from throwing
				// when a tree row already uses that key.
				if (String.IsNullOrEmpty(RecordName) && !UploadImage && chkMultiCreate.Checked && !String.IsNullOrEmpty(lstMultiDb.Text) && !string.IsNullOrEmpty(lstMultiField.Text) && !indexFieldMapping.ContainsKey(lstMultiDb.Text))
					indexFieldMapping.Add(lstMultiDb.Text, lstMultiField.Text);
				return indexFieldMapping;
			}
			set
			{
				// The tree is only emptied here; UpdateIndexFieldMapping refills it from
				// m_IndexFieldMapping once a table is available.
				lstMapping.Nodes.Clear();
                m_IndexFieldMapping = value;
                foreach (KeyValuePair<string, string> keyValuePair in m_IndexFieldMapping)
				{
					// Finds which database field was mapped to the multi-line index field and
					// selects it, which needs MultiCreateField to be set before this setter runs.
					if (keyValuePair.Value == lstMultiField.Text)
					{
						lstMultiDb.Text = keyValuePair.Key;
						break;
					}
				}
			}
		}

		private string DateFormat
		{
			get { return txtDateFormat.Text; }
			set { txtDateFormat.Text = value; }
		}

		/// <summary>
		/// The order matters: MultiCreateField comes before IndexFieldMapping, and FileType comes
		/// before DocumentName so the sample name preview has an extension.
		/// </summary>
		private void Display(CB_Database_3._3.DatabaseSettings settings)
		{
			DbType = settings.DbType;
			Dsn = settings.Dsn;
			DsnByField = settings.DsnByField;
			UserName = settings.UserName;
			Password = settings.Password;
			SqlConnectString = settings.SqlConnectString;
			Timeout = settings.Timeout;
			Log = settings.Log;
			Table = settings.Table;
			ConvertBackSlash = settings.ConvertBackSlash;
            UseAccessName = settings.UseAccessName;
            AccessName = settings.AccessName;
            AccessCustomName = settings.AccessCustomName;
            MultiCreate = settings.MultiCreate;
			MultiCreateField = settings.MultiCreateField;
			MultiLineNumber = settings.MultiLineNumberField;
			RecordName = settings.RecordName;
			RecordValue = settings.RecordValue;
			ExportFolder = settings.ExportFolder;
            ImageFileCreate = settings.ImageFileCreate;
			UploadImage = settings.UploadImage;
			ImageField = settings.ImageField;
			Field = settings.Field;
			FileType = settings.FileType;
			DocumentName = settings.DocumentName;
			chkLower.Checked = settings.LowercaseExtension;
			BackupFolder = settings.BackupFolder;
			IndexFieldMapping = settings.IndexFieldMapping;
			DateFormat = settings.DateFormat;
		}

		/// <summary>
		/// Save is the reverse of Display; it is used for OK and for copying to the clipboard.
		/// </summary>
		private void Save(CB_Database_3._3.DatabaseSettings settings)
		{
			settings.DbType = DbType;
			settings.Dsn = Dsn;
			settings.DsnByField = DsnByField;
			settings.Connected = Connected;
			settings.UserName = UserName;
			settings.Password = Password;
			settings.SqlConnectString = SqlConnectString;
			settings.Timeout = Timeout;
			settings.Log = Log;
			settings.Table = Table;
			settings.ConvertBackSlash = ConvertBackSlash;
            settings.UseAccessName = UseAccessName;
            settings.AccessName = AccessName;
            settings.AccessCustomName = AccessCustomName;
            settings.MultiCreate = MultiCreate;
			settings.MultiCreateField = MultiCreateField;
			settings.MultiLineNumberField = MultiLineNumber;
			settings.RecordName = RecordName;
			settings.RecordValue = RecordValue;
			settings.ExportFolder = ExportFolder;
            settings.ImageFileCreate = ImageFileCreate;
			settings.UploadImage = UploadImage;
			settings.ImageField = ImageField;
			settings.Field = Field;
			settings.FileType = FileType;
			settings.DocumentName = DocumentName;
			settings.LowercaseExtension = chkLower.Checked;
			settings.BackupFolder = BackupFolder;
			settings.IndexFieldMapping = IndexFieldMapping;
			settings.DateFormat = DateFormat;
		}

		internal SetupDialog(CB_Database_3._3.DatabaseSettings settings, string logDirectory, bool log, IEnumerable<IExporter> exporters, IJob job, IDictionary<string, string>
			releaseData, IApplication licenseData)
		{
			m_Settings = settings;
			InitializeComponent();

			m_LogDirectory = logDirectory;
			// These lists must be filled before Display runs at the end, because the setters and
			// handlers it triggers read them.
			m_IndexFieldMapping = new Dictionary<string, string>();
			m_IndexFieldNames = new List<string>();
			m_IndexFieldValues = new List<string>();
			m_IndexFieldValueNames = new List<string>();
            if (null != job.IndexFields)
            {
                foreach (IIndexField indexField in job.IndexFields)
                {
                    m_IndexFieldNames.Add(indexField.Label);
                    m_IndexFieldValues.Add("@" + indexField.Label);
                    m_IndexFieldValueNames.Add("{@" + indexField.Label + "}");
                }
                lstExportFolder.Properties.Items.AddRange(m_IndexFieldValueNames);
                lstImageBackup.Properties.Items.AddRange(m_IndexFieldValueNames);
			}

			// ForceLinkCreate is run before the two UpdateMenu calls fill the document-name and
			// date-format popup menus with the index field names.
			barManagerForPopupMenu.ForceLinkCreate();
			EvaluateDocumentName.Instance.UpdateMenu(popupMenuDocumentName, popupMenuDocumentName_ItemClick, m_IndexFieldNames);
			EvaluateDateFormat.Instance.UpdateMenu(popupMenuDateFormat, popupMenuDateFormat_ItemClick, m_IndexFieldNames);

			Log = log;
			m_LicenseData = licenseData;
			m_SetupStart = GALRANIA.Common.Utilities.ExportDate(releaseData);
			lstDsn.Properties.Items.AddRange(OdbcConnector.GetDatabases());

			m_FileType = new List<GALRANIA.Common.FileType>();
			// Only exporters that implement IDocumentOutputConverter become file type choices.
			foreach (IExporter exporter in exporters)
			{
				if (exporter is IDocumentOutputConverter) m_FileType.Add(new GALRANIA.Common.FileType(exporter, job, releaseData));
			}
			lstFileType.Properties.Items.AddRange(m_FileType);

			// A leading empty string lets a mapping row or the DSN-by-field choice be left blank.
			List<string> expressIndexFields = new List<string> { String.Empty };
			expressIndexFields.AddRange(m_IndexFieldNames);
			lstExpressIndexField.Items.AddRange(expressIndexFields);
			lstDsnByField.Properties.Items.AddRange(expressIndexFields);
			lstRecordValue.Properties.Items.AddRange(m_IndexFieldNames);
			lstMultiField.Properties.Items.AddRange(m_IndexFieldNames);

			Display(m_Settings);
		}

		/// <summary>
		/// The flag tells the first timer tick to connect again with the stored values.
		/// </summary>
		public DialogResult ShowDialog(bool connected)
		{
			m_Connected = connected;
			return ShowDialog();
		}

		#region Event Handlers

		private void SetupDialog_Load(object sender, EventArgs e)
		{
			// The area in which the dialog box can be resized
			Screen screen = Screen.FromControl(this);
            // The form may grow to the screen's working area but not shrink below its designer
            // size; its height is capped at 750 and it is centred vertically.
            MaximumSize = new Size(screen.WorkingArea.Width, screen.WorkingArea.Height);
            MinimumSize = new Size(Size.Width, Size.Height);
            Height = Math.Min(750, MaximumSize.Height);
			Top = screen.WorkingArea.Top + (MaximumSize.Height - Height) / 2;

			m_CaptionFormat = Text;
			// These licence events are unsubscribed in FormClosing, so the handlers stop touching
			// this form once it closes.
			ExportConnectorSettings.Activated += OnActivated;
			ExportConnectorSettings.Expired += OnExpired;
			InitExportConnectorSettings();

			// Connecting is left to the timer, so any wait or message box appears after the form
			// is shown.
			timerLoadConnect.Enabled = true;
		}

		private void SetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
            m_Connected = m_Db != null && m_Db.Connected;
			ExportConnectorSettings.Activated -= OnActivated;
			ExportConnectorSettings.Expired -= OnExpired;
			Disconnect();
		}

		private void timerLoadConnect_Tick(object sender, EventArgs e)
		{
			// Trigger one-time only
			timerLoadConnect.Enabled = false;

			// Refreshing the DSN list first makes the connect below use the current data sources.
			btnRefreshDsn.PerformClick();

			if (m_Connected)
			{
				// The current credentials are stored as the connected ones, so btnConnect finds no
				// change and keeps the table and field selections loaded from settings.
				m_Connected_Dsn = Dsn;
				m_Connected_UserName = UserName;
				m_Connected_Password = Password;

				// Try to populate the table and field lists
				btnConnect.PerformClick();
			}
		}

		private void lstDsn_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnConnect.Enabled = (0 < Dsn.Length);
			Disconnect();
		}

		private void txtUserName_EditValueChanged(object sender, System.EventArgs e)
		{
			Disconnect();
		}

		private void txtPassword_EditValueChanged(object sender, System.EventArgs e)
		{
			Disconnect();
		}

		private void btnRefreshDsn_Click(object sender, EventArgs e)
		{
			lstDsn.Properties.Items.Clear();
			lstDsn.Properties.Items.AddRange(OdbcConnector.GetDatabases());
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			using (WaitCursor wait = new WaitCursor(this))
			{
				try
				{
					// Close any previously opened connections
					Disconnect();
					// CheckConnectionSettings throws when no data source is chosen in ODBC mode;
					// the catch below shows the message.
					CheckConnectionSettings();

					Cursor.Current = Cursors.WaitCursor;

					string logDirectory = String.Empty;
					if (Log)
					{
						// Declining the logging prompt throws, which lands in the catch like any
						// other connect failure.
						if (DialogResult.Yes != XtraMessageBox.Show(String.Format(
							"Logging is enabled.\r\n\r\n" +
							"The communication information will be saved in:\r\n" +
							"{0}\r\n\r\n" +
							"This option should only be used temporarily during testing.\r\n\r\n" +
							"Do you want to continue?",
							m_LogDirectory), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
							throw new Exception("Connect cancelled by user.");
						logDirectory = m_LogDirectory;
					}

					// Set up for the database type
					m_Db = (0 != DbType) ?
						(IDbConnector)new SqlConnector(logDirectory, SqlConnectString, Timeout) :
						new OdbcConnector(logDirectory, Dsn, UserName, Password, Timeout);
				}
				catch (Exception exception)
				{
					wait.Close();
					XtraMessageBox.Show(exception.Message, Text);
				}
				// m_Db is not set to null on failure, so this state comes from the connector's own
				// Connected flag.
				m_Connected = m_Db != null && m_Db.Connected;

				// A failed connection or any change of DSN, user name or password clears the
				// table, key, image and field selections, because they may not exist in the new
				// database.
				if (!m_Connected || String.Compare(m_Connected_Dsn, Dsn) != 0 || String.Compare(m_Connected_UserName, UserName) != 0 || String.Compare(m_Connected_Password, Password) != 0)
				{
					lstTable.Properties.Items.Clear();
					lstTable.Text = "";
					lstRecordName.Properties.Items.Clear();
					RecordName = "";
					lstImage.Properties.Items.Clear();
					lstImage.Text = "";
					lstField.Properties.Items.Clear();
					lstField.Text = "";
					lstMapping.Nodes.Clear();
				}
				m_Connected_Dsn = Dsn;
				m_Connected_UserName = UserName;
				m_Connected_Password = Password;

				// Fill the table name list
				if (m_Connected)
				{
					String table = lstTable.Text;
					lstTable.Properties.Items.Clear();
					// Reselecting the previous table by name raises lstTable_SelectedIndexChanged,
					// which fills the field lists.
					lstTable.Properties.Items.AddRange(m_Db.GetTables());
					foreach (TableName tableName in lstTable.Properties.Items)
					{
						if (tableName.Name == table)
						{
							lstTable.SelectedItem = tableName;
							break;
						}
					}

					// Connected so the Connect button is no longer needed
					AcceptButton = btnOK;

					// Controls for after connected
					Control[] controls = new Control[] { lblTable, lstTable, grpLookup, grpFieldMapping, grpImageFile, btnOK };
					foreach (Control control in controls) control.Enabled = true;

					// Called here as well, so the tree is filled after connecting even when no
					// table selection change occurs.
					UpdateIndexFieldMapping();
					RefreshUpload();
					txtDocumentName.SelectionStart = txtDocumentName.Text.Length;
					txtDocumentName.SelectionLength = 0;
			    }
			}
		}

		private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Table changes made before a connection exists are ignored.
			if ((m_Db == null) || !m_Db.Connected) return;

			try
			{
				// Fill the image field list
				Field[] imageFields = m_Db.GetImageFields(Table);
				lstImage.Properties.Items.Clear();
				lstImage.Properties.Items.AddRange(imageFields);

				// Fill the subordinate option field lists
				Field[] dataFields = m_Db.GetDataFields(Table);
				lstRecordName.Properties.Items.Clear();
				lstRecordName.Properties.Items.AddRange(dataFields);
				lstField.Properties.Items.Clear();
				// An empty Field is put first so the file-name field can be left blank.
				lstField.Properties.Items.Add(new Field());
				lstField.Properties.Items.AddRange(lstRecordName.Properties.Items);
				lstMultiDb.Properties.Items.Clear();
				lstMultiDb.Properties.Items.AddRange(lstRecordName.Properties.Items);
                // Rebuilds the line-number list from the new data fields, leaving out the chosen
                // multi-line field.
                LineNumberIsNotMultiDb();
				if (-1 != lstField.Properties.Items.IndexOf(StrNoLookup))
					lstField.Properties.Items.Remove(StrNoLookup);

				// Don't allow the key field to be both the key and a data field
				bool found = false;
				// Removes the key field from the file-name choices; if the key is not in this
				// table, the lookup is reset to no lookup.
				foreach (Field field in lstField.Properties.Items)
				{
					if (field.Name == RecordName)
					{
						lstField.Properties.Items.Remove(field);
						found = true;
						break;
					}
				}
				if (!found) RecordName = "";

				// Select the same field names as before if the table was changed
				foreach (Field field in lstImage.Properties.Items)
				{
					if (field.Name == lstImage.Text)
					{
						lstImage.SelectedItem = field;
						break;
					}
				}
				if (0 > lstImage.SelectedIndex) lstImage.Text = String.Empty;

				foreach (Field field in lstField.Properties.Items)
				{
					if (field.Name == lstField.Text)
					{
						lstField.SelectedItem = field;
						break;
					}
				}
				if (0 > lstField.SelectedIndex) lstField.Text = String.Empty;

				foreach (Field field in lstLineNumber.Properties.Items)
				{
					if (field.Name == lstLineNumber.Text)
					{
						lstLineNumber.SelectedItem = field;
						break;
					}
				}
				if (0 > lstLineNumber.SelectedIndex) lstLineNumber.Text = String.Empty;


				// The no-lookup entry is inserted last, after the other lists were copied from
				// lstRecordName, so they do not contain it.
				lstRecordName.Properties.Items.Insert(0, StrNoLookup);

			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(exception.Message, Text);
			}

			// A separate try lets the mapping tree still be rebuilt when filling the lists failed.
			try
			{
				UpdateIndexFieldMapping();
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(exception.Message, Text);
			}
		}

		private void lstExportFolder_EditValueChanged(object sender, EventArgs e)
		{
			UpdateSampleDocumentName();
		}

		private void btnExportFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if (Directory.Exists(ExportFolder)) dlg.SelectedPath = ExportFolder;
			if (DialogResult.OK == dlg.ShowDialog()) lstExportFolder.Text = dlg.SelectedPath;
		}

		private void lstFileType_EditValueChanged(object sender, EventArgs e)
		{
			UpdateSampleDocumentName();
		}

		private void btnFileType_Click(object sender, EventArgs e)
		{
			((GALRANIA.Common.FileType)lstFileType.SelectedItem).Setup();
		}

		private void txtDocumentName_EditValueChanged(object sender, EventArgs e)
		{
			UpdateSampleDocumentName();
		}

		private void chkLower_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSampleDocumentName();
		}

		private void UpdateSampleDocumentName()
		{
			try
			{
				txtSampleDocumentName.Text =
					EvaluateDocumentName.Instance.Evaluate(EvaluateDocumentName.Instance.Normalize(txtDocumentName.Text), "Batch001", m_SetupStart, 12345, 456, DateTime.Now, m_IndexFieldValues, "Original File Name") + "." +
					(chkLower.Checked ? ((GALRANIA.Common.FileType)lstFileType.SelectedItem).DefaultExtension.ToLower() : ((GALRANIA.Common.FileType)lstFileType.SelectedItem).DefaultExtension);
				// Restores the normal text colour by copying it from another editor.
				txtDocumentName.Properties.Appearance.ForeColor = lstDsn.Properties.Appearance.ForeColor;
			}
			catch (Exception)
			{
				// Any failure, such as a bad pattern or no selected file type, clears the preview
				// and turns the pattern red.
				txtSampleDocumentName.Text = String.Empty;
				txtDocumentName.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnDocumentName_Click(object sender, EventArgs e)
		{
			// Pop up menu
			Point point = btnDocumentName.Location;
			point.Offset(0, btnDocumentName.Height);
			point.Offset(grpImageFile.Location);
			point.Offset(panelImageFile.Location);
			point.Offset(grpDocumentName.Location);
			popupMenuDocumentName.ShowPopup(PointToScreen(point));
		}

		private void popupMenuDocumentName_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtDocumentName, e.Item);
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			// The activation dialog opens only when ExpressActivated is set and the licence is not
			// active or is expiring.
			if (ExportConnectorSettings.Instance.ExpressActivated)
			{
				if (!ExportConnectorSettings.Instance.IsActivated || ExportConnectorSettings.Instance.IsExpiring)
				{
					ActivationDialog dlg = new ActivationDialog(m_LicenseData);
					dlg.ActivationCode = ExportConnectorSettings.Instance.ActivationCode;
					dlg.ShowDialog();
					dlg.Dispose();
				}
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the help page in the default browser through the shell.
			System.Diagnostics.Process.Start("http://help.example/database/database-help");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The result is reset first, so a failed check leaves the form open; only the last
			// line of the try sets OK.
			DialogResult = DialogResult.None;
			try
			{
				CheckConnectionSettings();
				// The folder and document-name checks apply only when an image file is created;
				// the name is checked by evaluating it with the same sample values as the preview.
				if (ImageFileCreate)
				{
					if (String.IsNullOrEmpty(ExportFolder))
					{
						lstExportFolder.Focus();
						throw new Exception("Invalid export folder.");
					}
					try
					{
						EvaluateDocumentName.Instance.Evaluate(EvaluateDocumentName.Instance.Normalize(txtDocumentName.Text), "Batch001", m_SetupStart, 12345, 456, DateTime.Now, m_IndexFieldValues, "Original File Name");
					}
					catch (Exception)
					{
						txtDocumentName.Focus();
						throw new Exception("Invalid Document name.");
					}
				}

				if (Table == null)
				{
					lstTable.Focus();
					throw new Exception("Please select a table.");
				}

				// A key field needs an index value to look up.
				if (String.Empty != RecordName && String.Empty == RecordValue)
				{
					tabControl.SelectedTabPage = tabLookup;
					lstRecordValue.Focus();
					throw new Exception("Please select a Kofax Express lookup value.");
				}
				if (UploadImage)
				{
					if (ImageFileCreate && String.Empty == ImageField)
					{
						tabControl.SelectedTabPage = tabFields;
						lstImage.Focus();
						throw new Exception("Please select the field to hold the image data.");
					}
				}
				else if (grpMultiCreate.Enabled && MultiCreate)
				{
					if (String.Empty == lstMultiDb.Text)
					{
						tabControl.SelectedTabPage = tabFields;
						lstMultiDb.Focus();
						throw new Exception("Please select the Multi-line update field.");
					}
					if (String.Empty == MultiCreateField)
					{
						tabControl.SelectedTabPage = tabFields;
						lstMultiField.Focus();
						throw new Exception("Please select the Multi-line Express field.");
					}

					if (String.Empty != MultiLineNumber && MultiLineNumber == lstMultiDb.Text)
					{
						tabControl.SelectedTabPage = tabFields;
						lstLineNumber.Focus();
						throw new Exception("The Line number field may not be the same as the Multi-line update field.");
					}
				}
				// The Fields tab is selected and the date box focused before parsing, so the user
				// sees the field if an exception follows.
				if (txtDateFormat.Enabled)
				{
					tabControl.SelectedTabPage = tabFields;
					txtDateFormat.Focus();
					int year = -1, day = -1, month = -1, hour = -1, minute = -1, second = -1;
					int i = 0;

					// Scans the format left to right: ? is skipped, and DD, MM, YYYY, HH, mm and
					// ss each count once, with case deciding month or minute. For example,
					// DD?MM?YYYY passes, DD/MM/YYYY fails at the slash, and YYYYMM fails for the
					// missing day.
					while (i < DateFormat.Length)
					{
						if ('?' == DateFormat[i]) i++;
						else if (i <= DateFormat.Length - 2 && "DD" == DateFormat.Substring(i, 2))
						{
							if (-1 != day) throw new Exception("Unexpected date format: the day is defined twice.");
							day = 1;
							i += 2;
						}
						else if (i <= DateFormat.Length - 2 && "MM" == DateFormat.Substring(i, 2))
						{
							if (-1 != month) throw new Exception("Unexpected date format: the month is defined twice.");
							month = 1;
							i += 2;
						}
						else if (i <= DateFormat.Length - 4 && "YYYY" == DateFormat.Substring(i, 4))
						{
							if (-1 != year) throw new Exception("Unexpected date format: the year is defined twice.");
							year = 1;
							i += 4;
						}
						else if (i <= DateFormat.Length - 2 && "HH" == DateFormat.Substring(i, 2))
						{
							if (-1 != hour) throw new Exception("Unexpected date format: the hour is defined twice.");
							hour = 1;
							i += 2;
						}
						else if (i <= DateFormat.Length - 2 && "mm" == DateFormat.Substring(i, 2))
						{
							if (-1 != minute) throw new Exception("Unexpected date format: the minute is defined twice.");
							minute = 1;
							i += 2;
						}
						else if (i <= DateFormat.Length - 2 && "ss" == DateFormat.Substring(i, 2))
						{
							if (-1 != second) throw new Exception("Unexpected date format: the second is defined twice.");
							second = 1;
							i += 2;
						}
						else throw new Exception(String.Format("Unexpected date format: invalid character: {0}.", DateFormat.Substring(i)));
					}

					// Day, month and year are required; hour, minute and second are optional.
					if (-1 == day) throw new Exception("Unexpected date format: missing the day.");
					if (-1 == month) throw new Exception("Unexpected date format: missing the month.");
					if (-1 == year) throw new Exception("Unexpected date format: missing the year.");
				}
                // Settings are written only after every check has passed.
                Save(m_Settings);
                DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(exception.Message, Text);
			}
		}

		private void OnActivated(object sender, EventArgs e)
		{
			InitExportConnectorSettings();
		}

		private void OnExpired(object sender, EventArgs e)
		{
			InitExportConnectorSettings();
		}

		#endregion

		/// <summary>
		/// Example captions: an expiring licence gives " - Trial mode", plus " (Expired)" once
		/// expired; an active licence adds nothing; otherwise " - Demonstration mode" is added.
		/// </summary>
		private void InitExportConnectorSettings()
		{
			btnActivate.Visible = !ExportConnectorSettings.Instance.IsActivated || ExportConnectorSettings.Instance.IsExpiring;
            btnActivate.Enabled = ExportConnectorSettings.Instance.ExpressActivated && btnActivate.Visible;
			Text = String.Format(m_CaptionFormat, Utilities.GetAssemblyVersion(GetType()), ExportConnectorSettings.Instance.IsExpiring ? " - Trial mode" + (ExportConnectorSettings.Instance.IsExpired ? " (Expired)" : "") : ExportConnectorSettings.Instance.IsActivated ? "" : " - Demonstration mode");
		}

		private void UpdateIndexFieldMapping()
		{
			try
			{
				// The tree is rebuilt from scratch each time; without a connection and a table it
				// is left empty.
				lstMapping.Nodes.Clear();
				if (m_Db != null && m_Db.Connected && Table != null)
				{
                    // Restore the memorized Multi-create field name
					if (grpMultiCreate.Enabled && MultiCreate)
					{
						// The multi-line index field is taken from the remembered mapping for the
						// chosen update field, or cleared when none is stored.
						lstMultiField.Text = String.Empty;
						foreach (KeyValuePair<string, string> keyValuePair in m_IndexFieldMapping)
						{
							if (keyValuePair.Key == lstMultiDb.Text)
							{
								lstMultiField.Text = keyValuePair.Value;
								break;
							}
						}
					}

					Field[] dataFields = m_Db.GetDataFields(Table);
					foreach (Field field in dataFields)
					{
						// Include all except the key, multi-line update and line number fields
						if ((field.Name != RecordName) && ((field.Name != Field) || UploadImage) && ((field.Name != lstMultiDb.Text) || !grpMultiCreate.Enabled || !MultiCreate) && ((field.Name != MultiLineNumber) || !grpMultiCreate.Enabled || !MultiCreate) && (lstMapping.FindNodeByFieldValue(colDB.FieldName, field) == null))
						{
							// Each new row starts blank in the index column and takes the
							// remembered value whose key matches the field name.
							TreeListNode node = lstMapping.AppendNode(new object[] { field, "" }, -1);
                            foreach (KeyValuePair<string, string> keyValuePair in m_IndexFieldMapping)
							{
								if (String.Compare(field.Name, keyValuePair.Key) == 0) node.SetValue(colExpress, keyValuePair.Value);
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(exception.Message, Text);
			}
		}

		private void Disconnect()
		{
			// The connector is closed but kept, so later checks go through m_Db.Connected.
			if (m_Db != null) m_Db.Close();
			// Enter goes to Connect when it is usable, otherwise to Cancel.
			AcceptButton = (btnConnect.Enabled) ? (IButtonControl)btnConnect : btnCancel;

			Control[] controls = new Control[] { lblTable, lstTable, grpLookup, grpFieldMapping, grpImageFile, btnOK };
			foreach (Control control in controls) control.Enabled = false;
		}

		private void CheckConnectionSettings()
		{
			// Trim white space 
			Dsn = Dsn;
			UserName = UserName;
			Password = Password;

			// Check for empty Data source for database odbc
			if ((DbType == 0) && (String.IsNullOrEmpty(Dsn)))
			{
				lstDsn.Focus();
				throw new Exception("Please select a Data Source.");
			}
		}

		private void lstRecordValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Puts the chosen lookup value into the index column of any row whose database field
			// is the key field.
			foreach (TreeListNode node in lstMapping.Nodes)
			{
				if (String.Compare(((Field)node.GetValue(colDB)).Name, RecordName) == 0)
				{
					node.SetValue(colExpress, RecordValue);
				}
			}
		}

		private void lstRecordName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No lookup
			if (String.IsNullOrEmpty(RecordName))
			{
				// Multi-line update is allowed only without a lookup and without image upload;
				// choosing a key field turns it off.
				lblRecordValue.Enabled = lstRecordValue.Enabled = false;
				grpMultiCreate.Enabled = !UploadImage;

				lstRecordValue.Text = String.Empty;
				lstField.Properties.Items.Clear();
				lstField.Properties.Items.Add(new Field());
				lstField.Properties.Items.AddRange(lstRecordName.Properties.Items);
				if (-1 != lstField.Properties.Items.IndexOf(StrNoLookup)) lstField.Properties.Items.Remove(StrNoLookup);
				UpdateIndexFieldMapping();
			}
			else
			{
				lblRecordValue.Enabled = lstRecordValue.Enabled = true;
				grpMultiCreate.Enabled = false;

				lstRecordValue.Text = String.Empty;
				lstField.Properties.Items.Clear();
				lstField.Properties.Items.Add(new Field());
				lstField.Properties.Items.AddRange(lstRecordName.Properties.Items);
				if (-1 != lstField.Properties.Items.IndexOf(StrNoLookup)) lstField.Properties.Items.Remove(StrNoLookup);
				if (lstRecordName.Properties.Items.Contains(RecordName)) lstField.Properties.Items.Remove(RecordName);
				UpdateIndexFieldMapping();
			}

			// The upload option depends on the lookup choice, so it is checked again after each
			// change.
			RefreshUploadAvailable();
		}

		private void lstField_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateIndexFieldMapping();
		}

		private void lstRecordName_TextChanged(object sender, EventArgs e)
		{
			// Clears the lookup value on every text change, so a newly chosen key field needs a
			// value picked again.
			if (String.IsNullOrEmpty(RecordName))
			{
				lblRecordValue.Enabled = false;
				lstRecordValue.Enabled = false;
			}
			else
			{
				lblRecordValue.Enabled = true;
				lstRecordValue.Enabled = true;
			}
			lstRecordValue.Text = String.Empty;
		}

		private void btnDateFormat_Click(object sender, EventArgs e)
		{
			// Adds the offsets of each parent from the form down to the field panel, as
			// btnDocumentName_Click does.
			Point point = btnDateFormat.Location;
			point.Offset(0, btnDateFormat.Height);
			point.Offset(grpDatabase.Location);
			point.Offset(grpTable.Location);
			point.Offset(tabControl.Location);
			point.Offset(tabFields.Location);
			point.Offset(grpFieldMapping.Location);
			popupMenuDateFormat.ShowPopup(PointToScreen(point));
		}

		private void popupMenuDateFormat_ItemClick(object sender, ItemClickEventArgs e)
		{
			EvaluateText.UpdateText(txtDateFormat, e.Item);
		}


		private void radDBType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 enables the ODBC panel; any other index enables the SQL panel instead.
			grpODBC.Enabled = (radDBType.SelectedIndex == 0);
			grpSQL.Enabled = !grpODBC.Enabled;

			RefreshUploadAvailable();
			// A type change drops the current connection, so the table must be fetched again.
			Disconnect();
		}

		private void radUploadImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshUpload();
			UpdateIndexFieldMapping();
		}

		private void RefreshUploadAvailable()
		{
			// Upload needs an image file, SQL mode (ODBC panel disabled) and a key field;
			// otherwise the radio is forced back to the file-name option and the upload item is
			// disabled.
			Boolean uploadAvailable = ImageFileCreate && !grpODBC.Enabled && StrNoLookup != lstRecordName.Text;
			if (!uploadAvailable && 0 != radUploadImage.SelectedIndex) radUploadImage.SelectedIndex = 0;
			radUploadImage.Properties.Items[1].Enabled = uploadAvailable;
		}

		private void RefreshUpload()
		{
			// With the file-name option, the file name, link, document name and export folder
			// groups are enabled and the image data group is disabled; with upload, the reverse.
			grpImageFileName.Enabled = grpAccessLink.Enabled = (0 == radUploadImage.SelectedIndex);
            grpDocumentName.Enabled = grpImageFileName.Enabled;
            grpExportFolder.Enabled = grpImageFileName.Enabled;
			grpImageData.Enabled = !grpImageFileName.Enabled;
		}

		private void chkMultiCreate_CheckedChanged(object sender, EventArgs e)
		{
			ComboBoxEdit[] controls = new ComboBoxEdit[] { lstMultiDb, lstMultiField };
			// The line-number and multi-line lists follow the check box, and the tree is rebuilt
			// because those fields are then left out of the rows.
			lblLineNumber.Enabled = lstLineNumber.Enabled = chkMultiCreate.Checked;
			foreach (ComboBoxEdit control in controls)
				control.Enabled = chkMultiCreate.Checked;
			UpdateIndexFieldMapping();
		}

		private void btnAccessLink_Click(object sender, EventArgs e)
		{
			// The sample path joins the export folder with the current preview name; the extension
			// is empty when no file type is selected and otherwise follows the lower-case option.
			AccessLinkSetupDialog dlg = new AccessLinkSetupDialog(m_IndexFieldNames, m_SetupStart, ExportFolder, Path.Combine(ExportFolder, txtSampleDocumentName.Text), (null == lstFileType.SelectedItem) ? String.Empty : "." + (chkLower.Checked ? ((GALRANIA.Common.FileType)lstFileType.SelectedItem).DefaultExtension.ToLower() : ((GALRANIA.Common.FileType)lstFileType.SelectedItem).DefaultExtension));
            dlg.AccessName = AccessName;
            dlg.AccessCustomName = AccessCustomName;
			// Both link values are kept only when the dialog returns OK.
			if (DialogResult.OK == dlg.ShowDialog())
			{
                AccessName = dlg.AccessName;
                AccessCustomName = dlg.AccessCustomName;
			}
			dlg.Dispose();
		}

		private void chkAccessLink_CheckedChanged(object sender, EventArgs e)
		{
			btnAccessLink.Enabled = chkAccessLink.Checked;
		}

		private void lstMultiDb_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateIndexFieldMapping();
			LineNumberIsNotMultiDb();
		}

		private void LineNumberIsNotMultiDb()
		{
			// Clears the line-number choice when it matches the new multi-line field, then
			// rebuilds the list from a blank entry and the data fields, without the no-lookup
			// entry and the multi-line field.
			if (MultiLineNumber == lstMultiDb.Text) lstLineNumber.SelectedIndex = -1;
			lstLineNumber.Properties.Items.Clear();
			lstLineNumber.Properties.Items.Add(new Field(String.Empty, String.Empty));
			lstLineNumber.Properties.Items.AddRange(lstRecordName.Properties.Items);
			if (lstLineNumber.Properties.Items.Contains(StrNoLookup))
				lstLineNumber.Properties.Items.Remove(StrNoLookup);
			foreach (Field field in lstLineNumber.Properties.Items)
			{
				if (field.Name == lstMultiDb.Text)
				{
					lstLineNumber.Properties.Items.Remove(field);
					break;
				}
			}
		}

		private void lstLineNumber_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateIndexFieldMapping();
		}

		private void btnImageBackup_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if (Directory.Exists(BackupFolder)) dlg.SelectedPath = BackupFolder;
			if (DialogResult.OK == dlg.ShowDialog()) lstImageBackup.Text = dlg.SelectedPath;
		}

		private void lstFileType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setup is enabled only when a file type is selected and IsCustomizable is set.
			btnFileType.Enabled = (null != lstFileType.SelectedItem) && ((GALRANIA.Common.FileType)lstFileType.SelectedItem).IsCustomizable;
		}

        private void chkImageFile_CheckedChanged(object sender, EventArgs e)
        {
            // Turning off image files forces the file-name option before the image panels are
            // disabled.
            if (!chkImageFile.Checked) radUploadImage.SelectedIndex = 0;
            panelImage.Enabled = panelImageFile.Enabled = chkImageFile.Checked;
            RefreshUploadAvailable();
            RefreshUpload();
        }

		private void btnSettings_Click(object sender, EventArgs e)
		{
			// The button sits directly on the form, so its own location is enough for the popup.
			Point point = btnSettings.Location;
			point.Offset(0, btnSettings.Height);
			popupMenuSettings.ShowPopup(PointToScreen(point));
		}

		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard holds a DbSettings object.
			mnuPaste.Enabled = null != Utilities.FromClipboard(new DbSettings());
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// The copy holds the current control values, as Save would write them, and the
				// selected file type's settings serialised to bytes.
				DbSettings settings = new DbSettings();
				Save(settings.BaseSettings);
				using (MemoryStream memoryStream = new MemoryStream())
				{
					((GALRANIA.Common.FileType)lstFileType.SelectedItem).SerializeSettings(memoryStream);
					settings.ImageConverterSettings = memoryStream.ToArray();
				}
				Utilities.ToClipboard(settings);
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(exception.Message, Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			DbSettings settings = (DbSettings)Utilities.FromClipboard(new DbSettings());
			if (null != settings)
			{
				// The pasted Connected flag tells the restarted timer whether to reconnect with
				// the pasted values.
				m_Connected = settings.BaseSettings.Connected;
				Disconnect();
				// The old connector is dropped so the pasted connection values are used on the
				// next connect.
				m_Db = null;
				Display(settings.BaseSettings);
				// Converter settings are restored only when a file type was selected by the pasted
				// FileType.
				if (null != lstFileType.SelectedItem)
				{
					using (MemoryStream memoryStream = new MemoryStream(settings.ImageConverterSettings))
					{
						((GALRANIA.Common.FileType)lstFileType.SelectedItem).DeserializeSettings(memoryStream);
					}
				}
				timerLoadConnect.Start();
			}
		}

		/// <summary>
		/// Disposes the designer component container, which owns the timer, bar manager, tooltip
		/// controller and popup menus.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out every control and connects the event handlers; it runs in the
		/// constructor before any field list is filled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.grpDatabase = new DevExpress.XtraEditors.GroupControl();
			this.grpTable = new DevExpress.XtraEditors.GroupControl();
			this.lstTable = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblTable = new DevExpress.XtraEditors.LabelControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabLookup = new DevExpress.XtraTab.XtraTabPage();
			this.grpLookup = new System.Windows.Forms.Panel();
			this.lblRecordName = new DevExpress.XtraEditors.LabelControl();
			this.lstRecordName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstRecordValue = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblRecordValue = new DevExpress.XtraEditors.LabelControl();
			this.tabFields = new DevExpress.XtraTab.XtraTabPage();
			this.grpFieldMapping = new System.Windows.Forms.Panel();
			this.panelImage = new DevExpress.XtraEditors.PanelControl();
			this.grpImageFileName = new DevExpress.XtraEditors.PanelControl();
			this.chkConvertBackSlash = new DevExpress.XtraEditors.CheckEdit();
			this.lstField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.radUploadImage = new DevExpress.XtraEditors.RadioGroup();
			this.grpAccessLink = new DevExpress.XtraEditors.PanelControl();
			this.btnAccessLink = new DevExpress.XtraEditors.SimpleButton();
			this.chkAccessLink = new DevExpress.XtraEditors.CheckEdit();
			this.grpImageData = new DevExpress.XtraEditors.PanelControl();
			this.lstImage = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnDateFormat = new DevExpress.XtraEditors.SimpleButton();
			this.txtDateFormat = new DevExpress.XtraEditors.TextEdit();
			this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
			this.lstMapping = new DevExpress.XtraTreeList.TreeList();
			this.colDB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colExpress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lstExpressIndexField = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.lblIndexFields = new DevExpress.XtraEditors.LabelControl();
			this.grpMultiCreate = new DevExpress.XtraEditors.PanelControl();
			this.lstMultiDb = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipMultiCreate = new DevExpress.XtraEditors.PictureEdit();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.chkMultiCreate = new DevExpress.XtraEditors.CheckEdit();
			this.tipLineNumber = new DevExpress.XtraEditors.PictureEdit();
			this.lblLineNumber = new DevExpress.XtraEditors.LabelControl();
			this.lstLineNumber = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstMultiField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.grpConnect = new DevExpress.XtraEditors.GroupControl();
			this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
			this.txtTimeOut = new DevExpress.XtraEditors.TextEdit();
			this.lblTimeOut = new DevExpress.XtraEditors.LabelControl();
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.chkLog = new DevExpress.XtraEditors.CheckEdit();
			this.grpSQL = new DevExpress.XtraEditors.PanelControl();
			this.txtSQLConnectString = new DevExpress.XtraEditors.TextEdit();
			this.lblSQLConnectString = new DevExpress.XtraEditors.LabelControl();
			this.grpODBC = new DevExpress.XtraEditors.PanelControl();
			this.lblDsnByField = new DevExpress.XtraEditors.LabelControl();
			this.lstDsnByField = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lstDsn = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDsn = new DevExpress.XtraEditors.LabelControl();
			this.btnRefreshDsn = new DevExpress.XtraEditors.SimpleButton();
			this.lblUserName = new DevExpress.XtraEditors.LabelControl();
			this.txtPassword = new DevExpress.XtraEditors.TextEdit();
			this.txtUserName = new DevExpress.XtraEditors.TextEdit();
			this.lblPassword = new DevExpress.XtraEditors.LabelControl();
			this.tipDsnByField = new DevExpress.XtraEditors.PictureEdit();
			this.radDBType = new DevExpress.XtraEditors.RadioGroup();
			this.grpImageFile = new DevExpress.XtraEditors.GroupControl();
			this.chkImageFile = new DevExpress.XtraEditors.CheckEdit();
			this.panelImageFile = new System.Windows.Forms.Panel();
			this.grpExportFolder = new System.Windows.Forms.Panel();
			this.lstExportFolder = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnExportFolder = new DevExpress.XtraEditors.SimpleButton();
			this.lblExportFolder = new DevExpress.XtraEditors.LabelControl();
			this.btnFileType = new DevExpress.XtraEditors.SimpleButton();
			this.lstFileType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFileType = new DevExpress.XtraEditors.LabelControl();
			this.grpDocumentName = new System.Windows.Forms.Panel();
			this.chkLower = new DevExpress.XtraEditors.CheckEdit();
			this.lstImageBackup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnImageBackup = new DevExpress.XtraEditors.SimpleButton();
			this.txtSampleDocumentName = new DevExpress.XtraEditors.LabelControl();
			this.lblImageBackup = new DevExpress.XtraEditors.LabelControl();
			this.txtDocumentName = new DevExpress.XtraEditors.TextEdit();
			this.btnDocumentName = new DevExpress.XtraEditors.SimpleButton();
			this.lblDocumentName = new DevExpress.XtraEditors.LabelControl();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.timerLoadConnect = new System.Windows.Forms.Timer(this.components);
			this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.popupMenuDocumentName = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenuDateFormat = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.grpDatabase)).BeginInit();
			this.grpDatabase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpTable)).BeginInit();
			this.grpTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabLookup.SuspendLayout();
			this.grpLookup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstRecordName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstRecordValue.Properties)).BeginInit();
			this.tabFields.SuspendLayout();
			this.grpFieldMapping.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelImage)).BeginInit();
			this.panelImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpImageFileName)).BeginInit();
			this.grpImageFileName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkConvertBackSlash.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radUploadImage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpAccessLink)).BeginInit();
			this.grpAccessLink.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAccessLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpImageData)).BeginInit();
			this.grpImageData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstImage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDateFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstExpressIndexField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpMultiCreate)).BeginInit();
			this.grpMultiCreate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMultiDb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMultiCreate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMultiCreate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLineNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMultiField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpConnect)).BeginInit();
			this.grpConnect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSQL)).BeginInit();
			this.grpSQL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSQLConnectString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpODBC)).BeginInit();
			this.grpODBC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDsnByField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDsn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDsnByField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radDBType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).BeginInit();
			this.grpImageFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkImageFile.Properties)).BeginInit();
			this.panelImageFile.SuspendLayout();
			this.grpExportFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstExportFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFileType.Properties)).BeginInit();
			this.grpDocumentName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLower.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstImageBackup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuDateFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// grpDatabase
			// 
			this.grpDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDatabase.Controls.Add(this.grpTable);
			this.grpDatabase.Controls.Add(this.grpConnect);
			this.grpDatabase.Location = new System.Drawing.Point(12, 1);
			this.grpDatabase.Name = "grpDatabase";
			this.grpDatabase.Size = new System.Drawing.Size(737, 399);
			this.grpDatabase.TabIndex = 0;
			this.grpDatabase.Text = "Database";
			// 
			// grpTable
			// 
			this.grpTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpTable.Controls.Add(this.lstTable);
			this.grpTable.Controls.Add(this.lblTable);
			this.grpTable.Controls.Add(this.tabControl);
			this.grpTable.Location = new System.Drawing.Point(5, 162);
			this.grpTable.Name = "grpTable";
			this.grpTable.ShowCaption = false;
			this.grpTable.Size = new System.Drawing.Size(727, 232);
			this.grpTable.TabIndex = 1;
			this.grpTable.Text = "groupControl1";
			// 
			// lstTable
			// 
			this.lstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstTable.Enabled = false;
			this.lstTable.Location = new System.Drawing.Point(187, 5);
			this.lstTable.Name = "lstTable";
			this.lstTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstTable.Properties.DropDownRows = 15;
			this.lstTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstTable.Size = new System.Drawing.Size(451, 20);
			this.lstTable.TabIndex = 1;
			this.lstTable.SelectedIndexChanged += new System.EventHandler(this.lstTable_SelectedIndexChanged);
			// 
			// lblTable
			// 
			this.lblTable.Enabled = false;
			this.lblTable.Location = new System.Drawing.Point(9, 8);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(30, 13);
			this.lblTable.TabIndex = 0;
			this.lblTable.Text = "&Table:";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Location = new System.Drawing.Point(5, 28);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabLookup;
			this.tabControl.Size = new System.Drawing.Size(717, 199);
			this.tabControl.TabIndex = 2;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabLookup,
            this.tabFields});
			// 
			// tabLookup
			// 
			this.tabLookup.Controls.Add(this.grpLookup);
			this.tabLookup.Name = "tabLookup";
			this.tabLookup.Size = new System.Drawing.Size(715, 174);
			this.tabLookup.Text = "Loo&kup Information";
			// 
			// grpLookup
			// 
			this.grpLookup.Controls.Add(this.lblRecordName);
			this.grpLookup.Controls.Add(this.lstRecordName);
			this.grpLookup.Controls.Add(this.lstRecordValue);
			this.grpLookup.Controls.Add(this.lblRecordValue);
			this.grpLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpLookup.Location = new System.Drawing.Point(0, 0);
			this.grpLookup.Name = "grpLookup";
			this.grpLookup.Size = new System.Drawing.Size(715, 174);
			this.grpLookup.TabIndex = 0;
			// 
			// lblRecordName
			// 
			this.lblRecordName.Location = new System.Drawing.Point(12, 5);
			this.lblRecordName.Name = "lblRecordName";
			this.lblRecordName.Size = new System.Drawing.Size(26, 13);
			this.lblRecordName.TabIndex = 0;
			this.lblRecordName.Text = "Fi&eld:";
			// 
			// lstRecordName
			// 
			this.lstRecordName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstRecordName.Location = new System.Drawing.Point(179, 2);
			this.lstRecordName.Name = "lstRecordName";
			this.lstRecordName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstRecordName.Properties.DropDownRows = 15;
			this.lstRecordName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstRecordName.Size = new System.Drawing.Size(455, 20);
			this.lstRecordName.TabIndex = 1;
			this.lstRecordName.SelectedIndexChanged += new System.EventHandler(this.lstRecordName_SelectedIndexChanged);
			this.lstRecordName.TextChanged += new System.EventHandler(this.lstRecordName_TextChanged);
			// 
			// lstRecordValue
			// 
			this.lstRecordValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstRecordValue.Enabled = false;
			this.lstRecordValue.Location = new System.Drawing.Point(179, 28);
			this.lstRecordValue.Name = "lstRecordValue";
			this.lstRecordValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstRecordValue.Properties.DropDownRows = 15;
			this.lstRecordValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstRecordValue.Size = new System.Drawing.Size(455, 20);
			this.lstRecordValue.TabIndex = 3;
			this.lstRecordValue.SelectedIndexChanged += new System.EventHandler(this.lstRecordValue_SelectedIndexChanged);
			// 
			// lblRecordValue
			// 
			this.lblRecordValue.Enabled = false;
			this.lblRecordValue.Location = new System.Drawing.Point(12, 31);
			this.lblRecordValue.Name = "lblRecordValue";
			this.lblRecordValue.Size = new System.Drawing.Size(102, 13);
			this.lblRecordValue.TabIndex = 2;
			this.lblRecordValue.Text = "Kof&ax Express value:";
			// 
			// tabFields
			// 
			this.tabFields.Controls.Add(this.grpFieldMapping);
			this.tabFields.Name = "tabFields";
			this.tabFields.Size = new System.Drawing.Size(715, 174);
			this.tabFields.Text = "Fie&lds";
			// 
			// grpFieldMapping
			// 
			this.grpFieldMapping.Controls.Add(this.panelImage);
			this.grpFieldMapping.Controls.Add(this.btnDateFormat);
			this.grpFieldMapping.Controls.Add(this.txtDateFormat);
			this.grpFieldMapping.Controls.Add(this.lblDateFormat);
			this.grpFieldMapping.Controls.Add(this.lstMapping);
			this.grpFieldMapping.Controls.Add(this.lblIndexFields);
			this.grpFieldMapping.Controls.Add(this.grpMultiCreate);
			this.grpFieldMapping.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpFieldMapping.Location = new System.Drawing.Point(0, 0);
			this.grpFieldMapping.Name = "grpFieldMapping";
			this.grpFieldMapping.Size = new System.Drawing.Size(715, 174);
			this.grpFieldMapping.TabIndex = 0;
			// 
			// panelImage
			// 
			this.panelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelImage.Controls.Add(this.grpImageFileName);
			this.panelImage.Controls.Add(this.radUploadImage);
			this.panelImage.Controls.Add(this.grpAccessLink);
			this.panelImage.Controls.Add(this.grpImageData);
			this.panelImage.Enabled = false;
			this.panelImage.Location = new System.Drawing.Point(0, 0);
			this.panelImage.Name = "panelImage";
			this.panelImage.Size = new System.Drawing.Size(715, 50);
			this.panelImage.TabIndex = 4;
			// 
			// grpImageFileName
			// 
			this.grpImageFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpImageFileName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpImageFileName.Controls.Add(this.chkConvertBackSlash);
			this.grpImageFileName.Controls.Add(this.lstField);
			this.grpImageFileName.Enabled = false;
			this.grpImageFileName.Location = new System.Drawing.Point(149, -1);
			this.grpImageFileName.Name = "grpImageFileName";
			this.grpImageFileName.Size = new System.Drawing.Size(566, 25);
			this.grpImageFileName.TabIndex = 1;
			// 
			// chkConvertBackSlash
			// 
			this.chkConvertBackSlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkConvertBackSlash.Location = new System.Drawing.Point(270, 4);
			this.chkConvertBackSlash.Name = "chkConvertBackSlash";
			this.chkConvertBackSlash.Properties.Caption = "Conve&rt \\ to /";
			this.chkConvertBackSlash.Size = new System.Drawing.Size(140, 19);
			this.chkConvertBackSlash.TabIndex = 1;
			// 
			// lstField
			// 
			this.lstField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstField.Location = new System.Drawing.Point(30, 3);
			this.lstField.Name = "lstField";
			this.lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstField.Properties.DropDownRows = 15;
			this.lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstField.Size = new System.Drawing.Size(226, 20);
			this.lstField.TabIndex = 0;
			this.lstField.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
			// 
			// radUploadImage
			// 
			this.radUploadImage.Location = new System.Drawing.Point(7, -4);
			this.radUploadImage.Name = "radUploadImage";
			this.radUploadImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radUploadImage.Properties.Appearance.Options.UseBackColor = true;
			this.radUploadImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radUploadImage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Set ima&ge file name:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Upl&oad image:")});
			this.radUploadImage.Size = new System.Drawing.Size(132, 60);
			this.radUploadImage.TabIndex = 0;
			this.radUploadImage.SelectedIndexChanged += new System.EventHandler(this.radUploadImage_SelectedIndexChanged);
			// 
			// grpAccessLink
			// 
			this.grpAccessLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAccessLink.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpAccessLink.Controls.Add(this.btnAccessLink);
			this.grpAccessLink.Controls.Add(this.chkAccessLink);
			this.grpAccessLink.Enabled = false;
			this.grpAccessLink.Location = new System.Drawing.Point(418, 26);
			this.grpAccessLink.Name = "grpAccessLink";
			this.grpAccessLink.Size = new System.Drawing.Size(297, 24);
			this.grpAccessLink.TabIndex = 2;
			// 
			// btnAccessLink
			// 
			this.btnAccessLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccessLink.Enabled = false;
			this.btnAccessLink.Location = new System.Drawing.Point(222, 1);
			this.btnAccessLink.Name = "btnAccessLink";
			this.btnAccessLink.Size = new System.Drawing.Size(75, 23);
			this.btnAccessLink.TabIndex = 1;
			this.btnAccessLink.Text = "Setup...";
			this.btnAccessLink.Click += new System.EventHandler(this.btnAccessLink_Click);
			// 
			// chkAccessLink
			// 
			this.chkAccessLink.Location = new System.Drawing.Point(1, 3);
			this.chkAccessLink.Name = "chkAccessLink";
			this.chkAccessLink.Properties.Caption = "Convert file name to MS Access link";
			this.chkAccessLink.Size = new System.Drawing.Size(208, 19);
			this.chkAccessLink.TabIndex = 0;
			this.chkAccessLink.CheckedChanged += new System.EventHandler(this.chkAccessLink_CheckedChanged);
			// 
			// grpImageData
			// 
			this.grpImageData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpImageData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpImageData.Controls.Add(this.lstImage);
			this.grpImageData.Enabled = false;
			this.grpImageData.Location = new System.Drawing.Point(149, 27);
			this.grpImageData.Name = "grpImageData";
			this.grpImageData.Size = new System.Drawing.Size(266, 23);
			this.grpImageData.TabIndex = 3;
			// 
			// lstImage
			// 
			this.lstImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstImage.Location = new System.Drawing.Point(30, 1);
			this.lstImage.Name = "lstImage";
			this.lstImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstImage.Properties.DropDownRows = 15;
			this.lstImage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstImage.Size = new System.Drawing.Size(226, 20);
			this.lstImage.TabIndex = 0;
			// 
			// btnDateFormat
			// 
			this.btnDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDateFormat.Location = new System.Drawing.Point(640, 149);
			this.btnDateFormat.Name = "btnDateFormat";
			this.btnDateFormat.Size = new System.Drawing.Size(75, 23);
			this.btnDateFormat.TabIndex = 11;
			this.btnDateFormat.Text = "S&etup...";
			this.btnDateFormat.Click += new System.EventHandler(this.btnDateFormat_Click);
			// 
			// txtDateFormat
			// 
			this.txtDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDateFormat.Location = new System.Drawing.Point(179, 151);
			this.txtDateFormat.Name = "txtDateFormat";
			this.txtDateFormat.Size = new System.Drawing.Size(455, 20);
			this.txtDateFormat.TabIndex = 10;
			// 
			// lblDateFormat
			// 
			this.lblDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDateFormat.Location = new System.Drawing.Point(12, 154);
			this.lblDateFormat.Name = "lblDateFormat";
			this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
			this.lblDateFormat.TabIndex = 9;
			this.lblDateFormat.Text = "D&ate format:";
			// 
			// lstMapping
			// 
			this.lstMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstMapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDB,
            this.colExpress});
			this.lstMapping.Location = new System.Drawing.Point(179, 106);
			this.lstMapping.Name = "lstMapping";
			this.lstMapping.OptionsFind.AllowIncrementalSearch = true;
			this.lstMapping.OptionsMenu.EnableColumnMenu = false;
			this.lstMapping.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.lstMapping.OptionsView.ShowIndicator = false;
			this.lstMapping.OptionsView.ShowRoot = false;
			this.lstMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lstExpressIndexField});
			this.lstMapping.Size = new System.Drawing.Size(455, 39);
			this.lstMapping.TabIndex = 8;
			// 
			// colDB
			// 
			this.colDB.Caption = "Database";
			this.colDB.FieldName = "colDB";
			this.colDB.MinWidth = 38;
			this.colDB.Name = "colDB";
			this.colDB.OptionsColumn.AllowEdit = false;
			this.colDB.OptionsColumn.AllowMove = false;
			this.colDB.OptionsColumn.ReadOnly = true;
			this.colDB.Visible = true;
			this.colDB.VisibleIndex = 0;
			this.colDB.Width = 212;
			// 
			// colExpress
			// 
			this.colExpress.Caption = "Kofax Express";
			this.colExpress.ColumnEdit = this.lstExpressIndexField;
			this.colExpress.FieldName = "colExpress";
			this.colExpress.Name = "colExpress";
			this.colExpress.Visible = true;
			this.colExpress.VisibleIndex = 1;
			this.colExpress.Width = 208;
			// 
			// lstExpressIndexField
			// 
			this.lstExpressIndexField.AutoHeight = false;
			this.lstExpressIndexField.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstExpressIndexField.DropDownRows = 10;
			this.lstExpressIndexField.Name = "lstExpressIndexField";
			this.lstExpressIndexField.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// lblIndexFields
			// 
			this.lblIndexFields.Location = new System.Drawing.Point(12, 109);
			this.lblIndexFields.Name = "lblIndexFields";
			this.lblIndexFields.Size = new System.Drawing.Size(69, 13);
			this.lblIndexFields.TabIndex = 7;
			this.lblIndexFields.Text = "Field &mapping:";
			// 
			// grpMultiCreate
			// 
			this.grpMultiCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpMultiCreate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpMultiCreate.Controls.Add(this.lstMultiDb);
			this.grpMultiCreate.Controls.Add(this.tipMultiCreate);
			this.grpMultiCreate.Controls.Add(this.chkMultiCreate);
			this.grpMultiCreate.Controls.Add(this.tipLineNumber);
			this.grpMultiCreate.Controls.Add(this.lblLineNumber);
			this.grpMultiCreate.Controls.Add(this.lstLineNumber);
			this.grpMultiCreate.Controls.Add(this.lstMultiField);
			this.grpMultiCreate.Enabled = false;
			this.grpMultiCreate.Location = new System.Drawing.Point(0, 53);
			this.grpMultiCreate.Name = "grpMultiCreate";
			this.grpMultiCreate.Size = new System.Drawing.Size(715, 49);
			this.grpMultiCreate.TabIndex = 6;
			// 
			// lstMultiDb
			// 
			this.lstMultiDb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstMultiDb.Enabled = false;
			this.lstMultiDb.Location = new System.Drawing.Point(179, 1);
			this.lstMultiDb.Name = "lstMultiDb";
			this.lstMultiDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstMultiDb.Properties.DropDownRows = 15;
			this.lstMultiDb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstMultiDb.Size = new System.Drawing.Size(226, 20);
			this.lstMultiDb.TabIndex = 1;
			this.lstMultiDb.SelectedIndexChanged += new System.EventHandler(this.lstMultiDb_SelectedIndexChanged);
			// 
			// tipMultiCreate
			// 
			this.tipMultiCreate.EditValue = ((object)(resources.GetObject("tipMultiCreate.EditValue")));
			this.tipMultiCreate.Location = new System.Drawing.Point(126, -1);
			this.tipMultiCreate.Name = "tipMultiCreate";
			this.tipMultiCreate.Properties.AllowFocused = false;
			this.tipMultiCreate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipMultiCreate.Properties.Appearance.Options.UseBackColor = true;
			this.tipMultiCreate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipMultiCreate.Size = new System.Drawing.Size(24, 24);
			this.tipMultiCreate.TabIndex = 1;
			this.tipMultiCreate.ToolTip = resources.GetString("tipMultiCreate.ToolTip");
			this.tipMultiCreate.ToolTipController = this.toolTipController;
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 30000;
			// 
			// chkMultiCreate
			// 
			this.chkMultiCreate.Location = new System.Drawing.Point(9, 3);
			this.chkMultiCreate.Name = "chkMultiCreate";
			this.chkMultiCreate.Properties.Caption = "Multi-line update:";
			this.chkMultiCreate.Size = new System.Drawing.Size(137, 19);
			this.chkMultiCreate.TabIndex = 0;
			this.chkMultiCreate.CheckedChanged += new System.EventHandler(this.chkMultiCreate_CheckedChanged);
			// 
			// tipLineNumber
			// 
			this.tipLineNumber.EditValue = ((object)(resources.GetObject("tipLineNumber.EditValue")));
			this.tipLineNumber.Location = new System.Drawing.Point(126, 25);
			this.tipLineNumber.Name = "tipLineNumber";
			this.tipLineNumber.Properties.AllowFocused = false;
			this.tipLineNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipLineNumber.Properties.Appearance.Options.UseBackColor = true;
			this.tipLineNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipLineNumber.Size = new System.Drawing.Size(24, 24);
			toolTipItem1.Text = "Select the database index field in which you want to store the corresponding line" +
    " number for each of the added multi-line records in the database.";
			superToolTip1.Items.Add(toolTipItem1);
			this.tipLineNumber.SuperTip = superToolTip1;
			this.tipLineNumber.TabIndex = 4;
			this.tipLineNumber.ToolTipController = this.toolTipController;
			// 
			// lblLineNumber
			// 
			this.lblLineNumber.Enabled = false;
			this.lblLineNumber.Location = new System.Drawing.Point(48, 31);
			this.lblLineNumber.Name = "lblLineNumber";
			this.lblLineNumber.Size = new System.Drawing.Size(62, 13);
			this.lblLineNumber.TabIndex = 3;
			this.lblLineNumber.Text = "Line number:";
			// 
			// lstLineNumber
			// 
			this.lstLineNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstLineNumber.Enabled = false;
			this.lstLineNumber.Location = new System.Drawing.Point(179, 27);
			this.lstLineNumber.Name = "lstLineNumber";
			this.lstLineNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstLineNumber.Properties.DropDownRows = 15;
			this.lstLineNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstLineNumber.Size = new System.Drawing.Size(226, 20);
			this.lstLineNumber.TabIndex = 5;
			this.lstLineNumber.SelectedIndexChanged += new System.EventHandler(this.lstLineNumber_SelectedIndexChanged);
			// 
			// lstMultiField
			// 
			this.lstMultiField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstMultiField.Enabled = false;
			this.lstMultiField.Location = new System.Drawing.Point(421, 1);
			this.lstMultiField.Name = "lstMultiField";
			this.lstMultiField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstMultiField.Properties.DropDownRows = 15;
			this.lstMultiField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstMultiField.Size = new System.Drawing.Size(213, 20);
			this.lstMultiField.TabIndex = 2;
			// 
			// grpConnect
			// 
			this.grpConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpConnect.Controls.Add(this.lblSeconds);
			this.grpConnect.Controls.Add(this.txtTimeOut);
			this.grpConnect.Controls.Add(this.lblTimeOut);
			this.grpConnect.Controls.Add(this.btnConnect);
			this.grpConnect.Controls.Add(this.chkLog);
			this.grpConnect.Controls.Add(this.grpSQL);
			this.grpConnect.Controls.Add(this.grpODBC);
			this.grpConnect.Controls.Add(this.radDBType);
			this.grpConnect.Location = new System.Drawing.Point(5, 25);
			this.grpConnect.Name = "grpConnect";
			this.grpConnect.ShowCaption = false;
			this.grpConnect.Size = new System.Drawing.Size(727, 133);
			this.grpConnect.TabIndex = 0;
			this.grpConnect.Text = "Connection";
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(243, 112);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(39, 13);
			this.lblSeconds.TabIndex = 5;
			this.lblSeconds.Text = "seconds";
			// 
			// txtTimeOut
			// 
			this.txtTimeOut.Location = new System.Drawing.Point(187, 109);
			this.txtTimeOut.Name = "txtTimeOut";
			this.txtTimeOut.Properties.Appearance.Options.UseTextOptions = true;
			this.txtTimeOut.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtTimeOut.Properties.Mask.EditMask = "#####";
			this.txtTimeOut.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtTimeOut.Size = new System.Drawing.Size(50, 20);
			this.txtTimeOut.TabIndex = 4;
			// 
			// lblTimeOut
			// 
			this.lblTimeOut.Location = new System.Drawing.Point(9, 112);
			this.lblTimeOut.Name = "lblTimeOut";
			this.lblTimeOut.Size = new System.Drawing.Size(42, 13);
			this.lblTimeOut.TabIndex = 3;
			this.lblTimeOut.Text = "T&imeout:";
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConnect.Location = new System.Drawing.Point(644, 107);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(80, 23);
			this.btnConnect.TabIndex = 7;
			this.btnConnect.Text = "&Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// chkLog
			// 
			this.chkLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkLog.Location = new System.Drawing.Point(423, 110);
			this.chkLog.Name = "chkLog";
			this.chkLog.Properties.Caption = "Log commun&ication";
			this.chkLog.Size = new System.Drawing.Size(140, 19);
			this.chkLog.TabIndex = 6;
			// 
			// grpSQL
			// 
			this.grpSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpSQL.Controls.Add(this.txtSQLConnectString);
			this.grpSQL.Controls.Add(this.lblSQLConnectString);
			this.grpSQL.Enabled = false;
			this.grpSQL.Location = new System.Drawing.Point(62, 82);
			this.grpSQL.Name = "grpSQL";
			this.grpSQL.Size = new System.Drawing.Size(664, 24);
			this.grpSQL.TabIndex = 2;
			// 
			// txtSQLConnectString
			// 
			this.txtSQLConnectString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSQLConnectString.Location = new System.Drawing.Point(125, 1);
			this.txtSQLConnectString.Name = "txtSQLConnectString";
			this.txtSQLConnectString.Size = new System.Drawing.Size(451, 20);
			this.txtSQLConnectString.TabIndex = 1;
			// 
			// lblSQLConnectString
			// 
			this.lblSQLConnectString.Location = new System.Drawing.Point(5, 4);
			this.lblSQLConnectString.Name = "lblSQLConnectString";
			this.lblSQLConnectString.Size = new System.Drawing.Size(74, 13);
			this.lblSQLConnectString.TabIndex = 0;
			this.lblSQLConnectString.Text = "Connect string:";
			// 
			// grpODBC
			// 
			this.grpODBC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpODBC.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpODBC.Controls.Add(this.lblDsnByField);
			this.grpODBC.Controls.Add(this.lstDsnByField);
			this.grpODBC.Controls.Add(this.lstDsn);
			this.grpODBC.Controls.Add(this.lblDsn);
			this.grpODBC.Controls.Add(this.btnRefreshDsn);
			this.grpODBC.Controls.Add(this.lblUserName);
			this.grpODBC.Controls.Add(this.txtPassword);
			this.grpODBC.Controls.Add(this.txtUserName);
			this.grpODBC.Controls.Add(this.lblPassword);
			this.grpODBC.Controls.Add(this.tipDsnByField);
			this.grpODBC.Enabled = false;
			this.grpODBC.Location = new System.Drawing.Point(62, 3);
			this.grpODBC.Name = "grpODBC";
			this.grpODBC.Size = new System.Drawing.Size(664, 77);
			this.grpODBC.TabIndex = 1;
			// 
			// lblDsnByField
			// 
			this.lblDsnByField.Location = new System.Drawing.Point(5, 31);
			this.lblDsnByField.Name = "lblDsnByField";
			this.lblDsnByField.Size = new System.Drawing.Size(81, 13);
			this.lblDsnByField.TabIndex = 3;
			this.lblDsnByField.Text = "From batch field:";
			// 
			// lstDsnByField
			// 
			this.lstDsnByField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDsnByField.Location = new System.Drawing.Point(125, 28);
			this.lstDsnByField.Name = "lstDsnByField";
			this.lstDsnByField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDsnByField.Properties.DropDownRows = 15;
			this.lstDsnByField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDsnByField.Size = new System.Drawing.Size(451, 20);
			this.lstDsnByField.TabIndex = 4;
			// 
			// lstDsn
			// 
			this.lstDsn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDsn.Location = new System.Drawing.Point(125, 2);
			this.lstDsn.Name = "lstDsn";
			this.lstDsn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstDsn.Properties.DropDownRows = 15;
			this.lstDsn.Properties.Sorted = true;
			this.lstDsn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDsn.Size = new System.Drawing.Size(451, 20);
			this.lstDsn.TabIndex = 1;
			this.lstDsn.SelectedIndexChanged += new System.EventHandler(this.lstDsn_SelectedIndexChanged);
			// 
			// lblDsn
			// 
			this.lblDsn.Location = new System.Drawing.Point(5, 5);
			this.lblDsn.Name = "lblDsn";
			this.lblDsn.Size = new System.Drawing.Size(62, 13);
			this.lblDsn.TabIndex = 0;
			this.lblDsn.Text = "Data source:";
			// 
			// btnRefreshDsn
			// 
			this.btnRefreshDsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshDsn.Location = new System.Drawing.Point(582, 1);
			this.btnRefreshDsn.Name = "btnRefreshDsn";
			this.btnRefreshDsn.Size = new System.Drawing.Size(80, 23);
			this.btnRefreshDsn.TabIndex = 2;
			this.btnRefreshDsn.Text = "Refres&h";
			this.btnRefreshDsn.Click += new System.EventHandler(this.btnRefreshDsn_Click);
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(5, 57);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(55, 13);
			this.lblUserName.TabIndex = 5;
			this.lblUserName.Text = "User &name:";
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassword.Location = new System.Drawing.Point(416, 54);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Properties.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(160, 20);
			this.txtPassword.TabIndex = 8;
			this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUserName.Location = new System.Drawing.Point(125, 54);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(148, 20);
			this.txtUserName.TabIndex = 6;
			this.txtUserName.EditValueChanged += new System.EventHandler(this.txtUserName_EditValueChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPassword.Location = new System.Drawing.Point(316, 57);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(50, 13);
			this.lblPassword.TabIndex = 7;
			this.lblPassword.Text = "&Password:";
			// 
			// tipDsnByField
			// 
			this.tipDsnByField.EditValue = global::CB_Database_3._3.Properties.Resources.Info;
			this.tipDsnByField.Location = new System.Drawing.Point(95, 26);
			this.tipDsnByField.Name = "tipDsnByField";
			this.tipDsnByField.Properties.AllowFocused = false;
			this.tipDsnByField.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipDsnByField.Properties.Appearance.Options.UseBackColor = true;
			this.tipDsnByField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipDsnByField.Size = new System.Drawing.Size(24, 24);
			this.tipDsnByField.TabIndex = 12;
			this.tipDsnByField.ToolTip = resources.GetString("tipDsnByField.ToolTip");
			this.tipDsnByField.ToolTipController = this.toolTipController;
			// 
			// radDBType
			// 
			this.radDBType.Location = new System.Drawing.Point(4, -28);
			this.radDBType.Name = "radDBType";
			this.radDBType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radDBType.Properties.Appearance.Options.UseBackColor = true;
			this.radDBType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radDBType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "OD&BC"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "S&QL")});
			this.radDBType.Size = new System.Drawing.Size(132, 164);
			this.radDBType.TabIndex = 0;
			this.radDBType.SelectedIndexChanged += new System.EventHandler(this.radDBType_SelectedIndexChanged);
			// 
			// grpImageFile
			// 
			this.grpImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpImageFile.Controls.Add(this.chkImageFile);
			this.grpImageFile.Controls.Add(this.panelImageFile);
			this.grpImageFile.Enabled = false;
			this.grpImageFile.Location = new System.Drawing.Point(12, 409);
			this.grpImageFile.Name = "grpImageFile";
			this.grpImageFile.Size = new System.Drawing.Size(737, 151);
			this.grpImageFile.TabIndex = 1;
			this.grpImageFile.Text = "Image File";
			// 
			// chkImageFile
			// 
			this.chkImageFile.Location = new System.Drawing.Point(9, 27);
			this.chkImageFile.Name = "chkImageFile";
			this.chkImageFile.Properties.Caption = "Create image file";
			this.chkImageFile.Size = new System.Drawing.Size(137, 19);
			this.chkImageFile.TabIndex = 0;
            this.chkImageFile.CheckedChanged += new System.EventHandler(this.chkImageFile_CheckedChanged);
			// 
			// panelImageFile
			// 
			this.panelImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelImageFile.Controls.Add(this.grpExportFolder);
			this.panelImageFile.Controls.Add(this.btnFileType);
			this.panelImageFile.Controls.Add(this.lstFileType);
			this.panelImageFile.Controls.Add(this.lblFileType);
			this.panelImageFile.Controls.Add(this.grpDocumentName);
			this.panelImageFile.Enabled = false;
			this.panelImageFile.Location = new System.Drawing.Point(192, 26);
			this.panelImageFile.Name = "panelImageFile";
			this.panelImageFile.Size = new System.Drawing.Size(544, 122);
			this.panelImageFile.TabIndex = 1;
			// 
			// grpExportFolder
			// 
			this.grpExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpExportFolder.Controls.Add(this.lstExportFolder);
			this.grpExportFolder.Controls.Add(this.btnExportFolder);
			this.grpExportFolder.Controls.Add(this.lblExportFolder);
			this.grpExportFolder.Location = new System.Drawing.Point(0, 0);
			this.grpExportFolder.Name = "grpExportFolder";
			this.grpExportFolder.Size = new System.Drawing.Size(544, 23);
			this.grpExportFolder.TabIndex = 0;
			// 
			// lstExportFolder
			// 
			this.lstExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstExportFolder.EditValue = "";
			this.lstExportFolder.Location = new System.Drawing.Point(170, 1);
			this.lstExportFolder.Name = "lstExportFolder";
			this.lstExportFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstExportFolder.Properties.DropDownRows = 15;
			this.lstExportFolder.Size = new System.Drawing.Size(281, 20);
			this.lstExportFolder.TabIndex = 1;
			this.lstExportFolder.EditValueChanged += new System.EventHandler(this.lstExportFolder_EditValueChanged);
			// 
			// btnExportFolder
			// 
			this.btnExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExportFolder.Location = new System.Drawing.Point(457, 0);
			this.btnExportFolder.Name = "btnExportFolder";
			this.btnExportFolder.Size = new System.Drawing.Size(85, 23);
			this.btnExportFolder.TabIndex = 2;
			this.btnExportFolder.Text = "Bro&wse...";
			this.btnExportFolder.Click += new System.EventHandler(this.btnExportFolder_Click);
			// 
			// lblExportFolder
			// 
			this.lblExportFolder.Location = new System.Drawing.Point(7, 4);
			this.lblExportFolder.Name = "lblExportFolder";
			this.lblExportFolder.Size = new System.Drawing.Size(67, 13);
			this.lblExportFolder.TabIndex = 0;
			this.lblExportFolder.Text = "E&xport folder:";
			// 
			// btnFileType
			// 
			this.btnFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFileType.Location = new System.Drawing.Point(457, 26);
			this.btnFileType.Name = "btnFileType";
			this.btnFileType.Size = new System.Drawing.Size(85, 23);
			this.btnFileType.TabIndex = 3;
			this.btnFileType.Text = "Set&up...";
			this.btnFileType.Click += new System.EventHandler(this.btnFileType_Click);
			// 
			// lstFileType
			// 
			this.lstFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFileType.Location = new System.Drawing.Point(170, 27);
			this.lstFileType.Name = "lstFileType";
			this.lstFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstFileType.Properties.DropDownRows = 15;
			this.lstFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstFileType.Size = new System.Drawing.Size(281, 20);
			this.lstFileType.TabIndex = 2;
			this.lstFileType.SelectedIndexChanged += new System.EventHandler(this.lstFileType_SelectedIndexChanged);
			this.lstFileType.EditValueChanged += new System.EventHandler(this.lstFileType_EditValueChanged);
			// 
			// lblFileType
			// 
			this.lblFileType.Location = new System.Drawing.Point(7, 30);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Size = new System.Drawing.Size(45, 13);
			this.lblFileType.TabIndex = 1;
			this.lblFileType.Text = "&File type:";
			// 
			// grpDocumentName
			// 
			this.grpDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDocumentName.Controls.Add(this.chkLower);
			this.grpDocumentName.Controls.Add(this.lstImageBackup);
			this.grpDocumentName.Controls.Add(this.btnImageBackup);
			this.grpDocumentName.Controls.Add(this.txtSampleDocumentName);
			this.grpDocumentName.Controls.Add(this.lblImageBackup);
			this.grpDocumentName.Controls.Add(this.txtDocumentName);
			this.grpDocumentName.Controls.Add(this.btnDocumentName);
			this.grpDocumentName.Controls.Add(this.lblDocumentName);
			this.grpDocumentName.Location = new System.Drawing.Point(0, 52);
			this.grpDocumentName.Name = "grpDocumentName";
			this.grpDocumentName.Size = new System.Drawing.Size(544, 70);
			this.grpDocumentName.TabIndex = 4;
			// 
			// chkLower
			// 
			this.chkLower.Location = new System.Drawing.Point(5, 24);
			this.chkLower.Name = "chkLower";
			this.chkLower.Properties.Caption = "Lower case file extension";
			this.chkLower.Size = new System.Drawing.Size(155, 19);
			this.chkLower.TabIndex = 3;
			this.chkLower.CheckedChanged += new System.EventHandler(this.chkLower_CheckedChanged);
			// 
			// lstImageBackup
			// 
			this.lstImageBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstImageBackup.EditValue = "";
			this.lstImageBackup.Location = new System.Drawing.Point(170, 47);
			this.lstImageBackup.Name = "lstImageBackup";
			this.lstImageBackup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstImageBackup.Properties.DropDownRows = 15;
			this.lstImageBackup.Size = new System.Drawing.Size(281, 20);
			this.lstImageBackup.TabIndex = 6;
			// 
			// btnImageBackup
			// 
			this.btnImageBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageBackup.Location = new System.Drawing.Point(457, 46);
			this.btnImageBackup.Name = "btnImageBackup";
			this.btnImageBackup.Size = new System.Drawing.Size(85, 23);
			this.btnImageBackup.TabIndex = 7;
			this.btnImageBackup.Text = "Browse...";
			this.btnImageBackup.Click += new System.EventHandler(this.btnImageBackup_Click);
			// 
			// txtSampleDocumentName
			// 
			this.txtSampleDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSampleDocumentName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.txtSampleDocumentName.Location = new System.Drawing.Point(170, 27);
			this.txtSampleDocumentName.Name = "txtSampleDocumentName";
			this.txtSampleDocumentName.Size = new System.Drawing.Size(370, 13);
			this.txtSampleDocumentName.TabIndex = 4;
			this.txtSampleDocumentName.UseMnemonic = false;
			// 
			// lblImageBackup
			// 
			this.lblImageBackup.Location = new System.Drawing.Point(7, 50);
			this.lblImageBackup.Name = "lblImageBackup";
			this.lblImageBackup.Size = new System.Drawing.Size(69, 13);
			this.lblImageBackup.TabIndex = 5;
			this.lblImageBackup.Text = "Backup folder:";
			// 
			// txtDocumentName
			// 
			this.txtDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocumentName.Location = new System.Drawing.Point(170, 1);
			this.txtDocumentName.Name = "txtDocumentName";
			this.txtDocumentName.Size = new System.Drawing.Size(281, 20);
			this.txtDocumentName.TabIndex = 1;
			this.txtDocumentName.EditValueChanged += new System.EventHandler(this.txtDocumentName_EditValueChanged);
			// 
			// btnDocumentName
			// 
			this.btnDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDocumentName.Location = new System.Drawing.Point(457, 0);
			this.btnDocumentName.Name = "btnDocumentName";
			this.btnDocumentName.Size = new System.Drawing.Size(85, 23);
			this.btnDocumentName.TabIndex = 2;
			this.btnDocumentName.Text = "&Setup...";
			this.btnDocumentName.Click += new System.EventHandler(this.btnDocumentName_Click);
			// 
			// lblDocumentName
			// 
			this.lblDocumentName.Location = new System.Drawing.Point(7, 4);
			this.lblDocumentName.Name = "lblDocumentName";
			this.lblDocumentName.Size = new System.Drawing.Size(98, 13);
			this.lblDocumentName.TabIndex = 0;
			this.lblDocumentName.Text = "&Document file name:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(565, 573);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnActivate
			// 
			this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnActivate.Enabled = false;
			this.btnActivate.Location = new System.Drawing.Point(345, 573);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(107, 23);
			this.btnActivate.TabIndex = 3;
			this.btnActivate.Text = "Acti&vate...";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(664, 573);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// timerLoadConnect
			// 
			this.timerLoadConnect.Tick += new System.EventHandler(this.timerLoadConnect_Tick);
			// 
			// barManagerForPopupMenu
			// 
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerForPopupMenu.Form = this;
			this.barManagerForPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
			this.barManagerForPopupMenu.MaxItemId = 2;
			this.barManagerForPopupMenu.ToolTipController = this.toolTipController;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerForPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(761, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 608);
			this.barDockControlBottom.Manager = this.barManagerForPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(761, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerForPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 608);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(761, 0);
			this.barDockControlRight.Manager = this.barManagerForPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 608);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
			// 
			// popupMenuDocumentName
			// 
			this.popupMenuDocumentName.Manager = this.barManagerForPopupMenu;
			this.popupMenuDocumentName.Name = "popupMenuDocumentName";
			// 
			// popupMenuDateFormat
			// 
			this.popupMenuDateFormat.Manager = this.barManagerForPopupMenu;
			this.popupMenuDateFormat.Name = "popupMenuDateFormat";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(466, 573);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(85, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.Location = new System.Drawing.Point(12, 573);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.Text = "Settings...";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerForPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
			// 
			// SetupDialog
			// 
			this.AcceptButton = this.btnConnect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(761, 608);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpDatabase);
			this.Controls.Add(this.grpImageFile);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.ShowIcon = false;
			this.MinimizeBox = false;
			this.Name = "SetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export to Database - {0} - Setup{1}";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupDialog_FormClosing);
			this.Load += new System.EventHandler(this.SetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpDatabase)).EndInit();
			this.grpDatabase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpTable)).EndInit();
			this.grpTable.ResumeLayout(false);
			this.grpTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstTable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabLookup.ResumeLayout(false);
			this.grpLookup.ResumeLayout(false);
			this.grpLookup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstRecordName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstRecordValue.Properties)).EndInit();
			this.tabFields.ResumeLayout(false);
			this.grpFieldMapping.ResumeLayout(false);
			this.grpFieldMapping.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelImage)).EndInit();
			this.panelImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpImageFileName)).EndInit();
			this.grpImageFileName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkConvertBackSlash.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radUploadImage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpAccessLink)).EndInit();
			this.grpAccessLink.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkAccessLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpImageData)).EndInit();
			this.grpImageData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstImage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDateFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstExpressIndexField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpMultiCreate)).EndInit();
			this.grpMultiCreate.ResumeLayout(false);
			this.grpMultiCreate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstMultiDb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMultiCreate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMultiCreate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLineNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLineNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMultiField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpConnect)).EndInit();
			this.grpConnect.ResumeLayout(false);
			this.grpConnect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTimeOut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSQL)).EndInit();
			this.grpSQL.ResumeLayout(false);
			this.grpSQL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSQLConnectString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpODBC)).EndInit();
			this.grpODBC.ResumeLayout(false);
			this.grpODBC.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstDsnByField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDsn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipDsnByField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radDBType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).EndInit();
			this.grpImageFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkImageFile.Properties)).EndInit();
			this.panelImageFile.ResumeLayout(false);
			this.panelImageFile.PerformLayout();
			this.grpExportFolder.ResumeLayout(false);
			this.grpExportFolder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstExportFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFileType.Properties)).EndInit();
			this.grpDocumentName.ResumeLayout(false);
			this.grpDocumentName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLower.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstImageBackup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuDateFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
	}
}
