// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.ComboBoxEdit), written from
// the plug-in's calls. A drop-down ComboBox shows the state kept here: the text, which may be a
// value that is not among the items, and the selected item. Properties.Items is the list of items.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ComboBoxEdit : ComboBox
	{
		private string m_Text = String.Empty;
		private object m_Item;
		private bool m_Syncing;

		public ComboBoxEdit()
		{
			Properties.Owner = this;
			Properties.Items.Changed += OnItemsChanged;
		}

		public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return m_Item ?? m_Text; }
			set { SelectedItem = value; }
		}

		// Setting the text selects the item that shows it, if any
		public override string Text
		{
			get { return m_Text; }
			set
			{
				if (m_Syncing) base.Text = value;
				else Select(((0 <= SelectedIndex) && (ItemText(SelectedIndex) == value)) ? SelectedIndex : IndexOfText(value), value ?? String.Empty);
			}
		}

		public override int SelectedIndex
		{
			get
			{
				for (int i = 0; (null != m_Item) && (i < Properties.Items.Count); i++)
				{
					if (ReferenceEquals(Properties.Items[i], m_Item)) return i;
				}
				return -1;
			}
			set
			{
				if (m_Syncing) base.SelectedIndex = value;
				else Select(value, (0 <= value) ? ItemText(value) : String.Empty);
			}
		}

		public new object SelectedItem
		{
			get { return m_Item; }
			set
			{
				int index = Properties.Items.IndexOf(value);
				Select(index, (0 <= index) ? ItemText(index) : Convert.ToString(value));
			}
		}

		private string ItemText(int index)
		{
			return Convert.ToString(Properties.Items[index]);
		}

		private int IndexOfText(string text)
		{
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				if (ItemText(i) == text) return i;
			}
			return -1;
		}

		private void Select(int index, string text)
		{
			int oldIndex = SelectedIndex;
			bool textChanged = (text != m_Text);
			m_Item = (0 <= index) ? Properties.Items[index] : null;
			m_Text = text;
			Display();
			if (textChanged) base.OnTextChanged(EventArgs.Empty);
			if (oldIndex != index) base.OnSelectedIndexChanged(EventArgs.Empty);
			if (textChanged || (oldIndex != index)) EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		// Puts the state in the ComboBox
		private void Display()
		{
			m_Syncing = true;
			try
			{
				base.SelectedIndex = SelectedIndex;
				base.Text = m_Text;
			}
			finally
			{
				m_Syncing = false;
			}
		}

		// The selected item stays selected while it is among the items; the text stays
		private void OnItemsChanged()
		{
			if (0 > SelectedIndex) m_Item = null;
			m_Syncing = true;
			try
			{
				BeginUpdate();
				base.Items.Clear();
				foreach (object item in Properties.Items) base.Items.Add(item);
				EndUpdate();
			}
			finally
			{
				m_Syncing = false;
			}
			Display();
		}

		// The user picked an item or typed
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!m_Syncing) SelectedIndex = base.SelectedIndex;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (m_Syncing) return;
			if ((TextEditStyles.DisableTextEditor != Properties.TextEditStyle) || ((0 <= base.SelectedIndex) && (ItemText(base.SelectedIndex) == base.Text)))
				Text = base.Text;
			else Display();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			e.Handled = (TextEditStyles.DisableTextEditor == Properties.TextEditStyle);
			base.OnKeyPress(e);
		}
	}
}
