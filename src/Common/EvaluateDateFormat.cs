using System.Collections.Generic;
using DevExpress.XtraBars;

namespace GALRANIA.Common
{
	// The tokens of a date format: DD, MM, YYYY, HH, mm, ss and ? for any one character
	public class EvaluateDateFormat
	{
		public static readonly EvaluateDateFormat Instance = new EvaluateDateFormat();

		private static readonly string[,] s_Tokens =
		{
			{ "DD", "Day (DD)" },
			{ "MM", "Month (MM)" },
			{ "YYYY", "Year (YYYY)" },
			{ "HH", "Hour (HH)" },
			{ "mm", "Minute (mm)" },
			{ "ss", "Second (ss)" },
			{ "?", "Any character (?)" }
		};

		private EvaluateDateFormat()
		{
		}

		// Fills the menu with the tokens; the index fields play no part in a date format
		public void UpdateMenu(PopupMenu menu, ItemClickEventHandler handler, List<string> indexFieldNames)
		{
			menu.ItemLinks.Clear();
			for (int i = 0; i < s_Tokens.GetLength(0); i++)
				EvaluateText.AddItem(menu, handler, s_Tokens[i, 1], s_Tokens[i, 0]);
		}
	}
}
