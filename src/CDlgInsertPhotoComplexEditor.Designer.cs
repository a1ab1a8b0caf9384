using System;
using System.ComponentModel;
using System.Windows.Forms;
using MessageComposition.Engine;
using ER.Shared.Placeholders;
using C2WinUI.Controls;

namespace MessageComposition.Dialogs
{
	public partial class CDlgInsertPhotoComplexEditor : Form
	{
		private PlaceholderSenderPhotoComplex m_photoComplex;
		private IEditorParams m_startupParams;
		#region Form Designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button m_wndButtonCancel;
		private System.Windows.Forms.Button m_wndButtonOK;
		private System.Windows.Forms.RadioButton m_wndRadioButtonOriginal;
		private System.Windows.Forms.RadioButton m_wndRadioButtonAdjust;
		private System.Windows.Forms.Label m_wndLabelPixelsWidth;
		private System.Windows.Forms.TextBox m_wndTextBoxWidth;
		private System.Windows.Forms.Label m_wndLabelWidth;
		private System.Windows.Forms.Label m_wndLabelPixelsHeight;
		private System.Windows.Forms.TextBox m_wndTextBoxHeight;
		private System.Windows.Forms.Label m_wndLabelHeight;
		private System.Windows.Forms.Panel m_wndPanelAdjustDimensions;
		private System.Windows.Forms.Label m_wndLabelDimensions;
		private System.Windows.Forms.LinkLabel m_ctrlLabelLearnMore;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.m_wndButtonCancel = new System.Windows.Forms.Button();
            this.m_wndButtonOK = new System.Windows.Forms.Button();
            this.m_wndRadioButtonOriginal = new System.Windows.Forms.RadioButton();
            this.m_wndRadioButtonAdjust = new System.Windows.Forms.RadioButton();
            this.m_wndLabelPixelsWidth = new System.Windows.Forms.Label();
            this.m_wndTextBoxWidth = new System.Windows.Forms.TextBox();
            this.m_wndLabelWidth = new System.Windows.Forms.Label();
            this.m_wndLabelPixelsHeight = new System.Windows.Forms.Label();
            this.m_wndTextBoxHeight = new System.Windows.Forms.TextBox();
            this.m_wndLabelHeight = new System.Windows.Forms.Label();
            this.m_wndPanelAdjustDimensions = new System.Windows.Forms.Panel();
            this.m_wndLabelDimensions = new System.Windows.Forms.Label();
            this.m_ctrlLabelLearnMore = new System.Windows.Forms.LinkLabel();
            C2WinUI.Controls.C2SeparatorHorizontal c2SeparatorHorizontal1 = new C2WinUI.Controls.C2SeparatorHorizontal();
            this.m_wndPanelAdjustDimensions.SuspendLayout();
            this.SuspendLayout();
            // 
            // c2SeparatorHorizontal1
            // 
            c2SeparatorHorizontal1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            c2SeparatorHorizontal1.BrushColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(211)))));
            c2SeparatorHorizontal1.Font = Defs.DefaultFont;
            c2SeparatorHorizontal1.Location = new System.Drawing.Point(14, 67);
            c2SeparatorHorizontal1.Name = "c2SeparatorHorizontal1";
            c2SeparatorHorizontal1.PenDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            c2SeparatorHorizontal1.Size = new System.Drawing.Size(395, 2);
            c2SeparatorHorizontal1.TabIndex = 3;
            c2SeparatorHorizontal1.Text = "c2SeparatorHorizontal1";
            // 
            // m_wndButtonCancel
            // 
            this.m_wndButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndButtonCancel.Font = Defs.DefaultFont;
            this.m_wndButtonCancel.Location = new System.Drawing.Point(322, 220);
            this.m_wndButtonCancel.Name = "m_wndButtonCancel";
            this.m_wndButtonCancel.Size = new System.Drawing.Size(87, 27);
            this.m_wndButtonCancel.TabIndex = 1;
            this.m_wndButtonCancel.Text = "Cancel";
            this.m_wndButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_wndButtonOK
            // 
            this.m_wndButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_wndButtonOK.Font = Defs.DefaultFont;
            this.m_wndButtonOK.Location = new System.Drawing.Point(227, 220);
            this.m_wndButtonOK.Name = "m_wndButtonOK";
            this.m_wndButtonOK.Size = new System.Drawing.Size(87, 27);
            this.m_wndButtonOK.TabIndex = 0;
            this.m_wndButtonOK.Text = "OK";
            this.m_wndButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_wndRadioButtonOriginal
            // 
            this.m_wndRadioButtonOriginal.AutoSize = true;
            this.m_wndRadioButtonOriginal.Checked = true;
            this.m_wndRadioButtonOriginal.Font = Defs.DefaultFont;
            this.m_wndRadioButtonOriginal.Location = new System.Drawing.Point(17, 80);
            this.m_wndRadioButtonOriginal.Name = "m_wndRadioButtonOriginal";
            this.m_wndRadioButtonOriginal.Size = new System.Drawing.Size(158, 19);
            this.m_wndRadioButtonOriginal.TabIndex = 4;
            this.m_wndRadioButtonOriginal.TabStop = true;
            this.m_wndRadioButtonOriginal.Text = "&Keep original dimensions";
            this.m_wndRadioButtonOriginal.UseVisualStyleBackColor = true;
            this.m_wndRadioButtonOriginal.CheckedChanged += new System.EventHandler(this.OnRadioButtonDimensionsCheckedChanged);
            // 
            // m_wndRadioButtonAdjust
            // 
            this.m_wndRadioButtonAdjust.AutoSize = true;
            this.m_wndRadioButtonAdjust.Font = Defs.DefaultFont;
            this.m_wndRadioButtonAdjust.Location = new System.Drawing.Point(17, 107);
            this.m_wndRadioButtonAdjust.Name = "m_wndRadioButtonAdjust";
            this.m_wndRadioButtonAdjust.Size = new System.Drawing.Size(126, 19);
            this.m_wndRadioButtonAdjust.TabIndex = 5;
            this.m_wndRadioButtonAdjust.Text = "&Adjust dimensions:";
            this.m_wndRadioButtonAdjust.UseVisualStyleBackColor = true;
            this.m_wndRadioButtonAdjust.CheckedChanged += new System.EventHandler(this.OnRadioButtonDimensionsCheckedChanged);
            // 
            // m_wndLabelPixelsWidth
            // 
            this.m_wndLabelPixelsWidth.AutoSize = true;
            this.m_wndLabelPixelsWidth.Font = Defs.DefaultFont;
            this.m_wndLabelPixelsWidth.Location = new System.Drawing.Point(89, 6);
            this.m_wndLabelPixelsWidth.Name = "m_wndLabelPixelsWidth";
            this.m_wndLabelPixelsWidth.Size = new System.Drawing.Size(36, 15);
            this.m_wndLabelPixelsWidth.TabIndex = 3;
            this.m_wndLabelPixelsWidth.Text = "pixels";
            // 
            // m_wndTextBoxWidth
            // 
            this.m_wndTextBoxWidth.Font = Defs.DefaultFont;
            this.m_wndTextBoxWidth.Location = new System.Drawing.Point(48, 1);
            this.m_wndTextBoxWidth.MaxLength = 6;
            this.m_wndTextBoxWidth.Name = "m_wndTextBoxWidth";
            this.m_wndTextBoxWidth.Size = new System.Drawing.Size(39, 23);
            this.m_wndTextBoxWidth.TabIndex = 2;
            this.m_wndTextBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            // 
            // m_wndLabelWidth
            // 
            this.m_wndLabelWidth.AutoSize = true;
            this.m_wndLabelWidth.Font = Defs.DefaultFont;
            this.m_wndLabelWidth.Location = new System.Drawing.Point(0, 6);
            this.m_wndLabelWidth.Name = "m_wndLabelWidth";
            this.m_wndLabelWidth.Size = new System.Drawing.Size(42, 15);
            this.m_wndLabelWidth.TabIndex = 1;
            this.m_wndLabelWidth.Text = "&Width:";
            // 
            // m_wndLabelPixelsHeight
            // 
            this.m_wndLabelPixelsHeight.AutoSize = true;
            this.m_wndLabelPixelsHeight.Font = Defs.DefaultFont;
            this.m_wndLabelPixelsHeight.Location = new System.Drawing.Point(248, 5);
            this.m_wndLabelPixelsHeight.Name = "m_wndLabelPixelsHeight";
            this.m_wndLabelPixelsHeight.Size = new System.Drawing.Size(36, 15);
            this.m_wndLabelPixelsHeight.TabIndex = 6;
            this.m_wndLabelPixelsHeight.Text = "pixels";
            // 
            // m_wndTextBoxHeight
            // 
            this.m_wndTextBoxHeight.Font = Defs.DefaultFont;
            this.m_wndTextBoxHeight.Location = new System.Drawing.Point(208, 1);
            this.m_wndTextBoxHeight.MaxLength = 6;
            this.m_wndTextBoxHeight.Name = "m_wndTextBoxHeight";
            this.m_wndTextBoxHeight.Size = new System.Drawing.Size(39, 23);
            this.m_wndTextBoxHeight.TabIndex = 5;
            this.m_wndTextBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            // 
            // m_wndLabelHeight
            // 
            this.m_wndLabelHeight.AutoSize = true;
            this.m_wndLabelHeight.Font = Defs.DefaultFont;
            this.m_wndLabelHeight.Location = new System.Drawing.Point(156, 5);
            this.m_wndLabelHeight.Name = "m_wndLabelHeight";
            this.m_wndLabelHeight.Size = new System.Drawing.Size(46, 15);
            this.m_wndLabelHeight.TabIndex = 4;
            this.m_wndLabelHeight.Text = "&Height:";
            // 
            // m_wndPanelAdjustDimensions
            // 
            this.m_wndPanelAdjustDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndLabelDimensions);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndLabelHeight);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndTextBoxWidth);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndLabelWidth);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndLabelPixelsHeight);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndLabelPixelsWidth);
            this.m_wndPanelAdjustDimensions.Controls.Add(this.m_wndTextBoxHeight);
            this.m_wndPanelAdjustDimensions.Enabled = false;
            this.m_wndPanelAdjustDimensions.Font = Defs.DefaultFont;
            this.m_wndPanelAdjustDimensions.Location = new System.Drawing.Point(36, 134);
            this.m_wndPanelAdjustDimensions.Name = "m_wndPanelAdjustDimensions";
            this.m_wndPanelAdjustDimensions.Size = new System.Drawing.Size(379, 68);
            this.m_wndPanelAdjustDimensions.TabIndex = 6;
            // 
            // m_wndLabelDimensions
            // 
            this.m_wndLabelDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndLabelDimensions.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndLabelDimensions.Location = new System.Drawing.Point(1, 32);
            this.m_wndLabelDimensions.Name = "m_wndLabelDimensions";
            this.m_wndLabelDimensions.Size = new System.Drawing.Size(375, 33);
            this.m_wndLabelDimensions.TabIndex = 0;
            this.m_wndLabelDimensions.Text = "If you enter only one dimension, the picture will be scaled keeping the aspect ra" +
    "tio.";
            // 
            // m_ctrlLabelLearnMore
            // 
            this.m_ctrlLabelLearnMore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctrlLabelLearnMore.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_ctrlLabelLearnMore.LinkArea = new System.Windows.Forms.LinkArea(182, 10);
            this.m_ctrlLabelLearnMore.Location = new System.Drawing.Point(14, 10);
            this.m_ctrlLabelLearnMore.Name = "m_ctrlLabelLearnMore";
            this.m_ctrlLabelLearnMore.Size = new System.Drawing.Size(395, 51);
            this.m_ctrlLabelLearnMore.TabIndex = 2;
            this.m_ctrlLabelLearnMore.TabStop = true;
            this.m_ctrlLabelLearnMore.Text = "Photo placeholder pulls senders’ photographs from Active Directory and inserts t" +
    "hem into email. Below you can define whether to insert pictures with original or" +
    " adjusted dimensions. Learn more.";
            this.m_ctrlLabelLearnMore.UseCompatibleTextRendering = true;
            // 
            // CDlgInsertPhotoComplexEditor
            // 
            this.AcceptButton = this.m_wndButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.m_wndButtonCancel;
            this.ClientSize = new System.Drawing.Size(423, 262);
            this.Controls.Add(this.m_ctrlLabelLearnMore);
            this.Controls.Add(this.m_wndPanelAdjustDimensions);
            this.Controls.Add(this.m_wndRadioButtonAdjust);
            this.Controls.Add(this.m_wndRadioButtonOriginal);
            this.Controls.Add(c2SeparatorHorizontal1);
            this.Controls.Add(this.m_wndButtonCancel);
            this.Controls.Add(this.m_wndButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDlgInsertPhotoComplexEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Photo placeholder properties";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.m_wndPanelAdjustDimensions.ResumeLayout(false);
            this.m_wndPanelAdjustDimensions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
	}
}
