namespace MessageComposition.Dialogs.Controls
{
   partial class CCtrlBorderSelector
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.m_wndLabelBorderStyle = new System.Windows.Forms.Label();
         this.m_wndCheckStyleSameForAll = new System.Windows.Forms.CheckBox();
         this.m_wndCheckWidthSameForAll = new System.Windows.Forms.CheckBox();
         this.m_wndLabelBorderWidth = new System.Windows.Forms.Label();
         this.m_wndCheckColorSameForAll = new System.Windows.Forms.CheckBox();
         this.m_wndLabelBorderColor = new System.Windows.Forms.Label();
         this.m_wndBorderBottom = new MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow();
         this.m_wndBorderLeft = new MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow();
         this.m_wndBorderRight = new MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow();
         this.m_wndBorderTop = new MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow();
         this.SuspendLayout();
         // 
         // m_wndLabelBorderStyle
         // 
         this.m_wndLabelBorderStyle.AutoSize = true;
         this.m_wndLabelBorderStyle.Location = new System.Drawing.Point( 52, 3 );
         this.m_wndLabelBorderStyle.Name = "m_wndLabelBorderStyle";
         this.m_wndLabelBorderStyle.Size = new System.Drawing.Size( 33, 13 );
         this.m_wndLabelBorderStyle.TabIndex = 1;
         this.m_wndLabelBorderStyle.Text = "Style:";
         // 
         // m_wndCheckStyleSameForAll
         // 
         this.m_wndCheckStyleSameForAll.AutoSize = true;
         this.m_wndCheckStyleSameForAll.Location = new System.Drawing.Point( 55, 19 );
         this.m_wndCheckStyleSameForAll.Name = "m_wndCheckStyleSameForAll";
         this.m_wndCheckStyleSameForAll.Size = new System.Drawing.Size( 81, 17 );
         this.m_wndCheckStyleSameForAll.TabIndex = 2;
         this.m_wndCheckStyleSameForAll.Text = "Same for all";
         this.m_wndCheckStyleSameForAll.UseVisualStyleBackColor = true;
         this.m_wndCheckStyleSameForAll.CheckedChanged += new System.EventHandler( this.OnCheckStyleSameForAllCheckedChanged );
         // 
         // m_wndCheckWidthSameForAll
         // 
         this.m_wndCheckWidthSameForAll.AutoSize = true;
         this.m_wndCheckWidthSameForAll.Location = new System.Drawing.Point( 160, 19 );
         this.m_wndCheckWidthSameForAll.Name = "m_wndCheckWidthSameForAll";
         this.m_wndCheckWidthSameForAll.Size = new System.Drawing.Size( 81, 17 );
         this.m_wndCheckWidthSameForAll.TabIndex = 4;
         this.m_wndCheckWidthSameForAll.Text = "Same for all";
         this.m_wndCheckWidthSameForAll.UseVisualStyleBackColor = true;
         this.m_wndCheckWidthSameForAll.CheckedChanged += new System.EventHandler( this.OnCheckWidthSameForAllCheckedChanged );
         // 
         // m_wndLabelBorderWidth
         // 
         this.m_wndLabelBorderWidth.AutoSize = true;
         this.m_wndLabelBorderWidth.Location = new System.Drawing.Point( 157, 3 );
         this.m_wndLabelBorderWidth.Name = "m_wndLabelBorderWidth";
         this.m_wndLabelBorderWidth.Size = new System.Drawing.Size( 38, 13 );
         this.m_wndLabelBorderWidth.TabIndex = 3;
         this.m_wndLabelBorderWidth.Text = "Width:";
         // 
         // m_wndCheckColorSameForAll
         // 
         this.m_wndCheckColorSameForAll.AutoSize = true;
         this.m_wndCheckColorSameForAll.Location = new System.Drawing.Point( 277, 19 );
         this.m_wndCheckColorSameForAll.Name = "m_wndCheckColorSameForAll";
         this.m_wndCheckColorSameForAll.Size = new System.Drawing.Size( 81, 17 );
         this.m_wndCheckColorSameForAll.TabIndex = 6;
         this.m_wndCheckColorSameForAll.Text = "Same for all";
         this.m_wndCheckColorSameForAll.UseVisualStyleBackColor = true;
         this.m_wndCheckColorSameForAll.CheckedChanged += new System.EventHandler( this.OnCheckColorSameForAllCheckedChanged );
         // 
         // m_wndLabelBorderColor
         // 
         this.m_wndLabelBorderColor.AutoSize = true;
         this.m_wndLabelBorderColor.Location = new System.Drawing.Point( 274, 3 );
         this.m_wndLabelBorderColor.Name = "m_wndLabelBorderColor";
         this.m_wndLabelBorderColor.Size = new System.Drawing.Size( 34, 13 );
         this.m_wndLabelBorderColor.TabIndex = 5;
         this.m_wndLabelBorderColor.Text = "Color:";
         // 
         // m_wndBorderBottom
         // 
         this.m_wndBorderBottom.BorderType = MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow.Border.Bottom;
         this.m_wndBorderBottom.Location = new System.Drawing.Point( 0, 144 );
         this.m_wndBorderBottom.Name = "m_wndBorderBottom";
         this.m_wndBorderBottom.Size = new System.Drawing.Size( 353, 28 );
         this.m_wndBorderBottom.TabIndex = 9;
         // 
         // m_wndBorderLeft
         // 
         this.m_wndBorderLeft.BorderType = MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow.Border.Left;
         this.m_wndBorderLeft.Location = new System.Drawing.Point( 0, 110 );
         this.m_wndBorderLeft.Name = "m_wndBorderLeft";
         this.m_wndBorderLeft.Size = new System.Drawing.Size( 353, 28 );
         this.m_wndBorderLeft.TabIndex = 8;
         // 
         // m_wndBorderRight
         // 
         this.m_wndBorderRight.BorderType = MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow.Border.Right;
         this.m_wndBorderRight.Location = new System.Drawing.Point( 0, 76 );
         this.m_wndBorderRight.Name = "m_wndBorderRight";
         this.m_wndBorderRight.Size = new System.Drawing.Size( 353, 28 );
         this.m_wndBorderRight.TabIndex = 7;
         // 
         // m_wndBorderTop
         // 
         this.m_wndBorderTop.BorderType = MessageComposition.Dialogs.Controls.CCtrlBorderSelectorRow.Border.Top;
         this.m_wndBorderTop.Location = new System.Drawing.Point( 0, 42 );
         this.m_wndBorderTop.Name = "m_wndBorderTop";
         this.m_wndBorderTop.Size = new System.Drawing.Size( 353, 28 );
         this.m_wndBorderTop.TabIndex = 0;
         // 
         // CCtrlBorderSelector
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.Controls.Add( this.m_wndBorderBottom );
         this.Controls.Add( this.m_wndBorderLeft );
         this.Controls.Add( this.m_wndBorderRight );
         this.Controls.Add( this.m_wndCheckColorSameForAll );
         this.Controls.Add( this.m_wndLabelBorderColor );
         this.Controls.Add( this.m_wndCheckWidthSameForAll );
         this.Controls.Add( this.m_wndLabelBorderWidth );
         this.Controls.Add( this.m_wndCheckStyleSameForAll );
         this.Controls.Add( this.m_wndLabelBorderStyle );
         this.Controls.Add( this.m_wndBorderTop );
         this.Name = "CCtrlBorderSelector";
         this.Size = new System.Drawing.Size( 361, 175 );
         this.ResumeLayout( false );
         this.PerformLayout();

      }

      #endregion

      private CCtrlBorderSelectorRow m_wndBorderTop;
      private System.Windows.Forms.Label m_wndLabelBorderStyle;
      private System.Windows.Forms.CheckBox m_wndCheckStyleSameForAll;
      private System.Windows.Forms.CheckBox m_wndCheckWidthSameForAll;
      private System.Windows.Forms.Label m_wndLabelBorderWidth;
      private System.Windows.Forms.CheckBox m_wndCheckColorSameForAll;
      private System.Windows.Forms.Label m_wndLabelBorderColor;
      private CCtrlBorderSelectorRow m_wndBorderRight;
      private CCtrlBorderSelectorRow m_wndBorderLeft;
      private CCtrlBorderSelectorRow m_wndBorderBottom;
   }
}
