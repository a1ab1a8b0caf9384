// Stand-in for MSHTML, the browser engine's document that the editor edits. It is not rebuilt: this
// is a plain document over an HtmlAgilityPack DOM with the members src/ calls.
namespace mshtml
{
	public interface IHTMLTxtRange
	{
		string text { get; }
	}

	public interface IHTMLElement
	{
		string innerText { get; }

		string title { get; }

		string innerHTML { get; }
	}

	public interface IHTMLAnchorElement
	{
		string href { get; }
	}

	public interface IHTMLDOMNode
	{
		void removeNode(bool fDeep);
	}
}

namespace MessageComposition.Engine.Mshtml
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using HtmlAgilityPack;

	/// <summary>
	/// A width or height: pixels, or a percentage when Percent is set.
	/// </summary>
	public class HtmlSizeDesc
	{
		public HtmlSizeDesc(int nSize, bool bPercent)
		{
			Size = nSize;
			Percent = bPercent;
		}

		public int Size { get; private set; }

		public bool Percent { get; private set; }
	}

	public enum InsertPosition
	{
		BeforeBegin,
		AfterBegin,
		BeforeEnd,
		AfterEnd
	}

	/// <summary>
	/// One element of the document, seen through the MSHTML interfaces.
	/// </summary>
	internal class CNodeAdapter : mshtml.IHTMLElement, mshtml.IHTMLAnchorElement, mshtml.IHTMLDOMNode
	{
		public CNodeAdapter(HtmlNode node)
		{
			Node = node;
		}

		public HtmlNode Node { get; private set; }

		public string innerText { get { return HtmlEntity.DeEntitize(Node.InnerText); } }

		public string title { get { return HtmlEntity.DeEntitize(Node.GetAttributeValue("title", string.Empty)); } }

		public string innerHTML { get { return Node.InnerHtml; } }

		public string href { get { return HtmlEntity.DeEntitize(Node.GetAttributeValue("href", string.Empty)); } }

		public void removeNode(bool fDeep)
		{
			Node.ParentNode.RemoveChild(Node, !fDeep);
		}
	}

	internal class CTextRange : mshtml.IHTMLTxtRange
	{
		public string text { get; set; }
	}

	public class CHtmlElement
	{
		/// <summary>
		/// Only keeps the element; a null one is checked by the caller afterwards.
		/// </summary>
		public CHtmlElement(mshtml.IHTMLElement element)
		{
			NativeObject = element;
		}

		public mshtml.IHTMLElement NativeObject { get; private set; }

		public mshtml.IHTMLDOMNode GetNode()
		{
			return (mshtml.IHTMLDOMNode)NativeObject;
		}

		public void InsertAdjacentHTML(InsertPosition position, string strHtml)
		{
			HtmlNode node = ((CNodeAdapter)NativeObject).Node;
			HtmlNode fragment = HtmlNode.CreateNode("<div></div>");
			fragment.InnerHtml = strHtml;
			foreach (HtmlNode child in fragment.ChildNodes.ToList())
			{
				switch (position)
				{
					case InsertPosition.BeforeBegin: node.ParentNode.InsertBefore(child, node); break;
					case InsertPosition.AfterBegin: node.PrependChild(child); break;
					case InsertPosition.BeforeEnd: node.AppendChild(child); break;
					case InsertPosition.AfterEnd: node.ParentNode.InsertAfter(child, node); node = child; break;
				}
			}
		}
	}

	/// <summary>
	/// The document the user edits, made from markup and the text the user selected in it (null or
	/// empty: no selection).
	/// </summary>
	public class CHtmlDocument
	{
		private readonly HtmlDocument m_document = new HtmlDocument();
		private readonly string m_strSelectedText;

		public CHtmlDocument(string strHtml, string strSelectedText)
		{
			m_document.LoadHtml(strHtml);
			m_strSelectedText = strSelectedText;
		}

		public string Html { get { return m_document.DocumentNode.OuterHtml; } }

		public IEnumerable<mshtml.IHTMLAnchorElement> Anchors
		{
			get
			{
				var anchors = m_document.DocumentNode.SelectNodes("//a[@href]");
				return anchors == null ? Enumerable.Empty<mshtml.IHTMLAnchorElement>() : anchors.Select(node => new CNodeAdapter(node)).ToList();
			}
		}

		public mshtml.IHTMLTxtRange GetSelectedTextRange()
		{
			return string.IsNullOrEmpty(m_strSelectedText) ? null : new CTextRange { text = m_strSelectedText };
		}

		/// <summary>
		/// Puts the link in place of the selected text, or at the end of the body without a
		/// selection; an empty text shows the URL.
		/// </summary>
		public void InsertHyperlink(string strUrl, string strText, string strTooltip)
		{
			string strAnchor = string.Format("<a href=\"{0}\"{1}>{2}</a>", WebUtility.HtmlEncode(strUrl),
				string.IsNullOrEmpty(strTooltip) ? string.Empty : string.Format(" title=\"{0}\"", WebUtility.HtmlEncode(strTooltip)),
				WebUtility.HtmlEncode(string.IsNullOrEmpty(strText) ? strUrl : strText));
			HtmlTextNode textNode = string.IsNullOrEmpty(m_strSelectedText) ? null
				: m_document.DocumentNode.Descendants().OfType<HtmlTextNode>().FirstOrDefault(node => node.Text.Contains(m_strSelectedText));
			if (textNode == null)
			{
				HtmlNode body = m_document.DocumentNode.SelectSingleNode("//body") ?? m_document.DocumentNode;
				new CHtmlElement(new CNodeAdapter(body)).InsertAdjacentHTML(InsertPosition.BeforeEnd, strAnchor);
				return;
			}

			int nStart = textNode.Text.IndexOf(m_strSelectedText, StringComparison.Ordinal);
			string strHtml = textNode.Text.Substring(0, nStart) + strAnchor + textNode.Text.Substring(nStart + m_strSelectedText.Length);
			var element = new CHtmlElement(new CNodeAdapter(textNode));
			element.InsertAdjacentHTML(InsertPosition.BeforeBegin, strHtml);
			element.GetNode().removeNode(true);
		}

		/// <summary>
		/// The anchor's content is replaced only by a text other than its own, so its markup stays.
		/// </summary>
		public void UpdateHyperlink(string strUrl, string strText, string strTooltip, mshtml.IHTMLAnchorElement anchor)
		{
			HtmlNode node = ((CNodeAdapter)anchor).Node;
			node.SetAttributeValue("href", WebUtility.HtmlEncode(strUrl));
			node.SetAttributeValue("title", WebUtility.HtmlEncode(strTooltip));
			if (strText != ((CNodeAdapter)anchor).innerText)
				node.InnerHtml = WebUtility.HtmlEncode(strText);
		}

		/// <summary>
		/// Runs the action as one editing step.
		/// </summary>
		public void PerformUndoableAction(Action action)
		{
			action();
		}
	}
}
