// Stand-in for the editor's MessageComposition.Engine assembly: the parameters the editor hands in,
// the HTML snippet converter, and the border and unit types of its UI layer.
namespace MessageComposition.Engine
{
	using System;
	using System.IO;
	using System.Net;
	using HtmlAgilityPack;

	/// <summary>
	/// What the editor hands to its dialogs.
	/// </summary>
	public interface IEditorParams
	{
		string ProductName { get; }
	}

	public class HtmlSnippetConverter
	{
		/// <summary>
		/// With bConvertImages, downloads every http or https picture into a local file and points
		/// its src there; a failed download throws with the picture's address as the message.
		/// </summary>
		public string Convert(string strHtml, bool bConvertImages)
		{
			if (!bConvertImages)
				return strHtml;

			var document = new HtmlDocument();
			document.LoadHtml(strHtml);
			var images = document.DocumentNode.SelectNodes("//img[@src]");
			if (images == null)
				return strHtml;

			using (var client = new WebClient())
			{
				foreach (HtmlNode image in images)
				{
					string strSrc = image.GetAttributeValue("src", string.Empty);
					Uri uri;
					if (!Uri.TryCreate(strSrc, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
						continue;

					string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(uri.AbsolutePath));
					try
					{
						client.DownloadFile(uri, strFile);
					}
					catch (Exception ex)
					{
						throw new IOException(strSrc, ex);
					}
					image.SetAttributeValue("src", new Uri(strFile).AbsoluteUri);
				}
			}
			return document.DocumentNode.OuterHtml;
		}
	}
}

namespace MessageComposition.Engine.UI
{
	using System;
	using System.Web.UI.WebControls;
	using C2Common.EnumExtensions;

	public enum BorderStyle
	{
		None,
		Dotted,
		Double,
		Groove,
		Hidden,
		Inset,
		Solid,
		Outset,
		Ridge
	}

	public enum Unit
	{
		[EnumDescription("")]
		None,
		[EnumDescription("px")]
		Pixels,
		[EnumDescription("cm")]
		Centimeters,
		[EnumDescription("in")]
		Inch,
		[EnumDescription("pt")]
		Points,
		[EnumDescription("%")]
		Percents
	}

	public class CBorderStyle
	{
		public BorderStyle Style { get; set; }

		public Unit WidthUnit { get; set; }

		public int? WidthValue { get; set; }

		public System.Drawing.Color? Color { get; set; }
	}

	public class CBordersStyle
	{
		public CBorderStyle Top { get; set; }

		public CBorderStyle Right { get; set; }

		public CBorderStyle Left { get; set; }

		public CBorderStyle Bottom { get; set; }
	}

	public static class EnumExtensions
	{
		public static UnitType ToWebUnit(Unit unit)
		{
			switch (unit)
			{
				case Unit.Pixels: return UnitType.Pixel;
				case Unit.Centimeters: return UnitType.Cm;
				case Unit.Inch: return UnitType.Inch;
				case Unit.Points: return UnitType.Point;
				case Unit.Percents: return UnitType.Percentage;
				default: throw new ArgumentOutOfRangeException("unit");
			}
		}
	}
}
