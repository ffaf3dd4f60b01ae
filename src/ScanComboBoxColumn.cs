using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Combo box column of the slot grids (function, range, speed, alarm mode, alarm out). The
    /// program keeps a cell's choice in its Style.NullValue and never sets its Value (see the note
    /// in Form1's constructor). On .NET a null Value shows NullValue, the list opens on the shown
    /// text, and the cbSlotN_SelectedIndexChanged handlers move the current cell before the grid
    /// takes the edit, so Value stays null. Mono's combo cell shows an empty text for a null Value,
    /// opens its list on the first item (which then cannot be chosen) and writes the list text
    /// into Value at every end of edit (which then hides any later NullValue); these cells show
    /// NullValue, open on it and keep their Value.
    /// </summary>
    public class ScanComboBoxColumn : DataGridViewComboBoxColumn
    {
        public ScanComboBoxColumn()
        {
            CellTemplate = new ScanComboBoxCell();
        }
    }

    public class ScanComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
            {
                return cellStyle.NullValue;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridView.EditingControl.Text = Convert.ToString(initialFormattedValue);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Value;
        }
    }
}
