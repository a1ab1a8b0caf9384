/*
 * Exercises the message-composition dialogs through their real controls. Each test builds a dialog
 * and lets Ui.ShowDialog run scripted steps once the dialog is visible inside its modal loop. It
 * then checks the result and the values the dialog exposes. A MessageBoxes scope closes and
 * records any message box raised meanwhile, so tests can assert on the validation text. The
 * snippet dialog reuses the editor parameters and help URI held by HyperlinkTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using ER.Shared.Placeholders;
using MessageComposition.Engine.Wrappers;
using Xunit;

namespace MessageComposition.Dialogs.Tests
{
	/// <summary>
	/// Placeholder fed to the field properties dialog. Its two EditorNotEmpty properties are the
	/// values the dialog must refuse while empty, and Refreshed counts Refresh calls so a test can
	/// see how often the dialog refreshed it.
	/// </summary>
	public class CTestPlaceholder : IPlaceholderDesc, IPlaceholderWrapperRefreshable
	{
		public string DisplayName { get { return "Date"; } }

		[EditorNotEmpty]
		public string Format { get; set; }

		[EditorNotEmpty]
		public object Source { get; set; }

		public int Refreshed { get; private set; }

		public void Refresh()
		{
			++Refreshed;
		}
	}

	/// <summary>
	/// Passes its arguments unchanged to DlgInsertPictureBase, so a test can construct one and read
	/// back how the base stores them.
	/// </summary>
	internal class CDlgTestPicture : DlgInsertPictureBase
	{
		public CDlgTestPicture(string strSource, int nWidth, int nHeight)
			: base(strSource, nWidth, nHeight)
		{
		}
	}

	public class DialogTests
	{
		private static CDlgInsertHtmlSnippet NewSnippetDialog()
		{
			return new CDlgInsertHtmlSnippet(HyperlinkTests.EditorParams, HyperlinkTests.Help, HyperlinkTests.Help);
		}

		[Fact]
		public void SnippetInsertIsEnabledByTextAndCtrlASelectsAll()
		{
			var dialog = NewSnippetDialog();
			var result = Ui.ShowDialog(dialog, () =>
			{
				var insert = Ui.Find<Button>(dialog, "m_wndBtnInsert");
				var snippet = Ui.Find<TextBox>(dialog, "m_wndSnippet");
				Assert.False(insert.Enabled);
				snippet.Text = "<p>Hi</p>";
				Assert.True(insert.Enabled);
				var msg = new Message();
				// Ctrl+A goes through the dialog's key handling rather than the text box, and must
				// select the whole snippet.
				Ui.Call(dialog, "ProcessCmdKey", msg, Keys.Control | Keys.A);
				Assert.Equal(snippet.Text.Length, snippet.SelectionLength);
				insert.PerformClick();
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("<p>Hi</p>", dialog.HtmlSnippet);
		}

		[Fact]
		public void SnippetOnlinePicturesBecomeLocalOrTheFailureIsShown()
		{
			int nPort;
			// Binding to port 0 lets the system pick a free port; the probe is stopped so
			// HttpListener can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var listener = new HttpListener();
			listener.Prefixes.Add(string.Format("http://localhost:{0}/", nPort));
			listener.Start();
			// Serves exactly one request with three known bytes, which the test later finds in the
			// local copy of the picture.
			Task.Run(() =>
			{
				var context = listener.GetContext();
				context.Response.OutputStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
				context.Response.Close();
			});

			var dialog = NewSnippetDialog();
			using (var boxes = new MessageBoxes())
			{
				Ui.ShowDialog(dialog, () =>
				{
					// This image on port 1 cannot be fetched, so the insert fails: the failure
					// text is shown, HtmlSnippet stays null and the dialog stays open for the
					// second try.
					Ui.Find<TextBox>(dialog, "m_wndSnippet").Text = "<img src=\"http://localhost:1/gone.png\">";
					Ui.Find<Button>(dialog, "m_wndBtnInsert").PerformClick();
					Assert.Null(dialog.HtmlSnippet);
					Ui.Find<TextBox>(dialog, "m_wndSnippet").Text = string.Format("<img src=\"http://localhost:{0}/a.png\">", nPort);
					Ui.Find<Button>(dialog, "m_wndBtnInsert").PerformClick();
				});
				listener.Stop();

				Assert.Equal("Conversion of 'http://localhost:1/gone.png' image to Embedded format failed. Image(s) will be sent as external ones", boxes.Texts.Single());
			}
			// The src value sits between the first pair of quotes, so it is the second piece of
			// the split.
			string strSrc = dialog.HtmlSnippet.Split('"')[1];
			Assert.StartsWith("file:///", strSrc);
			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(new Uri(strSrc).LocalPath));
		}

		[Fact]
		public void SymbolHoverShowsItsCodesAndClickReturnsIt()
		{
			var dialog = new CDlgSymbolPicker();
			var result = Ui.ShowDialog(dialog, () =>
			{
				// Picks the label whose CSpecialCharacter code is 169; hovering it fills the
				// preview and the three code boxes, and clicking it closes the dialog with OK.
				Label label = Ui.Find<FlowLayoutPanel>(dialog, "m_wndPanelCharacters").Controls.Cast<Label>()
					.Single(l => ((CSpecialCharacter)l.Tag).Code == 169);
				Ui.Call(label, "OnMouseEnter", EventArgs.Empty);
				Assert.Equal("©", Ui.Find<Label>(dialog, "m_wndLabelCharacterPreview").Text);
				Assert.Equal("&copy", Ui.Find<TextBox>(dialog, "m_wndTextBoxCode").Text);
				Assert.Equal("&#169;", Ui.Find<TextBox>(dialog, "m_wndTextBoxNumber").Text);
				Assert.Equal("0xa9", Ui.Find<TextBox>(dialog, "m_wndTextBoxHex").Text);
				Ui.Call(label, "OnClick", EventArgs.Empty);
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("&copy;", dialog.SelectedCharacter.EntityName);
		}

		[Fact]
		public void SplitCellsKeepsColumnsAndRowsInRange()
		{
			var dialog = new CDlgSplitCells { Columns = 64, Rows = 12 };
			var result = Ui.ShowDialog(dialog, () => Ui.Find<Button>(dialog, "m_wndBtnOk").PerformClick());

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(64, dialog.Columns);
			Assert.Equal(12, dialog.Rows);
			// 64 columns and 12 rows are accepted while 65 columns, 13 rows and 0 rows throw.
			Assert.Throws<ArgumentOutOfRangeException>(() => dialog.Columns = 65);
			Assert.Throws<ArgumentOutOfRangeException>(() => dialog.Rows = 13);
			Assert.Throws<ArgumentOutOfRangeException>(() => dialog.Rows = 0);
		}

		[Fact]
		public void FieldPropertiesRefusesEmptyRequiredValuesAndRefreshesAfterAnEdit()
		{
			// Format starts empty and Source null. The first OK fails on Format, and the second,
			// after Format is set, still fails on Source. That gives two identical messages while
			// the dialog stays visible.
			var placeholder = new CTestPlaceholder { Format = "" };
			var dialog = new CDlgFieldProperties(placeholder, HyperlinkTests.Help);
			using (var boxes = new MessageBoxes())
			{
				var result = Ui.ShowDialog(dialog, () =>
				{
					Assert.True(Ui.Find<LinkLabel>(dialog, "m_wndLearnMore").Visible);
					var ok = Ui.Find<Button>(dialog, "m_wndOK");
					ok.PerformClick();
					placeholder.Format = "d";
					ok.PerformClick();
					Assert.True(dialog.Visible);
					placeholder.Source = 1;
					// Raising the grid's value-changed handler is what makes the dialog call
					// Refresh, hence Refreshed is 1 at the end.
					Ui.Call(Ui.Find<PropertyGrid>(dialog, "m_wndPropertyGrid"), "OnPropertyValueChanged", new PropertyValueChangedEventArgs(null, null));
					ok.PerformClick();
				});

				Assert.Equal(DialogResult.OK, result);
				Assert.Equal(new[] { "Cannot be empty", "Cannot be empty" }, boxes.Texts);
				Assert.Equal(1, placeholder.Refreshed);
			}
			// Built without a help URI, the dialog hides its learn-more link.
			Assert.False(new CDlgFieldProperties(placeholder).Controls.Find("m_wndLearnMore", true).Single().Visible);
		}

		[Fact]
		public void PhotoSizesAreCheckedThenUnusedOnesZeroed()
		{
			var dialog = new CDlgInsertPhotoComplexEditor(null, HyperlinkTests.EditorParams, HyperlinkTests.Help);
			using (var boxes = new MessageBoxes())
			{
				var result = Ui.ShowDialog(dialog, () =>
				{
					var width = Ui.Find<TextBox>(dialog, "m_wndTextBoxWidth");
					var height = Ui.Find<TextBox>(dialog, "m_wndTextBoxHeight");
					var ok = Ui.Find<Button>(dialog, "m_wndButtonOK");
					var keyLetter = new KeyPressEventArgs('a');
					var keyDigit = new KeyPressEventArgs('5');
					// A letter is marked handled, so it is kept out of the size box, while a digit
					// goes through.
					Ui.Call(width, "OnKeyPress", keyLetter);
					Ui.Call(width, "OnKeyPress", keyDigit);
					Assert.True(keyLetter.Handled);
					Assert.False(keyDigit.Handled);

					// Four OKs in turn: both sizes empty, width 0, then height 0 are each refused
					// with their message. Width 120 with an empty height is accepted, storing
					// height 0 with width as the sizing dimension.
					Ui.Find<RadioButton>(dialog, "m_wndRadioButtonAdjust").Checked = true;
					ok.PerformClick();
					width.Text = "0";
					ok.PerformClick();
					width.Text = "120";
					height.Text = "0";
					ok.PerformClick();
					height.Text = "";
					ok.PerformClick();
				});

				Assert.Equal(DialogResult.OK, result);
				Assert.Equal(new[]
				{
					"You have to provide at least the width or height or both.",
					Properties.Resources.IDS_MESSAGE_WIDTH_IS_NOT_VALID,
					Properties.Resources.IDS_MESSAGE_HEIGHT_IS_NOT_VALID
				}, boxes.Texts);
			}
			Assert.Equal(EnumPictureDimensions.width, dialog.SenderPhoto.PhotoDimensions);
			Assert.Equal(120, dialog.SenderPhoto.Width);
			Assert.Equal(0, dialog.SenderPhoto.Height);
		}

		[Fact]
		public void PictureBaseDropsTheFilePrefix()
		{
			var dialog = new CDlgTestPicture("file:///C:/pictures/a.png", 40, 30);

			Assert.Equal("C:/pictures/a.png", dialog.Source);
			Assert.Equal(40, dialog.ImageWidth);
			Assert.Equal(30, dialog.ImageHeight);
			Assert.Equal(9, dialog.Font.SizeInPoints);
		}
	}
}
