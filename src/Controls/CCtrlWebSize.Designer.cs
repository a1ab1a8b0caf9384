namespace MessageComposition.Dialogs.Controls
{
	partial class CCtrlWebSize
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			m_wndTableWidthPercentsEdit = new System.Windows.Forms.NumericUpDown();
			m_wndTabelWidthUnintPercentRadio = new System.Windows.Forms.RadioButton();
			m_wndTabelWidthUnintPixelRadio = new System.Windows.Forms.RadioButton();
			m_wndTableWidthPixelsEdit = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(m_wndTableWidthPercentsEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_wndTableWidthPixelsEdit)).BeginInit();
			SuspendLayout();
			// 
			// m_wndTableWidthPercentsEdit
			// 
			m_wndTableWidthPercentsEdit.Location = new System.Drawing.Point(0, 0);
			m_wndTableWidthPercentsEdit.Name = "m_wndTableWidthPercentsEdit";
			m_wndTableWidthPercentsEdit.Size = new System.Drawing.Size(44, 20);
			m_wndTableWidthPercentsEdit.TabIndex = 11;
			m_wndTableWidthPercentsEdit.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// m_wndTabelWidthUnintPercentRadio
			// 
			m_wndTabelWidthUnintPercentRadio.AutoSize = true;
			m_wndTabelWidthUnintPercentRadio.Checked = true;
			m_wndTabelWidthUnintPercentRadio.Location = new System.Drawing.Point(55, 0);
			m_wndTabelWidthUnintPercentRadio.Name = "m_wndTabelWidthUnintPercentRadio";
			m_wndTabelWidthUnintPercentRadio.Size = new System.Drawing.Size(61, 17);
			m_wndTabelWidthUnintPercentRadio.TabIndex = 9;
			m_wndTabelWidthUnintPercentRadio.TabStop = true;
			m_wndTabelWidthUnintPercentRadio.Text = "percent";
			m_wndTabelWidthUnintPercentRadio.UseVisualStyleBackColor = true;
			m_wndTabelWidthUnintPercentRadio.Click += this.UpdateControls;
			// 
			// m_wndTabelWidthUnintPixelRadio
			// 
			m_wndTabelWidthUnintPixelRadio.AutoSize = true;
			m_wndTabelWidthUnintPixelRadio.Location = new System.Drawing.Point(122, 0);
			m_wndTabelWidthUnintPixelRadio.Name = "m_wndTabelWidthUnintPixelRadio";
			m_wndTabelWidthUnintPixelRadio.Size = new System.Drawing.Size(51, 17);
			m_wndTabelWidthUnintPixelRadio.TabIndex = 10;
			m_wndTabelWidthUnintPixelRadio.Text = "pixels";
			m_wndTabelWidthUnintPixelRadio.UseVisualStyleBackColor = true;
			m_wndTabelWidthUnintPixelRadio.Click += this.UpdateControls;
			// 
			// m_wndTableWidthPixelsEdit
			// 
			m_wndTableWidthPixelsEdit.Location = new System.Drawing.Point(0, 0);
			m_wndTableWidthPixelsEdit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			m_wndTableWidthPixelsEdit.Name = "m_wndTableWidthPixelsEdit";
			m_wndTableWidthPixelsEdit.Size = new System.Drawing.Size(44, 20);
			m_wndTableWidthPixelsEdit.TabIndex = 12;
			m_wndTableWidthPixelsEdit.Value = new decimal(new int[] { 100, 0, 0, 0 });
			m_wndTableWidthPixelsEdit.Visible = false;
			// 
			// CCtrlWebSize
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(m_wndTableWidthPixelsEdit);
			Controls.Add(m_wndTableWidthPercentsEdit);
			Controls.Add(m_wndTabelWidthUnintPercentRadio);
			Controls.Add(m_wndTabelWidthUnintPixelRadio);
			Name = "CCtrlPixelsPercentsSelector";
			Size = new System.Drawing.Size(172, 20);
			((System.ComponentModel.ISupportInitialize)(m_wndTableWidthPercentsEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_wndTableWidthPixelsEdit)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.NumericUpDown m_wndTableWidthPercentsEdit;
		private System.Windows.Forms.RadioButton m_wndTabelWidthUnintPercentRadio;
		private System.Windows.Forms.RadioButton m_wndTabelWidthUnintPixelRadio;
		private System.Windows.Forms.NumericUpDown m_wndTableWidthPixelsEdit;
	}
}
