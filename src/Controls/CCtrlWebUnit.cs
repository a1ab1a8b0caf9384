/*
 * Edits a System.Web Unit as a number plus a unit type chosen from pixels, inches or points. Value
 * converts between the Unit and the two child controls through ToWebUnit, and an empty number box
 * stands for Unit.Empty. Typing in the number box, or setting Value, calls UpdateControlsState.
 * That method disables and clears the unit combo while the box is empty and otherwise defaults it
 * to pixels. Picking a unit adjusts the box's maximum.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using MessageComposition.Engine.UI;
using Unit = System.Web.UI.WebControls.Unit;

namespace MessageComposition.Dialogs.Controls
{
	public partial class CCtrlWebUnit : UserControl
	{
		#region Properties

		public Unit Value
		{
			get
			{
				// Empty text means Unit.Empty, whatever number the box still holds internally.
				if ( string.IsNullOrEmpty(m_wndNumValue.Text) )
					return Unit.Empty;

				var size = (double) m_wndNumValue.Value;
				// Stays default(UnitType) when no unit item is selected.
				var unitType = default(UnitType);
				var comboItem = m_wndComboUnit.SelectedItem as CComboItemEnum<MessageComposition.Engine.UI.Unit>;
				if ( comboItem != null )
					unitType = MessageComposition.Engine.UI.EnumExtensions.ToWebUnit(comboItem.Value);

				return new Unit(size, unitType);
			}
			set
			{
				if ( value.IsEmpty )
				{
					m_wndNumValue.Text = String.Empty;
					// Items[0] is Pixels, but UpdateControlsState then clears the selection again
					// because the text is empty.
					m_wndComboUnit.SelectedItem = m_wndComboUnit.Items[0];
					UpdateControlsState();
					return;
				}
				// NumericUpDown throws when the value is outside the box's range of 0..100000.
				m_wndNumValue.Value = (decimal) value.Value;
                // Each item is compared after converting it to a web unit type. If no item
                // matches, the selection is cleared, and UpdateControlsState then picks Pixels
                // because the box holds text.
                m_wndComboUnit.SelectedItem = m_wndComboUnit.Items.OfType<CComboItemEnum<MessageComposition.Engine.UI.Unit>>().Where(item => MessageComposition.Engine.UI.EnumExtensions.ToWebUnit(item.Value) == value.Type).FirstOrDefault();				
				UpdateControlsState();
			}
		}
		#endregion

		public CCtrlWebUnit()
		{
			InitializeComponent();
			// Runs on every edit so the unit combo follows whether the box is empty.
			m_wndNumValue.TextChanged += OnNumValueTextChanged;
			FillUnits();
		}

		#region Event handlers


		private void OnNumValueTextChanged(object sender, EventArgs e)
		{
			UpdateControlsState();
		}

		#endregion

		private void FillUnits()
		{
			// Items[0] is Pixels, which the empty-value path of the Value setter relies on.
			m_wndComboUnit.Items.Add(new CComboItemEnum<MessageComposition.Engine.UI.Unit>(MessageComposition.Engine.UI.Unit.Pixels));
			m_wndComboUnit.Items.Add(new CComboItemEnum<MessageComposition.Engine.UI.Unit>(MessageComposition.Engine.UI.Unit.Inch));
			m_wndComboUnit.Items.Add(new CComboItemEnum<MessageComposition.Engine.UI.Unit>(MessageComposition.Engine.UI.Unit.Points));
		}

		private void UpdateControlsState()
		{
			if ( string.IsNullOrEmpty(m_wndNumValue.Text) )
			{
				m_wndComboUnit.Enabled = false;
				m_wndComboUnit.SelectedItem = null;
				return;
			}

			m_wndComboUnit.Enabled = true;
			if ( string.IsNullOrEmpty(m_wndComboUnit.Text) )
                m_wndComboUnit.SelectedItem = m_wndComboUnit.Items.OfType<CComboItemEnum<MessageComposition.Engine.UI.Unit>>().Where(item => item.Value == MessageComposition.Engine.UI.Unit.Pixels).FirstOrDefault();
		}

		private void OnComboUnitSelectedIndexChanged( object sender, EventArgs e )
		{
			var comboItem = m_wndComboUnit.SelectedItem as CComboItemEnum<MessageComposition.Engine.UI.Unit>;
			if ( comboItem == null )
				return;

			// Percent caps the number at 100 and every other unit at 100000. Lowering Maximum
			// below the current value pulls the value down, e.g. 250 becomes 100.
			m_wndNumValue.Maximum = comboItem.Value == MessageComposition.Engine.UI.Unit.Percents ? 100 : 100000;
		}
	}
}
