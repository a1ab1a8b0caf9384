/*
 * Builds a grid of clickable character tiles for a picker. The constructor fills a fixed list of
 * CSpecialCharacter entries, lets InitializeComponent create a docked FlowLayoutPanel, and then
 * turns each entry into a DPI-scaled Label inside that panel. Each label carries its entry in Tag,
 * and the shared mouse handlers read it back to raise CharacterMouseEnter or CharacterClick with
 * that entry. Hover feedback is purely visual: entering a label highlights it and leaving restores
 * white and black. Labels appear in list order, and the panel wraps them into rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;

namespace MessageComposition.Dialogs
{
	public class CCtlCharactersPanel : UserControl
	{
		/// <summary>
		/// Filled once by FillCharactersList in the constructor and not changed afterwards.
		/// AddCharactersToView walks it front to back, so its order is the order of the tiles in
		/// the panel.
		/// </summary>
		List<CSpecialCharacter> m_characters = new List<CSpecialCharacter>();
		/// <summary>
		/// Created from this control's Graphics in the constructor and used by CreateCharacterLabel
		/// to scale each tile's size and margin.
		/// </summary>
		private DPIScaleCalculator m_scaleCalculator;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Raised with the tile's CSpecialCharacter whenever the pointer enters a label whose Tag
		/// holds one; there is no matching event when the pointer leaves.
		/// </summary>
		public event SpecialCharacterEventHandler CharacterMouseEnter;
		/// <summary>
		/// Raised with the CSpecialCharacter of the clicked label; with no subscribers, a click
		/// changes nothing beyond the hover colouring.
		/// </summary>
		public event SpecialCharacterEventHandler CharacterClick;

		#region Ctors

		/// <summary>
		/// The order here is fixed. The list must be filled, and InitializeComponent must have
		/// created m_wndPanelCharacters, before AddCharactersToView runs; otherwise its
		/// Controls.Add call would hit a null panel.
		/// </summary>
		public CCtlCharactersPanel()
		{
			// This Graphics is disposed only at the end of the constructor, after the last
			// CalcSize and CalcPadding call made while the labels are built.
			Graphics clientGraphics = CreateGraphics();
			m_scaleCalculator = new DPIScaleCalculator(clientGraphics);

			FillCharactersList();
			InitializeComponent();
			AddCharactersToView();
			clientGraphics.Dispose();
		}

		/// <summary>
		/// Adds one label per list entry, so n entries yield n child controls, which the flow panel
		/// places in the same order.
		/// </summary>
		private void AddCharactersToView()
		{
			foreach (var character in m_characters)
			{
				Label label = CreateCharacterLabel(character);
				m_wndPanelCharacters.Controls.Add(label);
			}
		}
		
		/// <summary>
		/// Each tile is a white Label showing character.Character. The entry itself is stored in
		/// Tag, so the shared handlers can recover it from the sender without a lookup.
		/// </summary>
		private Label CreateCharacterLabel(CSpecialCharacter character)
		{
			// AutoSize is off so the scaled 28 by 28 size holds for any glyph. The right and
			// bottom margin of 1 leaves a gap where the panel's Control-coloured background shows
			// between tiles. If the calculator returned its inputs unchanged, each cell would take
			// 29 by 29 pixels, so the designer width of 384 would fit 13 tiles per row (13 × 29 =
			// 377).
			var label = new Label
			{
				AutoSize = false,
                Font = Defs.DefaultFont,
                Size = m_scaleCalculator.CalcSize(new Size(28, 28)),
				TextAlign = ContentAlignment.MiddleCenter,
				BackColor = Color.White,
				Cursor = Cursors.Hand,
				Text = character.Character,
				Tag = character,
                Margin = m_scaleCalculator.CalcPadding(new Padding(0, 0, 1, 1))
			};
			
			// All labels share these three handlers, which tell tiles apart only by sender and
			// Tag.
			label.MouseEnter += OnLabelCharacterMouseEneter;
			label.MouseLeave += OnLabelCharacterMouseLeave;
			label.Click += OnLabelCharacterClick;

			return label;
		}

		/// <summary>
		/// Skips senders that are not Labels and labels without a CSpecialCharacter tag, so only
		/// tiles made by CreateCharacterLabel raise CharacterClick.
		/// </summary>
		private void OnLabelCharacterClick(object sender, EventArgs e)
		{
			if (!(sender is Label))
				return;

			var label = (Label)sender;
			if (!(label.Tag is CSpecialCharacter))
				return;

			var character = (CSpecialCharacter)label.Tag;
			
			if (CharacterClick != null)
				CharacterClick(character);
		}

		/// <summary>
		/// Puts back the white background from CreateCharacterLabel plus black text; it raises no
		/// event and does not read Tag.
		/// </summary>
		private void OnLabelCharacterMouseLeave(object sender, EventArgs e)
		{
			if (!(sender is Label))
				return;

			var label = (Label)sender;
			label.BackColor = Color.White;
			label.ForeColor = Color.Black;
		}

		/// <summary>
		/// The highlight is applied before the Tag check, so any Label sender is recoloured even
		/// when the event is then skipped. SystemColors.Highlight follows the system colour scheme.
		/// </summary>
		private void OnLabelCharacterMouseEneter(object sender, EventArgs e)
		{
			if (!(sender is Label))
				return;

			var label = (Label)sender;
			label.BackColor = SystemColors.Highlight;
			label.ForeColor = Color.White;

			if (!(label.Tag is CSpecialCharacter))
				return;
			
			var character = (CSpecialCharacter)label.Tag;
			if (CharacterMouseEnter != null)
				CharacterMouseEnter(character);
		}
		
		/// <summary>
		/// Each entry pairs a number with an entity-style string. The list is in display order, not
		/// numeric order: for example, 8364 sits right after 161, and 260 sits before 192. Nothing
		/// sorts or deduplicates the list, so adding, removing or moving a line here changes the
		/// grid directly.
		/// </summary>
		private void FillCharactersList()
		{
			m_characters.Add(new CSpecialCharacter(160, "&nbsp"));
			m_characters.Add(new CSpecialCharacter(161, "&iexcl"));
			m_characters.Add(new CSpecialCharacter(8364, "&euro"));
			m_characters.Add(new CSpecialCharacter(162, "&cent"));
			m_characters.Add(new CSpecialCharacter(163, "&pound"));
			m_characters.Add(new CSpecialCharacter(164, "&curren"));
			m_characters.Add(new CSpecialCharacter(165, "&yen"));
			m_characters.Add(new CSpecialCharacter(166, "&brvbar"));
			m_characters.Add(new CSpecialCharacter(167, "&sect"));
			m_characters.Add(new CSpecialCharacter(168, "&uml"));
			m_characters.Add(new CSpecialCharacter(169, "&copy"));
			m_characters.Add(new CSpecialCharacter(170, "&ordf"));
			m_characters.Add(new CSpecialCharacter(171, "&laquo"));
			m_characters.Add(new CSpecialCharacter(172, "&not"));
			m_characters.Add(new CSpecialCharacter(174, "&reg"));
			m_characters.Add(new CSpecialCharacter(175, "&macr"));
			m_characters.Add(new CSpecialCharacter(176, "&deg"));
			m_characters.Add(new CSpecialCharacter(177, "&plusmn"));
			m_characters.Add(new CSpecialCharacter(178, "&#178"));
			m_characters.Add(new CSpecialCharacter(179, "&#179"));
			m_characters.Add(new CSpecialCharacter(180, "&acute"));
			m_characters.Add(new CSpecialCharacter(181, "&micro"));
			m_characters.Add(new CSpecialCharacter(182, "&para"));
			m_characters.Add(new CSpecialCharacter(183, "&middot"));
			m_characters.Add(new CSpecialCharacter(184, "&cedil"));
			m_characters.Add(new CSpecialCharacter(185, "&#185"));
			m_characters.Add(new CSpecialCharacter(186, "&ordm"));
			m_characters.Add(new CSpecialCharacter(187, "&raquo"));
			m_characters.Add(new CSpecialCharacter(188, "&#188"));
			m_characters.Add(new CSpecialCharacter(189, "&#189"));
			m_characters.Add(new CSpecialCharacter(190, "&#190"));
			m_characters.Add(new CSpecialCharacter(191, "&iquest"));
			m_characters.Add(new CSpecialCharacter(260, "&#260"));
			m_characters.Add(new CSpecialCharacter(192, "&Agrave"));
			m_characters.Add(new CSpecialCharacter(193, "&Aacute"));
			m_characters.Add(new CSpecialCharacter(194, "&Acirc"));
			m_characters.Add(new CSpecialCharacter(195, "&Atilde"));
			m_characters.Add(new CSpecialCharacter(196, "&Auml"));
			m_characters.Add(new CSpecialCharacter(197, "&Aring"));
			m_characters.Add(new CSpecialCharacter(198, "&AElig"));
			m_characters.Add(new CSpecialCharacter(262, "&#262"));
			m_characters.Add(new CSpecialCharacter(199, "&Ccedil"));
			m_characters.Add(new CSpecialCharacter(280, "&#280"));
			m_characters.Add(new CSpecialCharacter(200, "&Egrave"));
			m_characters.Add(new CSpecialCharacter(201, "&Eacute"));
			m_characters.Add(new CSpecialCharacter(202, "&Ecirc"));
			m_characters.Add(new CSpecialCharacter(203, "&Euml"));
			m_characters.Add(new CSpecialCharacter(204, "&Igrave"));
			m_characters.Add(new CSpecialCharacter(205, "&Iacute"));
			m_characters.Add(new CSpecialCharacter(206, "&Icirc"));
			m_characters.Add(new CSpecialCharacter(207, "&Iuml"));
			m_characters.Add(new CSpecialCharacter(208, "&ETH"));
			m_characters.Add(new CSpecialCharacter(323, "&#323"));
			m_characters.Add(new CSpecialCharacter(209, "&Ntilde"));
			m_characters.Add(new CSpecialCharacter(321, "&#321"));
			m_characters.Add(new CSpecialCharacter(210, "&Ograve"));
			m_characters.Add(new CSpecialCharacter(211, "&Oacute"));
			m_characters.Add(new CSpecialCharacter(212, "&Ocirc"));
			m_characters.Add(new CSpecialCharacter(213, "&Otilde"));
			m_characters.Add(new CSpecialCharacter(214, "&Ouml"));
			m_characters.Add(new CSpecialCharacter(215, "&times"));
			m_characters.Add(new CSpecialCharacter(216, "&Oslash"));
			m_characters.Add(new CSpecialCharacter(346, "&#346"));
			m_characters.Add(new CSpecialCharacter(217, "&Ugrave"));
			m_characters.Add(new CSpecialCharacter(218, "&Uacute"));
			m_characters.Add(new CSpecialCharacter(219, "&Ucirc"));
			m_characters.Add(new CSpecialCharacter(220, "&Uuml"));
			m_characters.Add(new CSpecialCharacter(221, "&Yacute"));
			m_characters.Add(new CSpecialCharacter(377, "&#377"));
			m_characters.Add(new CSpecialCharacter(379, "&#379"));
			m_characters.Add(new CSpecialCharacter(222, "&THORN"));
			m_characters.Add(new CSpecialCharacter(223, "&szlig"));
			m_characters.Add(new CSpecialCharacter(261, "&#261"));
			m_characters.Add(new CSpecialCharacter(224, "&agrave"));
			m_characters.Add(new CSpecialCharacter(225, "&aacute"));
			m_characters.Add(new CSpecialCharacter(226, "&acirc"));
			m_characters.Add(new CSpecialCharacter(227, "&atilde"));
			m_characters.Add(new CSpecialCharacter(228, "&auml"));
			m_characters.Add(new CSpecialCharacter(229, "&aring"));
			m_characters.Add(new CSpecialCharacter(230, "&aelig"));
			m_characters.Add(new CSpecialCharacter(263, "&#263"));
			m_characters.Add(new CSpecialCharacter(231, "&ccedil"));
			m_characters.Add(new CSpecialCharacter(281, "&#281"));
			m_characters.Add(new CSpecialCharacter(232, "&egrave"));
			m_characters.Add(new CSpecialCharacter(233, "&eacute"));
			m_characters.Add(new CSpecialCharacter(234, "&ecirc"));
			m_characters.Add(new CSpecialCharacter(235, "&euml"));
			m_characters.Add(new CSpecialCharacter(236, "&igrave"));
			m_characters.Add(new CSpecialCharacter(237, "&iacute"));
			m_characters.Add(new CSpecialCharacter(238, "&icirc"));
			m_characters.Add(new CSpecialCharacter(239, "&iuml"));
			m_characters.Add(new CSpecialCharacter(240, "&eth"));
			m_characters.Add(new CSpecialCharacter(322, "&#322"));
			m_characters.Add(new CSpecialCharacter(324, "&#324"));
			m_characters.Add(new CSpecialCharacter(241, "&ntilde"));
			m_characters.Add(new CSpecialCharacter(242, "&ograve"));
			m_characters.Add(new CSpecialCharacter(243, "&oacute"));
			m_characters.Add(new CSpecialCharacter(244, "&ocirc"));
			m_characters.Add(new CSpecialCharacter(245, "&otilde"));
			m_characters.Add(new CSpecialCharacter(246, "&ouml"));
			m_characters.Add(new CSpecialCharacter(247, "&divide"));
			m_characters.Add(new CSpecialCharacter(248, "&oslash"));
			m_characters.Add(new CSpecialCharacter(347, "&#347"));
			m_characters.Add(new CSpecialCharacter(249, "&ugrave"));
			m_characters.Add(new CSpecialCharacter(250, "&uacute"));
			m_characters.Add(new CSpecialCharacter(251, "&ucirc"));
			m_characters.Add(new CSpecialCharacter(252, "&uuml"));
			m_characters.Add(new CSpecialCharacter(253, "&yacute"));
			m_characters.Add(new CSpecialCharacter(378, "&#378"));
			m_characters.Add(new CSpecialCharacter(380, "&#380"));
			m_characters.Add(new CSpecialCharacter(254, "&thorn"));
			m_characters.Add(new CSpecialCharacter(255, "&yuml"));
			m_characters.Add(new CSpecialCharacter(402, "&fnof"));
			m_characters.Add(new CSpecialCharacter(913, "&Alpha"));
			m_characters.Add(new CSpecialCharacter(914, "&Beta"));
			m_characters.Add(new CSpecialCharacter(915, "&Gamma"));
			m_characters.Add(new CSpecialCharacter(916, "&Delta"));
			m_characters.Add(new CSpecialCharacter(917, "&Epsilon"));
			m_characters.Add(new CSpecialCharacter(918, "&Zeta"));
			m_characters.Add(new CSpecialCharacter(919, "&Eta"));
			m_characters.Add(new CSpecialCharacter(920, "&Theta"));
			m_characters.Add(new CSpecialCharacter(921, "&Iota"));
			m_characters.Add(new CSpecialCharacter(922, "&Kappa"));
			m_characters.Add(new CSpecialCharacter(923, "&Lambda"));
			m_characters.Add(new CSpecialCharacter(924, "&Mu"));
			m_characters.Add(new CSpecialCharacter(925, "&Nu"));
			m_characters.Add(new CSpecialCharacter(926, "&Xi"));
			m_characters.Add(new CSpecialCharacter(927, "&Omicron"));
			m_characters.Add(new CSpecialCharacter(928, "&Pi"));
			m_characters.Add(new CSpecialCharacter(929, "&Rho"));
			m_characters.Add(new CSpecialCharacter(931, "&Sigma"));
			m_characters.Add(new CSpecialCharacter(932, "&Tau"));
			m_characters.Add(new CSpecialCharacter(933, "&Upsilon"));
			m_characters.Add(new CSpecialCharacter(934, "&Phi"));
			m_characters.Add(new CSpecialCharacter(935, "&Chi"));
			m_characters.Add(new CSpecialCharacter(936, "&Psi"));
			m_characters.Add(new CSpecialCharacter(937, "&Omega"));
			m_characters.Add(new CSpecialCharacter(945, "&alpha"));
			m_characters.Add(new CSpecialCharacter(946, "&beta"));
			m_characters.Add(new CSpecialCharacter(947, "&gamma"));
			m_characters.Add(new CSpecialCharacter(948, "&delta"));
			m_characters.Add(new CSpecialCharacter(949, "&epsilon"));
			m_characters.Add(new CSpecialCharacter(950, "&zeta"));
			m_characters.Add(new CSpecialCharacter(951, "&eta"));
			m_characters.Add(new CSpecialCharacter(952, "&theta"));
			m_characters.Add(new CSpecialCharacter(953, "&iota"));
			m_characters.Add(new CSpecialCharacter(954, "&kappa"));
			m_characters.Add(new CSpecialCharacter(955, "&lambda"));
			m_characters.Add(new CSpecialCharacter(956, "&mu"));
			m_characters.Add(new CSpecialCharacter(957, "&nu"));
			m_characters.Add(new CSpecialCharacter(958, "&xi"));
			m_characters.Add(new CSpecialCharacter(959, "&omicron"));
			m_characters.Add(new CSpecialCharacter(960, "&pi"));
			m_characters.Add(new CSpecialCharacter(961, "&rho"));
			m_characters.Add(new CSpecialCharacter(962, "&sigmaf"));
			m_characters.Add(new CSpecialCharacter(963, "&sigma"));
			m_characters.Add(new CSpecialCharacter(964, "&tau"));
			m_characters.Add(new CSpecialCharacter(965, "&upsilon"));
			m_characters.Add(new CSpecialCharacter(966, "&phi"));
			m_characters.Add(new CSpecialCharacter(967, "&chi"));
			m_characters.Add(new CSpecialCharacter(968, "&psi"));
			m_characters.Add(new CSpecialCharacter(969, "&omega"));
			m_characters.Add(new CSpecialCharacter(8211, "&ndash"));
			m_characters.Add(new CSpecialCharacter(8212, "&mdash"));
			m_characters.Add(new CSpecialCharacter(8216, "&lsquo"));
			m_characters.Add(new CSpecialCharacter(8217, "&rsquo"));
			m_characters.Add(new CSpecialCharacter(8226, "&bull"));
			m_characters.Add(new CSpecialCharacter(8230, "&hellip"));
			m_characters.Add(new CSpecialCharacter(8242, "&prime"));
			m_characters.Add(new CSpecialCharacter(8243, "&Prime"));
			m_characters.Add(new CSpecialCharacter(8254, "&oline"));
			m_characters.Add(new CSpecialCharacter(8260, "&frasl"));
			m_characters.Add(new CSpecialCharacter(8482, "&trade"));
			m_characters.Add(new CSpecialCharacter(8592, "&larr"));
			m_characters.Add(new CSpecialCharacter(8593, "&uarr"));
			m_characters.Add(new CSpecialCharacter(8594, "&rarr"));
			m_characters.Add(new CSpecialCharacter(8595, "&darr"));
			m_characters.Add(new CSpecialCharacter(8596, "&harr"));
			m_characters.Add(new CSpecialCharacter(8706, "&part"));
			m_characters.Add(new CSpecialCharacter(8719, "&prod"));
			m_characters.Add(new CSpecialCharacter(8721, "&sum"));
			m_characters.Add(new CSpecialCharacter(8722, "&minus"));
			m_characters.Add(new CSpecialCharacter(8734, "&infin"));
			m_characters.Add(new CSpecialCharacter(8745, "&cap"));
			m_characters.Add(new CSpecialCharacter(8747, "&int"));
			m_characters.Add(new CSpecialCharacter(8776, "&asymp"));
			m_characters.Add(new CSpecialCharacter(8800, "&ne"));
			m_characters.Add(new CSpecialCharacter(8801, "&equiv"));
			m_characters.Add(new CSpecialCharacter(8804, "&le"));
			m_characters.Add(new CSpecialCharacter(8805, "&ge"));
			m_characters.Add(new CSpecialCharacter(9674, "&loz"));
			m_characters.Add(new CSpecialCharacter(9824, "&spades"));
			m_characters.Add(new CSpecialCharacter(9827, "&clubs"));
			m_characters.Add(new CSpecialCharacter(9829, "&hearts"));
			m_characters.Add(new CSpecialCharacter(9830, "&diams"));
		}
		#endregion

		#region InitializeComponent

		/// <summary>
		/// base.Dispose also disposes the child controls, including the panel and its labels.
		/// components is disposed only on the disposing path and when it is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the flow panel docked to fill this control, so resizing the control changes how
		/// many tiles fit per row. The panel uses the same Control background that shows through
		/// the tile margins. AutoScaleMode.Font rescales this layout separately from the DPI
		/// calculator that sizes the tiles.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_wndPanelCharacters = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// m_wndPanelCharacters
			// 
			this.m_wndPanelCharacters.BackColor = System.Drawing.SystemColors.Control;
			this.m_wndPanelCharacters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_wndPanelCharacters.Font = MessageComposition.Dialogs.Defs.DefaultFont;
			this.m_wndPanelCharacters.Location = new System.Drawing.Point(0, 0);
			this.m_wndPanelCharacters.Margin = new System.Windows.Forms.Padding(0);
			this.m_wndPanelCharacters.Name = "m_wndPanelCharacters";
			this.m_wndPanelCharacters.Size = new System.Drawing.Size(384, 312);
			this.m_wndPanelCharacters.TabIndex = 0;
			// 
			// CCtlCharactersPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.m_wndPanelCharacters);
			this.Name = "CCtlCharactersPanel";
			this.Size = new System.Drawing.Size(384, 312);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Null until InitializeComponent runs; every character label becomes one of its children.
		/// </summary>
		private FlowLayoutPanel m_wndPanelCharacters;
		#endregion
	}
}
