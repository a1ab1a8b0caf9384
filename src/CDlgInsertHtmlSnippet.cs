/*
 * A dialog where the user pastes an HTML snippet and inserts it. Insert is enabled only while the
 * text box has text. Clicking it passes the text to HtmlSnippetConverter, with the checkbox
 * choosing whether online pictures become local ones. On success the result is stored in
 * HtmlSnippet, DialogResult becomes OK and the form closes. If conversion throws, an error box
 * appears and the dialog stays open. The two links open the help URIs given to the constructor.
 */
using System;
using System.Windows.Forms;
using C2Common;
using MessageComposition.Engine;
using C2.Interop;
 using System.Drawing;
using MessageComposition.Dialogs.Properties;

namespace MessageComposition.Dialogs
{
	public class CDlgInsertHtmlSnippet : Form
	{
		#region Construction
		public CDlgInsertHtmlSnippet( IEditorParams editorParams, Uri uriHelp, Uri uriLocalPictureHelp )
		{
			Ensure.ParamNotNull( editorParams, "editorParams" );
			Ensure.ParamNotNull( uriHelp, "uriHelp" );
			Ensure.ParamNotNull( uriLocalPictureHelp, "uriLocalPictureHelp" );

			m_editorParams = editorParams;
			m_uriHelp = uriHelp;
			m_uriLocalPictureHelp = uriLocalPictureHelp;

			InitializeComponent();

			// Must run after InitializeComponent, since it reads the checkbox's position and moves
			// the link control.
			AlignLinkWithLabelHorizontally();
		}

		private void AlignLinkWithLabelHorizontally()
		{
			Graphics graphics = CreateGraphics();
			DPIScaleCalculator scaleCalculator = new DPIScaleCalculator( graphics );

			// Places the link at the checkbox's right edge minus 5 pt, scaled to the screen DPI.
			// For example, a checkbox at X=14 with Width=410 gives 424 - CalcX(5).
			var x = m_wndCheckBoxConvertImages.Location.X + m_wndCheckBoxConvertImages.Width - scaleCalculator.CalcX( 5 /* pt */ );
			var y = m_wndCheckBoxConvertImages.Location.Y;
			graphics.Dispose();

			m_wndLinkLocalPictures.Location = new Point( x, y );
		}
		#endregion

		#region Overrides
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// Base processing still runs after selecting all the text.
			if( keyData == (Keys.Control | Keys.A) )
			{
				m_wndSnippet.SelectAll();
			}

			return base.ProcessCmdKey( ref msg, keyData );
		}
		#endregion
 
		#region Event handlers
		private void OnBtnInsertClick( object sender, EventArgs e )
		{
			try
			{
				using( new CWaitCursor() )
				{
					HtmlSnippetConverter htmlSnippetConverter = new HtmlSnippetConverter();
					// HtmlSnippet is set only if Convert returns. If it throws, no new value is
					// stored and the catch below shows the error.
					this.HtmlSnippet = htmlSnippetConverter.Convert( m_wndSnippet.Text, m_wndCheckBoxConvertImages.Checked );

					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
				}
			}
			catch( Exception x )
			{
				MessageBox.Show( this, 
					String.Format( Resources.IDS_FMT_WEB_IMAGES_CONVERSION_FAILED, x.Message ),
					m_editorParams.ProductName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error );
			}
		}

		private void OnSnippetChanged( object sender, EventArgs e )
		{
			try
			{
				// Any exception while refreshing the button state is swallowed so typing is never
				// interrupted.
				this.UpdateControlsState();
			}
			catch( Exception )
			{
				// Don't care.
			}
		}

		private void UpdateControlsState()
		{
			// Whitespace-only text still enables Insert.
			m_wndBtnInsert.Enabled = !string.IsNullOrEmpty( m_wndSnippet.Text );
		}

