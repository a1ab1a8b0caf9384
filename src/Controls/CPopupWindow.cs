/*
 * Wraps a single control in a ToolStripDropDown through a ToolStripControlHost and sizes it to fit
 * that control. Show opens it just under a given control, aligned to that control's left edge.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;


namespace MessageComposition.Dialogs.Controls
{
  public class CPopupWindow : ToolStripDropDown
  {
    #region Construction

    public CPopupWindow( Control control )
    {
      m_wndContent = control;

      this.AutoSize = false;
      this.DoubleBuffered = true;
      this.ResizeRedraw = true;
      this.MinimumSize = control.MinimumSize;
      // The extra 2 pixels leave one pixel on each side; for example, 168x198 content gives a
      // 170x200 popup.
      this.Size = new Size( control.Size.Width + 2, control.Size.Height + 2 );
      this.Margin = Padding.Empty;

      m_host = new ToolStripControlHost( m_wndContent );
      Items.Add( m_host );
    }

    #endregion

    #region Operations

    public void Show( Control control )
    {
      // The point (0, control.Height) is the control's lower-left corner, so the popup opens below
      // it.
      Show( control, new Point( 0, control.Height ), ToolStripDropDownDirection.BelowRight );
    }

    #endregion

    #region Member data

    private Control m_wndContent = null;
    private ToolStripControlHost m_host = null;

    #endregion
  }
}
