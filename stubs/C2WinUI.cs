// Stand-in for the editor's C2WinUI assembly: the numeric text box, the separator line, the colour
// dialog and the error report, written from what src/ calls.
namespace C2WinUI.Controls
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Windows.Forms;

	/// <summary>
	/// A text box that takes only keys that leave a number in it.
	/// </summary>
	public class C2NumericTextBox : TextBox
	{
		public bool AcceptIntegerOnly { get; set; }

		/// <summary>
		/// The number in the box; text that is no number reads as 0.
		/// </summary>
		public decimal Value
		{
			get
			{
				decimal value;
				return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0;
			}
			set { Text = value.ToString(CultureInfo.CurrentCulture); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (char.IsControl(e.KeyChar))
				return;

			string strText = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
			decimal value;
			NumberStyles styles = AcceptIntegerOnly ? NumberStyles.Integer : NumberStyles.Number;
			e.Handled = !decimal.TryParse(strText, styles, CultureInfo.CurrentCulture, out value);
		}
	}

	/// <summary>
	/// A horizontal line across the middle of the control.
	/// </summary>
	public class C2SeparatorHorizontal : Control
	{
		public Color BrushColor { get; set; }

		public DashStyle PenDashStyle { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(BrushColor) { DashStyle = PenDashStyle })
			{
				e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
			}
		}
	}
}

namespace C2WinUI.Dialogs
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The custom colour dialog over WinForms' ColorDialog.
	/// </summary>
	public class DlgColorPicker
	{
		public DialogResult ShowDialog(ref Color color)
		{
			return ShowDialog(null, ref color);
		}

		public DialogResult ShowDialog(IWin32Window owner, ref Color color)
		{
			using (ColorDialog dlg = new ColorDialog { Color = color, FullOpen = true })
			{
				DialogResult result = dlg.ShowDialog(owner);
				if (DialogResult.OK == result)
					color = dlg.Color;
				return result;
			}
		}
	}

	public static class CDlgErrorReport
	{
		public static void Show(Exception exception, IWin32Window owner)
		{
			MessageBox.Show(owner, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
