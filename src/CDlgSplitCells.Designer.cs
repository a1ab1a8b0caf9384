namespace MessageComposition.Dialogs
{
	partial class CDlgSplitCells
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_wndLabelColumns = new System.Windows.Forms.Label();
            this.m_wndLabelRows = new System.Windows.Forms.Label();
            this.m_wndBtnCancel = new System.Windows.Forms.Button();
            this.m_wndBtnOk = new System.Windows.Forms.Button();
            this.m_wndNumericColumns = new System.Windows.Forms.NumericUpDown();
            this.m_wndNumRows = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_wndNumericColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_wndNumRows)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wndLabelColumns
            // 
            this.m_wndLabelColumns.AutoSize = true;
            this.m_wndLabelColumns.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndLabelColumns.Location = new System.Drawing.Point(14, 17);
            this.m_wndLabelColumns.Name = "m_wndLabelColumns";
            this.m_wndLabelColumns.Size = new System.Drawing.Size(117, 15);
            this.m_wndLabelColumns.TabIndex = 0;
            this.m_wndLabelColumns.Text = "Number of &columns:";
            // 
            // m_wndLabelRows
            // 
            this.m_wndLabelRows.AutoSize = true;
            this.m_wndLabelRows.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndLabelRows.Location = new System.Drawing.Point(14, 54);
            this.m_wndLabelRows.Name = "m_wndLabelRows";
            this.m_wndLabelRows.Size = new System.Drawing.Size(96, 15);
            this.m_wndLabelRows.TabIndex = 1;
            this.m_wndLabelRows.Text = "Number of &rows:";
            // 
            // m_wndBtnCancel
            // 
            this.m_wndBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtnCancel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndBtnCancel.Location = new System.Drawing.Point(146, 95);
            this.m_wndBtnCancel.Name = "m_wndBtnCancel";
            this.m_wndBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtnCancel.TabIndex = 2;
            this.m_wndBtnCancel.Text = "Cancel";
            this.m_wndBtnCancel.UseVisualStyleBackColor = true;
            // 
            // m_wndBtnOk
            // 
            this.m_wndBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_wndBtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_wndBtnOk.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndBtnOk.Location = new System.Drawing.Point(65, 95);
            this.m_wndBtnOk.Name = "m_wndBtnOk";
            this.m_wndBtnOk.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtnOk.TabIndex = 3;
            this.m_wndBtnOk.Text = "OK";
            this.m_wndBtnOk.UseVisualStyleBackColor = true;
            // 
            // m_wndNumericColumns
            // 
            this.m_wndNumericColumns.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndNumericColumns.Location = new System.Drawing.Point(146, 15);
            this.m_wndNumericColumns.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.m_wndNumericColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_wndNumericColumns.Name = "m_wndNumericColumns";
            this.m_wndNumericColumns.Size = new System.Drawing.Size(68, 23);
            this.m_wndNumericColumns.TabIndex = 4;
            this.m_wndNumericColumns.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // m_wndNumRows
            // 
            this.m_wndNumRows.Font = MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndNumRows.Location = new System.Drawing.Point(146, 52);
            this.m_wndNumRows.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.m_wndNumRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_wndNumRows.Name = "m_wndNumRows";
            this.m_wndNumRows.Size = new System.Drawing.Size(68, 23);
            this.m_wndNumRows.TabIndex = 5;
            this.m_wndNumRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CDlgSplitCells
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(227, 130);
            this.Controls.Add(this.m_wndNumRows);
            this.Controls.Add(this.m_wndNumericColumns);
            this.Controls.Add(this.m_wndBtnOk);
            this.Controls.Add(this.m_wndBtnCancel);
            this.Controls.Add(this.m_wndLabelRows);
            this.Controls.Add(this.m_wndLabelColumns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDlgSplitCells";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Split cell";
            ((System.ComponentModel.ISupportInitialize)(this.m_wndNumericColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_wndNumRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label m_wndLabelColumns;
		private System.Windows.Forms.Label m_wndLabelRows;
		private System.Windows.Forms.Button m_wndBtnCancel;
		private System.Windows.Forms.Button m_wndBtnOk;
		private System.Windows.Forms.NumericUpDown m_wndNumericColumns;
		private System.Windows.Forms.NumericUpDown m_wndNumRows;

	}
}
