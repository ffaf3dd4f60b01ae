/*
 * Restores the slot-2 channel setup grid, Slot2dataGridView1, from the stored per-channel values
 * in Global.ScanSlot2ChannelParameter, one row at a time, when called with true. The card model in
 * Global.ScanSlot2CardModel[0] picks one of three loops: a generic card sized by
 * Global.ScanSlot2TotalChannel[0], a Chassis card with a fixed Chassis32CH row count, and a modbus
 * card with a fixed ModbusCH row count; a DAQ34902A card matches none of them and leaves the grid
 * as it is. Each loop copies the stored values into the cells and then sets which scale and alarm
 * cells can be edited. The generic loop also rebinds each row's Range and Speed combo lists by
 * measurement function. The Chassis and modbus loops, when no scan is running and demo mode is
 * off, hand each DC voltage channel to the ThreadWorker1 worker through shared Global fields and
 * wait for it before moving to the next row; any exception ends the refresh and is shown in a
 * message box captioned in the current language.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Streaming;
using NPOI.HPSF;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using NPOI.HSSF.Record;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en false the method does nothing; with en true it overwrites row contents and edit
        /// flags in Slot2dataGridView1. It reads only index 0 of the Global per-slot arrays and
        /// index 0 of the parameter table's first dimension, so the grid must already hold at least
        /// as many rows as the chosen loop visits, and the table's second dimension must be just as
        /// large. Otherwise a row or array indexer throws, the catch below reports it, and the rows
        /// already handled keep their new values.
        /// </summary>
        private void ScanSlot2ChannelParameterRecovery1(bool en)
        {
            // One try block covers all three loops, so a failure on any row stops the rest of the
            // refresh instead of skipping to the next row.
            try
            {
                // There is no else branch: with en false nothing is read or written.
                if (en)
                {
                    // The generic path needs a model other than DAQ34902A, Chassis and modbus,
                    // plus a positive channel count. A generic card with a count of 0 fails this
                    // test and also fails both else-if tests below, so no row is touched and the
                    // grid keeps whatever it showed before.
                    if(Global.ScanSlot2CardModel[0]!=(int)Global.EnumScanSlot2Type1.DAQ34902A && Global.ScanSlot2CardModel[0] != (int)Global.EnumScanSlot2Type1.Chassis && Global.ScanSlot2CardModel[0] != (int)Global.EnumScanSlot2Type1.modbus && Global.ScanSlot2TotalChannel[0] > 0)
                    {
                        // The loop runs over the stored channel total, so a total of 20 visits
                        // rows 0 to 19 and needs at least 20 grid rows and 20 parameter entries.
                        for (int i1 = 0; i1 < Global.ScanSlot2TotalChannel[0]; i1++)
                        {
                            // Enable gets both NullValue and Value. Style.NullValue is only what a
                            // DataGridView cell shows while its Value is null, so writing Value as
                            // well is what makes the checkbox state real for any code that later
                            // reads Value.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Value = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            // Ch is given display text only: its stored text appears only while
                            // the cell's Value is null, and a Value left by an earlier edit would
                            // be shown instead.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Ch].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CardNumberStr;
                            // In this generic path Label is written as both NullValue and Value;
                            // the Chassis and modbus paths below write only its NullValue.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Label].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Label;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Label].Value = Global.ScanSlot2ChannelParameter[0, i1].Label;
                            // Function, Range and Speed receive their stored strings as NullValue
                            // only; the numeric Function code, not this text, drives the combo
                            // list choice further down.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Function].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].FunctionStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Range].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].RangeStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Speed].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].SpeedStr;
                            // MathEnable holds the stored scale flag; the same flag later decides
                            // whether A, B and Unit can be edited.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Value = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            // A and B carry MathMValue and MathBValue, each written as NullValue
                            // and Value, so the scale numbers show up in the grid and are what it
                            // returns when read.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Value = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Value = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            // Unit follows the same two-step write with MathUnit.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Value = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            // Only the display text of the alarm mode is set; the numeric
                            // AlarmMode field decides below which alarm cells are editable.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmMode].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmModeStr;
                            // The low and high alarm limits get both NullValue and Value, matching
                            // the scale cells.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            // AlarmCondition shows AlarmOutStr as display text only, with no Value
                            // write.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmOutStr;
                            // Range and Speed are cast to DataGridViewComboBoxCell so their list
                            // source can be replaced; if either column holds a different cell type
                            // the cast throws InvalidCastException and the catch shows it.
                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Range];
                            DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Speed];
                            // The stored Function code selects which of the form's range and speed
                            // tables the two combo cells list. Only this generic path rebinds
                            // them; the Chassis and modbus paths leave the lists unchanged.
                            switch (Global.ScanSlot2ChannelParameter[0, i1].Function)
                            {
                                // DC voltage lists DC voltage ranges with the DC speed table.
                                case (int)ScanConst.DCVoltage1:
                                    cell.DataSource = this.ScanDCVRangeTable;
                                    cell1.DataSource = this.ScanDCSpeedTable;
                                    break;
                                // AC voltage uses the AC voltage range table with the AC speed
                                // table.
                                case (int)ScanConst.ACVoltage1:
                                    cell.DataSource = this.ScanACVRangeTable;
                                    cell1.DataSource = this.ScanACSpeedTable;
                                    break;
                                // Two-wire and four-wire resistance fall through to one body and
                                // share the resistance range table with the DC speed table.
                                case (int)ScanConst.TwoWireOhm1:
                                case (int)ScanConst.FourWireOhm1:
                                    cell.DataSource = this.ScanOHMRangeTable;
                                    cell1.DataSource = this.ScanDCSpeedTable;
                                    break;
                                // DC current pairs its own range table with the DC speed table.
                                case (int)ScanConst.DCCurrent1:
                                    cell.DataSource = this.ScanDCIRangeTable;
                                    cell1.DataSource = this.ScanDCSpeedTable;
                                    break;
                                // AC current pairs its own range table with the AC speed table.
                                case (int)ScanConst.ACCurrent1:
                                    cell.DataSource = this.ScanACIRangeTable;
                                    cell1.DataSource = this.ScanACSpeedTable;
                                    break;
                                // Frequency lists the AC voltage ranges with the frequency speed
                                // table.
                                case (int)ScanConst.Frequency:
                                    cell.DataSource = this.ScanACVRangeTable;
                                    cell1.DataSource = this.ScanFREQSpeedTable;
                                    break;
                                // Period has its own case but the same body as Frequency, so both
                                // list the same two tables.
                                case (int)ScanConst.Period:
                                    cell.DataSource = this.ScanACVRangeTable;
                                    cell1.DataSource = this.ScanFREQSpeedTable;
                                    break;
                                // Temperature gets the NONE range table but keeps the DC speed
                                // table, so only the speed list offers real entries.
                                case (int)ScanConst.Temperature:
                                    cell.DataSource = this.ScanNONERangeTable;
                                    cell1.DataSource = this.ScanDCSpeedTable;
                                    break;
                                // Diode uses the NONE tables for both range and speed.
                                case (int)ScanConst.Diode:
                                    cell.DataSource = this.ScanNONERangeTable;
                                    cell1.DataSource = this.ScanNONESpeedTable;
                                    break;
                                // Strain depends on StrainSenseMethod: a value of 0 gives DC
                                // voltage ranges, and any other value, such as 1 or 2, gives
                                // resistance ranges; both keep the DC speed table.
                                case (int)ScanConst.Strain:
                                    if (Global.ScanSlot2ChannelParameter[0, i1].StrainSenseMethod == 0)
                                    {
                                        cell.DataSource = this.ScanDCVRangeTable;
                                        cell1.DataSource = this.ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        cell.DataSource = this.ScanOHMRangeTable;
                                        cell1.DataSource = this.ScanDCSpeedTable;
                                    }
                                    break;
                                // Capacitance has its own range table but the NONE speed table.
                                case (int)ScanConst.Capacitance:
                                    cell.DataSource = this.ScanCAPRangeTable;
                                    cell1.DataSource = this.ScanNONESpeedTable;
                                    break;
                                // Any function code not listed above falls back to the NONE tables
                                // for both lists.
                                default:
                                    cell.DataSource = this.ScanNONERangeTable;
                                    cell1.DataSource = this.ScanNONESpeedTable;
                                    break;
                            }
                            // A, B and Unit are editable exactly when scaling is on; with
                            // ScaleEnable false they become read-only but still show the values
                            // written above.
                            if (Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable)
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = false;
                            }
                            else
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = true;
                            }
                            // AlarmMode sets ReadOnly on AlarmLow, AlarmHigh, AlarmCondition and
                            // AlarmDO. Every case writes all four, so no flag from a previous
                            // refresh of the row survives.
                            switch (Global.ScanSlot2ChannelParameter[0, i1].AlarmMode)
                            {
                                // Mode 0 locks all four alarm cells.
                                case 0:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                                // Mode 1 opens all four alarm cells for editing.
                                case 1:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                // Mode 2 locks only the low limit; the high limit, condition and
                                // DO stay editable.
                                case 2:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                // Mode 3 mirrors mode 2: the high limit is locked while the low
                                // limit, condition and DO stay editable.
                                case 3:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                // Any other mode value, such as 4 or -1, locks all four cells
                                // exactly like mode 0.
                                default:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                            }
                            // Note is written last for the row, as both NullValue and Value.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Note;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Value = Global.ScanSlot2ChannelParameter[0, i1].Note;
                        }
                    }
                    else if (Global.ScanSlot2CardModel[0] == (int)Global.EnumScanSlot2Type1.Chassis)
                    {
                        // The Chassis loop ignores ScanSlot2TotalChannel and always visits
                        // Chassis32CH rows, so both the grid and the parameter table must have at
                        // least that many entries.
                        for (int i1 = 0; i1 < (int)Global.EnumMUXChannelN.Chassis32CH; i1++)
                        {
                            // The cell writes here match the generic path, with two differences:
                            // Label gets only NullValue, and Range and Speed keep whatever combo
                            // lists they already have.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Value = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Ch].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CardNumberStr;
                            // Label's stored text is shown only while the cell's Value is null,
                            // because no Value is written for it in this path.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Label].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Label;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Function].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].FunctionStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Range].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].RangeStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Speed].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].SpeedStr;
                            // The scale flag and the A, B and Unit cells are written as both
                            // NullValue and Value, as in the generic path.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Value = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Value = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Value = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Value = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmMode].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmModeStr;
                            // Alarm limits are written as NullValue and Value; AlarmMode and
                            // AlarmCondition just below get display text only.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmOutStr;
                            // Scale editability follows ScaleEnable in the same way as in the
                            // generic path.
                            if (Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable)
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = false;
                            }
                            else
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = true;
                            }
                            // Alarm locking uses the same table as the generic path: 0 and unknown
                            // values lock all four cells, 1 opens them all, 2 locks only the low
                            // limit, 3 locks only the high limit.
                            switch (Global.ScanSlot2ChannelParameter[0, i1].AlarmMode)
                            {
                                case 0:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                                case 1:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                case 2:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                case 3:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                default:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                            }
                            // The row is fully filled before the worker step below, so its display
                            // is complete even while the wait that follows is still running.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Note;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Value = Global.ScanSlot2ChannelParameter[0, i1].Note;

                            // The worker hand-off runs only while ScanStartFlag[0] is false;
                            // during a scan the loop just fills the grid.
                            if (Global.ScanStartFlag[0] == false)
                            {
                                // In demo mode the hand-off is skipped too, so no worker request
                                // is made.
                                if (Global.DemoTest == false)
                                {
                                    // Only rows whose Function equals DCVoltage from the slot-1
                                    // function enum reach the worker; the comparison is on that
                                    // member's integer value against the stored code.
                                    if (Global.ScanSlot2ChannelParameter[0, i1].Function == (int)Global.EnumScanSlot1ChannelFunction.DCVoltage)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i1].Function == (int)Global.EnumScanSlot1ChannelFunction.DCVoltage)
                                        {
                                            // The channel is published through index 0 of the
                                            // shared ScanSwitch arrays: the on flag, label,
                                            // channel text and channel number. These are written
                                            // before SetupFlag so they are already in place when
                                            // the worker is asked to act on them.
                                            Global.ScanSwitchOnOff[0] = true;
                                            Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot2ChannelParameter[0, i1].Label;
                                            Global.ScanSwitchChannelString[0] = Global.ScanSlot2ChannelParameter[0, i1].CardNumberStr;
                                            Global.ScanSwitchChannel[0] = Global.ScanSlot2ChannelParameter[0, i1].CardNumber;
                                            // Setting SetupFlag to NPLC is the request to
                                            // ThreadWorker1; Global.wk1 is resumed only when
                                            // PauseFlag says it is paused, so a running worker is
                                            // not resumed again.
                                            ThreadWorker1.SetupFlag = (uint)ThreadWorker1.SetupFlags.NPLC;
                                            if (ThreadWorker1.PauseFlag) Global.wk1.Resume();
                                            // The UI thread loops here until SetupFlag holds any
                                            // value other than NPLC. This method never writes that
                                            // change, so the loop ends only when other code does.
                                            // DoEvents keeps the form handling messages during the
                                            // wait, which means other handlers, including ones
                                            // that touch this grid or these Global fields, can run
                                            // before the loop moves on.
                                            while (ThreadWorker1.SetupFlag == (uint)ThreadWorker1.SetupFlags.NPLC)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            // delay(10) follows every handled channel, so with all
                                            // Chassis32CH rows set to DC voltage the publish,
                                            // request, wait and delay sequence repeats once per
                                            // row in row order.
                                            delay(10);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[0] == (int)Global.EnumScanSlot2Type1.modbus)
                    {
                        // The modbus loop visits a fixed ModbusCH rows whatever the stored total
                        // is, with the same per-row steps as the Chassis loop.
                        for (int i1 = 0; i1 < (int)Global.EnumMUXChannelN.ModbusCH; i1++)
                        {
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Enable].Value = Global.ScanSlot2ChannelParameter[0, i1].CH_On;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Ch].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].CardNumberStr;
                            // As in the Chassis path, Label gets only NullValue here, and the
                            // Range and Speed combo sources are left unchanged.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Label].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Label;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Function].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].FunctionStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Range].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].RangeStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Speed].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].SpeedStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.MathEnable].Value = Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].Value = Global.ScanSlot2ChannelParameter[0, i1].MathMValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].Value = Global.ScanSlot2ChannelParameter[0, i1].MathBValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].Value = Global.ScanSlot2ChannelParameter[0, i1].MathUnit;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmMode].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmModeStr;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmLowValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].Value = Global.ScanSlot2ChannelParameter[0, i1].AlarmHighValue;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].AlarmOutStr;
                            // Scale cells become editable only while ScaleEnable is true, matching
                            // the other two paths.
                            if (Global.ScanSlot2ChannelParameter[0, i1].ScaleEnable)
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = false;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = false;
                            }
                            else
                            {
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.A].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.B].ReadOnly = true;
                                this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Unit].ReadOnly = true;
                            }
                            // Same alarm locking rules as the other two paths, with every case
                            // writing all four flags.
                            switch (Global.ScanSlot2ChannelParameter[0, i1].AlarmMode)
                            {
                                case 0:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                                case 1:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                case 2:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                case 3:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = false;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = false;
                                    break;
                                default:
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmLow].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmHigh].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmCondition].ReadOnly = true;
                                    this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.AlarmDO].ReadOnly = true;
                                    break;
                            }
                            // Note gets both NullValue and Value, completing the row before any
                            // worker request.
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Style.NullValue = Global.ScanSlot2ChannelParameter[0, i1].Note;
                            this.Slot2dataGridView1.Rows[i1].Cells[(int)Global.EnumSlot2ChannelSetupDataGrig1.Note].Value = Global.ScanSlot2ChannelParameter[0, i1].Note;

                            // The same conditional worker hand-off as the Chassis path follows: it
                            // needs no running scan, demo mode off and a DC voltage function, and
                            // it uses the same shared Global fields.
                            if (Global.ScanStartFlag[0] == false)
                            {
                                if (Global.DemoTest == false)
                                {
                                    if (Global.ScanSlot2ChannelParameter[0, i1].Function == (int)Global.EnumScanSlot1ChannelFunction.DCVoltage)
                                    {
                                        if (Global.ScanSlot2ChannelParameter[0, i1].Function == (int)Global.EnumScanSlot1ChannelFunction.DCVoltage)
                                        {
                                            // Index 0 of the ScanSwitch arrays is reused for every
                                            // handled row, so each request overwrites the previous
                                            // channel's values, and the wait below keeps the
                                            // requests one at a time.
                                            Global.ScanSwitchOnOff[0] = true;
                                            Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot2ChannelParameter[0, i1].Label;
                                            Global.ScanSwitchChannelString[0] = Global.ScanSlot2ChannelParameter[0, i1].CardNumberStr;
                                            Global.ScanSwitchChannel[0] = Global.ScanSlot2ChannelParameter[0, i1].CardNumber;
                                            // The NPLC request to the worker, which is resumed
                                            // first only if PauseFlag is set.
                                            ThreadWorker1.SetupFlag = (uint)ThreadWorker1.SetupFlags.NPLC;
                                            if (ThreadWorker1.PauseFlag) Global.wk1.Resume();
                                            // The loop exits only once other code moves SetupFlag
                                            // off NPLC, while DoEvents keeps the form handling
                                            // messages.
                                            while (ThreadWorker1.SetupFlag == (uint)ThreadWorker1.SetupFlags.NPLC)
                                            {
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            // The same delay(10) after each handled channel as in
                                            // the Chassis path.
                                            delay(10);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The caption depends on Global.Languare; the message text is the exception's own
                // Message in every case.
                switch (Global.Languare)
                {
                    case (int)Global.EnumLanguare.CHN:
                        // Traditional Chinese caption for the CHN setting.
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case (int)Global.EnumLanguare.CN:
                        // Simplified Chinese caption for the CN setting.
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    // ENGLISH and any language value not listed above share the English caption.
                    case (int)Global.EnumLanguare.ENGLISH:
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                // After the dialog closes, FormTopMost is called through Invoke first with true
                // and then with false. Invoke runs each call on the form's own thread and returns
                // once it has finished, so the two calls always happen in this order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
