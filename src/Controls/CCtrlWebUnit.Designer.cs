namespace MessageComposition.Dialogs.Controls
{
	partial class CCtrlWebUnit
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
			m_wndNumValue = new System.Windows.Forms.NumericUpDown();
			m_wndComboUnit = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(m_wndNumValue)).BeginInit();
			SuspendLayout();
			// 
			// m_wndNumValue
			// 
			m_wndNumValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			m_wndNumValue.Location = new System.Drawing.Point(0, 0);
			m_wndNumValue.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			m_wndNumValue.Name = "m_wndNumValue";
			m_wndNumValue.Size = new System.Drawing.Size(55, 20);
			m_wndNumValue.TabIndex = 0;
			// 
			// m_wndComboUnit
			// 
			m_wndComboUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			m_wndComboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_wndComboUnit.FormattingEnabled = true;
			m_wndComboUnit.Location = new System.Drawing.Point(61, 0);
			m_wndComboUnit.Name = "m_wndComboUnit";
			m_wndComboUnit.Size = new System.Drawing.Size(49, 21);
			m_wndComboUnit.TabIndex = 1;
			m_wndComboUnit.SelectedIndexChanged += OnComboUnitSelectedIndexChanged;
			// 
			// CCtrlWebUnit
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			Controls.Add(m_wndComboUnit);
			Controls.Add(m_wndNumValue);
			Name = "CCtrlWebUnit";
			Size = new System.Drawing.Size(113, 21);
			((System.ComponentModel.ISupportInitialize)(m_wndNumValue)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		protected System.Windows.Forms.NumericUpDown m_wndNumValue;
		protected System.Windows.Forms.ComboBox m_wndComboUnit;
	}
}
