namespace MessageComposition.Dialogs.Controls
{
	partial class CCtrlBorderSelectorRow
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
			m_wndBorderNameLabel = new System.Windows.Forms.Label();
			m_wndComboBorderStyle = new System.Windows.Forms.ComboBox();
			m_wndComboUnit = new System.Windows.Forms.ComboBox();
			m_wndEditBorderWidthValue = new C2WinUI.Controls.C2NumericTextBox();
			m_wndComboColor = new MessageComposition.Dialogs.Controls.CComboBoxColorPicker();
			SuspendLayout();
			// 
			// m_wndBorderNameLabel
			// 
			m_wndBorderNameLabel.AutoSize = true;
			m_wndBorderNameLabel.Location = new System.Drawing.Point(3, 6);
			m_wndBorderNameLabel.Name = "m_wndBorderNameLabel";
			m_wndBorderNameLabel.Size = new System.Drawing.Size(43, 13);
			m_wndBorderNameLabel.TabIndex = 0;
			m_wndBorderNameLabel.Text = "Bottom:";
			// 
			// m_wndComboBorderStyle
			// 
			m_wndComboBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_wndComboBorderStyle.FormattingEnabled = true;
			m_wndComboBorderStyle.Location = new System.Drawing.Point(55, 3);
			m_wndComboBorderStyle.Name = "m_wndComboBorderStyle";
			m_wndComboBorderStyle.Size = new System.Drawing.Size(73, 21);
			m_wndComboBorderStyle.TabIndex = 1;
			// 
			// m_wndComboUnit
			// 
			m_wndComboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_wndComboUnit.Enabled = false;
			m_wndComboUnit.FormattingEnabled = true;
			m_wndComboUnit.Location = new System.Drawing.Point(202, 3);
			m_wndComboUnit.Name = "m_wndComboUnit";
			m_wndComboUnit.Size = new System.Drawing.Size(43, 21);
			m_wndComboUnit.TabIndex = 3;
			// 
			// m_wndEditBorderWidthValue
			// 
			m_wndEditBorderWidthValue.AcceptIntegerOnly = false;
			m_wndEditBorderWidthValue.Location = new System.Drawing.Point(160, 3);
			m_wndEditBorderWidthValue.Name = "m_wndEditBorderWidthValue";
			m_wndEditBorderWidthValue.Size = new System.Drawing.Size(36, 20);
			m_wndEditBorderWidthValue.TabIndex = 5;
			m_wndEditBorderWidthValue.Text = "0";
			m_wndEditBorderWidthValue.Value = new decimal(new int[] { 0, 0, 0, 0 });
			m_wndEditBorderWidthValue.TextChanged += OnEditBorderWidthTextChanged;
			// 
			// m_wndComboColor
			// 
			m_wndComboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			m_wndComboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_wndComboColor.FormattingEnabled = true;
			m_wndComboColor.Location = new System.Drawing.Point(277, 3);
			m_wndComboColor.Name = "m_wndComboColor";
			m_wndComboColor.SelectedColor = null;
			m_wndComboColor.Size = new System.Drawing.Size(73, 21);
			m_wndComboColor.TabIndex = 4;
			m_wndComboColor.Value = null;
			// 
			// CCtrlBorderSelectorRow
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(m_wndEditBorderWidthValue);
			Controls.Add(m_wndComboColor);
			Controls.Add(m_wndComboUnit);
			Controls.Add(m_wndComboBorderStyle);
			Controls.Add(m_wndBorderNameLabel);
			Name = "CCtrlBorderSelectorRow";
			Size = new System.Drawing.Size(353, 28);
			Load += OnLoad;
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_wndBorderNameLabel;
		private System.Windows.Forms.ComboBox m_wndComboBorderStyle;
		private System.Windows.Forms.ComboBox m_wndComboUnit;
		private CComboBoxColorPicker m_wndComboColor;
		private C2WinUI.Controls.C2NumericTextBox m_wndEditBorderWidthValue;
	}
}
