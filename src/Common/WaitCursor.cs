using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	// Shows the wait cursor over a control until closed or disposed
	public class WaitCursor : IDisposable
	{
		private Control m_Control;
		private readonly Cursor m_Cursor;

		public WaitCursor(Control control)
		{
			m_Control = control;
			m_Cursor = control.Cursor;
			control.Cursor = Cursors.WaitCursor;
			Cursor.Current = Cursors.WaitCursor;
		}

		// Restores the control's own cursor
		public void Close()
		{
			if (null == m_Control) return;
			m_Control.Cursor = m_Cursor;
			Cursor.Current = Cursors.Default;
			m_Control = null;
		}

		public void Dispose()
		{
			Close();
		}
	}
}
