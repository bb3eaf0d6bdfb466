using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
	public static class EvaluateText
	{
		// Puts the item's token (its Tag) in place of the text box's selection, the caret after it
		public static void UpdateText(TextEdit textEdit, BarItem item)
		{
			string token = item.Tag as string ?? String.Empty;
			int start = textEdit.SelectionStart;
			textEdit.Text = textEdit.Text.Remove(start, textEdit.SelectionLength).Insert(start, token);
			textEdit.Focus();
			textEdit.SelectionStart = start + token.Length;
			textEdit.SelectionLength = 0;
		}

		// Adds a menu item that shows the caption and holds the token
		internal static BarItemLink AddItem(PopupMenu menu, ItemClickEventHandler handler, string caption, string token)
		{
			BarButtonItem item = new BarButtonItem(menu.Manager, caption) { Tag = token };
			item.ItemClick += handler;
			return menu.AddItem(item);
		}
	}
}
