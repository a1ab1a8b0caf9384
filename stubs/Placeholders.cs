// Stand-in for the editor's placeholder types that src/ uses.
namespace ER.Shared.Placeholders
{
	public enum EnumPictureDimensions
	{
		none,
		width,
		height,
		both
	}

	/// <summary>
	/// The sender's photo placeholder: which sizes are set, and the sizes in pixels.
	/// </summary>
	public class PlaceholderSenderPhotoComplex
	{
		public EnumPictureDimensions PhotoDimensions { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }
	}
}

namespace MessageComposition.Engine.Wrappers
{
	/// <summary>
	/// A placeholder as the editor hands it to the properties dialog.
	/// </summary>
	public interface IPlaceholderDesc
	{
		string DisplayName { get; }
	}

	/// <summary>
	/// A placeholder whose derived values are recomputed after an edit.
	/// </summary>
	public interface IPlaceholderWrapperRefreshable
	{
		void Refresh();
	}
}
