/*
 * Checks two rules under the jobs. Document name templates must survive normalizing and localizing
 * back unchanged, evaluate into file names, and throw when malformed. Saved settings whose first
 * byte differs or that are one byte short must reload as defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CB_Database_3._3;
using DevExpress.XtraBars;
using GALRANIA.Common;
using Xunit;

namespace CB_Database.Tests
{
	/// <summary>The rules that the jobs rest on: document names and stored settings.</summary>
	public class RuleTests
	{
		private static string Evaluate(string shown)
		{
			// The index field names are loaded into the menu before evaluating; the test expects
			// {@Customer} to take ACME, the second value, because Customer is the second name.
			EvaluateDocumentName.Instance.UpdateMenu(new PopupMenu { Manager = new BarManager() }, null, new List<string> { "Invoice Number", "Customer" });
			return EvaluateDocumentName.Instance.Evaluate(EvaluateDocumentName.Instance.Normalize(shown), "Batch7", new DateTime(2024, 3, 5, 7, 8, 9),
				12, 3, new DateTime(2025, 1, 2, 10, 11, 12), new List<string> { "INV-1", "ACME" }, "scan.tif");
		}

		[Fact]
		public void DocumentNamePlaceholdersTakeTheirValues()
		{
			string shown = "{Batch name}-{Export date}{Export time}-{Current date}{Current time}-{Document number}-{Page count}-{Original file name}-{@Customer}";
			Assert.Equal(shown, EvaluateDocumentName.Instance.Localize(EvaluateDocumentName.Instance.Normalize(shown)));
			// Dates become digits with no separators: 2024-03-05 07:08:09 gives 20240305070809,
			// followed by document number 12, page count 3 and the original file name.
			Assert.Equal("Batch7-20240305070809-20250102101112-12-3-scan.tif-ACME", Evaluate(shown));
		}

		/// <summary>
		/// The cases are unbalanced braces, an unknown placeholder, an index field absent from the
		/// menu, and a colon between placeholders.
		/// </summary>
		[Theory]
		[InlineData("{Batch name")]
		[InlineData("Batch name}")]
		[InlineData("{Batch}")]
		[InlineData("{@Date}")]
		[InlineData("{Batch name}:{@Customer}")]
		public void InvalidDocumentNamesAreRefused(string shown)
		{
			Assert.ThrowsAny<Exception>(() => Evaluate(shown));
		}

		[Fact]
		public void SettingsOfAnotherVersionOrCutShortGiveTheDefaults()
		{
			DatabaseExporter exporter = new DatabaseExporter();
			exporter.Settings.BaseSettings.Dsn = "ScanDb";
			MemoryStream stream = new MemoryStream();
			exporter.SerializeSettings(stream);
			byte[] saved = stream.ToArray();
			byte[] cut = new byte[saved.Length - 1];
			Array.Copy(saved, cut, cut.Length);
			// The full copy keeps its length but its first byte becomes 1.
			saved[0] = 1;
			foreach (byte[] data in new[] { saved, cut })
			{
				DatabaseExporter reloaded = new DatabaseExporter();
				reloaded.DeserializeSettings(new MemoryStream(data));
				// Both inputs must leave the DSN at its empty default rather than ScanDb.
				Assert.Equal(String.Empty, reloaded.Settings.BaseSettings.Dsn);
			}
		}
	}
}
