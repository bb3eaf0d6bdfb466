// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTreeList), written from the plug-in's
// calls: a flat list of nodes shown by a DataGridView, a row per node. A column with a ColumnEdit
// (RepositoryItemComboBox) is edited by picking from its items; a column that is not editable is read-only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum DrawFocusRectStyle { None, RowFocus }

	public class TreeListOptionsView
	{
		/// <summary>
		/// These options are only stored, and the grid does not read them. DevExpress's TreeList
		/// uses them to draw the focus rectangle, the indicator column and the root lines.
		/// </summary>
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public bool ShowIndicator { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
	}

	public class TreeListOptionsFind
	{
		public bool AllowIncrementalSearch { get; set; }
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
	}

	public class TreeList : DataGridView, ISupportInitialize
	{
		private bool m_Updating;

		public TreeList()
		{
			Nodes = new TreeListNodes(this);
			AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			EditMode = DataGridViewEditMode.EditOnEnter;
			BackgroundColor = SystemColors.Window;
			DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// A pick in a cell's combo box is the node's value at once
			CurrentCellDirtyStateChanged += delegate { if (IsCurrentCellDirty) CommitEdit(DataGridViewDataErrorContexts.Commit); };
			CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
			{
				if (!m_Updating && (0 <= e.RowIndex) && (0 <= e.ColumnIndex))
					Nodes[e.RowIndex].m_Values[e.ColumnIndex] = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			};
		}

		public new List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public TreeListNodes Nodes { get; }
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

		// The nodes are a flat list: the parent is not used
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			// DevExpress's TreeList adds the node as a child of the node with that ID, or at the
			// root for -1.
			CreateColumns();
			object[] values = (object[])nodeData;
			TreeListNode node = new TreeListNode(this, new object[Columns.Count]);
			Array.Copy(values, node.m_Values, Math.Min(values.Length, Columns.Count));
			node.m_Row = Rows[Rows.Add()];
			for (int i = 0; i < Columns.Count; i++)
			{
				if (Columns[i].ColumnEdit is RepositoryItemComboBox combo)
					((DataGridViewComboBoxCell)node.m_Row.Cells[i]).Items.AddRange(combo.Items.Cast<object>().ToArray());
				ShowValue(node, i);
			}
			Nodes.m_Nodes.Add(node);
			return node;
		}

		public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
		{
			int column = IndexOfColumn(fieldName);
			return Nodes.Cast<TreeListNode>().FirstOrDefault(node => Equals(cellValue, node.m_Values[column]));
		}

		// A column, or its field name
		internal int IndexOfColumn(object columnId)
		{
			return (columnId is TreeListColumn column) ? Columns.IndexOf(column) : Columns.FindIndex(c => c.FieldName == (string)columnId);
		}

		// A value that is not among a combo box cell's items is added to them, to show
		internal void ShowValue(TreeListNode node, int column)
		{
			object value = node.m_Values[column];
			m_Updating = true;
			if (node.m_Row.Cells[column] is DataGridViewComboBoxCell cell)
			{
				if ((null != value) && !cell.Items.Contains(value)) cell.Items.Add(value);
				cell.Value = value;
			}
			else node.m_Row.Cells[column].Value = Convert.ToString(value);
			m_Updating = false;
		}

		private void CreateColumns()
		{
			if (0 < base.Columns.Count) return;
			// Every column gets a grid column, in list order, whatever its Visible and
			// VisibleIndex say. DevExpress's TreeList hides a column whose Visible is false.
			foreach (TreeListColumn column in Columns)
			{
				DataGridViewColumn gridColumn = (column.ColumnEdit is RepositoryItemComboBox) ? new DataGridViewComboBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				gridColumn.Name = column.Name;
				gridColumn.HeaderText = column.Caption;
				// Width is used here as a relative fill weight, while in DevExpress it is the
				// width in pixels.
				gridColumn.FillWeight = Math.Max(1, column.Width);
				gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
				gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
				gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				base.Columns.Add(gridColumn);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			CreateColumns();
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public int MinWidth { get; set; }
		public int Width { get; set; } = 75;
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
	}

	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool ReadOnly { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNodes : IEnumerable
	{
		private readonly TreeList m_TreeList;
		internal readonly List<TreeListNode> m_Nodes = new List<TreeListNode>();

		internal TreeListNodes(TreeList treeList)
		{
			m_TreeList = treeList;
		}

		public int Count
		{
			get { return m_Nodes.Count; }
		}

		public TreeListNode this[int index]
		{
			get { return m_Nodes[index]; }
		}

		public void Clear()
		{
			m_Nodes.Clear();
			m_TreeList.Rows.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Nodes.GetEnumerator();
		}
	}

	public class TreeListNode
	{
		internal readonly object[] m_Values;
		internal DataGridViewRow m_Row;

		internal TreeListNode(TreeList treeList, object[] values)
		{
			TreeList = treeList;
			m_Values = values;
		}

		public TreeList TreeList { get; }

		// The column, or its field name
		public object GetValue(object columnId)
		{
			return m_Values[TreeList.IndexOfColumn(columnId)];
		}

		public void SetValue(object columnId, object value)
		{
			int column = TreeList.IndexOfColumn(columnId);
			m_Values[column] = value;
			TreeList.ShowValue(this, column);
		}
	}
}
