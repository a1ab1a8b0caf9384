/*
 * WinForms tests for the dialog controls. Each test builds a control, hosts it on a modal form,
 * drives it with clicks, property writes or window messages while the form is open, and then
 * checks the resulting values. Picker clicks use fixed coordinates for the first palette box; the
 * two rows below the palette are located relative to a TopBoxMarginNoColor field that is read by
 * reflection. The remaining tests cover clamping in the web-size control, parsing in the web-unit
 * control, zero shown as empty text, DPI truncation, and enum-only combo items.
 */
using System;
using System.Drawing;
using System.Linq;
using UnitType = System.Web.UI.WebControls.UnitType;
using System.Windows.Forms;
using MessageComposition.Dialogs.Controls;
using MessageComposition.Engine.Mshtml;
using Xunit;
using BorderStyle = MessageComposition.Engine.UI.BorderStyle;
using Unit = System.Web.UI.WebControls.Unit;

namespace MessageComposition.Dialogs.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// Built with explicit alpha to match palette entries made with FromArgb(255, ...); the
		/// named Color.Black compares unequal to them under Color's equality.
		/// </summary>
		private static readonly Color Black = Color.FromArgb(255, 0, 0, 0);

		/// <summary>
		/// Clicks in the picker's grid (first box), on "More colors..." or on the "No color" row.
		/// </summary>
		private static void ClickBox(Control picker) { Ui.Click(picker, 10, 10); }

		/// <summary>
		/// The first click lands 5 pixels above that field's value and the second 10 pixels below
		/// it.
		/// </summary>
		private static void ClickMoreColors(Control picker) { Ui.Click(picker, 20, Ui.Field<int>(picker, "TopBoxMarginNoColor") - 5); }

		private static void ClickNoColor(Control picker) { Ui.Click(picker, 20, Ui.Field<int>(picker, "TopBoxMarginNoColor") + 10); }

		private static void ShowForm(Control control, Action steps)
		{
			var form = new Form();
			form.Controls.Add(control);
			// The steps run while the form is open, and Close then ends its modal loop.
			Ui.ShowDialog(form, () => { steps(); form.Close(); });
		}

		[Fact]
		public void BordersStyleOnAnEmptySideDefaultsAndSameForAllCopiesTheTopRow()
		{
			var dialog = new CDlgBordersEditor(HyperlinkTests.EditorParams);
			var result = Ui.ShowDialog(dialog, () =>
			{
				var top = Ui.Find<CCtrlBorderSelectorRow>(dialog, "m_wndBorderTop");
				var right = Ui.Find<CCtrlBorderSelectorRow>(dialog, "m_wndBorderRight");
				Assert.Null(top.BorderWidthValue);
				// Index 6 matches BorderStyle.Solid's position, which the final checks expect.
				// Choosing a style on an empty side fills in width 1 and black.
				top.ComboBorderStyle.SelectedIndex = 6;
				Assert.Equal(1, top.BorderWidthValue);
				Assert.Equal(Color.Black, top.BorderColor);

				// With both boxes checked, the other rows' style and colour combos are disabled,
				// so the top row's edits apply to every side.
				Ui.Find<CheckBox>(dialog, "m_wndCheckStyleSameForAll").Checked = true;
				Ui.Find<CheckBox>(dialog, "m_wndCheckColorSameForAll").Checked = true;
				Assert.False(right.ComboBorderStyle.Enabled);
				Assert.False(right.ComboBorderColor.Enabled);
				top.BorderColor = Color.Red;
				top.EditBorderWidthValue.Text = "3";

				// A side that loses its border and gets one again takes the top row's width and colour.
				Ui.Find<CheckBox>(dialog, "m_wndCheckStyleSameForAll").Checked = false;
				right.ComboBorderStyle.SelectedIndex = 0;
				right.ComboBorderStyle.SelectedIndex = 6;
				Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
			});

			// Every side, including Right after it was set on its own, must end up Solid, 3 pixels
			// and red.
			Assert.Equal(DialogResult.OK, result);
			var borders = dialog.Borders;
			foreach (var side in new[] { borders.Top, borders.Right, borders.Left, borders.Bottom })
			{
				Assert.Equal(BorderStyle.Solid, side.Style);
				Assert.Equal(3, side.WidthValue);
				Assert.Equal(MessageComposition.Engine.UI.Unit.Pixels, side.WidthUnit);
				Assert.Equal(Color.Red, side.Color);
			}
		}

		[Fact]
		public void ColorComboOpensThePaletteAndKeepsWhatIsPicked()
		{
			var combo = new CComboBoxColorPicker();
			ShowForm(combo, () =>
			{
				var picker = combo.DropDownControl.AsControl();
				// 0x0201 is WM_LBUTTONDOWN; passing it straight to WndProc acts as a press on the
				// combo, which opens the palette.
				var msg = Message.Create(combo.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
				Ui.Call(combo, "WndProc", msg);
				Assert.True(picker.Visible);
				ClickBox(picker);
				Assert.Equal(Black, combo.SelectedColor);
				// Picking a box both sets the colour and hides the palette.
				Assert.False(picker.Visible);

				ClickNoColor(picker);
				Assert.Null(combo.SelectedColor);

				// Registered before the click because the colour dialog is modal and the click
				// only returns once it closes. The handler sets the ColorDialog reached through
				// the owner field to red and presses OK.
				Ui.WhenShown(form => form.GetType().Name == "DialogForm", form =>
				{
					Ui.Field<ColorDialog>(form, "owner").Color = Color.Red;
					Descendants(form).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				});
				ClickMoreColors(picker);
				Ui.ThrowIfFailed();
				Assert.Equal(Color.Red, combo.SelectedColor);

				using (var bitmap = new Bitmap(20, 10))
				using (var graphics = Graphics.FromImage(bitmap))
				{
					Ui.Call(combo, "OnDrawItem", new DrawItemEventArgs(graphics, combo.Font, new Rectangle(0, 0, 20, 10), 0, DrawItemState.None));
					// Item 0 is drawn into a 20 by 10 bitmap, and its centre pixel must carry the
					// selected red.
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 5).ToArgb());
				}
			});
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		[Fact]
		public void PopupColorSelectorGivesPaletteCustomAndAutomaticColors()
		{
			// Captured by the delegate, so setting it to null later makes the custom colour source
			// return nothing.
			Color? custom = Color.Green;
			int nChanges = 0;
			var selector = new CPopupColorSelector(() => custom) { AutomaticColor = Color.Blue };
			selector.SelectedColorChanged += (s, e) => ++nChanges;
			var button = new Button();
			ShowForm(button, () =>
			{
				var picker = Ui.Field<CControlColorPickerEx>(selector, "m_wndColorPicker");
				selector.Show(button);
				Assert.True(picker.Visible);
				ClickBox(picker);
				Assert.Equal(Black, selector.Color);
				Assert.False(picker.Visible);

				// Reopened, because the earlier pick hid the picker.
				selector.Show(new Point(50, 50));
				ClickMoreColors(picker);
				Assert.Equal(Color.Green, selector.Color);
				custom = null;
				ClickMoreColors(picker);
				// With no custom colour the selection stays green.
				Assert.Equal(Color.Green, selector.Color);

				ClickNoColor(picker);
				Assert.Null(selector.Color);
			});
			// Three changes: the box, the green custom colour, and "No color"; the click that
			// found no custom colour did not count.
			Assert.Equal(3, nChanges);
		}

		[Fact]
		public void WebSizeIsClampedToTheEditsRange()
		{
			// Out-of-range values are clamped: 150% gives 100, 1500 pixels gives 1000, and -5
			// pixels gives 0.
			var size = new CCtrlWebSize { Value = new HtmlSizeDesc(150, true) };
			Assert.Equal(100, size.Value.Size);
			Assert.True(size.Value.Percent);

			size.Value = new HtmlSizeDesc(1500, false);
			Assert.Equal(1000, size.Value.Size);
			Assert.False(size.Value.Percent);

			size.Value = new HtmlSizeDesc(-5, false);
			Assert.Equal(0, size.Pixels);
		}

		[Fact]
		public void WebUnitGivesNumberAndUnitOrEmpty()
		{
			var unit = new CCtrlWebUnit { Value = new Unit(5, UnitType.Point) };
			Assert.Equal(new Unit(5, UnitType.Point), unit.Value);

			// The user empties the box.
			Ui.Find<NumericUpDown>(unit, "m_wndNumValue").Controls.OfType<TextBox>().Single().Text = string.Empty;
			// An empty box yields Unit.Empty rather than a zero value.
			Assert.Equal(Unit.Empty, unit.Value);
		}

		[Fact]
		public void NumericUpDownShowsZeroAsEmpty()
		{
			var numeric = new CNumericUpDown { Text = "0" };
			// Zero shows as empty inner text, while Text still reads "0".
			Assert.Equal(string.Empty, numeric.Controls.OfType<TextBox>().Single().Text);
			Assert.Equal("0", numeric.Text);

			numeric.Text = "7";
			Assert.Equal("7", numeric.Text);
		}

		[Fact]
		public void ScaleCalculatorTruncatesAndComboItemsTakeEnumsOnly()
		{
			using (var bitmap = new Bitmap(1, 1))
			{
				bitmap.SetResolution(120, 144);
				using (var graphics = Graphics.FromImage(bitmap))
				{
					var calculator = new DPIScaleCalculator(graphics);
					// The scale is dpi / 96, truncated: 120 dpi gives 10 × 1.25 = 12.5, so 12, and
					// 144 dpi gives 10 × 1.5 = 15. For the padding, the right edge gives 2.5, so
					// 2, and the bottom gives 3.
					Assert.Equal(12, calculator.CalcX(10));
					Assert.Equal(15, calculator.CalcY(10));
					Assert.Equal(new Padding(1, 1, 2, 3), calculator.CalcPadding(new Padding(1, 1, 2, 2)));
				}
			}

			// ToString gives the member's EnumDescription, here "px". int is not an enum, so the
			// constructor throws.
			Assert.Equal("px", new CComboItemEnum<MessageComposition.Engine.UI.Unit>(MessageComposition.Engine.UI.Unit.Pixels).ToString());
			Assert.Throws<ArgumentException>(() => new CComboItemEnum<int>(1));
		}
	}
}
