using MessageComposition.Engine.UI;

namespace MessageComposition.Dialogs
{
      partial class CDlgBordersEditor
      {
            private System.ComponentModel.IContainer components = null;
            
            private System.Windows.Forms.Button m_wndButtonOK;
            private System.Windows.Forms.Button m_wndButtonCancel;
            private Controls.CCtrlBorderSelector m_wndBorderSelector;
            
            protected override void Dispose(bool disposing)
            {
                  if (disposing && (components != null))
                  {
                        components.Dispose();
                  }
                  base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDlgBordersEditor));
                  MessageComposition.Engine.UI.CBordersStyle cBordersStyle1 = new MessageComposition.Engine.UI.CBordersStyle();
                  MessageComposition.Engine.UI.CBorderStyle cBorderStyle1 = new MessageComposition.Engine.UI.CBorderStyle();
                  MessageComposition.Engine.UI.CBorderStyle cBorderStyle2 = new MessageComposition.Engine.UI.CBorderStyle();
                  MessageComposition.Engine.UI.CBorderStyle cBorderStyle3 = new MessageComposition.Engine.UI.CBorderStyle();
                  MessageComposition.Engine.UI.CBorderStyle cBorderStyle4 = new MessageComposition.Engine.UI.CBorderStyle();
                  this.m_wndButtonOK = new System.Windows.Forms.Button();
                  this.m_wndButtonCancel = new System.Windows.Forms.Button();
                  this.m_wndBorderSelector = new MessageComposition.Dialogs.Controls.CCtrlBorderSelector();
                  this.SuspendLayout();
                  // 
                  // m_wndButtonOK
                  // 
                  this.m_wndButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.m_wndButtonOK.Location = new System.Drawing.Point(207, 194);
                  this.m_wndButtonOK.Name = "m_wndButtonOK";
                  this.m_wndButtonOK.Size = new System.Drawing.Size(75, 23);
                  this.m_wndButtonOK.TabIndex = 7;
                  this.m_wndButtonOK.Text = "OK";
                  this.m_wndButtonOK.UseVisualStyleBackColor = true;
                  this.m_wndButtonOK.Click += OnOkButtonClick;
                  // 
                  // m_wndButtonCancel
                  // 
                  this.m_wndButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.m_wndButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                  this.m_wndButtonCancel.Location = new System.Drawing.Point(288, 194);
                  this.m_wndButtonCancel.Name = "m_wndButtonCancel";
                  this.m_wndButtonCancel.Size = new System.Drawing.Size(75, 23);
                  this.m_wndButtonCancel.TabIndex = 8;
                  this.m_wndButtonCancel.Text = "Cancel";
                  this.m_wndButtonCancel.UseVisualStyleBackColor = true;
                  // 
                  // m_wndBorderSelector
                  // 
                  this.m_wndBorderSelector.AutoSize = true;
                  this.m_wndBorderSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                  cBorderStyle1.Color = null;
                  cBorderStyle1.Style = MessageComposition.Engine.UI.BorderStyle.None;
                  cBorderStyle1.WidthUnit = MessageComposition.Engine.UI.Unit.Pixels;
                  cBorderStyle1.WidthValue = null;
                  cBordersStyle1.Bottom = cBorderStyle1;
                  cBorderStyle2.Color = null;
                  cBorderStyle2.Style = MessageComposition.Engine.UI.BorderStyle.None;
                  cBorderStyle2.WidthUnit = MessageComposition.Engine.UI.Unit.Pixels;
                  cBorderStyle2.WidthValue = null;
                  cBordersStyle1.Left = cBorderStyle2;
                  cBorderStyle3.Color = null;
                  cBorderStyle3.Style = MessageComposition.Engine.UI.BorderStyle.None;
                  cBorderStyle3.WidthUnit = MessageComposition.Engine.UI.Unit.Pixels;
                  cBorderStyle3.WidthValue = null;
                  cBordersStyle1.Right = cBorderStyle3;
                  cBorderStyle4.Color = null;
                  cBorderStyle4.Style = MessageComposition.Engine.UI.BorderStyle.None;
                  cBorderStyle4.WidthUnit = MessageComposition.Engine.UI.Unit.Pixels;
                  cBorderStyle4.WidthValue = null;
                  cBordersStyle1.Top = cBorderStyle4;
                  this.m_wndBorderSelector.Borders = cBordersStyle1;
                  this.m_wndBorderSelector.Location = new System.Drawing.Point(12, 6);
                  this.m_wndBorderSelector.Name = "m_wndBorderSelector";
                  this.m_wndBorderSelector.Size = new System.Drawing.Size(361, 175);
                  this.m_wndBorderSelector.TabIndex = 10;
                  // 
                  // CDlgBordersEditor
                  // 
                  this.AcceptButton = this.m_wndButtonOK;
                  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.BackColor = System.Drawing.Color.WhiteSmoke;
                  this.CancelButton = this.m_wndButtonCancel;
                  this.ClientSize = new System.Drawing.Size(380, 229);
                  this.Controls.Add(this.m_wndBorderSelector);
                  this.Controls.Add(this.m_wndButtonCancel);
                  this.Controls.Add(this.m_wndButtonOK);
                  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                  this.MaximizeBox = false;
                  this.MinimizeBox = false;
                  this.Name = "CDlgBordersEditor";
                  this.ShowIcon = false;
                  this.ShowInTaskbar = false;
                  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                  this.Text = "Borders";
                  this.ResumeLayout(false);
                  this.PerformLayout();
            }
      }
}
