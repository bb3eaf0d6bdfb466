// Stand-in for the DevExpress WinForms controls (DevExpress.Utils): appearance and tool tips,
// written from the plug-in's calls. The tool tips are shown by a System.Windows.Forms.ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	/// <summary>
	/// Setting a colour copies it at once to the owning control when one is set; a super tool tip's
	/// text is its items' texts joined by line breaks.
	/// </summary>
	public enum HorzAlignment { Default, Near, Center, Far }

	public class AppearanceObject
	{
		internal Control m_Owner;
		private Color m_ForeColor;
		private Color m_BackColor;

		// The colours are shown by the editor that owns them
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; if (null != m_Owner) m_Owner.ForeColor = value; }
		}

		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; if (null != m_Owner) m_Owner.BackColor = value; }
		}

		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class ToolTipController : Component
	{
		internal readonly ToolTip m_ToolTip = new ToolTip();

		public ToolTipController()
		{
		}

		public ToolTipController(IContainer container)
		{
			container.Add(this);
		}

		public int AutoPopDelay
		{
			get { return m_ToolTip.AutoPopDelay; }
			set { m_ToolTip.AutoPopDelay = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) m_ToolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	public class SuperToolTip
	{
		public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

		internal string Text
		{
			get { return String.Join(Environment.NewLine, Items.Select(item => item.Text)); }
		}
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
	}
}
