/*
 * A modal dialog that lets the user edit a placeholder descriptor in a property grid, with a help
 * link shown only when a help address is passed in. Closing with OK runs a validation step that
 * uses reflection. Any property marked with EditorNotEmptyAttribute that is null, or that is an
 * empty string, shows an error and keeps the dialog open.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MessageComposition.Dialogs.Properties;
using MessageComposition.Engine.Wrappers;
using Common;
using C2Common;
using C2WinUI.Dialogs;
using C2.Interop;

namespace MessageComposition.Dialogs
{
	public class CDlgFieldProperties : Form
	{
		private System.ComponentModel.IContainer components;
		private Button m_wndOK;
		private Panel m_wndPanel;
		private Label m_wndLabel;
		private PropertyGrid m_wndPropertyGrid;
		private Button m_wndCancel;
		private LinkLabel m_wndLearnMore;

		public CDlgFieldProperties(IPlaceholderDesc placeholder, Uri uriHelp = null)
		{
			InitializeComponent();

			Placeholder = placeholder;
			m_wndPropertyGrid.SelectedObject = Placeholder;
			// The designer text "{{{0}}}" formats to the name wrapped in braces, so a DisplayName
			// of "Date" gives "Define placeholder {Date} properties."
			m_wndLabel.Text = string.Format(m_wndLabel.Text, placeholder.DisplayName);
			if (null != uriHelp)
			{
				m_wndLearnMore.Click += (s, a) => { HyperlinkNavigator.TryOpen(uriHelp.ToString()); };
				m_wndLearnMore.Visible = true;
			}
		}
		public IPlaceholderDesc Placeholder { get; set; }

		protected override void OnClosing(CancelEventArgs e)
		{
			Ensure.ParamNotNull(e, "e");
			// Only an OK close is validated, so Cancel or the close box always closes without
			// checks.
			if (DialogResult.OK != this.DialogResult)
				return;

			if (!ValidateValues())
				e.Cancel = true;
		}

		private bool ValidateValues()
		{
			foreach (var propertyInfo in Placeholder.GetType().GetProperties())
			{
				// Inherited attributes count too, and a non-zero count marks the property as
				// required.
				var count = propertyInfo.GetCustomAttributes(typeof(EditorNotEmptyAttribute), true).Select(attrib => attrib as EditorNotEmptyAttribute).Count();
				if (0 != count)
				{
					var value = propertyInfo.GetValue(Placeholder, null);
					if (null == value)
					{
						ShowValidationErrorMessage(propertyInfo);

						// Validation stops at the first failing property, so each attempt shows at
						// most one message.
						return false;
					}
					else if (typeof(string) == propertyInfo.PropertyType && string.IsNullOrEmpty(value as string))
					{
						ShowValidationErrorMessage(propertyInfo);

						return false;
					}
				}
			}

			return true;
		}

		private void ShowValidationErrorMessage(PropertyInfo propertyInfo)
		{
			MessageBox.Show(this, string.Format(Resources.IDS_EDITOR_PLACEHOLDER_PROPERTY_CANNOT_BE_EMPTY, propertyInfo.Name),
				"Validation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void OnPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			try
			{
				// After an edit, a refreshable placeholder recomputes itself and the grid is then
				// redrawn to show the new values; any exception goes to the error report dialog.
				if (m_wndPropertyGrid.SelectedObject is IPlaceholderWrapperRefreshable)
				{
					(m_wndPropertyGrid.SelectedObject as IPlaceholderWrapperRefreshable).Refresh();

					m_wndPropertyGrid.Refresh();
				}
			}
			catch (Exception ex) { CDlgErrorReport.Show(ex, this); }
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here.
			if (disposing && (null != components))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_wndOK = new System.Windows.Forms.Button();
			this.m_wndPanel = new System.Windows.Forms.Panel();
			this.m_wndPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.m_wndLabel = new System.Windows.Forms.Label();
			this.m_wndCancel = new System.Windows.Forms.Button();
			this.m_wndLearnMore = new System.Windows.Forms.LinkLabel();
			this.m_wndPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_wndOK
			// 
			this.m_wndOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_wndOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_wndOK.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndOK.Location = new System.Drawing.Point(204, 335);
			this.m_wndOK.Name = "m_wndOK";
			this.m_wndOK.Size = new System.Drawing.Size(99, 28);
			this.m_wndOK.TabIndex = 2;
			this.m_wndOK.Text = "OK";
			// 
			// m_wndPanel
			// 
			this.m_wndPanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.m_wndPanel.Controls.Add(this.m_wndPropertyGrid);
			this.m_wndPanel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndPanel.Location = new System.Drawing.Point(14, 104);
			this.m_wndPanel.Name = "m_wndPanel";
			this.m_wndPanel.Size = new System.Drawing.Size(396, 220);
			this.m_wndPanel.TabIndex = 3;
			// 
			// m_wndPropertyGrid
			// 
			this.m_wndPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_wndPropertyGrid.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndPropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.m_wndPropertyGrid.Margin = new System.Windows.Forms.Padding(0);
			this.m_wndPropertyGrid.Name = "m_wndPropertyGrid";
			this.m_wndPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.m_wndPropertyGrid.Size = new System.Drawing.Size(396, 220);
			this.m_wndPropertyGrid.TabIndex = 0;
			this.m_wndPropertyGrid.ToolbarVisible = false;
			this.m_wndPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyGrid_PropertyValueChanged);
			// 
			// m_wndLabel
			// 
			this.m_wndLabel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndLabel.Location = new System.Drawing.Point(10, 31);
			this.m_wndLabel.Name = "m_wndLabel";
			this.m_wndLabel.Size = new System.Drawing.Size(386, 55);
			this.m_wndLabel.TabIndex = 1;
			this.m_wndLabel.Text = "Define placeholder {{{0}}} properties.";
			// 
			// m_wndCancel
			// 
			this.m_wndCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_wndCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_wndCancel.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndCancel.Location = new System.Drawing.Point(310, 335);
			this.m_wndCancel.Name = "m_wndCancel";
			this.m_wndCancel.Size = new System.Drawing.Size(99, 28);
			this.m_wndCancel.TabIndex = 4;
			this.m_wndCancel.Text = "Cancel";
			// 
			// m_wndLearnMore
			// 
			this.m_wndLearnMore.AutoSize = true;
			this.m_wndLearnMore.Location = new System.Drawing.Point(14, 342);
			this.m_wndLearnMore.Name = "m_wndLearnMore";
			this.m_wndLearnMore.Size = new System.Drawing.Size(167, 13);
			this.m_wndLearnMore.TabIndex = 5;
			this.m_wndLearnMore.TabStop = true;
			this.m_wndLearnMore.Text = "Learn more about this placeholder";
			this.m_wndLearnMore.Visible = false;
			// 
			// CDlgFieldProperties
			// 
			this.AcceptButton = this.m_wndOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_wndCancel;
			this.ClientSize = new System.Drawing.Size(424, 372);
			this.Controls.Add(this.m_wndLearnMore);
			this.Controls.Add(this.m_wndCancel);
			this.Controls.Add(this.m_wndLabel);
			this.Controls.Add(this.m_wndPanel);
			this.Controls.Add(this.m_wndOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDlgFieldProperties";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.m_wndPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
 
		#endregion
	}
}
