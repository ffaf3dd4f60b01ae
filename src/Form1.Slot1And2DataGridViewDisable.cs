#pragma warning disable 1591

using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Disables a grid row. 
        /// </summary>
        /// <param name="index">The disabled row index.</param>
        private void Slot1DataGridViewDisable2(int index)
        {
            // The caller's tab selection is saved so the tab switch below does not outlast the
            // call. It is written back only as the final step.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A tab page that has been removed from the control has no parent and cannot be
            // selected. It is put back here and stays attached after the method returns.
            if (Instrument2TabPage.Parent == null)
            {
                Instrument2TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument2TabPage sits at position 1. Selecting it brings this grid's
            // tab to the front before any of its cells are touched.
            InstrumentTabControl.SelectedIndex = 1;
            // Columns are read by position: 1 start, 2 stop, 3 operation type, 4 measurement type,
            // 5 value type, 6 function constructor, 8 step size, 9 step delay, 10 function, 11
            // ramp type, 12 min, 13 max, 14 ramp check, 15 ramp constructor, 16 voltage range. A
            // column holding another cell type makes its cast throw InvalidCastException. An index
            // outside the grid's rows throws ArgumentOutOfRangeException. Either exception is
            // raised after the tab has already been switched.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot1dataGridView2.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot1dataGridView2.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot1dataGridView2.Rows[index].Cells[16];
            // The gray color is only a visual cue. The cells remain editable until the row is made
            // read-only below.
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            // Columns 0 and 7 have no named local, so they are grayed through the row directly.
            Slot1dataGridView2.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot1dataGridView2.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. ReadOnly blocks only user edits, not writes from code,
            // so this line would also work after the next one.
            Slot1dataGridView2.Rows[index].Cells[0].Value = false;
            // ReadOnly covers every cell in the row, so the user can no longer change any of its
            // values. Nothing in this method ever clears it.
            Slot1dataGridView2.Rows[index].ReadOnly = true;
            // This restores the tab that was selected on entry. It must stay last so that every
            // change above runs while this grid's tab is in front.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

        /// <summary>
        /// Disables a grid row. 
        /// </summary>
        /// <param name="index">The disabled row index.</param>
        private void Slot1DataGridViewDisable3(int index) {
            // The caller's tab selection is saved and restored at the end, as in
            // Slot1DataGridViewDisable2.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument3TabPage.Parent == null) {
                Instrument3TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument3TabPage sits at position 2.
            InstrumentTabControl.SelectedIndex = 2;
            // The column positions and cell types are the same as in Slot1DataGridViewDisable2. A
            // mismatched type or an out-of-range index throws while the tab is still switched.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot1dataGridView3.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot1dataGridView3.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot1dataGridView3.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot1dataGridView3.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot1dataGridView3.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot1dataGridView3.Rows[index].Cells[0].Value = false;
            Slot1dataGridView3.Rows[index].ReadOnly = true;
            // This must stay last so that all changes run while this grid's tab is in front.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

        /// <summary>
        /// Disables a grid row. 
        /// </summary>
        /// <param name="index">The disabled row index.</param>
        private void Slot1DataGridViewDisable4(int index) {
            // The caller's tab selection is saved and restored at the end.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument4TabPage.Parent == null) {
                Instrument4TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument4TabPage sits at position 3.
            InstrumentTabControl.SelectedIndex = 3;
            // The column layout is the same as in the other disable methods. A mismatched cell
            // type or an out-of-range index throws after the tab switch.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot1dataGridView4.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot1dataGridView4.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot1dataGridView4.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot1dataGridView4.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot1dataGridView4.Rows[index].Cells[0].Value = false;
            Slot1dataGridView4.Rows[index].ReadOnly = true;
            // This restores the caller's tab and must remain the last step.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

        /// <summary>
        /// Disables a grid row. 
        /// </summary>
        /// <param name="index">The disabled row index.</param>
        private void Slot2DataGridViewDisable1(int index)
        {
            // The caller's tab selection is saved and restored at the end.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument1TabPage.Parent == null)
            {
                Instrument1TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument1TabPage sits at position 0.
            InstrumentTabControl.SelectedIndex = 0;
            // The column layout is the same as in the Slot1 methods, so Slot1 and Slot2 grids must
            // keep identical column orders and cell types.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot2dataGridView1.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot2dataGridView1.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView1.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView1.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot2dataGridView1.Rows[index].Cells[0].Value = false;
            Slot2dataGridView1.Rows[index].ReadOnly = true;
            // This restores the caller's tab and must remain the last step.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }


        /// <summary>
        /// Disables a row of Slot2dataGridView2. It grays the row, sets column 0 to false and makes
        /// the row read-only, with the same steps and column layout as Slot1DataGridViewDisable2.
        /// The index must be a valid row of that grid.
        /// </summary>
        private void Slot2DataGridViewDisable2(int index) {
            // The caller's tab selection is saved and restored at the end.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument2TabPage.Parent == null) {
                Instrument2TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument2TabPage sits at position 1.
            InstrumentTabControl.SelectedIndex = 1;
            // A mismatched cell type or an out-of-range index throws after the tab switch.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot2dataGridView2.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot2dataGridView2.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView2.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView2.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot2dataGridView2.Rows[index].Cells[0].Value = false;
            Slot2dataGridView2.Rows[index].ReadOnly = true;
            // This restores the caller's tab and must remain the last step.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

        /// <summary>
        /// Disables a row of Slot2dataGridView3 with the same steps and column layout as the other
        /// disable methods. The index must be a valid row of that grid.
        /// </summary>
        private void Slot2DataGridViewDisable3(int index) {
            // The caller's tab selection is saved and restored at the end.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument3TabPage.Parent == null) {
                Instrument3TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument3TabPage sits at position 2.
            InstrumentTabControl.SelectedIndex = 2;
            // A mismatched cell type or an out-of-range index throws after the tab switch.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot2dataGridView3.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot2dataGridView3.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot2dataGridView3.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView3.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView3.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot2dataGridView3.Rows[index].Cells[0].Value = false;
            Slot2dataGridView3.Rows[index].ReadOnly = true;
            // This restores the caller's tab and must remain the last step.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

        /// <summary>
        /// Disables a row of Slot2dataGridView4 with the same steps and column layout as the other
        /// disable methods. The index must be a valid row of that grid.
        /// </summary>
        private void Slot2DataGridViewDisable4(int index) {
            // The caller's tab selection is saved and restored at the end.
            int SelectedTabIndex = InstrumentTabControl.SelectedIndex;
            // A detached page is re-attached so that it can be selected. It stays attached
            // afterwards.
            if (Instrument4TabPage.Parent == null) {
                Instrument4TabPage.Parent = InstrumentTabControl;
            }
            // This assumes Instrument4TabPage sits at position 3.
            InstrumentTabControl.SelectedIndex = 3;
            // A mismatched cell type or an out-of-range index throws after the tab switch.
            DataGridViewTextBoxCell StartValueCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[1];
            DataGridViewTextBoxCell StopValueCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[2];
            DataGridViewComboBoxCell OperationTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[3];
            DataGridViewComboBoxCell MeasurementTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[4];
            DataGridViewComboBoxCell ValueTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[5];
            DataGridViewButtonCell FunctionConstructorCell = (DataGridViewButtonCell)Slot2dataGridView4.Rows[index].Cells[6];
            DataGridViewTextBoxCell FunctionCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[10];
            DataGridViewComboBoxCell RampTypeCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[11];
            DataGridViewComboBoxCell RampCheckCell = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[14];
            DataGridViewTextBoxCell StepSizeCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[8];
            DataGridViewTextBoxCell StepDelayCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[9];
            DataGridViewTextBoxCell MaxValueCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[13];
            DataGridViewTextBoxCell MinValueCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[12];
            DataGridViewButtonCell RampConstructorCell = (DataGridViewButtonCell)Slot2dataGridView4.Rows[index].Cells[15];
            DataGridViewTextBoxCell VoltageRangeCell = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[index].Cells[16];
            StartValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            StopValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            OperationTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            MeasurementTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            ValueTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            FunctionCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampTypeCell.Style.BackColor = System.Drawing.Color.LightGray;
            RampCheckCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepSizeCell.Style.BackColor = System.Drawing.Color.LightGray;
            StepDelayCell.Style.BackColor = System.Drawing.Color.LightGray;
            MaxValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            MinValueCell.Style.BackColor = System.Drawing.Color.LightGray;
            VoltageRangeCell.Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView4.Rows[index].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
            Slot2dataGridView4.Rows[index].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
            // Column 0 is forced to false. Writes from code are not blocked by ReadOnly.
            Slot2dataGridView4.Rows[index].Cells[0].Value = false;
            Slot2dataGridView4.Rows[index].ReadOnly = true;
            // This restores the caller's tab and must remain the last step.
            InstrumentTabControl.SelectedIndex = SelectedTabIndex;
        }

    }
}
