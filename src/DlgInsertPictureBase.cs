/*
 * Base form for picture-insert dialogs, holding the image source path and the width and height
 * that subclasses set.
 */
namespace MessageComposition.Dialogs
{
	using System.Drawing;
	using System.Windows.Forms;

	public class DlgInsertPictureBase : Form
	{
		#region Constructors

		/// <summary>
		/// An empty source and a 0 × 0 size.
		/// </summary>
		protected DlgInsertPictureBase()
			: this(string.Empty, 0, 0)
		{
		}

		protected DlgInsertPictureBase(string strSource, int nWidth, int nHeight)
		{
			InitializeComponent();
			Source = strSource;
			if (!string.IsNullOrEmpty(strSource))
			{
				Source = strSource.Replace("file:///", string.Empty);
			}

			ImageWidth = nWidth;
			ImageHeight = nHeight;
		}

		#endregion
		#region Public Properties

		public string Source { get; protected set; }

		public int ImageWidth { get; protected set; }

		public int ImageHeight { get; protected set; }

		#endregion

		#region Windows Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			////
			//// DlgInsertPictureBase
			////
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = "DlgInsertPictureBase";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
