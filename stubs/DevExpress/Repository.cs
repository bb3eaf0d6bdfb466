// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Repository, .Controls, .Mask):
// the editors' Properties objects, written from the plug-in's calls. A setting that shows is passed
// on to the editor that owns it; style-only settings are plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		internal Control m_Owner;

		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		internal Control Owner
		{
			set { m_Owner = Appearance.m_Owner = value; }
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private char m_PasswordChar;
		private bool m_ReadOnly;

		public MaskProperties Mask { get; } = new MaskProperties();

		public char PasswordChar
		{
			get { return m_PasswordChar; }
			set { m_PasswordChar = value; if (m_Owner is TextBox box) box.PasswordChar = value; }
		}

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; if (m_Owner is TextBox box) box.ReadOnly = value; }
		}
	}

	public class RepositoryItemComboBox : RepositoryItemTextEdit
	{
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		/// <summary>
		/// Buttons and DropDownRows are only stored, and no editor here reads them. In DevExpress
		/// they set the editor's buttons and how many rows the drop-down list shows.
		/// </summary>
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public int DropDownRows { get; set; } = 7;
		public TextEditStyles TextEditStyle { get; set; }

		public bool Sorted
		{
			get { return Items.m_Sorted; }
			set { Items.m_Sorted = value; Items.OnChanged(); }
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public string Caption
		{
			get { return m_Owner.Text; }
			set { m_Owner.Text = value; }
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public bool AllowFocused { get; set; } = true;
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple }

	public enum ButtonPredefines { Combo }

	public enum TextEditStyles { Standard, DisableTextEditor }

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; }
	}

	// A combo box's items; Contains, IndexOf and Remove compare with the items' own Equals
	public class ComboBoxItemCollection : IEnumerable
	{
		private readonly List<object> m_Items = new List<object>();
		internal bool m_Sorted;
		internal event Action Changed;

		public int Count
		{
			get { return m_Items.Count; }
		}

		public object this[int index]
		{
			get { return m_Items[index]; }
		}

		public void Add(object item)
		{
			m_Items.Add(item);
			OnChanged();
		}

		public void AddRange(IEnumerable items)
		{
			m_Items.AddRange(items.Cast<object>().ToList());
			OnChanged();
		}

		public void Insert(int index, object item)
		{
			m_Items.Insert(index, item);
			OnChanged();
		}

		public void Remove(object item)
		{
			int index = IndexOf(item);
			if (0 > index) return;
			m_Items.RemoveAt(index);
			OnChanged();
		}

		public void Clear()
		{
			m_Items.Clear();
			OnChanged();
		}

		public int IndexOf(object item)
		{
			for (int i = 0; i < m_Items.Count; i++)
			{
				if (Equals(m_Items[i], item)) return i;
			}
			return -1;
		}

		public bool Contains(object item)
		{
			return 0 <= IndexOf(item);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}

		internal void OnChanged()
		{
			if (m_Sorted) m_Items.Sort((x, y) => String.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture));
			Changed?.Invoke();
		}
	}

	public class RadioGroupItem
	{
		private bool m_Enabled = true;
		internal RadioButton m_Button;

		public RadioGroupItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; }
		public string Description { get; }

		// Disables the item's button at once
		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; if (null != m_Button) m_Button.Enabled = value; }
		}
	}

	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		internal RadioGroup m_Owner;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items) Add(item);
		}

		protected override void InsertItem(int index, RadioGroupItem item)
		{
			base.InsertItem(index, item);
			m_Owner?.AddButton(item, index);
		}
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric }

	public class MaskProperties
	{
		/// <summary>
		/// EditMask and MaskType are only stored, and no editor here reads them. In DevExpress, a
		/// Numeric mask makes the editor accept only numbers.
		/// </summary>
		public string EditMask { get; set; }
		public MaskType MaskType { get; set; }
	}
}
