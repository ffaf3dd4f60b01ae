using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Combo box column of the slot grids (function, range, speed, alarm mode, alarm out). The
    /// program keeps a cell's choice in its Style.NullValue and leaves the cell Value null (see
    /// the note in Form1's constructor): the cell shows NullValue, its list opens on that text and
    /// an end of edit writes nothing into Value, as the .NET grid does. Mono's own combo cell
    /// shows an empty text for a null Value, opens its list on the first item and writes the list
    /// text into Value at every end of edit; these cells keep to the program's way on both.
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
