/*
 * Dispatches on the first command-line argument to build one dialog or control, show it modally,
 * and print the DialogResult followed by name/value pairs read back from it after it closes. The
 * link-insert and link-edit cases instead load an HTML file into a CHtmlDocument, run the
 * hyperlink inserter over it, and print the resulting markup. Print takes alternating names and
 * values, and Describe flattens one border side into a single value. A missing or unknown name
 * prints the usage, one form per line, and returns 1; the listed names return 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using ER.Shared.Placeholders;
using MessageComposition.Dialogs;
using MessageComposition.Dialogs.Controls;
using MessageComposition.Engine;
using MessageComposition.Engine.Mshtml;
using MessageComposition.Engine.UI;
using MessageComposition.Engine.Wrappers;

namespace Example
{
	/// <summary>
	/// Does the editor's part: opens the dialog or control named by the first argument and prints
	/// what the user chose.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// One params object and one help URI are shared by every dialog that takes them; the
		/// snippet dialog receives the URI twice.
		/// </summary>
		private static readonly IEditorParams s_editorParams = new CEditorParams();
		private static readonly Uri s_uriHelp = new Uri("http://localhost/help");

		/// <summary>
		/// The alternatives are separated by " | " so that the default case can put each one on its
		/// own line.
		/// </summary>
		private const string Usage = "link [url [text [tooltip]]] | link-insert FILE [selected text] | link-edit FILE [selected text] | snippet | symbol | split | borders | field | photo | color | controls | picture SOURCE [width height]";

		/// <summary>
		/// WinForms dialogs need a single-threaded apartment on the thread that shows them.
		/// </summary>
		[STAThread]
		private static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			// With no arguments the name is empty, which matches no case and falls through to the
			// usage text.
			string strName = args.Length > 0 ? args[0] : string.Empty;
			string Arg(int i) => args.Length > i ? args[i] : null;

			switch (strName)
			{
				case "link":
					// Disposed here, as the editor does: Mono's finalizer would lay out a dialog that
					// owned a warning box on its own thread and crash the exit.
					using (var dlgLink = Arg(1) == null ? new CDlgHyperlinkEditor(s_editorParams, s_uriHelp)
						: new CDlgHyperlinkEditor(s_editorParams, Arg(1), Arg(2) ?? string.Empty, Arg(3) ?? string.Empty, s_uriHelp))
						Print(dlgLink.ShowDialog(), "Url", dlgLink.Url, "HypelinkText", dlgLink.HypelinkText, "Tooltip", dlgLink.Tooltip);
					break;
				case "link-insert":
				case "link-edit":
					// Arg(1) is the file path and Arg(2) the selected text; a null or empty
					// selection makes the inserter work without one.
					var document = new CHtmlDocument(File.ReadAllText(Arg(1)), Arg(2));
					var inserter = new CHtmlDocumentHyperlinkInserter(s_editorParams, s_uriHelp);
					// Anchors lists only a elements that have an href, so FirstOrDefault gives
					// null when the file has none.
					if (strName == "link-insert")
						inserter.Insert(document);
					else
						inserter.Edit(document.Anchors.FirstOrDefault(), document);
					// The whole document is printed, so the change shows in its context.
					Console.WriteLine(document.Html);
					break;
				case "snippet":
					var dlgSnippet = new CDlgInsertHtmlSnippet(s_editorParams, s_uriHelp, s_uriHelp);
					Print(dlgSnippet.ShowDialog(), "HtmlSnippet", dlgSnippet.HtmlSnippet);
					break;
				case "symbol":
					var dlgSymbol = new CDlgSymbolPicker();
					var result = dlgSymbol.ShowDialog();
					// The result is taken first; if no character was chosen, an empty
					// CSpecialCharacter is printed instead, so the property reads below don't
					// dereference null.
					var character = dlgSymbol.SelectedCharacter ?? new CSpecialCharacter();
					Print(result, "Character", character.Character, "Code", character.Code, "EntityName", character.EntityName);
					break;
				case "split":
					var dlgSplit = new CDlgSplitCells();
					Print(dlgSplit.ShowDialog(), "Columns", dlgSplit.Columns, "Rows", dlgSplit.Rows);
					break;
				case "borders":
					// Disposed, with the colour popups its combos opened: Mono's finalizer of a painted
					// popup crashed the exit.
					using (var dlgBorders = new CDlgBordersEditor(s_editorParams))
					{
						// Borders is read after the dialog closes but before the using block
						// disposes it.
						var borderResult = dlgBorders.ShowDialog();
						var borders = dlgBorders.Borders;
						Print(borderResult, "Top", Describe(borders.Top), "Right", Describe(borders.Right), "Left", Describe(borders.Left), "Bottom", Describe(borders.Bottom));
					}
					break;
				case "field":
					// Text and Preview are printed separately: Preview only follows Text when
					// Refresh runs, so the output shows whether the dialog refreshed the
					// placeholder.
					var placeholder = new CSamplePlaceholder();
					Print(new CDlgFieldProperties(placeholder, s_uriHelp).ShowDialog(), "Text", placeholder.Text, "Preview", placeholder.Preview);
					break;
				case "photo":
					var dlgPhoto = new CDlgInsertPhotoComplexEditor(null, s_editorParams, s_uriHelp);
					var photoResult = dlgPhoto.ShowDialog();
					var photo = dlgPhoto.SenderPhoto;
					Print(photoResult, "PhotoDimensions", photo.PhotoDimensions, "Width", photo.Width, "Height", photo.Height);
					break;
				case "color":
					ShowColorForm();
					break;
				case "controls":
					ShowControlsForm();
					break;
				case "picture":
					// A missing width or height parses as 0, a non-numeric one makes int.Parse
					// throw, and a missing SOURCE is passed as null.
					var dlgPicture = new CDlgPicture(Arg(1), int.Parse(Arg(2) ?? "0"), int.Parse(Arg(3) ?? "0"));
					Print(dlgPicture.ShowDialog(), "Source", dlgPicture.Source, "ImageWidth", dlgPicture.ImageWidth, "ImageHeight", dlgPicture.ImageHeight);
					break;
				default:
					// Each " | " becomes a line break, e.g. "snippet | symbol" prints as two
					// lines.
					Console.WriteLine(Usage.Replace(" | ", Environment.NewLine));
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// namesAndValues must hold name, value pairs; an odd count would index past the end on the
		/// last name. Null values print as empty text.
		/// </summary>
		private static void Print(DialogResult result, params object[] namesAndValues)
		{
			Console.WriteLine("DialogResult: {0}", result);
			for (int i = 0; i < namesAndValues.Length; i += 2)
				Console.WriteLine("{0}: {1}", namesAndValues[i], namesAndValues[i + 1]);
		}

		private static string Describe(CBorderStyle border)
		{
			// Null WidthValue or Color print as empty text. The unit prints as the enum member
			// name, e.g. "Solid 3 Pixels Color [Red]", not its EnumDescription.
			return string.Format("{0} {1} {2} {3}", border.Style, border.WidthValue, border.WidthUnit, border.Color);
		}

		/// <summary>
		/// A form that its OK button closes.
		/// </summary>
		private static Form NewForm(string strText)
		{
			var form = new Form { Text = strText, ClientSize = new Size(260, 180) };
			// The button's DialogResult lets a click end ShowDialog with OK, and AcceptButton does
			// the same for Enter; the button at (170, 145) sits inside the 260 by 180 client area.
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 145) };
			form.Controls.Add(ok);
			form.AcceptButton = ok;
			return form;
		}

		/// <summary>
		/// A button that opens the popup colour selector under itself.
		/// </summary>
		private static void ShowColorForm()
		{
			using (var form = NewForm("Colour"))
			using (var selector = new CPopupColorSelector())
			{
				var button = new Button { Text = "Colour...", Location = new Point(12, 12), Width = 120 };
				// Each click opens the selector anchored to the button. Colour changes are printed
				// as they happen, before the form's final DialogResult line.
				button.Click += (s, a) => selector.Show(button);
				selector.SelectedColorChanged += (s, a) => Console.WriteLine("Color: {0}", selector.Color);
				form.Controls.Add(button);
				Print(form.ShowDialog());
			}
		}

		/// <summary>
		/// The four value controls on one form; their values are printed when it closes.
		/// </summary>
		private static void ShowControlsForm()
		{
			using (var form = NewForm("Controls"))
			{
				// The controls are stacked 32 pixels apart down the left edge, so all four fit
				// above the OK button.
				var webSize = new CCtrlWebSize { Location = new Point(12, 12) };
				var webUnit = new CCtrlWebUnit { Location = new Point(12, 44) };
				var numeric = new CNumericUpDown { Location = new Point(12, 76) };
				var color = new CComboBoxColorPicker { Location = new Point(12, 108), Width = 73 };
				form.Controls.AddRange(new Control[] { webSize, webUnit, numeric, color });
				var result = form.ShowDialog();
				// Values are read after ShowDialog returns but while the controls still exist. The
				// size prints with its unit, e.g. "50%" or "120px".
				Print(result, "WebSize", string.Format("{0}{1}", webSize.Value.Size, webSize.Value.Percent ? "%" : "px"),
					"WebUnit", webUnit.Value, "Numeric", numeric.Text, "Color", color.SelectedColor);
			}
		}
	}

	internal class CEditorParams : IEditorParams
	{
		public string ProductName { get { return "Example editor"; } }
	}

	/// <summary>
	/// A placeholder as the editor hands one in: its preview is refreshed after each edit.
	/// </summary>
	internal class CSamplePlaceholder : IPlaceholderDesc, IPlaceholderWrapperRefreshable
	{
		public string DisplayName { get { return "Greeting"; } }

		[EditorNotEmpty]
		public string Text { get; set; } = "Hello";

		public string Preview { get; private set; } = "Hello";

		public void Refresh()
		{
			// Both values start as "Hello", and Preview only changes here.
			Preview = Text;
		}
	}

	/// <summary>
	/// The smallest picture dialog: it only confirms what the base was given.
	/// </summary>
	internal class CDlgPicture : DlgInsertPictureBase
	{
		public CDlgPicture(string strSource, int nWidth, int nHeight)
			: base(strSource, nWidth, nHeight)
		{
			Text = "Picture";
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 12) };
			// The label shows Source as the base class exposes it after the base constructor has
			// run.
			Controls.Add(new Label { Text = Source, Location = new Point(12, 48), AutoSize = true });
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
