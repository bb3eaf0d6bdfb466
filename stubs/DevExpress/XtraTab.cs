// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTab): a TabControl and its pages,
// written from the plug-in's calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		// A page that is not added yet is not selected
		public XtraTabPage SelectedTabPage
		{
			get { return (XtraTabPage)SelectedTab; }
			set { if (TabPages.Contains(value)) SelectedTab = value; }
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class XtraTabPage : TabPage
	{
	}
}
