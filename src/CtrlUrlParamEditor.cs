/*
 * One row of an editor for tracking parameters: a label with the parameter's display name, a text
 * box for its value and an info icon. The constructor requires a MailTrackingParam and builds the
 * controls. It adds a tooltip only when the parameter has Info text, and it offers earlier values
 * as autocomplete suggestions when a list is given. Each text change raises OnParamValueChanged
 * with this control as sender, so a container can read ParamName, ParamType and ParamValue from
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MessageComposition.Dialogs
{
    public class CtrlUrlParamEditor : UserControl
    {
        public event EventHandler OnParamValueChanged;

        #region Constructor
        public CtrlUrlParamEditor(MailTrackingParam param, List<string> lastUsedValues)
        {
            // The parameter is checked first because the label text and both name and type
            // properties read m_param.
            C2Common.Ensure.ParamNotNull(param, nameof(param));
            m_param = param;

            InitializeComponent();
            m_wndLabel.Text = param.DisplayName + ":";

            if (!string.IsNullOrEmpty(param.Info))
            {
                // The container is created only here, so it stays null when Info is empty; it owns
                // the tooltip so that Dispose releases it.
                components = new Container();
                ToolTip toltip = new ToolTip(components);
                toltip.SetToolTip(m_wndIconInfo, param.Info);
            }

            // This runs after InitializeComponent because it configures the text box created
            // there.
            ConfigureAutoComplite(lastUsedValues);
        }
        #endregion

        #region Public Properties
        public string ParamName { get { return m_param.Name; } }

        public EnumMailTrackingParam ParamType { get { return m_param.ParamType; } }

        public string ParamValue
        {
            get { return m_wndValue.Text; }
            // Assigning a different value raises TextChanged, so setting the value from code also
            // fires OnParamValueChanged.
            set { m_wndValue.Text = value; }
        }
        #endregion

        #region Private Methods
        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (OnParamValueChanged != null)
                OnParamValueChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Configuration
        private void ConfigureAutoComplite(List<string> lastUsedValues)
        {
            // A null list leaves autocomplete off; an empty list turns it on with no suggestions.
            if (lastUsedValues == null)
                return;

            AutoCompleteStringCollection autoCompleteSource = new AutoCompleteStringCollection();
            // The values are copied once here, so later changes to the caller's list are not seen.
            autoCompleteSource.AddRange(lastUsedValues.ToArray());

            m_wndValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_wndValue.AutoCompleteSource = AutoCompleteSource.CustomSource;
            m_wndValue.AutoCompleteCustomSource = autoCompleteSource;
        }
        #endregion

        #region Clean Up
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.m_wndLabel = new System.Windows.Forms.Label();
            this.m_wndValue = new System.Windows.Forms.TextBox();
            this.m_wndIconInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_wndIconInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wndLabel
            // 
            this.m_wndLabel.AutoSize = true;
            this.m_wndLabel.Font = global::MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndLabel.Location = new System.Drawing.Point(3, 3);
            this.m_wndLabel.Name = "m_wndLabel";
            this.m_wndLabel.Size = new System.Drawing.Size(113, 15);
            this.m_wndLabel.TabIndex = 1;
            this.m_wndLabel.Text = "Campaign keyword:";
            // 
            // m_wndValue
            // 
            this.m_wndValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndValue.Font = global::MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndValue.Location = new System.Drawing.Point(122, 0);
            this.m_wndValue.Name = "m_wndValue";
            this.m_wndValue.Size = new System.Drawing.Size(264, 23);
            this.m_wndValue.TabIndex = 2;
            this.m_wndValue.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
            // 
            // m_wndIconInfo
            // 
            this.m_wndIconInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndIconInfo.Font = global::MessageComposition.Dialogs.Defs.DefaultFont;
            this.m_wndIconInfo.Image = global::MessageComposition.Dialogs.Properties.Resources.url_param_info;
            this.m_wndIconInfo.Location = new System.Drawing.Point(394, 2);
            this.m_wndIconInfo.Name = "m_wndIconInfo";
            this.m_wndIconInfo.Size = new System.Drawing.Size(19, 18);
            this.m_wndIconInfo.TabIndex = 3;
            this.m_wndIconInfo.TabStop = false;
            // 
            // CtrlUrlParamEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_wndIconInfo);
            this.Controls.Add(this.m_wndValue);
            this.Controls.Add(this.m_wndLabel);
            this.Name = "CtrlUrlParamEditor";
            this.Size = new System.Drawing.Size(413, 31);
            ((System.ComponentModel.ISupportInitialize)(this.m_wndIconInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Data Members
        /// <summary>
        /// Set once in the constructor and read by the ParamName and ParamType properties.
        /// </summary>
        MailTrackingParam m_param;

        /// <summary> Required designer variable. </summary>
        private IContainer components = null;
        private Label m_wndLabel;
        private TextBox m_wndValue;
        private PictureBox m_wndIconInfo;
        #endregion
    }
}
