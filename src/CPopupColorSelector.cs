/*
 * Shows a colour picker in a popup window and reports the chosen colour through its own event. The
 * constructor places the picker in a borderless panel and hosts that panel in a CPopupWindow.
 * Picking a colour raises SelectedColorChanged and closes the popup. Choosing the palette entry
 * opens either a caller-supplied custom chooser or a DlgColorPicker dialog.
 */
namespace MessageComposition.Dialogs
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using C2Common;

	using MessageComposition.Dialogs.Controls;

	using C2WinUI.Dialogs;

	public class CPopupColorSelector : IDisposable
	{
		#region Constructors

		public CPopupColorSelector()
		{
			m_wndColorPicker = new CControlColorPickerEx();

			m_wndHostingPanel = new Panel();
			// The panel is 3 pixels wider and 5 taller than the picker; with the picker shifted up
			// one pixel, this leaves a small margin around it.
			m_wndHostingPanel.Size = new Size(m_wndColorPicker.Size.Width + 3, m_wndColorPicker.Size.Height + 5);
			m_wndHostingPanel.BorderStyle = BorderStyle.None;
			m_wndHostingPanel.Margin = Padding.Empty;
			m_wndHostingPanel.Padding = Padding.Empty;
			m_wndHostingPanel.Controls.Add(m_wndColorPicker);
			m_wndColorPicker.Location = new Point(0, -1);
			m_wndColorPicker.SelectedColorChanged += OnInternalSelectedColorChanged;
			m_wndColorPicker.ColorPaletteSelected += OnColorPaletteSelected;
			m_wndColorPicker.AutomaticColorLabel = "Automatic";

			m_wndPopup = new CPopupWindow(m_wndHostingPanel);
		}

		/// <summary>
		/// The callback replaces the default DlgColorPicker when the user asks for a custom colour;
		/// the parameterless constructor leaves it null.
		/// </summary>
		public CPopupColorSelector(Func<Color?> onSelectCustomColor)
			: this()
		{
			Ensure.ParamNotNull(onSelectCustomColor, "onSelectCustomColor");

			m_onSelectCustomColor = onSelectCustomColor;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// The picker's current selection, which may be null.
		/// </summary>
		public Color? Color
		{
			get
			{
				return m_wndColorPicker.SelectedColor;
			}
		}

		public Color? AutomaticColor
		{
			get
			{
				return m_wndColorPicker.AutomaticColor;
			}
			set
			{
				m_wndColorPicker.AutomaticColor = value;
			}
		}

		public string AutomaticColorLabel
		{
			get
			{
				return m_wndColorPicker.AutomaticColorLabel;
			}
			set
			{
				m_wndColorPicker.AutomaticColorLabel = value;
			}
		}

		#endregion
		#region Events

		public event EventHandler SelectedColorChanged;

		#endregion
		#region Public Methods

		public void Show(Control control)
		{
			m_wndPopup.Show(control);
		}

		public void Show(Point point)
		{
			m_wndPopup.Show(point);
		}

		#endregion
		#region Helper Methods

		private DialogResult OnColorPaletteSelected(ref Color color)
		{
			// A null result from the callback counts as Cancel and leaves the colour passed in by
			// ref unchanged.
			if (m_onSelectCustomColor != null)
			{
				Color? clrEx = m_onSelectCustomColor();
				if (!clrEx.HasValue)
					return DialogResult.Cancel;

				color = clrEx.Value;

				return DialogResult.OK;
			}

			var dlg = new DlgColorPicker();
			return dlg.ShowDialog(ref color);
		}

		private void OnInternalSelectedColorChanged(object sender, EventArgs e)
		{
			// The event is re-raised with this selector as sender, and the popup then closes, so
			// each pick dismisses it.
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, e);

			m_wndPopup.Close();
		}

		#endregion
		#region Data Memebrs

		private CControlColorPickerEx m_wndColorPicker;
		private Panel m_wndHostingPanel;
		private CPopupWindow m_wndPopup;

		private Func<Color?> m_onSelectCustomColor;

		#endregion

		/// <summary>
		/// The popup window is disposed here too.
		/// </summary>
		public void Dispose()
		{
			m_wndColorPicker.Dispose();
			m_wndHostingPanel.Dispose();
			m_wndPopup.Dispose();
		}
	}
}
