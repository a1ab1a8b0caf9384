/*
 * Lets the user insert, edit or remove a hyperlink in a CHtmlDocument through a
 * CDlgHyperlinkEditor dialog. Each public method opens that dialog with the editor parameters and
 * help URI from construction, then acts on the result. Insert pre-fills the dialog from the
 * current selection. Edit pre-fills it from an existing anchor and can turn into a removal, which
 * RemoveHyperlink performs as one undoable document action.
 */
namespace MessageComposition.Dialogs
{
	using System;

	using C2Common;

	using MessageComposition.Engine;
	using MessageComposition.Engine.Mshtml;

	public class CHtmlDocumentHyperlinkInserter
	{
		private IEditorParams m_editorStartupParams;
		private Uri m_uriHelp;

		// CTOR
		public CHtmlDocumentHyperlinkInserter(IEditorParams editorStartupParams, Uri uriHelp)
		{
			Ensure.ParamNotNull(editorStartupParams, "editorStartupParams");
			Ensure.ParamNotNull(uriHelp, "uriHelp");

			m_editorStartupParams = editorStartupParams;
			m_uriHelp = uriHelp;
		}

		public void Insert(CHtmlDocument document)
		{
			// Starts empty so the dialog gets "" rather than null when nothing is selected.
			string strSelectedText = String.Empty;
			mshtml.IHTMLTxtRange textSelected = document.GetSelectedTextRange();
			if (null != textSelected)
				strSelectedText = textSelected.text;

			using (CDlgHyperlinkEditor dlgHyperlinkEditor = new CDlgHyperlinkEditor(m_editorStartupParams, String.Empty, strSelectedText, String.Empty, m_uriHelp))
			{
				// The display text can be edited only when the document reports a selected text
				// range.
				dlgHyperlinkEditor.DisplayTextEnabled = null != textSelected;
				// Any result other than OK, such as Cancel or closing the dialog, leaves the
				// document unchanged.
				if (System.Windows.Forms.DialogResult.OK != dlgHyperlinkEditor.ShowDialog())
					return;

				document.InsertHyperlink(dlgHyperlinkEditor.Url, dlgHyperlinkEditor.HypelinkText, dlgHyperlinkEditor.Tooltip);
			}
		}

		public void Edit(mshtml.IHTMLAnchorElement anchorElement, CHtmlDocument document)
		{
			if (null == anchorElement)
				return;
			mshtml.IHTMLTxtRange textSelected = document.GetSelectedTextRange();

			// The dialog opens with the anchor's current href, inner text and title, so an
			// unchanged OK writes the same values back.
			using (CDlgHyperlinkEditor dlgHyperlinkEditor = new CDlgHyperlinkEditor(m_editorStartupParams, anchorElement.href, (anchorElement as mshtml.IHTMLElement).innerText, (anchorElement as mshtml.IHTMLElement).title, m_uriHelp))
			{
				dlgHyperlinkEditor.DisplayTextEnabled = null != textSelected;
				System.Windows.Forms.DialogResult res = dlgHyperlinkEditor.ShowDialog();
				// Abort is the dialog's removal request and is checked before OK, so it unlinks
				// the anchor instead of updating it.
				if (System.Windows.Forms.DialogResult.Abort == res)
				{
					RemoveHyperlink(anchorElement, document);
					return;
				}

				if (System.Windows.Forms.DialogResult.OK != res)
					return;

				document.UpdateHyperlink(dlgHyperlinkEditor.Url, dlgHyperlinkEditor.HypelinkText, dlgHyperlinkEditor.Tooltip, anchorElement);
			}
		}

		public void RemoveHyperlink(mshtml.IHTMLAnchorElement anchorSelected, CHtmlDocument document)
		{
			var pElementSelected = new CHtmlElement(anchorSelected as mshtml.IHTMLElement);
			if (null == anchorSelected)
				return;

			// The inner HTML is captured before the action runs, so the link's content can be
			// re-inserted once the anchor is gone.
			string strHtml = pElementSelected.NativeObject.innerHTML;
			document.PerformUndoableAction(
				() =>
					{
						// The copy is inserted just before the anchor first, because that position
						// is relative to the anchor; removeNode(true) then drops the anchor with
						// its children, leaving only the copy in its place.
						mshtml.IHTMLDOMNode original = pElementSelected.GetNode();
						pElementSelected.InsertAdjacentHTML(InsertPosition.BeforeBegin, strHtml);
						original.removeNode(true);
					});
		}
	}
}
