using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	public static class Utilities
	{
		// The release data's key of the export date
		public const string ExportDateKey = "ExportDate";

		// The version of the type's assembly as major.minor, e.g. "3.3"
		public static string GetAssemblyVersion(Type type)
		{
			return type.Assembly.GetName().Version.ToString(2);
		}

		// The export date of the release data (invariant or round-trip form), else now
		public static DateTime ExportDate(IDictionary<string, string> releaseData)
		{
			string value;
			DateTime exportDate;
			if (null != releaseData && releaseData.TryGetValue(ExportDateKey, out value) &&
				DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out exportDate))
				return exportDate;
			return DateTime.Now;
		}

		// The clipboard holds the data as text: "{TypeId} Label Base64", which survives any clipboard
		public static void ToClipboard(ISerializable data)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				data.Serialize(new Serializer(memoryStream));
				Clipboard.SetText(String.Format("{0} {1} {2}", data.TypeId.ToString("B"), data.Label, Convert.ToBase64String(memoryStream.ToArray())));
			}
		}

		// Reads the clipboard's data into the target; null unless the clipboard holds data of the target's type
		public static ISerializable FromClipboard(ISerializable target)
		{
			string text = Clipboard.ContainsText() ? Clipboard.GetText() : String.Empty;
			if (!text.StartsWith(target.TypeId.ToString("B") + " ", StringComparison.OrdinalIgnoreCase)) return null;
			try
			{
				using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(text.Substring(text.LastIndexOf(' ') + 1))))
				{
					return target.Deserialize(new Deserializer(memoryStream));
				}
			}
			catch (FormatException)
			{
				return null;
			}
		}
	}
}
