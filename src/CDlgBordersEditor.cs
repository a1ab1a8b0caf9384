/*
 * Modal dialog for editing a set of four border styles. Borders passes straight through to the
 * embedded border selector, OK closes the dialog with DialogResult.OK, and the designer's
 * CancelButton closes it with Cancel.
 */
using System.Windows.Forms;
using MessageComposition.Engine.UI;

namespace MessageComposition.Dialogs
{
      public partial class CDlgBordersEditor : Form
      {
            public CBordersStyle Borders
            {
                  get { return m_wndBorderSelector.Borders; }
                  set { m_wndBorderSelector.Borders = value; }
            }
            
            public CDlgBordersEditor(MessageComposition.Engine.IEditorParams startupParams)
            {
                  InitializeComponent();
                  C2Common.Ensure.ParamNotNull(startupParams, "startupParams");
            }

            /// <summary>
            /// DialogResult is set before Close so that ShowDialog returns OK, after which the
            /// caller reads Borders.
            /// </summary>
            private void OnOkButtonClick(object sender, System.EventArgs e)
            {
                  Borders = m_wndBorderSelector.Borders;
                  DialogResult = DialogResult.OK;
                  Close();
            }
      }
}
