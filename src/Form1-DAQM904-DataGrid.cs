/*
 * Handles clicks on the check-box and button columns of two channel grids for slot 3, with one
 * handler per grid. Each handler reads the clicked cell and writes the new setting into
 * Global.ScanSlot3ChannelParameter, using grid index 0 or 1 and the clicked row. It then re-runs
 * that grid's channel parser through Invoke. Changing a channel or scale switch while that grid's
 * monitor flag is set first resets the monitor selector and shows a warning in the selected
 * language. The button columns record slot 3, the column and the row in shared Global arrays, then
 * open a modal dialog chosen by the row's function text, or the alarm dialog; any exception is
 * shown as an error box in the selected language.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using System.Timers;
using System.Threading;
using System.Configuration;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /****************************Slot3-Card DataGrid*********************************************/

        private void Slot3dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ///Slot1
            int col = e.ColumnIndex;
            // The row index is used directly as the channel index into ScanSlot3ChannelParameter,
            // so each grid row pairs with one entry in the second dimension of that array.
            int row = e.RowIndex;
            // All branches share this one try block, so a failed cast, an exception from a called
            // method or an exception from a dialog ends in the catch below instead of leaving the
            // handler.
            try
            {
                if (col == 0)   //Channel On/Off ( Index 0)
                {
                    // EditedFormattedValue is read instead of Value because, during
                    // CellContentClick, the check box's new state is still an uncommitted edit;
                    // Value would still hold the state from before the click.
                    DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)Slot3dataGridView1.Rows[row].Cells[0];
                    bool on = Convert.ToBoolean(ch.EditedFormattedValue);
                    // The warning appears only when the stored state really changes and monitoring
                    // is enabled for this grid (flag index 0); a click that leaves the state as it
                    // was shows nothing.
                    if (Global.ScanSlot3ChannelParameter[0, row].CH_On != on && Global.ScanMonitorEnableFlag[0])
                    {
                        // Moves this grid's monitor channel selector back to its first entry
                        // before the warning is shown.
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        // Global.Languare picks the text: 1 and 2 select the two Chinese variants,
                        // and any other value, including 0, falls to the English message.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        // FormTopMost is called with true and then false, so the form ends with
                        // false once the warning has closed. This handler runs on the UI thread,
                        // so Invoke runs each delegate synchronously and in this order.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // The new state is stored whether or not the warning appeared, so after any
                    // click the global matches the check box.
                    Global.ScanSlot3ChannelParameter[0, row].CH_On = on;
                    //更新通道
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
                    // This runs after the parser has already seen the new channel set. Only when
                    // the data log view flag for this grid is set, it clears and re-enables the
                    // graph and histogram tools, then clears graphic and histogram data with
                    // argument 0.
                    if (Global.DataLogViewDisplayFlag[0])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable1), new object[] { true });
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), new object[] { 0 });
                    }
                }
                else if (col == 7)   //Scale On/Off (Index 7)
                {
                    // Reads the pending edit in the same way as column 0, this time for the scale
                    // check box.
                    DataGridViewCheckBoxCell scale = (DataGridViewCheckBoxCell)Slot3dataGridView1.Rows[row].Cells[7];
                    bool on = Convert.ToBoolean(scale.EditedFormattedValue);
                    // Uses the same warning rule as the channel switch, but compares against
                    // ScaleEnable.
                    if (Global.ScanSlot3ChannelParameter[0, row].ScaleEnable != on && Global.ScanMonitorEnableFlag[0])
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Unlike column 0, this branch does not call the channel parser; only the flag
                    // and the editability of the cells change.
                    Global.ScanSlot3ChannelParameter[0, row].ScaleEnable = on;
                    // Columns 8 to 10 are editable only while scaling is on for the row; turning
                    // scaling off locks them but leaves their contents as they are.
                    if (on)
                    {
                        Slot3dataGridView1.Rows[row].Cells[8].ReadOnly = false;
                        Slot3dataGridView1.Rows[row].Cells[9].ReadOnly = false;
                        Slot3dataGridView1.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot3dataGridView1.Rows[row].Cells[8].ReadOnly = true; //Disable the content cell
                        Slot3dataGridView1.Rows[row].Cells[9].ReadOnly = true;
                        Slot3dataGridView1.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
                else if (col == 6) //Measure More Setting (Index 6)
                {
                    DataGridViewButtonCell Setting = (DataGridViewButtonCell)Slot3dataGridView1.Rows[e.RowIndex].Cells[6];
                    // Slot number 3, the column and the row are written at index 0 of the shared
                    // MeasureMore arrays before any dialog opens, so they already hold this cell's
                    // position while the dialog is shown.
                    Global.ScanMeasureMoreSlotIndex[0] = 3;
                    Global.ScanMeasureMoreColIndex[0] = col;
                    Global.ScanMeasureMoreRowIndex[0] = row;
                    string[] Fcnstring = null;
                    string Funstring = null;
                    // The function table is chosen with the same language code, so the comparisons
                    // below match the text shown in the current language.
                    switch (Global.Languare)
                    {
                        case 1:
                            Fcnstring = FunctionCHTString;
                            break;

                        case 2:
                            Fcnstring = FunctionCHSString;
                            break;

                        default:
                            Fcnstring = FunctionString;
                            break;
                    }
                    // The row's function name is the NullValue of column 3's style, the text that
                    // cell displays when it has no value. It is compared with each table entry,
                    // ignoring case, under the current culture.
                    Funstring = (string)Slot3dataGridView1.Rows[row].Cells[3].Style.NullValue;
                    // Table positions select the dialog: 1 DCV, 2 ACV, 5 or 6 resistance, 7 or 8
                    // frequency or period, 10 temperature, 9 diode, 12 strain, 3 DCI and 4 ACI. A
                    // name that matches none of these opens no dialog, but the parser call after
                    // the chain still runs.
                    if (Funstring.Equals(Fcnstring[1], StringComparison.CurrentCultureIgnoreCase))    //DCV
                    {
                        DCVAdvanced dcv = new DCVAdvanced();
                        // ShowDialog blocks until the dialog closes, and a form shown modally is
                        // not disposed when it closes, so each branch calls Dispose itself.
                        dcv.ShowDialog(this);
                        dcv.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[2], StringComparison.CurrentCultureIgnoreCase)) //ACV
                    {
                        ACVAdvanced acv = new ACVAdvanced();
                        acv.ShowDialog(this);
                        acv.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[5], StringComparison.CurrentCultureIgnoreCase) || Funstring.Equals(Fcnstring[6], StringComparison.CurrentCultureIgnoreCase))  //RES or 4WRES
                    {
                        OHMAdvanced ohm = new OHMAdvanced();
                        ohm.ShowDialog(this);
                        ohm.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[7], StringComparison.CurrentCultureIgnoreCase) || Funstring.Equals(Fcnstring[8], StringComparison.CurrentCultureIgnoreCase))  //FREQ or PERIOD
                    {
                        FREQAdvanced freq = new FREQAdvanced();
                        freq.ShowDialog(this);
                        freq.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[10], StringComparison.CurrentCultureIgnoreCase))  //TEMP
                    {
                        TEMPAdvanced temp = new TEMPAdvanced();
                        temp.ShowDialog(this);
                        temp.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[9], StringComparison.CurrentCultureIgnoreCase))  //DIODE
                    {
                        DIODEAdvanced diode = new DIODEAdvanced();
                        diode.ShowDialog(this);
                        diode.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[12], StringComparison.CurrentCultureIgnoreCase))  //STRAIN
                    {
                        STRAINAdvanced diode = new STRAINAdvanced();
                        diode.ShowDialog(this);
                        diode.Dispose();
                        // The strain update flag at index 0 is checked only after the dialog has
                        // closed. If it is set, it is cleared before ScanSlot3UpdateRangeSpeed1
                        // runs for this row, so a later click skips the update unless something
                        // sets the flag again.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[0])
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[0] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed1), new object[] { row });
                        }
                    }
                    else if (Funstring.Equals(Fcnstring[3], StringComparison.CurrentCultureIgnoreCase))  //DCI
                    {
                        DCIAdvanced dci = new DCIAdvanced();
                        dci.ShowDialog(this);
                        dci.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[4], StringComparison.CurrentCultureIgnoreCase))  //ACI
                    {
                        ACIAdvanced aci = new ACIAdvanced();
                        aci.ShowDialog(this);
                        aci.Dispose();
                    }
                    //更新通道
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
                }
                else if (col == 15)  //Alarm Setting (Index 15)
                {
                    DataGridViewButtonCell Setting = (DataGridViewButtonCell)Slot3dataGridView1.Rows[e.RowIndex].Cells[15];
                    // Records the position exactly as column 6 does, at index 0, with slot number
                    // 3.
                    Global.ScanMeasureMoreSlotIndex[0] = 3;
                    Global.ScanMeasureMoreColIndex[0] = col;
                    Global.ScanMeasureMoreRowIndex[0] = row;
                    {
                        // The alarm dialog opens only while the alarm cell is editable; on a
                        // read-only cell the position globals have still been overwritten, and
                        // nothing else happens.
                        if (Slot3dataGridView1.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                        {
                            AlarmAdvanced AS = new AlarmAdvanced();
                            AS.ShowDialog(this);
                            AS.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors use the same language switch, with the exception's message as the body
                // and the caption in the selected language.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The same true-then-false FormTopMost pair as after the warnings, so the form
                // ends with false after the error box closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Mirrors the first handler for Slot3dataGridView2. Every Global array here is indexed
        /// with 1 instead of 0, and the Monitor2 selector and the parser, graph, histogram and
        /// range-speed methods ending in 2 are used. An edit to one handler is not carried over to
        /// the other.
        /// </summary>
        private void Slot3dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ///Slot2
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            try
            {
                if (col == 0)   //Channel On/Off ( Index 0)
                {
                    DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)Slot3dataGridView2.Rows[row].Cells[0];
                    // The check box's pending edit is read, not its committed Value, as in the
                    // first grid.
                    bool on = Convert.ToBoolean(ch.EditedFormattedValue);
                    // The warning rule is keyed to monitor flag index 1, so monitoring on the
                    // first grid has no effect here.
                    if (Global.ScanSlot3ChannelParameter[1, row].CH_On != on && Global.ScanMonitorEnableFlag[1])
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Stored whether or not the warning appeared, at grid index 1.
                    Global.ScanSlot3ChannelParameter[1, row].CH_On = on;
                    //更新通道
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), new object[] { true });
                    // Data log view flag index 1 gates the clear and enable steps for this grid's
                    // views, which run after parser 2 has seen the new channel set.
                    if (Global.DataLogViewDisplayFlag[1])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear2), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable2), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear2), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable2), new object[] { true });
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2), new object[] { 0 });
                    }
                }
                else if (col == 7)   //Scale On/Off (Index 7)
                {
                    DataGridViewCheckBoxCell scale = (DataGridViewCheckBoxCell)Slot3dataGridView2.Rows[row].Cells[7];
                    // The scale check box's pending edit is read, as for column 0.
                    bool on = Convert.ToBoolean(scale.EditedFormattedValue);
                    // The same change-and-monitor test as the channel switch, on ScaleEnable at
                    // index 1.
                    if (Global.ScanSlot3ChannelParameter[1, row].ScaleEnable != on && Global.ScanMonitorEnableFlag[1])
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Global.ScanSlot3ChannelParameter[1, row].ScaleEnable = on;
                    // Columns 8 to 10 of this grid follow the scale switch: they are editable when
                    // it is on and locked, with contents kept, when it is off.
                    if (on)
                    {
                        Slot3dataGridView2.Rows[row].Cells[8].ReadOnly = false;
                        Slot3dataGridView2.Rows[row].Cells[9].ReadOnly = false;
                        Slot3dataGridView2.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot3dataGridView2.Rows[row].Cells[8].ReadOnly = true; //Disable the content cell
                        Slot3dataGridView2.Rows[row].Cells[9].ReadOnly = true;
                        Slot3dataGridView2.Rows[row].Cells[10].ReadOnly = true;
                    }

                }
                else if (col == 6) //Measure More Setting (Index 6)
                {
                    DataGridViewButtonCell Setting = (DataGridViewButtonCell)Slot3dataGridView2.Rows[e.RowIndex].Cells[6];
                    // The position goes to index 1 of the MeasureMore arrays, with slot number 3
                    // kept as in the first grid.
                    Global.ScanMeasureMoreSlotIndex[1] = 3;
                    Global.ScanMeasureMoreColIndex[1] = col;
                    Global.ScanMeasureMoreRowIndex[1] = row;
                    string[] Fcnstring = null;
                    string Funstring = null;
                    // The language code selects the function table that the row text is compared
                    // against.
                    switch (Global.Languare)
                    {
                        case 1:
                            Fcnstring = FunctionCHTString;
                            break;

                        case 2:
                            Fcnstring = FunctionCHSString;
                            break;

                        default:
                            Fcnstring = FunctionString;
                            break;
                    }
                    // The function text is again column 3's style NullValue, compared with each
                    // table entry, ignoring case.
                    Funstring = (string)Slot3dataGridView2.Rows[row].Cells[3].Style.NullValue;
                    // The same table positions map to the same dialogs as in the first grid. No
                    // match opens no dialog, but parser 2 still runs afterwards.
                    if (Funstring.Equals(Fcnstring[1], StringComparison.CurrentCultureIgnoreCase))    //DCV
                    {
                        DCVAdvanced dcv = new DCVAdvanced();
                        dcv.ShowDialog(this);
                        dcv.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[2], StringComparison.CurrentCultureIgnoreCase)) //ACV
                    {
                        ACVAdvanced acv = new ACVAdvanced();
                        acv.ShowDialog(this);
                        acv.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[5], StringComparison.CurrentCultureIgnoreCase) || Funstring.Equals(Fcnstring[6], StringComparison.CurrentCultureIgnoreCase))  //RES or 4WRES
                    {
                        OHMAdvanced ohm = new OHMAdvanced();
                        ohm.ShowDialog(this);
                        ohm.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[7], StringComparison.CurrentCultureIgnoreCase) || Funstring.Equals(Fcnstring[8], StringComparison.CurrentCultureIgnoreCase))  //FREQ or PERIOD
                    {
                        FREQAdvanced freq = new FREQAdvanced();
                        freq.ShowDialog(this);
                        freq.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[10], StringComparison.CurrentCultureIgnoreCase))  //TEMP
                    {
                        TEMPAdvanced temp = new TEMPAdvanced();
                        temp.ShowDialog(this);
                        temp.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[9], StringComparison.CurrentCultureIgnoreCase))  //DIODE
                    {
                        DIODEAdvanced diode = new DIODEAdvanced();
                        diode.ShowDialog(this);
                        diode.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[12], StringComparison.CurrentCultureIgnoreCase))  //STRAIN
                    {
                        STRAINAdvanced diode = new STRAINAdvanced();
                        diode.ShowDialog(this);
                        diode.Dispose();
                        // Strain flag index 1 is checked after the dialog closes and cleared
                        // before ScanSlot3UpdateRangeSpeed2 runs for this row.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[1])
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[1] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed2), new object[] { row });
                        }
                    }
                    else if (Funstring.Equals(Fcnstring[3], StringComparison.CurrentCultureIgnoreCase))  //DCI
                    {
                        DCIAdvanced dci = new DCIAdvanced();
                        dci.ShowDialog(this);
                        dci.Dispose();
                    }
                    else if (Funstring.Equals(Fcnstring[4], StringComparison.CurrentCultureIgnoreCase))  //ACI
                    {
                        ACIAdvanced aci = new ACIAdvanced();
                        aci.ShowDialog(this);
                        aci.Dispose();
                    }
                    //更新通道
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), new object[] { true });
                }
                else if (col == 15)  //Alarm Setting (Index 15)
                {
                    DataGridViewButtonCell Setting = (DataGridViewButtonCell)Slot3dataGridView2.Rows[e.RowIndex].Cells[15];
                    // Records the alarm position at index 1, with slot number 3.
                    Global.ScanMeasureMoreSlotIndex[1] = 3;
                    Global.ScanMeasureMoreColIndex[1] = col;
                    Global.ScanMeasureMoreRowIndex[1] = row;
                    {
                        // The alarm dialog opens only when the alarm cell is editable; otherwise
                        // only the position globals change.
                        if (Slot3dataGridView2.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                        {
                            AlarmAdvanced AS = new AlarmAdvanced();
                            AS.ShowDialog(this);
                            AS.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from this grid's branches is shown with a caption in the selected
                // language.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false, leaving the form with false
                // after the error box closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
