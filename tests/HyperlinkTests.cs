/*
 * Drives the hyperlink editor dialog, both alone and through the HTML hyperlink inserter. It
 * checks the returned URL, text and tooltip, the validation messages, how the tracking-tool panel
 * and the URL box keep each other in step, and how tracking values are cached between dialogs.
 * Each test first redirects the settings folder, so the cache file at CachePath lives in this
 * run's temporary folder. Dialogs opened by the inserter are scripted through Ui.WhenShown
 * registered before the call, and Ui.ThrowIfFailed then surfaces a failed step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageComposition.Engine;
using MessageComposition.Engine.Mshtml;
using Xunit;

namespace MessageComposition.Dialogs.Tests
{
	/// <summary>
	/// Fixed editor parameters shared by all dialog tests; only ProductName is supplied.
	/// </summary>
	internal class CEditorParams : IEditorParams
	{
		public string ProductName { get { return "Tests"; } }
	}

	public class HyperlinkTests
	{
		internal static readonly IEditorParams EditorParams = new CEditorParams();
		/// <summary>
		/// Help URI passed wherever a dialog asks for one; in the field properties test, passing it
		/// makes the learn-more link visible.
		/// </summary>
		internal static readonly Uri Help = new Uri("http://localhost/help");

		private static string CachePath
		{
			get { return Path.Combine(Ui.SettingsFolder, "CalneLia", "SignatureEditor", "EmailTrackingParamsCache.xml"); }
		}

		/// <summary>
		/// xUnit builds a new instance per test, so every test in this class writes settings under
		/// Ui.SettingsFolder.
		/// </summary>
		public HyperlinkTests()
		{
			Ui.UseOwnSettingsFolder();
		}

		private static void Type(Form dialog, string strBox, string strText)
		{
			Ui.Find<TextBox>(dialog, strBox).Text = strText;
		}

		private static TextBox Param(Form dialog, string strName)
		{
			// Each tracking parameter has its own CtrlUrlParamEditor named after the parameter,
			// and its value box is found inside it.
			return Ui.Find<TextBox>(Ui.Find<CtrlUrlParamEditor>(dialog, strName), "m_wndValue");
		}

		private static string UrlBox(Form dialog)
		{
			return Ui.Find<TextBox>(dialog, "m_wndHyperlinkUrlEditBox").Text;
		}

		[Fact]
		public void OkGivesTheLinkWithHttpBeforeARelativeUrl()
		{
			var dialog = new CDlgHyperlinkEditor(EditorParams, Help);
			var result = Ui.ShowDialog(dialog, () =>
			{
				Type(dialog, "m_wndHyperlinkTextEditBox", "Docs");
				Type(dialog, "m_wndHyperlinkUrlEditBox", "example.com/docs");
				Type(dialog, "m_wndHyperlinkTooltipEditBox", "Read");
				Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("http://example.com/docs", dialog.Url);
			Assert.Equal("Docs", dialog.HypelinkText);
			Assert.Equal("Read", dialog.Tooltip);
		}

		[Fact]
		public void OkWarnsForEmptyTextAndUrlThenForEmptyUrlAndRemoveAborts()
		{
			// Text and URL are cleared so the first OK is refused; the URL passed here is what
			// remains after Remove link.
			var dialog = new CDlgHyperlinkEditor(EditorParams, "http://a.org/x%20y", "A", "", Help);
			using (var boxes = new MessageBoxes())
			{
				var result = Ui.ShowDialog(dialog, () =>
				{
					Type(dialog, "m_wndHyperlinkTextEditBox", "");
					Type(dialog, "m_wndHyperlinkUrlEditBox", "");
					Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
					// Each next step runs only while the dialog is still open once its modal loop has run.
					Ui.WhenShown(form => form == dialog, form =>
					{
						Type(dialog, "m_wndHyperlinkTextEditBox", "A");
						Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
						// With text but no URL the second OK is refused too; Remove link then
						// closes the dialog with Abort without taking the emptied URL.
						Ui.WhenShown(next => next == dialog, next => Ui.Find<Button>(dialog, "m_wndBtnRemoveLink").PerformClick());
					});
				});

				Assert.Equal(DialogResult.Abort, result);
				Assert.Equal(new[] { "Please enter either display name or URL for the hyperlink.", "You didn't specify any URL address." }, boxes.Texts);
				Assert.Equal("http://a.org/x%20y", dialog.Url);
			}
		}

		private const string EncodedUrl = "http://b.org/?q=a%26b&r=c%2Bd%25";

		[Theory]
		[InlineData(true, EncodedUrl)]
		[InlineData(false, "")]
		public void EmptyDisplayTextFallsBackToTheUrlOnlyWhileEnabled(bool bEnabled, string strExpected)
		{
			// With an empty display text, OK copies the URL into it only while DisplayTextEnabled
			// is set.
			var dialog = new CDlgHyperlinkEditor(EditorParams, EncodedUrl, "", "", Help) { DisplayTextEnabled = bEnabled };
			Ui.ShowDialog(dialog, () => Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick());

			Assert.Equal(strExpected, dialog.HypelinkText);
			// An unchanged link keeps its encoded query.
			Assert.Equal(EncodedUrl, dialog.Url);
		}

		[Fact]
		public void TrackingToolFollowsTheUrlAndItsEditorsRewriteIt()
		{
			// A woo_source query parameter makes the dialog select the tool that owns it and fill
			// that parameter's editor.
			var dialog = new CDlgHyperlinkEditor(EditorParams, "http://example.com/?woo_source=mail", "Ex", "", Help);
			Ui.ShowDialog(dialog, () =>
			{
				var combo = Ui.Find<ComboBox>(dialog, "m_wndComboBoxMailTrackingTool");
				Assert.Equal("Woopra", combo.Text);
				Assert.Equal("mail", Param(dialog, "woo_source").Text);
				Assert.True(Ui.Find<Panel>(dialog, "m_wndPanelMailTracking").Visible);

				// Editing a parameter rewrites the URL box at once: spaces become %20, and an
				// emptied value drops its parameter.
				Param(dialog, "woo_campaign").Text = "spring sale";
				Assert.Equal("http://example.com/?woo_source=mail&woo_campaign=spring%20sale", UrlBox(dialog));
				Param(dialog, "woo_source").Text = "";
				Assert.Equal("http://example.com/?woo_campaign=spring%20sale", UrlBox(dialog));

				// The campaign is carried over to the Google tool's parameter of the same kind.
				combo.SelectedIndex = 0;
				Assert.Equal("Google Analytics", combo.Text);
				Assert.Equal("http://example.com/?utm_campaign=spring%20sale", UrlBox(dialog));
				Assert.Equal("spring sale", Param(dialog, "utm_campaign").Text);

				// Typing a URL refills the editors from its query, so the campaign carried over
				// earlier is cleared.
				Type(dialog, "m_wndHyperlinkUrlEditBox", "http://example.com/?utm_medium=web");
				Assert.Equal("web", Param(dialog, "utm_medium").Text);
				Assert.Equal("", Param(dialog, "utm_campaign").Text);

				var link = Ui.Find<LinkLabel>(dialog, "m_wndLinkShowTrackingParams");
				// Clicking the show-parameters link hides the panel here; Close ends without OK,
				// so the result is not asserted.
				Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
				Assert.False(Ui.Find<Panel>(dialog, "m_wndPanelMailTracking").Visible);
				dialog.Close();
			});
		}

		[Fact]
		public void OkStoresTrackingValuesThatAreOfferedNextTime()
		{
			// Starting without a cache shows that a link with no tracking parameter writes no
			// file, while one with utm_source creates it.
			File.Delete(CachePath);
			var plain = new CDlgHyperlinkEditor(EditorParams, "http://plain.org/", "P", "", Help);
			Ui.ShowDialog(plain, () => Ui.Find<Button>(plain, "m_wndButtonOK").PerformClick());
			Assert.False(File.Exists(CachePath));

			var first = new CDlgHyperlinkEditor(EditorParams, "http://a.org/?utm_source=letter&other=1", "A", "", Help);
			Ui.ShowDialog(first, () => Ui.Find<Button>(first, "m_wndButtonOK").PerformClick());
			Assert.True(File.Exists(CachePath));

			var next = new CDlgHyperlinkEditor(EditorParams, Help);
			Ui.ShowDialog(next, () =>
			{
				// Only letter is offered for utm_source; other=1 adds nothing to that list.
				Assert.Equal(new[] { "letter" }, Param(next, "utm_source").AutoCompleteCustomSource.Cast<string>());
				next.Close();
			});
		}

		[Fact]
		public void InsertPutsTheLinkInPlaceOfTheSelection()
		{
			// The second argument is the selected text, which the dialog shows as the link text.
			var document = new CHtmlDocument("<html><body><p>Hello world</p></body></html>", "world");
			// Registered before Insert because Insert opens the dialog modally and returns only
			// after it closes.
			Ui.WhenShown<CDlgHyperlinkEditor>(dialog =>
			{
				Assert.Equal("world", Ui.Find<TextBox>(dialog, "m_wndHyperlinkTextEditBox").Text);
				Type(dialog, "m_wndHyperlinkUrlEditBox", "http://x.org/");
				Type(dialog, "m_wndHyperlinkTooltipEditBox", "X");
				Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
			});
			new CHtmlDocumentHyperlinkInserter(EditorParams, Help).Insert(document);
			Ui.ThrowIfFailed();

			Assert.Equal("<html><body><p>Hello <a href=\"http://x.org/\" title=\"X\">world</a></p></body></html>", document.Html);
		}

		[Fact]
		public void EditUpdatesTheAnchorOrUnwrapsItKeepingItsContent()
		{
			var inserter = new CHtmlDocumentHyperlinkInserter(EditorParams, Help);
			var document = new CHtmlDocument("<p><a href=\"http://a.org/?a=1&amp;b=2\" title=\"A\">go now</a></p>", null);
			Ui.WhenShown<CDlgHyperlinkEditor>(dialog =>
			{
				// The &amp; in the href is shown decoded in the URL box and written back encoded,
				// while the title survives the edit.
				Assert.Equal("http://a.org/?a=1&b=2", UrlBox(dialog));
				Type(dialog, "m_wndHyperlinkUrlEditBox", "http://b.org/?c=1&d=2");
				Ui.Find<Button>(dialog, "m_wndButtonOK").PerformClick();
			});
			inserter.Edit(document.Anchors.Single(), document);
			Ui.ThrowIfFailed();
			Assert.Equal("<p><a href=\"http://b.org/?c=1&amp;d=2\" title=\"A\">go now</a></p>", document.Html);

			document = new CHtmlDocument("<p>Say <a href=\"http://a.org/\">go <b>now</b></a>!</p>", null);
			// Remove link unwraps the anchor and keeps its whole content, nested b element
			// included.
			Ui.WhenShown<CDlgHyperlinkEditor>(dialog => Ui.Find<Button>(dialog, "m_wndBtnRemoveLink").PerformClick());
			inserter.Edit(document.Anchors.Single(), document);
			Ui.ThrowIfFailed();
			Assert.Equal("<p>Say go <b>now</b>!</p>", document.Html);
		}
	}
}
