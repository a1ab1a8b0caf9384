/*
 * A single-row editor for one side of a border, with a style combo, a width text box, a unit combo
 * and a color picker next to a label naming the side. The constructor fills the style and unit
 * combos with enum wrapper items. The typed properties read and write the child controls by
 * matching those items' values. Load sets the label from BorderType, so BorderType has to be set
 * before the control loads. Editing the width text enables the unit combo and defaults it to
 * pixels, or clears the unit when the text is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C2Common.EnumExtensions;
using MessageComposition.Engine.UI;
using BorderStyle = MessageComposition.Engine.UI.BorderStyle;
using Enum = System.Enum;

namespace MessageComposition.Dialogs.Controls
{
	internal partial class CCtrlBorderSelectorRow : UserControl
	{
		/// <summary>
		/// Which side the row edits; each description becomes the label text in OnLoad.
		/// </summary>
		internal enum Border
		{
			[EnumDescription("Top:")]
			Top,
			[EnumDescription("Right:")]
			Right,
			[EnumDescription("Left:")]
			Left,
			[EnumDescription("Bottom:")]
			Bottom
		}

		#region Properties
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public BorderStyle Style
		{
			get
			{
				// With no selection this returns BorderStyle.None, which is also a real item, so
				// "nothing selected" and "None selected" read the same.
				var item = m_wndComboBorderStyle.SelectedItem as CComboItemEnum<BorderStyle>;
				if ( item != null )
					return item.Value;
				return MessageComposition.Engine.UI.BorderStyle.None;
			}
			set
			{
                // Selects the item whose Value equals value; if none matches, FirstOrDefault
                // yields null and the selection is cleared.
                m_wndComboBorderStyle.SelectedItem = m_wndComboBorderStyle.Items.OfType<CComboItemEnum<BorderStyle>>().Where(style => style.Value == value).FirstOrDefault();
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int? BorderWidthValue
		{
			get
			{
				var val = 0;
				// Parses the raw text as a whole number, so "3" gives 3, while an empty box or
				// "1.5" (the box accepts non-integers) gives null.
				if ( Int32.TryParse(m_wndEditBorderWidthValue.Text, out val) )
					return val;
				return null;
			}
			set
			{
				if ( value == null )
				{
					// Changing the text raises TextChanged, whose handler then disables the unit
					// combo and clears its selection.
					m_wndEditBorderWidthValue.Text = String.Empty;
					return;
				}
				m_wndEditBorderWidthValue.Text = value.ToString();
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Unit BorderWidthUnit
		{
			get
			{
				var item = m_wndComboUnit.SelectedItem as CComboItemEnum<Unit>;
				if ( item != null )
					return item.Value;
				// None is not among the filled unit items, so it marks "no unit chosen".
				return Unit.None;
			}
			set
			{
				// Only Pixels and Centimeters are items, so any other value matches nothing and
				// clears the selection.
				m_wndComboUnit.SelectedItem = m_wndComboUnit.Items.OfType<CComboItemEnum<Unit>>().Where(unit => unit.Value == value).FirstOrDefault();
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Color? BorderColor
		{
			get { return m_wndComboColor.SelectedColor; }
			set { m_wndComboColor.SelectedColor = value; }
		}

		/// <summary>
		/// Read only in OnLoad, so changing it after load leaves the label unchanged.
		/// </summary>
		public Border BorderType { get; set; }

		internal ComboBox ComboBorderStyle { get { return m_wndComboBorderStyle; } }
		internal C2WinUI.Controls.C2NumericTextBox EditBorderWidthValue { get { return m_wndEditBorderWidthValue; } }
		internal ComboBox ComboBorderWidthUnit { get { return m_wndComboUnit; } }
		internal CComboBoxCustomDropDown ComboBorderColor { get { return m_wndComboColor; } }
		#endregion

		public CCtrlBorderSelectorRow()
		{
			InitializeComponent();
			FillItems();
		}

		/// <summary>
		/// Adding order is drop-down order; nothing is preselected, so Style reads None until it is
		/// set.
		/// </summary>
		private void FillItems()
		{
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.None));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Dotted));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Double));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Groove));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Hidden));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Inset));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Solid));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Outset));
			m_wndComboBorderStyle.Items.Add(new CComboItemEnum<BorderStyle>(MessageComposition.Engine.UI.BorderStyle.Ridge));

			m_wndComboUnit.Items.Add(new CComboItemEnum<Unit>(Unit.Pixels));
			m_wndComboUnit.Items.Add(new CComboItemEnum<Unit>(Unit.Centimeters));
		}

		#region Event handlers

		private void OnLoad(object sender, EventArgs e)
		{
			m_wndBorderNameLabel.Text = BorderType.ToDescription();
		}

		private void OnEditBorderWidthTextChanged(object sender, EventArgs e)
		{
			// The unit combo is usable only while the width box is enabled and holds some text.
			m_wndComboUnit.Enabled = m_wndEditBorderWidthValue.Enabled && (BorderWidthValue.HasValue || !String.IsNullOrEmpty(m_wndEditBorderWidthValue.Text));
			// When the combo becomes enabled with no unit chosen, Pixels is selected, e.g. typing
			// "2" into an empty box shows px.
			if ( m_wndComboUnit.Enabled && String.IsNullOrEmpty(m_wndComboUnit.Text) )
				m_wndComboUnit.SelectedItem = m_wndComboUnit.Items.OfType<CComboItemEnum<Unit>>().Where(item => item.Value == Unit.Pixels).FirstOrDefault();
			// Clearing the width also drops the unit, so no stale unit stays behind an empty
			// width.
			if ( String.IsNullOrEmpty(m_wndEditBorderWidthValue.Text) )
				m_wndComboUnit.SelectedItem = null;
		}
		#endregion
	}
}
