using System;
using System.Drawing;
using System.Windows.Forms;

namespace MessageComposition.Dialogs.Controls
{
	/// <summary>
	/// Raised for "More colors..." with the current colour; OK means the handler wrote the chosen
	/// colour back.
	/// </summary>
	public delegate DialogResult ColorPaletteSelectedHandler(ref Color color);

	/// <summary>
	/// A palette of colour boxes with a "More colors..." row under it.
	/// </summary>
	public class CControlColorPicker : UserControl
	{
		#region Fields

		private const int PaletteColumns = 8;

		private static readonly Color[] s_palette = Array.ConvertAll(new[]
			{
				0x000000, 0x993300, 0x333300, 0x003300, 0x003366, 0x000080, 0x333399, 0x333333,
				0x800000, 0xFF6600, 0x808000, 0x008000, 0x008080, 0x0000FF, 0x666699, 0x808080,
				0xFF0000, 0xFF9900, 0x99CC00, 0x339966, 0x33CCCC, 0x3366FF, 0x800080, 0x999999,
				0xFF00FF, 0xFFCC00, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x00CCFF, 0x993366, 0xC0C0C0,
				0xFF99CC, 0xFFCC99, 0xFFFF99, 0xCCFFCC, 0xCCFFFF, 0x99CCFF, 0xCC99FF, 0xFFFFFF
			}, rgb => Color.FromArgb(255, Color.FromArgb(rgb)));

		/// <summary>
		/// What GetSelectedBox gives when the mouse is on no box.
		/// </summary>
		private static readonly Point NoBox = new Point(-1, -1);

		private readonly Graphics m_graphics;
		protected DPIScaleCalculator m_scaleCalculator;
		protected Color? m_selectedColor;
		protected bool m_bPaletteSelected;
		protected Font m_fontTextIem = Defs.DefaultFont;
		private Point m_hoverBox = NoBox;

		#endregion

		#region Events

		public event EventHandler SelectedColorChanged;

		public event ColorPaletteSelectedHandler ColorPaletteSelected;

		#endregion

		public CControlColorPicker()
		{
			m_graphics = CreateGraphics();
			m_scaleCalculator = new DPIScaleCalculator(m_graphics);
			DoubleBuffered = true;
			Paint += CControlColorPickerPaint;
		}

		/// <summary>
		/// The font from Defs and the graphics the scale calculator reads are this control's own.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_fontTextIem.Dispose();
				m_graphics.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Layout

		/// <summary>
		/// Left edge of the first box column, scaled.
		/// </summary>
		protected int ColorBoxMarginX { get { return m_scaleCalculator.CalcX(6); } }

		private int ColorBoxMarginY { get { return m_scaleCalculator.CalcY(6); } }

		private Size BoxSize { get { return m_scaleCalculator.CalcSize(new Size(16, 16)); } }

		private Size BoxPitch { get { return m_scaleCalculator.CalcSize(new Size(20, 20)); } }

		/// <summary>
		/// Top of the "More colors..." row, below the last row of boxes.
		/// </summary>
		protected int TopBoxMarginMoreColors
		{
			get { return ColorBoxMarginY + BoxPitch.Height * (s_palette.Length / PaletteColumns); }
		}

		protected int TextItemHeight { get { return m_scaleCalculator.CalcY(30); } }

		protected virtual bool ShouldChangeVisiblity { get { return true; } }

		#endregion

		#region Painting

		protected virtual void CControlColorPickerPaint(object sender, PaintEventArgs e)
		{
			if (e == null)
				return;

			DrawBackground(e.Graphics);
			for (int i = 0; i < s_palette.Length; ++i)
			{
				Point box = new Point(i % PaletteColumns, i / PaletteColumns);
				DrawColorBox(e.Graphics, s_palette[i], GetBoxLocation(box), box == m_hoverBox || s_palette[i] == m_selectedColor);
			}

			using (Brush textBrush = new SolidBrush(Color.FromArgb(94, 94, 94)))
			{
				e.Graphics.DrawString("More colors...", m_fontTextIem, textBrush, m_scaleCalculator.CalcX(20), TopBoxMarginMoreColors + m_scaleCalculator.CalcY(8));
			}
		}

