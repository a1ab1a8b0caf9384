/*
 * Implements a drop-down-list combo box whose native list is replaced by a hosted control shown in
 * a popup window. Assigning DropDownControl attaches that control to the box. Left clicks and
 * double clicks on the box are intercepted and open the popup instead of the list. The hosted
 * control paints the box's selected item. Setting Value reinitializes the hosted control, repaints
 * the box and raises SelectedValueChanged. ClosePopup closes the current popup, if any.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MessageComposition.Dialogs.Controls
{
    public class CComboBoxCustomDropDown : ComboBox, IDropDownHost
    {
        /// <summary>
        /// Windows message codes for a left-button press and a left-button double click.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201, WM_LBUTTONDBLCLK = 0x0203;
        /// <summary>
        /// Raised from the Value setter on every assignment, even when the new value equals the old
        /// one.
        /// </summary>
        public event EventHandler SelectedValueChanged;

        private object m_value;
        public object Value
        {
            get { return m_value; }
            // The drop-down is reinitialized before the repaint so OnDrawItem draws from the new
            // value, and listeners are notified last.
            set
            {
                m_value = value;

                if (m_dropDown != null)
                    m_dropDown.Initialize();
                Invalidate();

                if (SelectedValueChanged != null)
                    SelectedValueChanged(this, EventArgs.Empty);
            }
        }

        public CComboBoxCustomDropDown()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Returns default(T) when nothing is stored; otherwise the unboxing cast throws
        /// InvalidCastException if the stored value is not a T.
        /// </summary>
        public T GetValue<T>()
        {
            if (m_value == null)
                return default(T);
            return (T)m_value;
        }

        private CPopupWindow m_popup;
        private IDropDownControl m_dropDown;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDropDownControl DropDownControl
        {
            get
            {
                return m_dropDown;
            }

            set
            {
                m_dropDown = value;
                if (value == null)
                    return;

                // The value must derive from Control because ShowPopUp calls AsControl on it and
                // places that control inside a panel.
                if (!(value is Control))
                    throw new ArgumentException("DropDownControl must be a control");

                m_dropDown.Attach(this);
            }
        }

        public Control AsControl()
        {
            return this;
        }

        public void ClosePopup()
        {
            if (m_popup == null)
                return;
            m_popup.Close();
        }

        private Panel m_wndHostingPanel;

        /// <summary>
        /// Left-button down and double-click messages are consumed here and never reach the base
        /// handler, so the native list never opens; all other messages pass through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    {
                        OnDisplayDropDown(this, EventArgs.Empty);
                        return;
                    }
                case WM_LBUTTONDBLCLK:
                    {
                        OnDisplayDropDown(this, EventArgs.Empty);
                        return;
                    }
            }
            base.WndProc(ref m);
        }

        private void OnDisplayDropDown(object sender, EventArgs eventArgs)
        {
            // Without a hosted control there is nothing to show, so the click does nothing.
            if (m_dropDown == null)
                return;

            ShowPopUp();
        }

        private void ShowPopUp()
        {
            // A new hosting panel and popup are made on every opening, and the previous popup is
            // disposed with its panel once the drop-down has moved out of it; the panel is 3 px
            // wider and 5 px taller than the drop-down, which sits 1 px up.
            m_wndHostingPanel = new Panel();
            m_wndHostingPanel.Size = new Size(DropDownControl.AsControl().Size.Width + 3, DropDownControl.AsControl().Size.Height + 5);
            m_wndHostingPanel.BorderStyle = BorderStyle.None;
            m_wndHostingPanel.Margin = Padding.Empty;
            m_wndHostingPanel.Padding = Padding.Empty;
            m_wndHostingPanel.Controls.Add(DropDownControl.AsControl());
            DropDownControl.AsControl().Location = new Point(0,-1);
            if (m_popup != null)
                m_popup.Dispose();
            m_popup = new CPopupWindow(m_wndHostingPanel);
            m_popup.Show(this);
        }

        /// <summary>
        /// When a hosted control exists, it paints the item area in place of the default item
        /// drawing.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (m_dropDown == null)
            {
                base.OnDrawItem(e);
                return;
            }

            m_dropDown.DrawSelectedItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The earlier popups were disposed when the next one opened.
            base.Dispose(disposing);
            if (m_popup != null)
                m_popup.Dispose();
        }
    }
}
