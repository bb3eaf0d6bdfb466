// Stand-in for the DevExpress WinForms controls (DevExpress.XtraBars): the bar manager, its items and
// the popup menu, written from the plug-in's calls. A popup menu is a ContextMenuStrip that shows its
// item links when ShowPopup is called, after BeforePopup; a click raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	/// <summary>
	/// Item links are kept in a list, added one at a time or from persist infos with their group
	/// flags. Each ShowPopup clears and rebuilds the strip, so items reflect Caption and Enabled as
	/// they are then; a group start gets a separator unless it comes first. The bar manager only
	/// holds its lists.
	/// </summary>
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	public class BarManager : Component, ISupportInitialize
	{
		public BarManager()
		{
		}

		public BarManager(IContainer container)
		{
			container.Add(this);
		}

		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public Control Form { get; set; }
		public int MaxItemId { get; set; }
		public ToolTipController ToolTipController { get; set; }

		// The links are made when they are added
		public void ForceLinkCreate()
		{
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class BarDockControl : Control
	{
		public BarManager Manager { get; set; }
	}

	public class BarItem
	{
		public string Caption { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;

		public event ItemClickEventHandler ItemClick;

		internal void OnItemClick(BarItemLink link)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
		}
	}

	public class BarButtonItem : BarItem
	{
		public BarButtonItem()
		{
		}

		public BarButtonItem(BarManager manager, string caption)
		{
			Caption = caption;
			manager?.Items.Add(this);
		}
	}

	public class BarItemLink
	{
		internal BarItemLink(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
	}

	public class LinksInfo
	{
		private readonly PopupMenu m_Menu;

		internal LinksInfo(PopupMenu menu)
		{
			m_Menu = menu;
		}

		public void AddRange(LinkPersistInfo[] links)
		{
			foreach (LinkPersistInfo link in links) m_Menu.AddItem(link.Item).BeginGroup = link.BeginGroup;
		}
	}

	public class PopupMenu : ContextMenuStrip, ISupportInitialize
	{
		public PopupMenu()
		{
			LinksPersistInfo = new LinksInfo(this);
		}

		public PopupMenu(IContainer container) : base(container)
		{
			LinksPersistInfo = new LinksInfo(this);
		}

		public BarManager Manager { get; set; }
		public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
		public LinksInfo LinksPersistInfo { get; }

		public event CancelEventHandler BeforePopup;

		public BarItemLink AddItem(BarItem item)
		{
			BarItemLink link = new BarItemLink(item);
			ItemLinks.Add(link);
			return link;
		}

		// The menu items are made from the links, as they are when the menu shows
		public void ShowPopup(Point point)
		{
			CancelEventArgs e = new CancelEventArgs();
			BeforePopup?.Invoke(this, e);
			if (e.Cancel) return;
			Items.Clear();
			foreach (BarItemLink link in ItemLinks)
			{
				if (link.BeginGroup && (0 < Items.Count)) Items.Add(new ToolStripSeparator());
				ToolStripMenuItem menuItem = new ToolStripMenuItem(link.Item.Caption) { Enabled = link.Item.Enabled };
				menuItem.Click += delegate
				{
					if (!menuItem.Enabled) return;
					Close();
					link.Item.OnItemClick(link);
				};
				Items.Add(menuItem);
			}
			Show(point);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
