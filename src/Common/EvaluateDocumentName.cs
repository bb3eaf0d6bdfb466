using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DevExpress.XtraBars;

namespace GALRANIA.Common
{
	// The placeholders of a document name. The settings store fixed keys such as {$BatchName};
	// the text box shows readable names such as {Batch name}. An index field is {@Label} in both.
	public class EvaluateDocumentName
	{
		public static readonly EvaluateDocumentName Instance = new EvaluateDocumentName();

		// The default document name, in stored form
		public const string DefaultDocumentName = "{$BatchName}_{$DocumentNumber}";

		// Stored form, shown form; Evaluate gives their values in this order
		private static readonly string[,] s_Placeholders =
		{
			{ "{$BatchName}", "{Batch name}" },
			{ "{$ExportDate}", "{Export date}" },
			{ "{$ExportTime}", "{Export time}" },
			{ "{$CurrentDate}", "{Current date}" },
			{ "{$CurrentTime}", "{Current time}" },
			{ "{$DocumentNumber}", "{Document number}" },
			{ "{$PageCount}", "{Page count}" },
			{ "{$OriginalFileName}", "{Original file name}" }
		};

		// The characters that a Windows file name can't hold
		private const string InvalidCharacters = "\\/:*?\"<>|";

		private List<string> m_IndexFieldNames = new List<string>();

		private EvaluateDocumentName()
		{
		}

		// Fills the menu with the placeholders in shown form and keeps the index field names for Evaluate
		public void UpdateMenu(PopupMenu menu, ItemClickEventHandler handler, List<string> indexFieldNames)
		{
			m_IndexFieldNames = new List<string>(indexFieldNames);
			menu.ItemLinks.Clear();
			for (int i = 0; i < s_Placeholders.GetLength(0); i++)
			{
				string shown = s_Placeholders[i, 1];
				EvaluateText.AddItem(menu, handler, shown.Substring(1, shown.Length - 2), shown);
			}
			for (int i = 0; i < m_IndexFieldNames.Count; i++)
				EvaluateText.AddItem(menu, handler, m_IndexFieldNames[i], "{@" + m_IndexFieldNames[i] + "}").BeginGroup = (0 == i);
		}

		// The stored form of the shown text
		public string Normalize(string text)
		{
			for (int i = 0; i < s_Placeholders.GetLength(0); i++)
				text = text.Replace(s_Placeholders[i, 1], s_Placeholders[i, 0]);
			return text;
		}

		// The shown form of the stored text
		public string Localize(string text)
		{
			for (int i = 0; i < s_Placeholders.GetLength(0); i++)
				text = text.Replace(s_Placeholders[i, 0], s_Placeholders[i, 1]);
			return text;
		}

		// The document name: each placeholder of the stored text replaced by its value, dates as yyyyMMdd
		// and times as HHmmss, {@Label} by the value at that index field's place. Throws on an unknown
		// placeholder, an unmatched brace, or a result that is no valid file name.
		public string Evaluate(string documentName, string batchName, DateTime exportDate, int documentNumber, int pageCount,
			DateTime now, List<string> indexFieldValues, string originalFileName)
		{
			string[] values =
			{
				batchName,
				exportDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
				exportDate.ToString("HHmmss", CultureInfo.InvariantCulture),
				now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
				now.ToString("HHmmss", CultureInfo.InvariantCulture),
				documentNumber.ToString(CultureInfo.InvariantCulture),
				pageCount.ToString(CultureInfo.InvariantCulture),
				originalFileName
			};
			StringBuilder result = new StringBuilder();
			int i = 0;
			while (i < documentName.Length)
			{
				if ('}' == documentName[i]) throw new Exception("Unexpected '}' in the document name.");
				if ('{' != documentName[i])
				{
					result.Append(documentName[i++]);
					continue;
				}
				int end = documentName.IndexOf('}', i);
				if (-1 == end) throw new Exception("Missing '}' in the document name.");
				result.Append(Value(documentName.Substring(i, end - i + 1), values, indexFieldValues));
				i = end + 1;
			}
			if (-1 != result.ToString().IndexOfAny(InvalidCharacters.ToCharArray()))
				throw new Exception(String.Format("Invalid character in the document name: {0}", result));
			return result.ToString();
		}

		private string Value(string placeholder, string[] values, List<string> indexFieldValues)
		{
			for (int i = 0; i < s_Placeholders.GetLength(0); i++)
			{
				if (placeholder == s_Placeholders[i, 0]) return values[i];
			}
			int index = placeholder.StartsWith("{@") ? m_IndexFieldNames.IndexOf(placeholder.Substring(2, placeholder.Length - 3)) : -1;
			if (-1 == index || index >= indexFieldValues.Count)
				throw new Exception(String.Format("Unknown placeholder in the document name: {0}", placeholder));
			return indexFieldValues[index];
		}
	}
}
