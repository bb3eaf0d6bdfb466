/*
 * Drives the real setup dialog through Ui.Setup. Ui.Setup starts the exporter's Setup as the host
 * does and runs each test's script once the dialog is visible and its load timer has stopped.
 * Helpers connect by ODBC, pick the documents table and press OK, returning the newest message box
 * text, so a test can collect in order the refusal each OK gives. Messages is cleared for each
 * setup, while queued Answers are consumed by message boxes in the order they appear. Tests assert
 * on control state captured inside the script and on the exporter's saved settings afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CB_Database_3._3;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ExampleHost;
using Xunit;

namespace CB_Database.Tests
{
	/// <summary>Each job of the setup dialog, run through the start as the host runs it.</summary>
	public class SetupTests
	{
		/// <summary>
		/// Used for the SQL connection tests and, in the save test, as text that must not appear
		/// verbatim in the serialized settings.
		/// </summary>
		private const string SqlConnectString = "Server=127.0.0.1,14330;Database=scan;User Id=scan;Password=scan";

		private static ComboBoxEdit Combo(Form dialog, string name) => Ui.Find<ComboBoxEdit>(dialog, name);

		private static void Select(Form dialog, string name, string item)
		{
			ComboBoxEdit list = Combo(dialog, name);
			// Matches the item by its string form; First throws when nothing matches, so a missing
			// table or field fails the test here.
			list.SelectedItem = list.Properties.Items.Cast<object>().First(value => value.ToString() == item);
		}

		private static void ConnectOdbc(Form dialog, string password = "scan")
		{
			Combo(dialog, "lstDsn").Text = "ScanDb";
			Ui.Find<TextEdit>(dialog, "txtUserName").Text = "scan";
			Ui.Find<TextEdit>(dialog, "txtPassword").Text = password;
			// A failed connect shows a message box, which the Ui timer records and answers with OK
			// unless an answer is queued.
			Ui.Click(dialog, "btnConnect");
		}

		// Connected to the sample table: what OK needs with new settings
		private static void Prepare(Form dialog)
		{
			ConnectOdbc(dialog);
			Select(dialog, "lstTable", "documents");
		}

		private static string Ok(Form dialog)
		{
			// A message added by the click counts as a refusal and is returned; null means OK
			// raised no message.
			int count = Ui.Messages.Count;
			Ui.Click(dialog, "btnOK");
			return (count < Ui.Messages.Count) ? Ui.Messages.Last() : null;
		}

		private static void ClickMenu(Form dialog, string button, string menu, string caption)
		{
			Ui.Click(dialog, button);
			PopupMenu popup = Ui.Get<PopupMenu>(dialog, menu);
			// PerformClick runs the item's handler as a user's menu choice would.
			popup.Items.Cast<ToolStripItem>().First(item => item.Text == caption).PerformClick();
		}

		[Fact]
		public void SetupOpensInDemonstrationMode()
		{
			string caption = null;
			bool visible = false, enabled = true;
			// expressActivated stays false here, so the caption is expected to carry the
			// demonstration suffix and Activate to be shown but disabled.
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				caption = dialog.Text;
				visible = Ui.Find<SimpleButton>(dialog, "btnActivate").Visible;
				enabled = Ui.Find<SimpleButton>(dialog, "btnActivate").Enabled;
			});
			Assert.Equal("Export to Database - 3.3 - Setup - Demonstration mode", caption);
			Assert.True(visible);
			Assert.False(enabled);
		}

		[Fact]
		public void RefreshListsTheDataSources()
		{
			object[] sources = null;
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				// The list is emptied first, so ScanDb can only come back through the refresh.
				Combo(dialog, "lstDsn").Properties.Items.Clear();
				Ui.Click(dialog, "btnRefreshDsn");
				sources = Combo(dialog, "lstDsn").Properties.Items.Cast<object>().ToArray();
			});
			Assert.Contains("ScanDb", sources);
		}

		[Fact]
		public void OdbcConnectListsTablesOrShowsTheError()
		{
			string[] tables = null;
			bool enabled = false;
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				// Connect with no DSN chosen gives the first message, and the wrong password gives
				// the second while the table list stays disabled.
				Ui.Click(dialog, "btnConnect");
				ConnectOdbc(dialog, "wrong");
				Assert.False(Combo(dialog, "lstTable").Enabled);
				ConnectOdbc(dialog);
				tables = Combo(dialog, "lstTable").Properties.Items.Cast<object>().Select(table => table.ToString()).ToArray();
				enabled = Combo(dialog, "lstTable").Enabled && Ui.Find<GroupControl>(dialog, "grpImageFile").Enabled;
			});
			Assert.Equal("Please select a Data Source.", Ui.Messages[0]);
			Assert.Contains("Access denied", Ui.Messages[1]);
			// The successful connect must add no third message.
			Assert.Equal(2, Ui.Messages.Count);
			Assert.Equal(new[] { "customers", "documents" }, tables.OrderBy(table => table));
			Assert.True(enabled);
		}

		[Fact]
		public void SqlConnectListsTables()
		{
			string[] tables = null;
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				// Index 1 of the type group is the choice that uses the typed connect string
				// instead of a DSN.
				Ui.Find<RadioGroup>(dialog, "radDBType").SelectedIndex = 1;
				Ui.Find<TextEdit>(dialog, "txtSQLConnectString").Text = SqlConnectString;
				Ui.Click(dialog, "btnConnect");
				tables = Combo(dialog, "lstTable").Properties.Items.Cast<object>().Select(table => table.ToString()).ToArray();
			});
			Assert.Empty(Ui.Messages);
			Assert.Equal(new[] { "customers", "documents" }, tables.OrderBy(table => table));
		}

		[Fact]
		public void LogCommunicationAsksAndWritesTheLog()
		{
			// The log folder is removed so that exactly one log file exists afterwards, which
			// Single checks.
			if (Directory.Exists(DatabaseExporter.LogDirectory)) Directory.Delete(DatabaseExporter.LogDirectory, true);
			bool connected = false;
			// The answers are used in order. No declines the first prompt, which yields the cancel
			// message at Messages[1]. OK dismisses that message, and Yes accepts the prompt of the
			// second connect.
			Ui.Answers.Enqueue(DialogResult.No);
			Ui.Answers.Enqueue(DialogResult.OK);
			Ui.Answers.Enqueue(DialogResult.Yes);
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				Ui.Find<CheckEdit>(dialog, "chkLog").Checked = true;
				ConnectOdbc(dialog);
				Assert.False(Combo(dialog, "lstTable").Enabled);
				Ui.Click(dialog, "btnConnect");
				connected = Combo(dialog, "lstTable").Enabled;
			});
			Assert.Equal("Connect cancelled by user.", Ui.Messages[1]);
			Assert.True(connected, String.Join("|", Ui.Messages));
			string log = File.ReadAllText(Directory.GetFiles(DatabaseExporter.LogDirectory).Single());
			// The log must record the table listing query.
			Assert.Contains("INFORMATION_SCHEMA.TABLES", log);
		}

		[Fact]
		public void TableChoiceFillsTheFieldListsAndMapping()
		{
			string[] images = null, lookups = null, mapped = null, withLookup = null;
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				Prepare(dialog);
				TreeList mapping = Ui.Find<TreeList>(dialog, "lstMapping");
				// Reads the first column of every mapping node, that is, the database field names.
				Func<string[]> names = () => mapping.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(node => node.GetValue(mapping.Columns[0]).ToString()).ToArray();
				images = Combo(dialog, "lstImage").Properties.Items.Cast<object>().Select(field => field.ToString()).ToArray();
				lookups = Combo(dialog, "lstRecordName").Properties.Items.Cast<object>().Select(field => field.ToString()).ToArray();
				mapped = names();
				// Choosing id as lookup and file_name as the field removes both from the mapping,
				// as the expected list shows.
				Select(dialog, "lstRecordName", "id");
				Select(dialog, "lstField", "file_name");
				withLookup = names();
			});
			Assert.Equal(new[] { "image" }, images);
			// The lookup list starts with the no-lookup entry followed by every column, and the
			// mapping first lists those same columns.
			Assert.Equal(new[] { "{No lookup, always add records}", "id", "doc_name", "customer", "amount", "doc_date", "file_name", "line_no", "item" }, lookups);
			Assert.Equal(lookups.Skip(1), mapped);
			Assert.Equal(new[] { "doc_name", "customer", "amount", "doc_date", "line_no", "item" }, withLookup);
		}

		[Fact]
		public void OkChecksLookupAndMultiLineAndSavesTheMapping()
		{
			DatabaseExporter exporter = new DatabaseExporter();
			string[] refusals = new string[4];
			Assert.True(Ui.Setup(exporter, dialog =>
			{
				Prepare(dialog);
				Select(dialog, "lstRecordName", "id");
				// A lookup field without a lookup value gives the first refusal.
				refusals[0] = Ok(dialog);
				Select(dialog, "lstRecordName", "{No lookup, always add records}");
				Ui.Find<CheckEdit>(dialog, "chkMultiCreate").Checked = true;
				// Multi-line create with no update field chosen gives the second refusal.
				refusals[1] = Ok(dialog);
				Select(dialog, "lstMultiDb", "item");
				refusals[2] = Ok(dialog);
				// Setting the line number field to item, the same as the update field, gives the
				// fourth refusal.
				Combo(dialog, "lstLineNumber").Text = "item";
				Select(dialog, "lstMultiField", "Customer");
				refusals[3] = Ok(dialog);
				// Each change of the field lists restores the memorized Express field
				Select(dialog, "lstLineNumber", "line_no");
				Select(dialog, "lstMultiField", "Customer");
				TreeList mapping = Ui.Find<TreeList>(dialog, "lstMapping");
				// The node is found by a Db.Field with name and type, and doc_name is mapped to
				// the Invoice Number index field.
				mapping.FindNodeByFieldValue("colDB", new Db.Field("doc_name", "varchar")).SetValue(mapping.Columns[1], "Invoice Number");
				Assert.Null(Ok(dialog));
			}));
			Assert.Equal(new[] {
				"Please select a Kofax Express lookup value.",
				"Please select the Multi-line update field.",
				"Please select the Multi-line Express field.",
				"The Line number field may not be the same as the Multi-line update field." }, refusals);
			DatabaseSettings settings = exporter.Settings.BaseSettings;
			Assert.Equal("Invoice Number", settings.IndexFieldMapping["doc_name"]);
			// The multi-line pair item/Customer is saved into the same mapping as ordinary fields.
			Assert.Equal("Customer", settings.IndexFieldMapping["item"]);
			Assert.Equal("line_no", settings.MultiLineNumberField);
		}

		[Fact]
		public void DateFormatMenuInsertsTokensAndOkChecksTheFormat()
		{
			string inserted = null;
			string[] refusals = new string[3];
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				Prepare(dialog);
				Ui.Find<DevExpress.XtraTab.XtraTabControl>(dialog, "tabControl").SelectedIndex = 1;
				TextEdit format = Ui.Find<TextEdit>(dialog, "txtDateFormat");
				format.Text = "DD??";
				// The caret sits between the two question marks, so the menu inserts MM there: DD?
				// plus MM plus ? gives DD?MM?.
				format.SelectionStart = 3;
				format.SelectionLength = 0;
				ClickMenu(dialog, "btnDateFormat", "popupMenuDateFormat", "Month (MM)");
				inserted = format.Text;
				format.Text = "DDMMDD";
				// Each of the three formats gives one refusal: a repeated day, a missing year, and
				// a dash reported with the rest of the text from it onward.
				refusals[0] = Ok(dialog);
				format.Text = "DD?MM";
				refusals[1] = Ok(dialog);
				format.Text = "DD-MM-YYYY";
				refusals[2] = Ok(dialog);
			});
			Assert.Equal("DD?MM?", inserted);
			Assert.Equal(new[] {
				"Unexpected date format: the day is defined twice.",
				"Unexpected date format: missing the year.",
				"Unexpected date format: invalid character: -MM-YYYY." }, refusals);
		}

		[Fact]
		public void ImageFileNameIsBuiltAndChecked()
		{
			string opened = null, sample = null, lower = null, invalidSample = null;
			Color invalidColor = Color.Empty;
			bool tiffSetup = true;
			string[] refusals = new string[2];
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				// Read before connecting, this is the sample for the default template.
				opened = Ui.Find<LabelControl>(dialog, "txtSampleDocumentName").Text;
				Prepare(dialog);
				Ui.Find<CheckEdit>(dialog, "chkImageFile").Checked = true;
				// The file type setup asks whether to make the PDF searchable, which becomes
				// Messages[0].
				Ui.Click(dialog, "btnFileType");
				// No export folder has been typed yet, so OK refuses with the first message.
				refusals[0] = Ok(dialog);
				Combo(dialog, "lstExportFolder").Text = "/tmp/export";
				TextEdit name = Ui.Find<TextEdit>(dialog, "txtDocumentName");
				name.Text = "{Batch name}_";
				// With the caret at the end, the menu appends the Customer placeholder, which the
				// sample shows as @Customer.
				name.SelectionStart = name.Text.Length;
				ClickMenu(dialog, "btnDocumentName", "popupMenuDocumentName", "Customer");
				sample = Ui.Find<LabelControl>(dialog, "txtSampleDocumentName").Text;
				// Per the expected samples, lower case changes only the extension, PDF to pdf.
				Ui.Find<CheckEdit>(dialog, "chkLower").Checked = true;
				lower = Ui.Find<LabelControl>(dialog, "txtSampleDocumentName").Text;
				// An unbalanced brace empties the sample, colours the name red and makes OK
				// refuse.
				name.Text = "{Batch name";
				invalidSample = Ui.Find<LabelControl>(dialog, "txtSampleDocumentName").Text;
				invalidColor = name.ForeColor;
				refusals[1] = Ok(dialog);
				Select(dialog, "lstFileType", "TIFF");
				// With TIFF chosen, the file type setup button is expected to be disabled.
				tiffSetup = Ui.Find<SimpleButton>(dialog, "btnFileType").Enabled;
			});
			Assert.Equal("Batch001_12345.PDF", opened);
			Assert.Equal("Make the PDF searchable?", Ui.Messages[0]);
			Assert.Equal("Batch001_@Customer.PDF", sample);
			Assert.Equal("Batch001_@Customer.pdf", lower);
			Assert.Equal(String.Empty, invalidSample);
			Assert.Equal(Color.Red, invalidColor);
			Assert.Equal(new[] { "Invalid export folder.", "Invalid Document name." }, refusals);
			Assert.False(tiffSetup);
		}

		[Fact]
		public void UploadImageIsOfferedWithSqlAndALookupAndNeedsAnImageField()
		{
			DatabaseExporter exporter = new DatabaseExporter();
			bool odbcUpload = true, sqlUpload = false;
			string refusal = null;
			Assert.True(Ui.Setup(exporter, dialog =>
			{
				RadioGroup upload = Ui.Find<RadioGroup>(dialog, "radUploadImage");
				Prepare(dialog);
				Ui.Find<CheckEdit>(dialog, "chkImageFile").Checked = true;
				Combo(dialog, "lstExportFolder").Text = "/tmp/export";
				Select(dialog, "lstRecordName", "id");
				// Over ODBC, the upload option stays disabled even with a lookup chosen.
				odbcUpload = upload.Properties.Items[1].Enabled;
				Ui.Find<RadioGroup>(dialog, "radDBType").SelectedIndex = 1;
				Ui.Find<TextEdit>(dialog, "txtSQLConnectString").Text = SqlConnectString;
				Ui.Click(dialog, "btnConnect");
				Select(dialog, "lstTable", "documents");
				Select(dialog, "lstRecordName", "id");
				Select(dialog, "lstRecordValue", "Invoice Number");
				// After the SQL connect with a lookup field and value, the upload option is
				// expected to be enabled.
				sqlUpload = upload.Properties.Items[1].Enabled;
				upload.SelectedIndex = 1;
				// Upload chosen without an image field gives the refusal.
				refusal = Ok(dialog);
				Select(dialog, "lstImage", "image");
				Assert.Null(Ok(dialog));
			}));
			Assert.False(odbcUpload);
			Assert.True(sqlUpload);
			Assert.Equal("Please select the field to hold the image data.", refusal);
			Assert.True(exporter.Settings.BaseSettings.UploadImage);
			Assert.Equal("image", exporter.Settings.BaseSettings.ImageField);
		}

		[Fact]
		public void AccessLinkChoiceIsSaved()
		{
			DatabaseExporter exporter = new DatabaseExporter();
			// The Ui timer runs this script once, on the access name dialog that btnAccessLink
			// opens, choosing index 3.
			Ui.Nested = dlg =>
			{
				Ui.Find<RadioGroup>(dlg, "radAccessName").SelectedIndex = 3;
				Ui.Click(dlg, "btnOK");
			};
			Assert.True(Ui.Setup(exporter, dialog =>
			{
				Prepare(dialog);
				Ui.Find<CheckEdit>(dialog, "chkImageFile").Checked = true;
				Combo(dialog, "lstExportFolder").Text = "/tmp/export";
				Ui.Find<DevExpress.XtraTab.XtraTabControl>(dialog, "tabControl").SelectedIndex = 1;
				Ui.Find<CheckEdit>(dialog, "chkAccessLink").Checked = true;
				Ui.Click(dialog, "btnAccessLink");
				Assert.Null(Ok(dialog));
			}));
			Assert.True(exporter.Settings.BaseSettings.UseAccessName);
			Assert.Equal(3, exporter.Settings.BaseSettings.AccessName);
		}

		[Fact]
		public void SavedSettingsComeBackInANewStartAndReconnect()
		{
			Converter pdf = (Converter)Program.Exporters[0];
			// Searchable is set before saving and reset before reloading, so the final assert
			// shows the reload restored it.
			pdf.Searchable = true;
			DatabaseExporter exporter = new DatabaseExporter();
			Assert.True(Ui.Setup(exporter, dialog =>
			{
				Prepare(dialog);
				Select(dialog, "lstRecordName", "id");
				Select(dialog, "lstRecordValue", "Invoice Number");
				Ui.Find<TextEdit>(dialog, "txtDateFormat").Text = "DD?MM?YYYY";
				Ui.Find<TextEdit>(dialog, "txtSQLConnectString").Text = SqlConnectString;
				Assert.Null(Ok(dialog));
			}));
			MemoryStream stream = new MemoryStream();
			exporter.SerializeSettings(stream);
			byte[] saved = stream.ToArray();
			// Neither the password (after the user name) nor the connect string is kept as typed
			string stored = Encoding.UTF8.GetString(saved);
			Assert.DoesNotContain("scan\u0004scan", stored);
			Assert.DoesNotContain(SqlConnectString, stored);

			pdf.Searchable = false;
			DatabaseExporter reloaded = new DatabaseExporter();
			reloaded.DeserializeSettings(new MemoryStream(saved));
			string[] shown = null;
			// The script leaves DialogResult unset, so Ui sets Cancel and Setup returns false,
			// discarding the changed date format.
			Assert.False(Ui.Setup(reloaded, dialog =>
			{
				shown = new[] { Combo(dialog, "lstDsn").Text, Combo(dialog, "lstTable").Text, Combo(dialog, "lstRecordName").Text,
					Combo(dialog, "lstRecordValue").Text, Combo(dialog, "lstFileType").Text, Ui.Find<TextEdit>(dialog, "txtDateFormat").Text,
					Combo(dialog, "lstTable").Enabled.ToString(), Ui.Find<TextEdit>(dialog, "txtSQLConnectString").Text };
				Ui.Find<TextEdit>(dialog, "txtDateFormat").Text = "MM?DD?YYYY";
			}));
			// True for the table list shows that opening with the reloaded settings reconnected.
			Assert.Equal(new[] { "ScanDb", "documents", "id", "Invoice Number", "PDF", "DD?MM?YYYY", "True", SqlConnectString }, shown);
			Assert.True(pdf.Searchable);
			Assert.Equal("DD?MM?YYYY", reloaded.Settings.BaseSettings.DateFormat);
		}

		[Fact]
		public void CopyThenPasteRestoresTheSettings()
		{
			bool pasteBefore = true;
			string[] pasted = null;
			string fileType = null;
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				// The clipboard holds plain text only, so Paste is expected to be disabled.
				Clipboard.SetText("other");
				Ui.Click(dialog, "btnSettings");
				pasteBefore = Ui.Get<BarButtonItem>(dialog, "mnuPaste").Enabled;
				Ui.Get<PopupMenu>(dialog, "popupMenuSettings").Close();
				Prepare(dialog);
				Select(dialog, "lstRecordName", "id");
				Ui.Find<TextEdit>(dialog, "txtDocumentName").Text = "{Batch name}_{@Customer}";
				ClickMenu(dialog, "btnSettings", "popupMenuSettings", "Copy");
				Ui.Find<TextEdit>(dialog, "txtDocumentName").Text = "changed";
				// Both fields are changed after Copy so that Paste must restore them.
				Ui.Find<TextEdit>(dialog, "txtUserName").Text = "changed";
				ClickMenu(dialog, "btnSettings", "popupMenuSettings", "Paste");
				while (Ui.Get<Timer>(dialog, "timerLoadConnect").Enabled) Application.DoEvents();
				pasted = new[] { Ui.Find<TextEdit>(dialog, "txtDocumentName").Text, Ui.Find<TextEdit>(dialog, "txtUserName").Text,
					Combo(dialog, "lstTable").Text, Combo(dialog, "lstRecordName").Text, Combo(dialog, "lstTable").Enabled.ToString() };

				// Settings of a file type that isn't installed: pasted with none, Copy refused, the Access link still set up
				DbSettings other = (DbSettings)GALRANIA.Common.Utilities.FromClipboard(new DbSettings());
				other.BaseSettings.FileType = Guid.NewGuid();
				GALRANIA.Common.Utilities.ToClipboard(other);
				ClickMenu(dialog, "btnSettings", "popupMenuSettings", "Paste");
				while (Ui.Get<Timer>(dialog, "timerLoadConnect").Enabled) Application.DoEvents();
				fileType = Combo(dialog, "lstFileType").Text;
				// This Copy is refused, giving the single message.
				ClickMenu(dialog, "btnSettings", "popupMenuSettings", "Copy");
				Ui.Find<CheckEdit>(dialog, "chkImageFile").Checked = true;
				Ui.Find<DevExpress.XtraTab.XtraTabControl>(dialog, "tabControl").SelectedIndex = 1;
				Ui.Find<CheckEdit>(dialog, "chkAccessLink").Checked = true;
				// The access dialog is cancelled; Nested being null at the end shows that it was
				// opened.
				Ui.Nested = dlg => Ui.Click(dlg, "btnCancel");
				Ui.Click(dialog, "btnAccessLink");
			});
			Assert.False(pasteBefore);
			Assert.Equal(new[] { "{Batch name}_{@Customer}", "scan", "documents", "id", "True" }, pasted);
			Assert.Equal(String.Empty, fileType);
			Assert.Single(Ui.Messages);
			Assert.Null(Ui.Nested);
		}

		[Fact]
		public void ActivationIsRefusedByTheLicenceServer()
		{
			string caption = null;
			// Enters a code, asks for activation, then cancels the activation dialog.
			Ui.Nested = dlg =>
			{
				Ui.Find<TextEdit>(dlg, "txtActivationCode").Text = "ABCD-1234";
				Ui.Click(dlg, "btnActivate");
				Ui.Click(dlg, "btnCancel");
			};
			Ui.Setup(new DatabaseExporter(), dialog =>
			{
				Ui.Click(dialog, "btnActivate");
				caption = dialog.Text;
			}, true);
			// The single message must say the code is not valid, and the caption must stay in
			// demonstration mode.
			Assert.Contains("not valid", Ui.Messages.Single());
			Assert.EndsWith(" - Demonstration mode", caption);
		}
	}
}
