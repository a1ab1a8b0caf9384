/*
 * Split cell dialog exposing the column and row counts, bounded by its numeric controls to 1–64
 * columns and 1–12 rows.
 */
using System.Windows.Forms;

namespace MessageComposition.Dialogs
{
	public partial class CDlgSplitCells : Form
	{
		public CDlgSplitCells()
		{
			InitializeComponent();
		}

		public decimal Columns
		{
			get { return m_wndNumericColumns.Value; }
			set { m_wndNumericColumns.Value = value; }
		}

		public decimal Rows
		{
			get { return m_wndNumRows.Value; }
			set { m_wndNumRows.Value = value; }
		}
	}
}
