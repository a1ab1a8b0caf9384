using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C2Common;

namespace MessageComposition.Dialogs.Controls
{
	/// <summary>
	/// Help select richtext color
	/// </summary>
	public class CControlColorPickerEx : CControlColorPicker
	{
		#region Fields

		private int TopBoxMarginNoColor;
		private bool  m_bAutomaticColorSelected;

		#endregion

		#region Public Properties

		/// <summary>
		/// The selected color. Can be null which represent the 'Automatic' color
		/// </summary>
		public Color? SelectedColor
		{
			get {
				return m_selectedColor;
			}
			set {
				m_selectedColor = value;
			}
		}

		/// <summary>
		/// The automatic color. If set to null the color box will not bve shown
		/// </summary>
		public Color? AutomaticColor
		{
			get;
			set;
		}

		/// <summary>
		/// The label of the automatic color
		/// </summary>
		public string AutomaticColorLabel
		{
			get;
			set;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public CControlColorPickerEx()
		{
			InitializeComponent();
			// The "no colour" row starts one text row below the "more colours" row, so it always
			// sits at the bottom of the drop-down.
			TopBoxMarginNoColor = TopBoxMarginMoreColors + TextItemHeight;
			Height = 197;
			// Scales the fixed height of 197 to the current display.
			Size = m_scaleCalculator.CalcSize(Size);
			AutomaticColorLabel = "No color";
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Override for paitning
		/// </summary>

		protected override void CControlColorPickerPaint(object sender, PaintEventArgs e)
		{
			base.CControlColorPickerPaint(sender, e);
			
			if (e == null)
				return;
			
			DrawNoColor(e.Graphics);
		}	
		
		/// <summary>
		/// Drawbackground
		/// </summary>
		protected override void DrawBackground(Graphics graphics)
		{
			Ensure.ParamNotNull(graphics, "graphics");
			
			base.DrawBackground(graphics);
			
			// The highlight is painted after the base background so it is not covered.
			if (m_bAutomaticColorSelected)
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(205, 230, 247)))
				{
					graphics.FillRectangle(brush, 
						m_scaleCalculator.CalcX(2), TopBoxMarginNoColor + m_scaleCalculator.CalcY(2), Width - m_scaleCalculator.CalcX(5), TextItemHeight + m_scaleCalculator.CalcY(4));
				}
			}
			
			DrawSeparator(graphics, m_scaleCalculator.CalcX(2), TopBoxMarginNoColor + m_scaleCalculator.CalcY(2), 
				Width - m_scaleCalculator.CalcX(4), TopBoxMarginNoColor + m_scaleCalculator.CalcY(2));
		}

		private void DrawNoColor(Graphics graphics)
		{	
			using (Brush textBursh = new SolidBrush(Color.FromArgb(94, 94, 94)))
			{
				graphics.DrawString(AutomaticColorLabel, m_fontTextIem, textBursh, m_scaleCalculator.CalcX(20), TopBoxMarginNoColor + m_scaleCalculator.CalcY(8));
			}
			
			// Without an automatic colour only the label is drawn, with no sample box.
			if (AutomaticColor != null)
				DrawColorBox(graphics, AutomaticColor.Value, new Point(ColorBoxMarginX, TopBoxMarginNoColor + m_scaleCalculator.CalcY(9)), true);
		}
		
		/// <summary>
		/// Return the selected box
		/// </summary>
		protected override Point GetSelectedBox(Point mouseLocation)
		{	
			// Reset first so a click above the "no colour" row never keeps the flag from an
			// earlier call.
			m_bAutomaticColorSelected = false;
			
			Point point = base.GetSelectedBox(mouseLocation);
			
			// Any point below the row's top edge counts as "no colour"; the palette selection from
			// the base is dropped so only one highlight shows.
			if (mouseLocation.Y > TopBoxMarginNoColor)
			{
				// Selected 'no color' if it exist
				m_bPaletteSelected = false;
				m_bAutomaticColorSelected = true;
			}
				
			return point;
		}
		
		/// <summary>
		/// Do the work when OnMousClick
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The base click runs first; when the flag is set it is then followed by a null colour
			// and a second change notification.
			base.OnMouseClick(e);
			
			if (m_bAutomaticColorSelected)
			{
				SelectedColor = null;
				OnSelectedColorChanged();
			}
		}
		
		/// <summary>
		/// Do not change visibilty of control on select
		/// </summary>
		protected override bool ShouldChangeVisiblity
		{
			get {
				// False keeps the picker open after a choice.
				return false;
			}
		}
		#endregion

		#region Designer

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			Margin = new Padding(0);
			Name = "CControlColorPickerEx";
			Size = new Size(183, 168);
			ResumeLayout(false);
		}

		#endregion
	}
}
