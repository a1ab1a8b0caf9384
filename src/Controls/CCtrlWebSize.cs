/*
 * Edits a width either as a percentage or in pixels. Two numeric boxes sit at the same position,
 * and the percent/pixel radio buttons decide which one is visible and which one feeds Value.
 * Setting Value or PercentsSelected updates the radios and then calls UpdateControls to swap
 * visibility. The radios' Click handler and OnLoad do the same.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MessageComposition.Engine.Mshtml;

namespace MessageComposition.Dialogs.Controls
{
	public partial class CCtrlWebSize : UserControl
	{
		#region Properties

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public HtmlSizeDesc Value
		{
			get
			{
				// Only the box for the checked unit is read; the other box keeps its last value.
				if ( m_wndTabelWidthUnintPercentRadio.Checked )
					return new HtmlSizeDesc(decimal.ToInt32(m_wndTableWidthPercentsEdit.Value), true);
				return new HtmlSizeDesc(decimal.ToInt32(m_wndTableWidthPixelsEdit.Value), false);
			}
			set
			{
				// Null leaves both values and the unit unchanged and only refreshes visibility.
				if ( value == null )
				{
					UpdateControls(this, EventArgs.Empty);
					return;
				}

				if ( value.Percent )
				{
					m_wndTabelWidthUnintPercentRadio.Checked = true;
					var size = value.Size;
					// Clamps to 0..100, e.g. 150 becomes 100 and -5 becomes 0.
					size = size >= 0 ? size : 0;
					size = size <= 100 ? size : 100;
					m_wndTableWidthPercentsEdit.Value = size;
				}
				else
				{
					m_wndTabelWidthUnintPixelRadio.Checked = true;
					decimal size = value.Size;
					// Clamps to the box's own range (maximum 1000), e.g. 1500 becomes 1000,
					// because NumericUpDown throws when given a value outside Minimum..Maximum.
					size = m_wndTableWidthPixelsEdit.Minimum > size ? m_wndTableWidthPixelsEdit.Minimum : size;
					size = m_wndTableWidthPixelsEdit.Maximum < size ? m_wndTableWidthPixelsEdit.Maximum : size;
					m_wndTableWidthPixelsEdit.Value = size;
				}
				UpdateControls(this, EventArgs.Empty);
			}
		}

		public bool PercentsSelected
		{
			get { return m_wndTabelWidthUnintPercentRadio.Checked; }
			set
			{
				m_wndTabelWidthUnintPercentRadio.Checked = value;
				m_wndTabelWidthUnintPixelRadio.Checked = !value;
				UpdateControls(this, EventArgs.Empty);
			}
		}

		public int Pixels
		{
			get { return decimal.ToInt32(m_wndTableWidthPixelsEdit.Value); }
			// No clamping here, so the value must already lie within the box's range.
			set { m_wndTableWidthPixelsEdit.Value = value; }
		}

		public int Percents
		{
			get { return decimal.ToInt32(m_wndTableWidthPercentsEdit.Value); }
			set { m_wndTableWidthPercentsEdit.Value = value; }
		}
		#endregion

		public CCtrlWebSize()
		{
			InitializeComponent();
		}

		#region Overrides
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad(e);
			UpdateControls(this, EventArgs.Empty);
		}
		#endregion

		#region Event handlers

		private void UpdateControls(object sender, EventArgs e)
		{
			// Exactly one of the two boxes is visible at any time.
			m_wndTableWidthPixelsEdit.Visible = !m_wndTabelWidthUnintPercentRadio.Checked;
			m_wndTableWidthPercentsEdit.Visible = m_wndTabelWidthUnintPercentRadio.Checked;
		}
		#endregion
	}
}
