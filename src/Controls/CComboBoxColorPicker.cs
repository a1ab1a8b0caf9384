/*
 * Specializes the custom drop-down combo box with a color-picker drop-down and exposes the stored
 * value as a nullable Color.
 */
using System.Windows.Forms;
using System.Drawing;
using C2WinUI.Controls;

namespace MessageComposition.Dialogs.Controls
{
    public class CComboBoxColorPicker : CComboBoxCustomDropDown
    {
        public CComboBoxColorPicker()
        {
            DropDownControl = new CDropDownControlColorPicker();
        }

        public Color? SelectedColor
        {
            get
            {
                // Gives null when nothing is stored, because GetValue returns default(Color?) for
                // a null value.
                return GetValue<Color?>();
            }

            set
            {
                Value = value;
            }
        }
    }
}
