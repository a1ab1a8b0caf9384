/*
 * Hosts a color picker inside a drop-down and keeps the selection in step with the host's value.
 * The host is attached first, and Initialize then loads the current color from it. Choosing a
 * color writes it back to the host and closes the popup. The palette request opens a full color
 * dialog. DrawSelectedItem paints the chosen color, or "No color" text, into the host's item area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C2WinUI.Dialogs;


namespace MessageComposition.Dialogs.Controls
{
  [ System.ComponentModel.ToolboxItem( false ) ]
  class CDropDownControlColorPicker : CControlColorPickerEx, IDropDownControl
  {
    #region Construction

    public CDropDownControlColorPicker()
    {
      InitializeComponent();

      ColorPaletteSelected += new ColorPaletteSelectedHandler( OnColorPaletteSelected );
      SelectedColorChanged += new EventHandler( OnSelectedColorChanged );
    }

    #endregion

    #region Event handling

    /// <summary>
    /// The color is passed by ref so the modal dialog, owned by this control, can change it; its
    /// DialogResult is returned to whoever raised the request.
    /// </summary>
    private DialogResult OnColorPaletteSelected( ref Color color )
    {
      DlgColorPicker dlg = new DlgColorPicker();
      return dlg.ShowDialog( this, ref color );
    }

    private void OnSelectedColorChanged( object sender, EventArgs e )
    {
      // This relies on Attach having run before any selection change; the host gets the new value
      // and then the popup closes.
      m_host.Value = SelectedColor;
      m_host.ClosePopup();
    }

    #endregion

    #region IDropDownControl Members

    public void Attach( IDropDownHost host )
    {
      m_host = host;
    }

    public void Initialize()
    {
      // The as Color? cast gives null when the host's value is not a Color, and null is drawn as
      // "No color".
      SelectedColor = m_host.Value as Color?;
    }

    public void DrawSelectedItem( DrawItemEventArgs e )
    {
      if( e == null )
        return;

      e.DrawBackground();

      Graphics g = e.Graphics;
      if( !SelectedColor.HasValue )
      {
        using( Brush forebrush = new SolidBrush( e.ForeColor ) )
        {
          g.DrawString( "No color", e.Font, forebrush, e.Bounds );
        }
        return;
      }


      using( Brush brush = new SolidBrush( SelectedColor.Value ) )
      {
        g.FillRectangle( brush, e.Bounds );
      }
    }

    public Control AsControl()
    {
      return this;
    }

    #endregion

    #region Member data

    private IDropDownHost m_host = null;

    #endregion

    #region Designer code

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // CDropDownControlColorPicker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.BackColor = System.Drawing.Color.White;
      this.Name = "CDropDownControlColorPicker";
      this.Size = new System.Drawing.Size( 168, 198 );
      this.ResumeLayout( false );
    }

    #endregion
  }
}
