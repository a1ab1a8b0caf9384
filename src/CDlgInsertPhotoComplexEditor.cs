/*
 * Edits the dimension setting of a sender photo placeholder. The constructor stores the
 * placeholder; OnFormLoad copies its width, height and mode into the text boxes and radio buttons;
 * OnFormClosing checks the entries only when the dialog closes with OK; the caller then reads
 * SenderPhoto, which writes the current control state back into that same placeholder object. Read
 * SenderPhoto only after the form has loaded, because OnFormLoad is what replaces a null
 * placeholder with a new one.
 */
using System;
using System.Windows.Forms;
using C2WinUI.Controls;
using ER.Shared.Placeholders;
using C2WinUI.Dialogs;

namespace MessageComposition.Dialogs
{
	public partial class CDlgInsertPhotoComplexEditor : Form
	{
		#region Constructor

		public CDlgInsertPhotoComplexEditor(PlaceholderSenderPhotoComplex photoComplex, MessageComposition.Engine.IEditorParams startupParams, Uri uriHelp)
		{
			C2Common.Ensure.ParamNotNull(uriHelp, "uriHelp");

			InitializeComponent();
			m_startupParams = startupParams;
			m_photoComplex = photoComplex;

            // The lambda captures uriHelp, and the check above means ToString is never called on
            // null.
            m_ctrlLabelLearnMore.LinkClicked += (s, a) => { C2.Interop.HyperlinkNavigator.TryOpen(uriHelp.ToString()); };
		}

		#endregion

		#region Event handlers

		private void OnFormLoad(object sender, EventArgs e)
		{
			try
			{
				if(null == m_photoComplex)
					m_photoComplex = new PlaceholderSenderPhotoComplex();

				// In original-size mode the stored width and height are not copied, so both boxes
				// stay empty.
				if(EnumPictureDimensions.none != m_photoComplex.PhotoDimensions)
				{
					this.PhotoWidth = m_photoComplex.Width;
					this.PhotoHeight = m_photoComplex.Height;
				}

				// Checking a radio button raises OnRadioButtonDimensionsCheckedChanged, which
				// enables the dimension panel for adjust mode.
				this.PhotoDimensions = m_photoComplex.PhotoDimensions;
			}
			catch(Exception x)
			{
				CDlgErrorReport.Show(x, this);
			}
		}


		private void OnRadioButtonDimensionsCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Both radio buttons share this handler, so the panel follows whichever button
				// ends up checked.
				m_wndPanelAdjustDimensions.Enabled = m_wndRadioButtonAdjust.Checked;
			}
			catch(Exception x)
			{
				CDlgErrorReport.Show(x, this);
			}
		}


		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Setting Handled discards the key, so only digits and control keys such as
				// Backspace reach the box. Pasted text is not checked here, which is why closing
				// still parses the values.
				e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
			}
			catch(Exception x)
			{
				CDlgErrorReport.Show(x, this);
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Cancel or a close without OK skips all checks and keeps the entries as they are.
				if(DialogResult.OK != DialogResult)
					return;

				if(EnumPictureDimensions.none == this.PhotoDimensions)
					return;

				String wstrWidth = m_wndTextBoxWidth.Text.Trim();
				String wstrHeight = m_wndTextBoxHeight.Text.Trim();
				bool w_bWidthEmpty = String.IsNullOrEmpty(wstrWidth);
				bool w_bHeightEmpty = String.IsNullOrEmpty(wstrHeight);

				// Each failing branch sets e.Cancel to keep the dialog open and focuses the
				// offending box. For example, width "" and height "0" passes this check and the
				// width check, then fails the height check.
				if(w_bWidthEmpty && w_bHeightEmpty)
				{
					MessageBox.Show(Properties.Resources.IDS_MESSAGE_PROVIDE_WIDTH_AND_OR_HEIGHT, m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_wndTextBoxWidth.SelectAll();
					m_wndTextBoxWidth.Focus();
					e.Cancel = true;
				}
				else if(!w_bWidthEmpty && !IsStringValidIntGreaterThan0(wstrWidth))
				{
					MessageBox.Show(Properties.Resources.IDS_MESSAGE_WIDTH_IS_NOT_VALID, m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_wndTextBoxWidth.SelectAll();
					m_wndTextBoxWidth.Focus();
					e.Cancel = true;
				}
				else if(!w_bHeightEmpty && !IsStringValidIntGreaterThan0(wstrHeight))
				{
					MessageBox.Show(Properties.Resources.IDS_MESSAGE_HEIGHT_IS_NOT_VALID, m_startupParams.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					m_wndTextBoxHeight.SelectAll();
					m_wndTextBoxHeight.Focus();
					e.Cancel = true;
				}
			}
			catch(Exception x)
			{
				CDlgErrorReport.Show(x, this);
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// "007" gives 7 and passes; "0", "abc" and values beyond Int32 fail.
		/// </summary>
		private bool IsStringValidIntGreaterThan0(String strIntValue)
		{
			int i;
			if(Int32.TryParse(strIntValue, out i))
				return (i > 0);
			return false;
		}

		private int TryGetIntVal(String strIntValue)
		{
			int nVal;
			// Unparseable or empty text gives 0, which SenderPhoto then stores as the size.
			return Int32.TryParse(strIntValue, out nVal) ? nVal : 0;
		}
		#endregion
		
		#region Properties

		private EnumPictureDimensions PhotoDimensions
		{
			get
			{
				// In adjust mode with both boxes empty this returns both, but OnFormClosing
				// rejects that case on OK.
				if(m_wndRadioButtonOriginal.Checked)
					return EnumPictureDimensions.none;

				bool w_bWidthEmpty = String.IsNullOrEmpty(m_wndTextBoxWidth.Text.Trim());
				bool w_bHeightEmpty = String.IsNullOrEmpty(m_wndTextBoxHeight.Text.Trim());

				if(!w_bWidthEmpty && w_bHeightEmpty)
					return EnumPictureDimensions.width;		// only width provided
				if(w_bWidthEmpty && !w_bHeightEmpty)
					return EnumPictureDimensions.height;	// only height provided
				return EnumPictureDimensions.both;			// both dimensions provided
			}
			set
			{
				if(EnumPictureDimensions.none == value)
					m_wndRadioButtonOriginal.Checked = true;
				else
					m_wndRadioButtonAdjust.Checked = true;
			}
		}

		private int PhotoWidth
		{
			get
			{
				return TryGetIntVal(m_wndTextBoxWidth.Text.Trim());
			}
			set
			{
				// Zero or negative values show an empty box rather than "0".
				m_wndTextBoxWidth.Text = value > 0 ? value.ToString() : String.Empty;
			}
		}

		private int PhotoHeight
		{
			get
			{
				return TryGetIntVal(m_wndTextBoxHeight.Text.Trim());
			}
			set
			{
				m_wndTextBoxHeight.Text = value > 0 ? value.ToString() : String.Empty;
			}
		}

		public PlaceholderSenderPhotoComplex SenderPhoto
		{
			get
			{
				// Only the dimensions in use are kept and the other is zeroed. For example, width
				// "200" with an empty height gives mode width, Width 200 and Height 0.
				EnumPictureDimensions w_dimensions = this.PhotoDimensions;
				m_photoComplex.PhotoDimensions = w_dimensions;
				m_photoComplex.Width = (EnumPictureDimensions.both == w_dimensions || EnumPictureDimensions.width == w_dimensions) ? this.PhotoWidth : 0;
				m_photoComplex.Height = (EnumPictureDimensions.both == w_dimensions || EnumPictureDimensions.height == w_dimensions) ? this.PhotoHeight : 0;
				return m_photoComplex;
			}
		}

		#endregion
	}
}
