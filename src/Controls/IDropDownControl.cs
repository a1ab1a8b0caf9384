/*
 * Defines the contract for drop-downs: the host owns the value and can close the popup, while the
 * control attaches to a host, loads its value and draws the selected item.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;


namespace MessageComposition.Dialogs.Controls
{
  public interface IDropDownHost
  {
    object Value { get; set; }
    T GetValue<T>();

    Control AsControl();
    void ClosePopup();
  }

  public interface IDropDownControl
  {
    void Attach( IDropDownHost host );
    void Initialize();
    void DrawSelectedItem( DrawItemEventArgs e );

    Control AsControl();
  }

}
