/*
 * Scales pixel values from a 96-DPI baseline to the DPI of a given Graphics, using DpiX for
 * horizontal values and DpiY for vertical values.
 */
namespace MessageComposition.Dialogs
{
	using System.Drawing;
	using System.Windows.Forms;

	public class DPIScaleCalculator
	{
		private Graphics m_graphics;

		public DPIScaleCalculator(Graphics graphics)
		{
			m_graphics = graphics;
		}

		public int CalcY(int iHeight)
		{
			// The cast truncates: at 120 DPI, 10 becomes 12 (10 × 1.25 = 12.5), and at 144 DPI,
			// 100 becomes 150.
			return (int)(iHeight * (m_graphics.DpiY / 96.0F));
		}

		public Size CalcSize(Size size)
		{
			int iWidth = CalcX(size.Width);
			int iHeight = CalcY(size.Height);
			return new Size(iWidth, iHeight);
		}

		public int CalcX(int iValue)
		{
			return (int)(iValue * (m_graphics.DpiX / 96.0F));
		}

		public Padding CalcPadding(Padding padding)
		{
			// Left and right follow the horizontal DPI, and top and bottom follow the vertical
			// DPI.
			int iLeft = CalcX(padding.Left);
			int iRight = CalcX(padding.Right);
			int iTop = CalcY(padding.Top);
			int iBottom = CalcY(padding.Bottom);
			return new Padding(iLeft, iTop, iRight, iBottom);
		}
	}
}
