/*
 * A modal dialog for picking a special character from a characters panel. Hovering over a
 * character shows its glyph, its name and its numeric codes in read-only boxes. Clicking a
 * character stores it in SelectedCharacter, sets DialogResult to OK and closes the form. The
 * Cancel button is also the form's CancelButton and returns Cancel, so SelectedCharacter stays
 * null unless ShowDialog returned OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MessageComposition.Dialogs
{
    public class CDlgSymbolPicker : Form
    {
        #region Constructor
        public CDlgSymbolPicker()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because the panel is only
            // created there.
            m_wndctlCharactersPanel.CharacterMouseEnter += OnCharacterMouseEnter;
            m_wndctlCharactersPanel.CharacterClick += OnCharacterClick;
        }
        #endregion

        #region Public Properties
        public CSpecialCharacter SelectedCharacter { get; private set; }
        #endregion

        #region Private Methods
        private void OnCharacterClick(CSpecialCharacter character)
        {
            // This is assigned before the dialog closes, so the caller can read it as soon as
            // ShowDialog returns.
            SelectedCharacter = character;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCharacterMouseEnter(CSpecialCharacter character)
        {
            // The name goes into the box labelled "HTML entity:", while the label shows the glyph
            // itself.
            m_wndLabelCharacterPreview.Text = character.Character;
            m_wndTextBoxCode.Text = character.Name;
            // The code is written as a decimal entity and as unpadded lowercase hex, so code 169
            // gives "&#169;" and "0xa9".
            m_wndTextBoxNumber.Text = string.Format("&#{0};", character.Code);
            m_wndTextBoxHex.Text = string.Format("0x{0:x}", character.Code);
        }
        #endregion

        #region Clean Up
        /// <summary>
        /// Disposes the designer container when called explicitly; the base call disposes the child
        /// controls.
        /// </summary>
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
            this.m_wndLabelCharacterPreview = new System.Windows.Forms.Label();
            this.m_wndLabelCode = new System.Windows.Forms.Label();
            this.m_wndTextBoxCode = new System.Windows.Forms.TextBox();
            this.m_wndTextBoxNumber = new System.Windows.Forms.TextBox();
            this.m_wndLabelNumber = new System.Windows.Forms.Label();
            this.m_wndTextBoxHex = new System.Windows.Forms.TextBox();
            this.m_wndLabelHex = new System.Windows.Forms.Label();
            this.m_wndButtonClose = new System.Windows.Forms.Button();
            this.m_wndctlCharactersPanel = new MessageComposition.Dialogs.CCtlCharactersPanel();
            this.SuspendLayout();
            // 
            // m_wndLabelCharacterPreview
            // 
            this.m_wndLabelCharacterPreview.BackColor = System.Drawing.Color.White;
            this.m_wndLabelCharacterPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_wndLabelCharacterPreview.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndLabelCharacterPreview.Location = new System.Drawing.Point(559, 15);
            this.m_wndLabelCharacterPreview.Name = "m_wndLabelCharacterPreview";
            this.m_wndLabelCharacterPreview.Size = new System.Drawing.Size(105, 104);
            this.m_wndLabelCharacterPreview.TabIndex = 1;
            this.m_wndLabelCharacterPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_wndLabelCode
            // 
            this.m_wndLabelCode.AutoSize = true;
            this.m_wndLabelCode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndLabelCode.Location = new System.Drawing.Point(555, 129);
            this.m_wndLabelCode.Name = "m_wndLabelCode";
            this.m_wndLabelCode.Size = new System.Drawing.Size(76, 15);
            this.m_wndLabelCode.TabIndex = 2;
            this.m_wndLabelCode.Text = "HTML entity:";
            // 
            // m_wndTextBoxCode
            // 
            this.m_wndTextBoxCode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndTextBoxCode.Location = new System.Drawing.Point(559, 148);
            this.m_wndTextBoxCode.Name = "m_wndTextBoxCode";
            this.m_wndTextBoxCode.ReadOnly = true;
            this.m_wndTextBoxCode.Size = new System.Drawing.Size(104, 23);
            this.m_wndTextBoxCode.TabIndex = 1;
            // 
            // m_wndTextBoxNumber
            // 
            this.m_wndTextBoxNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndTextBoxNumber.Location = new System.Drawing.Point(559, 194);
            this.m_wndTextBoxNumber.Name = "m_wndTextBoxNumber";
            this.m_wndTextBoxNumber.ReadOnly = true;
            this.m_wndTextBoxNumber.Size = new System.Drawing.Size(104, 23);
            this.m_wndTextBoxNumber.TabIndex = 2;
            // 
            // m_wndLabelNumber
            // 
            this.m_wndLabelNumber.AutoSize = true;
            this.m_wndLabelNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndLabelNumber.Location = new System.Drawing.Point(555, 175);
            this.m_wndLabelNumber.Name = "m_wndLabelNumber";
            this.m_wndLabelNumber.Size = new System.Drawing.Size(82, 15);
            this.m_wndLabelNumber.TabIndex = 4;
            this.m_wndLabelNumber.Text = "Decimal code:";
            // 
            // m_wndTextBoxHex
            // 
            this.m_wndTextBoxHex.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndTextBoxHex.Location = new System.Drawing.Point(559, 240);
            this.m_wndTextBoxHex.Name = "m_wndTextBoxHex";
            this.m_wndTextBoxHex.ReadOnly = true;
            this.m_wndTextBoxHex.Size = new System.Drawing.Size(104, 23);
            this.m_wndTextBoxHex.TabIndex = 3;
            // 
            // m_wndLabelHex
            // 
            this.m_wndLabelHex.AutoSize = true;
            this.m_wndLabelHex.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndLabelHex.Location = new System.Drawing.Point(555, 222);
            this.m_wndLabelHex.Name = "m_wndLabelHex";
            this.m_wndLabelHex.Size = new System.Drawing.Size(59, 15);
            this.m_wndLabelHex.TabIndex = 6;
            this.m_wndLabelHex.Text = "Hex code:";
            // 
            // m_wndButtonClose
            // 
            this.m_wndButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndButtonClose.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_wndButtonClose.Location = new System.Drawing.Point(559, 322);
            this.m_wndButtonClose.Name = "m_wndButtonClose";
            this.m_wndButtonClose.Size = new System.Drawing.Size(105, 27);
            this.m_wndButtonClose.TabIndex = 0;
            this.m_wndButtonClose.Text = "Cancel";
            this.m_wndButtonClose.UseVisualStyleBackColor = true;
            // 
            // m_wndctlCharactersPanel
            // 
            this.m_wndctlCharactersPanel.BackColor = System.Drawing.SystemColors.Control;
            this.m_wndctlCharactersPanel.Location = new System.Drawing.Point(17, 17);
            this.m_wndctlCharactersPanel.Name = "m_wndctlCharactersPanel";
            this.m_wndctlCharactersPanel.Size = new System.Drawing.Size(532, 332);
            this.m_wndctlCharactersPanel.TabIndex = 9;
            this.m_wndctlCharactersPanel.TabStop = false;
            // 
            // CDlgSymbolPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_wndButtonClose;
            this.ClientSize = new System.Drawing.Size(673, 361);
            this.Controls.Add(this.m_wndctlCharactersPanel);
            this.Controls.Add(this.m_wndButtonClose);
            this.Controls.Add(this.m_wndTextBoxHex);
            this.Controls.Add(this.m_wndLabelHex);
            this.Controls.Add(this.m_wndTextBoxNumber);
            this.Controls.Add(this.m_wndLabelNumber);
            this.Controls.Add(this.m_wndTextBoxCode);
            this.Controls.Add(this.m_wndLabelCode);
            this.Controls.Add(this.m_wndLabelCharacterPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDlgSymbolPicker";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert special character";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private Data Members

        /// <summary> Required designer variable. </summary>
        private IContainer components = null;
        private Label m_wndLabelCharacterPreview;
        private Label m_wndLabelCode;
        private TextBox m_wndTextBoxCode;
        private TextBox m_wndTextBoxNumber;
        private Label m_wndLabelNumber;
        private TextBox m_wndTextBoxHex;
        private Label m_wndLabelHex;
        private Button m_wndButtonClose;
        private CCtlCharactersPanel m_wndctlCharactersPanel;
        #endregion
    }
}
