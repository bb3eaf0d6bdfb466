// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors): each editor is a thin
// subclass of the nearest System.Windows.Forms control, written from the plug-in's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { None, Default, Horizontal, Vertical }

	public class XtraForm : Form
	{
		public XtraForm()
		{
			IconOptions = new FormIconOptions(this);
		}

		public FormIconOptions IconOptions { get; }
	}

	public class FormIconOptions
	{
		private readonly Form m_Form;

		internal FormIconOptions(Form form)
		{
			m_Form = form;
		}

		public bool ShowIcon
		{
			get { return m_Form.ShowIcon; }
			set { m_Form.ShowIcon = value; }
		}
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK,
			MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			// This stub shows the plain Windows message box, while DevExpress's XtraMessageBox
			// shows its own skinned dialog.
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		private bool m_ShowCaption = true;

		// Without its caption the group is a plain frame
		public bool ShowCaption
		{
			get { return m_ShowCaption; }
			set { m_ShowCaption = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_ShowCaption) base.OnPaint(e);
			else ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		private BorderStyles m_BorderStyle;

		public PanelControl()
		{
			base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set
			{
				m_BorderStyle = value;
				base.BorderStyle = (BorderStyles.NoBorder == value) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class LabelControl : Label
	{
		private LabelAutoSizeMode m_AutoSizeMode = LabelAutoSizeMode.Default;

		public LabelControl()
		{
			AutoSize = true;
		}

		// Vertical keeps the width and wraps the text
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_AutoSizeMode; }
			set { m_AutoSizeMode = value; AutoSize = (LabelAutoSizeMode.Default == value) || (LabelAutoSizeMode.Horizontal == value); }
		}
	}

	public class SimpleButton : Button
	{
	}

	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties = new RepositoryItemTextEdit { Owner = this };
		}

		public RepositoryItemTextEdit Properties { get; }

		/// <summary>
		/// Here EditValue is always the text: a value that is set is turned into a string and read
		/// back as one. DevExpress's TextEdit keeps the object that was set, such as a number.
		/// </summary>
		public object EditValue
		{
			get { return Text; }
			set { Text = Convert.ToString(value); }
		}

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, e);
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit { Owner = this };
		}

		public RepositoryItemCheckEdit Properties { get; }
	}

	// A radio button per item, each in the middle of its share of the height
	public class RadioGroup : Panel
	{
		private int m_SelectedIndex = -1;

		public RadioGroup()
		{
			Properties = new RepositoryItemRadioGroup { Owner = this };
			Properties.Items.m_Owner = this;
		}

		public RepositoryItemRadioGroup Properties { get; }

		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				if (value == m_SelectedIndex) return;
				m_SelectedIndex = value;
				for (int i = 0; i < Properties.Items.Count; i++) Properties.Items[i].m_Button.Checked = (i == value);
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal void AddButton(RadioGroupItem item, int index)
		{
			RadioButton button = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled };
			item.m_Button = button;
			button.CheckedChanged += delegate
			{
				if (button.Checked) SelectedIndex = Properties.Items.IndexOf(item);
			};
			Controls.Add(button);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int count = Properties.Items.Count;
			for (int i = 0; i < count; i++)
			{
				RadioButton button = Properties.Items[i].m_Button;
				button.Location = new Point(2, (2 * i + 1) * Height / (2 * count) - button.Height / 2);
			}
		}
	}

	public class PictureEdit : PictureBox
	{
		private string m_ToolTip;
		private SuperToolTip m_SuperTip;
		private ToolTipController m_ToolTipController;

		public PictureEdit()
		{
			Properties = new RepositoryItemPictureEdit { Owner = this };
			SizeMode = PictureBoxSizeMode.CenterImage;
		}

		public RepositoryItemPictureEdit Properties { get; }

		// An Image, or the bytes of one
		public object EditValue
		{
			get { return Image; }
			set { Image = value as Image ?? ((value is byte[] bytes) ? Image.FromStream(new MemoryStream(bytes)) : null); }
		}

		public string ToolTip
		{
			get { return m_ToolTip; }
			set { m_ToolTip = value; UpdateToolTip(); }
		}

		public SuperToolTip SuperTip
		{
			get { return m_SuperTip; }
			set { m_SuperTip = value; UpdateToolTip(); }
		}

		public ToolTipController ToolTipController
		{
			get { return m_ToolTipController; }
			set { m_ToolTipController = value; UpdateToolTip(); }
		}

		private void UpdateToolTip()
		{
			if (null != m_ToolTipController) m_ToolTipController.m_ToolTip.SetToolTip(this, (null != m_SuperTip) ? m_SuperTip.Text : m_ToolTip);
		}
	}
}
