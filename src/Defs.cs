/*
 * Supplies the dialogs' default font.
 */
namespace MessageComposition.Dialogs
{
	using System.Drawing;

	public static class Defs
	{
		public static Font DefaultFont
		{
			// Each read builds a new Font, so each caller owns the instance it gets.
			get { return new Font("Segoe UI", 9); }
		}
	}
}
