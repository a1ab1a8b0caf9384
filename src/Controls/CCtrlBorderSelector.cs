/*
 * Provides a four-row border editor for the top, right, left and bottom sides, with three "same
 * for all" check boxes that make the right, left and bottom rows copy the top row's style, width
 * or colour and lock those inputs. Values set through Borders are held until OnLoad writes them
 * into the rows and derives the check box states from them. Reading Borders rebuilds a description
 * from what the rows currently show. Change handlers re-run the matching check box handler so the
 * copies follow edits, and a style change on any row enables, clears or defaults that row's width
 * and colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MessageComposition.Engine.UI;

namespace MessageComposition.Dialogs.Controls
{
   public partial class CCtrlBorderSelector : UserControl
   {
      /// <summary>
      /// Read only in OnLoad; the Borders getter never returns it.
      /// </summary>
      private CBordersStyle m_borders;

      public CBordersStyle Borders
      {
         get
         {
            // Each get builds a new object, so changing the returned value does not reach the
            // rows.
            return new CBordersStyle
            {
               Top = GetBorderDescFromRow( m_wndBorderTop ),
               Right = GetBorderDescFromRow( m_wndBorderRight ),
               Left = GetBorderDescFromRow( m_wndBorderLeft ),
               Bottom = GetBorderDescFromRow( m_wndBorderBottom )
            };
         }
         // The value is stored only; the rows are filled from it in OnLoad.
         set { m_borders = value; }
      }

      public CCtrlBorderSelector()
      {
         InitializeComponent();
         // Only the top row's width and colour inputs are hooked, because it is the source the
         // other rows copy. The other rows are hooked for style alone so their own inputs can be
         // enabled, cleared or given defaults.
         m_wndBorderTop.ComboBorderStyle.SelectedIndexChanged += OnComboStyleSelectedValueChanged;
         m_wndBorderTop.EditBorderWidthValue.TextChanged += OnComboWidthSelectedValueChanged;
         m_wndBorderTop.ComboBorderWidthUnit.SelectedIndexChanged += OnComboWidthSelectedValueChanged;
         m_wndBorderTop.ComboBorderColor.SelectedValueChanged += OnComboColorSelectedValueChanged;
         m_wndBorderBottom.ComboBorderStyle.SelectedIndexChanged += OnComboStyleSelectedValueChanged;
         m_wndBorderLeft.ComboBorderStyle.SelectedIndexChanged += OnComboStyleSelectedValueChanged;
         m_wndBorderRight.ComboBorderStyle.SelectedIndexChanged += OnComboStyleSelectedValueChanged;
      }

      /// <summary>
      /// Copies the row's four values into a new CBorderStyle without checking them.
      /// </summary>
      private static CBorderStyle GetBorderDescFromRow( CCtrlBorderSelectorRow row )
      {
         return new CBorderStyle { 
            Style = row.Style,
            WidthUnit = row.BorderWidthUnit,
            WidthValue = row.BorderWidthValue,
            Color = row.BorderColor
         };
      }

      private void OnComboColorSelectedValueChanged( object sender, EventArgs e )
      {
         // While colour is shared, a new top colour is pushed to the other three rows by
         // re-running the check box handler.
         if( !m_wndCheckColorSameForAll.Checked )
            return;
         this.OnCheckColorSameForAllCheckedChanged( this, EventArgs.Empty );
      }

      private void OnComboWidthSelectedValueChanged( object sender, EventArgs e )
      {
         // Fires on both the width text and the unit combo of the top row, so either edit is
         // copied while width is shared.
         if( !m_wndCheckWidthSameForAll.Checked )
            return;
         this.OnCheckWidthSameForAllCheckedChanged( this, EventArgs.Empty );
      }

      private void OnComboStyleSelectedValueChanged( object sender, EventArgs e )
      {
         var combo = sender as ComboBox;
         // The sender decides the path: the top row may push its style outward, while any other
         // row only adjusts itself.
         if( combo == m_wndBorderTop.ComboBorderStyle )
         {
            // The new top style is copied before the top row's own inputs are enabled.
            if( m_wndCheckStyleSameForAll.Checked )
               this.OnCheckStyleSameForAllCheckedChanged( this, EventArgs.Empty );
            // Index 0 is treated as no border, so width and colour are disabled for it.
            m_wndBorderTop.EditBorderWidthValue.Enabled = combo.SelectedIndex > 0;
            m_wndBorderTop.ComboBorderWidthUnit.Enabled = combo.SelectedIndex > 0;
            m_wndBorderTop.ComboBorderColor.Enabled = combo.SelectedIndex > 0;
            InitBorderIfEmpty( m_wndBorderTop );
            return;
         }

         // A sender that is not a ComboBox, or whose parent is not a row, is ignored.
         if( combo == null )
            return;

         var parentRow = combo.Parent as CCtrlBorderSelectorRow;
         if( parentRow == null )
            return;

         // Another row's width and colour stay disabled while their check box shares them from the
         // top, and also at index 0. Example: style index 3 with width shared and colour not
         // shared leaves width disabled and colour enabled.
         parentRow.ComboBorderWidthUnit.Enabled = !m_wndCheckWidthSameForAll.Checked && parentRow.ComboBorderStyle.SelectedIndex > 0;
         parentRow.EditBorderWidthValue.Enabled = !m_wndCheckWidthSameForAll.Checked && parentRow.ComboBorderStyle.SelectedIndex > 0;
         parentRow.ComboBorderColor.Enabled = !m_wndCheckColorSameForAll.Checked && parentRow.ComboBorderStyle.SelectedIndex > 0;
         InitBorderIfEmpty( parentRow );
         // While the top side has a border, a side that gets one takes the top row's width and
         // colour from the checked "same for all" boxes in place of the defaults.
         if( parentRow.ComboBorderStyle.SelectedIndex == 0 || m_wndBorderTop.ComboBorderStyle.SelectedIndex == 0 )
            return;
         if( m_wndCheckWidthSameForAll.Checked )
            this.OnCheckWidthSameForAllCheckedChanged( this, EventArgs.Empty );
         if( m_wndCheckColorSameForAll.Checked )
            this.OnCheckColorSameForAllCheckedChanged( this, EventArgs.Empty );
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad( e );
         // With no Borders set, the rows and check boxes are left as they are.
         if( m_borders == null )
            return;

         this.PopulateData( m_borders.Top, m_wndBorderTop );
         this.PopulateData( m_borders.Right, m_wndBorderRight );
         this.PopulateData( m_borders.Left, m_wndBorderLeft );
         this.PopulateData( m_borders.Bottom, m_wndBorderBottom );

         // Runs after all four rows are filled, because each check box compares the top row with
         // the other three. Setting Checked raises the handlers that lock and copy the rows.
         this.UpdateSameForAllState();
      }

      private void UpdateSameForAllState()
      {
         // Style counts as shared only when the top side has a border and all four indices match,
         // so four sides at index 0 leave it unchecked.
         m_wndCheckStyleSameForAll.Checked = m_wndBorderTop.ComboBorderStyle.SelectedIndex > 0 &&
            m_wndBorderTop.ComboBorderStyle.SelectedIndex == m_wndBorderRight.ComboBorderStyle.SelectedIndex &&
            m_wndBorderTop.ComboBorderStyle.SelectedIndex == m_wndBorderLeft.ComboBorderStyle.SelectedIndex &&
            m_wndBorderTop.ComboBorderStyle.SelectedIndex == m_wndBorderBottom.ComboBorderStyle.SelectedIndex;

         // Width counts as shared when the top has a unit selected and every side matches both its
         // value and its unit index.
         m_wndCheckWidthSameForAll.Checked = m_wndBorderTop.EditBorderWidthValue != null &&
            m_wndBorderTop.ComboBorderWidthUnit.SelectedItem != null &&
            m_wndBorderTop.EditBorderWidthValue.Value == m_wndBorderRight.EditBorderWidthValue.Value &&
            m_wndBorderTop.ComboBorderWidthUnit.SelectedIndex == m_wndBorderRight.ComboBorderWidthUnit.SelectedIndex &&
            m_wndBorderTop.EditBorderWidthValue.Value == m_wndBorderLeft.EditBorderWidthValue.Value &&
            m_wndBorderTop.ComboBorderWidthUnit.SelectedIndex == m_wndBorderLeft.ComboBorderWidthUnit.SelectedIndex &&
            m_wndBorderTop.EditBorderWidthValue.Value == m_wndBorderBottom.EditBorderWidthValue.Value &&
            m_wndBorderTop.ComboBorderWidthUnit.SelectedIndex == m_wndBorderBottom.ComboBorderWidthUnit.SelectedIndex;

         // Colour counts as shared only when the top colour is not null and all four colours are
         // equal.
         m_wndCheckColorSameForAll.Checked = m_wndBorderTop.BorderColor != null &&
            m_wndBorderTop.BorderColor == m_wndBorderRight.BorderColor &&
            m_wndBorderTop.BorderColor == m_wndBorderLeft.BorderColor &&
            m_wndBorderTop.BorderColor == m_wndBorderBottom.BorderColor;
      }

      private void PopulateData( CBorderStyle desc, CCtrlBorderSelectorRow row )
      {
         // A null side description leaves that row unchanged.
         if( desc == null )
            return;

         row.Style = desc.Style;
         row.BorderWidthValue = desc.WidthValue;
         row.BorderWidthUnit = desc.WidthUnit;
         row.BorderColor = desc.Color;
      }
      
      private void OnCheckStyleSameForAllCheckedChanged( object sender, EventArgs e )
      {
         this.OnSameForAllCheckedChanged( m_wndCheckStyleSameForAll,
            (row, enabled) =>
            {
               row.ComboBorderStyle.Enabled = enabled;
            },
            (row, topRow) =>
            {
               row.Style = topRow.Style;
            }
         );
      }

      private void OnCheckWidthSameForAllCheckedChanged( object sender, EventArgs e )
      {
         this.OnSameForAllCheckedChanged( m_wndCheckWidthSameForAll,
            (row, enabled) =>
            {
               // With sharing off, width inputs are enabled only on sides that have a border; a
               // side at index 0 also loses its width text and unit.
               row.EditBorderWidthValue.Enabled = enabled && row.ComboBorderStyle.SelectedIndex > 0;
               row.ComboBorderWidthUnit.Enabled = enabled && row.ComboBorderStyle.SelectedIndex > 0;

               if( row.ComboBorderStyle.SelectedIndex == 0 )
               {
                  row.EditBorderWidthValue.Text = String.Empty;
                  row.ComboBorderWidthUnit.SelectedItem = null;
               }
            },
            (row, topRow) =>
            {
               row.BorderWidthUnit = topRow.BorderWidthUnit;
               row.BorderWidthValue = topRow.BorderWidthValue;
            }
         );
      }

      private void OnCheckColorSameForAllCheckedChanged( object sender, EventArgs e )
      {
         this.OnSameForAllCheckedChanged( m_wndCheckColorSameForAll,
            (row, enabled) =>
            {
               // A side at index 0 keeps its colour input disabled and its colour cleared to null.
               row.ComboBorderColor.Enabled = enabled && row.ComboBorderStyle.SelectedIndex > 0;
               if( row.ComboBorderStyle.SelectedIndex == 0 )
                  row.BorderColor = null;
            },
            (row, topRow) =>
            {
               row.BorderColor = topRow.BorderColor;
            }
         );
      }

      private void OnSameForAllCheckedChanged( CheckBox wndCheckSameForAll, Action<CCtrlBorderSelectorRow, bool> comboEnabler,
         Action<CCtrlBorderSelectorRow, CCtrlBorderSelectorRow> comboPropertySetter )
      {
         // The top row is never locked because it is the source. Unchecking re-enables the other
         // rows but keeps the values copied earlier.
         var isChecked = wndCheckSameForAll.Checked;
         comboEnabler( m_wndBorderRight, !isChecked );
         comboEnabler( m_wndBorderLeft, !isChecked );
         comboEnabler( m_wndBorderBottom, !isChecked );

         if( !isChecked )
            return;
         
         comboPropertySetter( m_wndBorderRight, m_wndBorderTop );
         comboPropertySetter( m_wndBorderLeft, m_wndBorderTop );
         comboPropertySetter( m_wndBorderBottom, m_wndBorderTop );
      }

      private void InitBorderIfEmpty( CCtrlBorderSelectorRow row )
      {
         // Example: index 0 empties the width text and sets the colour to null. Index 2 with empty
         // width text and a null colour gives width 1 and Black, while a width or colour already
         // present is kept.
         if( row.ComboBorderStyle.SelectedIndex == 0 )
         {
            row.EditBorderWidthValue.Text = String.Empty;
            row.BorderColor = null;
            return;
         }

         if( String.IsNullOrEmpty( row.EditBorderWidthValue.Text ) )
            row.BorderWidthValue = 1;
         if( row.BorderColor == null )
            row.BorderColor = Color.Black;
            
      }
   }
}