		/// <summary>
		/// White background, the "More colors..." row highlighted while hovered, and its separator.
		/// </summary>
		protected virtual void DrawBackground(Graphics graphics)
		{
			graphics.Clear(Color.White);
			if (m_bPaletteSelected)
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(205, 230, 247)))
				{
					graphics.FillRectangle(brush,
						m_scaleCalculator.CalcX(2), TopBoxMarginMoreColors + m_scaleCalculator.CalcY(2), Width - m_scaleCalculator.CalcX(5), TextItemHeight);
				}
			}

			DrawSeparator(graphics, m_scaleCalculator.CalcX(2), TopBoxMarginMoreColors + m_scaleCalculator.CalcY(2),
				Width - m_scaleCalculator.CalcX(4), TopBoxMarginMoreColors + m_scaleCalculator.CalcY(2));
		}

		protected void DrawSeparator(Graphics graphics, int x1, int y1, int x2, int y2)
		{
			using (Pen pen = new Pen(Color.FromArgb(206, 209, 211)))
			{
				graphics.DrawLine(pen, x1, y1, x2, y2);
			}
		}

		/// <summary>
		/// One box at the given point; a framed box is hovered or selected.
		/// </summary>
		protected void DrawColorBox(Graphics graphics, Color color, Point location, bool bFramed)
		{
			Rectangle rect = new Rectangle(location, BoxSize);
			using (SolidBrush brush = new SolidBrush(color))
			{
				graphics.FillRectangle(brush, rect);
			}
			graphics.DrawRectangle(Pens.Gray, rect);
			if (bFramed)
			{
				rect.Inflate(m_scaleCalculator.CalcX(2), m_scaleCalculator.CalcY(2));
				graphics.DrawRectangle(Pens.DarkOrange, rect);
			}
		}

		private Point GetBoxLocation(Point box)
		{
			return new Point(ColorBoxMarginX + box.X * BoxPitch.Width, ColorBoxMarginY + box.Y * BoxPitch.Height);
		}

		#endregion

		#region Mouse

		/// <summary>
		/// The grid cell under the mouse, or NoBox; flags the "More colors..." row.
		/// </summary>
		protected virtual Point GetSelectedBox(Point mouseLocation)
		{
			m_bPaletteSelected = mouseLocation.Y > TopBoxMarginMoreColors;

			int nColumn = (mouseLocation.X - ColorBoxMarginX) / BoxPitch.Width;
			int nRow = (mouseLocation.Y - ColorBoxMarginY) / BoxPitch.Height;
			if (mouseLocation.X < ColorBoxMarginX || mouseLocation.Y < ColorBoxMarginY || nColumn >= PaletteColumns || nRow >= s_palette.Length / PaletteColumns)
				return NoBox;

			return new Point(nColumn, nRow);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			m_hoverBox = GetSelectedBox(e.Location);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_hoverBox = GetSelectedBox(NoBox);
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			Point box = GetSelectedBox(e.Location);
			if (m_bPaletteSelected)
			{
				Color color = m_selectedColor.GetValueOrDefault(Color.Black);
				if (ColorPaletteSelected == null || DialogResult.OK != ColorPaletteSelected(ref color))
					return;

				m_selectedColor = color;
			}
			else if (box != NoBox)
			{
				m_selectedColor = s_palette[box.Y * PaletteColumns + box.X];
			}
			else
			{
				return;
			}

			OnSelectedColorChanged();
		}

		/// <summary>
		/// Raises SelectedColorChanged, then hides the control when ShouldChangeVisiblity says so.
		/// </summary>
		protected void OnSelectedColorChanged()
		{
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, EventArgs.Empty);

			if (ShouldChangeVisiblity)
				Visible = false;
		}

		#endregion
	}
}