		private void OnLinkMoreClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			HyperlinkNavigator.TryOpen( m_uriHelp.ToString() );
		}

		private void OnLinkLocalPicturesClick( object sender, LinkLabelLinkClickedEventArgs e )
		{
			HyperlinkNavigator.TryOpen( m_uriLocalPictureHelp.ToString() );
		}

		#endregion

		#region Properties
		/// <summary>
		/// Null until Insert succeeds, so callers should read it only after an OK result.
		/// </summary>
		public string HtmlSnippet
		{
			get; private set;
		}
		#endregion

		#region Resource management
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDlgInsertHtmlSnippet));
            this.m_wndSnippet = new System.Windows.Forms.TextBox();
            this.m_wndBtnCancel = new System.Windows.Forms.Button();
            this.m_wndBtnInsert = new System.Windows.Forms.Button();
            this.m_wndCheckBoxConvertImages = new System.Windows.Forms.CheckBox();
            this.m_wndLinkLocalPictures = new System.Windows.Forms.LinkLabel();
            this.m_wndHeader = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_wndSnippet
            // 
            this.m_wndSnippet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndSnippet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndSnippet.Location = new System.Drawing.Point(14, 53);
            this.m_wndSnippet.Multiline = true;
            this.m_wndSnippet.Name = "m_wndSnippet";
            this.m_wndSnippet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_wndSnippet.Size = new System.Drawing.Size(645, 237);
            this.m_wndSnippet.TabIndex = 4;
            this.m_wndSnippet.WordWrap = false;
            this.m_wndSnippet.TextChanged += new System.EventHandler(this.OnSnippetChanged);
            // 
            // m_wndBtnCancel
            // 
            this.m_wndBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndBtnCancel.Location = new System.Drawing.Point(573, 330);
            this.m_wndBtnCancel.Name = "m_wndBtnCancel";
            this.m_wndBtnCancel.Size = new System.Drawing.Size(87, 27);
            this.m_wndBtnCancel.TabIndex = 8;
            this.m_wndBtnCancel.Text = "Cancel";
            this.m_wndBtnCancel.UseVisualStyleBackColor = true;
            // 
            // m_wndBtnInsert
            // 
            this.m_wndBtnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtnInsert.Enabled = false;
            this.m_wndBtnInsert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndBtnInsert.Location = new System.Drawing.Point(478, 330);
            this.m_wndBtnInsert.Name = "m_wndBtnInsert";
            this.m_wndBtnInsert.Size = new System.Drawing.Size(87, 27);
            this.m_wndBtnInsert.TabIndex = 7;
            this.m_wndBtnInsert.Text = "&Insert";
            this.m_wndBtnInsert.UseVisualStyleBackColor = true;
            this.m_wndBtnInsert.Click += new System.EventHandler(this.OnBtnInsertClick);
            // 
            // m_wndCheckBoxConvertImages
            // 
            this.m_wndCheckBoxConvertImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_wndCheckBoxConvertImages.AutoSize = true;
            this.m_wndCheckBoxConvertImages.Checked = true;
            this.m_wndCheckBoxConvertImages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_wndCheckBoxConvertImages.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndCheckBoxConvertImages.Location = new System.Drawing.Point(14, 296);
            this.m_wndCheckBoxConvertImages.Margin = new System.Windows.Forms.Padding(0);
            this.m_wndCheckBoxConvertImages.Name = "m_wndCheckBoxConvertImages";
            this.m_wndCheckBoxConvertImages.Size = new System.Drawing.Size(410, 19);
            this.m_wndCheckBoxConvertImages.TabIndex = 5;
            this.m_wndCheckBoxConvertImages.Text = "If &online pictures are found in the snippet, convert them to local pictures.";
            this.m_wndCheckBoxConvertImages.UseVisualStyleBackColor = true;
            // 
            // m_wndLinkLocalPictures
            // 
            this.m_wndLinkLocalPictures.AutoSize = true;
            this.m_wndLinkLocalPictures.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndLinkLocalPictures.Location = new System.Drawing.Point(420, 297);
            this.m_wndLinkLocalPictures.Name = "m_wndLinkLocalPictures";
            this.m_wndLinkLocalPictures.Size = new System.Drawing.Size(70, 15);
            this.m_wndLinkLocalPictures.TabIndex = 10;
            this.m_wndLinkLocalPictures.TabStop = true;
            this.m_wndLinkLocalPictures.Text = "Learn more.";
            this.m_wndLinkLocalPictures.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLocalPicturesClick);
            // 
            // m_wndHeader
            // 
            this.m_wndHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndHeader.LinkArea = new System.Windows.Forms.LinkArea(185, 227);
            this.m_wndHeader.Location = new System.Drawing.Point(14, 10);
            this.m_wndHeader.Name = "m_wndHeader";
            this.m_wndHeader.Size = new System.Drawing.Size(650, 35);
            this.m_wndHeader.TabIndex = 1;
            this.m_wndHeader.TabStop = true;
            this.m_wndHeader.Text = resources.GetString("m_wndHeader.Text");
            this.m_wndHeader.UseCompatibleTextRendering = true;
            this.m_wndHeader.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkMoreClicked);
            // 
            // CDlgInsertHtmlSnippet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_wndBtnCancel;
            this.ClientSize = new System.Drawing.Size(674, 371);
            this.Controls.Add(this.m_wndLinkLocalPictures);
            this.Controls.Add(this.m_wndCheckBoxConvertImages);
            this.Controls.Add(this.m_wndBtnInsert);
            this.Controls.Add(this.m_wndBtnCancel);
            this.Controls.Add(this.m_wndSnippet);
            this.Controls.Add(this.m_wndHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDlgInsertHtmlSnippet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert HTML snippet";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
        #endregion
    
        #region Private members
        private IEditorParams m_editorParams;
        private System.ComponentModel.IContainer components;
        private TextBox m_wndSnippet;
        private Button m_wndBtnCancel;
        private Button m_wndBtnInsert;
        private CheckBox m_wndCheckBoxConvertImages;
        private LinkLabel m_wndLinkLocalPictures;
        private LinkLabel m_wndHeader;
        private Uri m_uriHelp;
        private Uri m_uriLocalPictureHelp;
        #endregion
    }
}
