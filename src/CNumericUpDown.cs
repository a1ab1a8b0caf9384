/*
 * Numeric up-down box that shows zero as a blank field and reads a blank field back as "0".
 */
namespace MessageComposition.Dialogs
{
	using System.Windows.Forms;

	internal class CNumericUpDown : NumericUpDown
	{
		public override string Text
		{
			get
			{
				if (string.IsNullOrEmpty(base.Text))
				{
					return 0.ToString();
				}

				return base.Text;
			}

			set
			{
				// Setting "0" empties the box, and the getter above reports an empty box as "0".
				if (0.ToString() == value)
				{
					base.Text = string.Empty;
					return;
				}

				base.Text = value;
			}
		}
	}
}
