/*
 * Handles the Paste command for a channel-parameter table: it writes parameter records taken from
 * the channels in the copy list onto the rows selected in one grid.
 * Global.ScanMeasureMoreInstrumentIndex picks one of four instruments, which fixes index 0 to 3
 * into every shared Global array. SlotConfigureN.SelectedIndex then picks the DAQ, GP, MP or AO
 * grid and parameter table, whose channel numbers are offset by 101, 201, 301 or 401. Each branch
 * reparses the grid and reads the selected channel numbers. It refuses the paste on a
 * current-channel mix (except in AO) or on overlap with the copy list; otherwise it writes the
 * records and runs the recovery and parser routines so the grid is redrawn. While that
 * instrument's scan flag is set, the paste is refused with a message.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using NationalInstruments.VisaNS;
 
using System.Runtime;
 

using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

using System.Data.OleDb;
using System.Media;
using NPOI.XSSF.Streaming.Values;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.SS.UserModel;
 
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NPOI.XSSF;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Click handler for the Paste menu item. It reads shared copy-list state from Global
        /// (CopyListArray and CopyListTotalCount) and fills the paste-list arrays for the active
        /// instrument. It then overwrites entries of the matching ScanSlotNChannelParameter table
        /// in place. Only one instrument case and one slot case run per click. A copy list of zero
        /// entries makes the click do nothing and show nothing.
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These three flags live for the whole click and are never reset inside a loop. Once a
            // selected channel sets one of them, it stays set for the remaining rows.
            // CurrentChannelErrorFlag marks that a listed current channel was selected.
            // PasteChannelCancel marks that some other channel was selected. PasteDoneFlag marks
            // that a copied channel also appears among the paste targets.
            bool CurrentChannelErrorFlag = false, PasteChannelCancel = false, PasteDoneFlag = false;
            // StartIndex walks the copy list while targets are written and wraps back to 0. With a
            // copy list of 2 and 5 targets, it reads source positions 0,1,0,1,0. The two
            // SaveCardNumber locals carry one target's card fields across the record assignment.
            int StartIndex = 0, SaveCardNumberInt = 0;
            string SaveCardNumberStr = null;
            // The instrument index selects the case. Each case addresses Global arrays with index
            // 0, 1, 2 or 3 and uses the controls and handlers whose names end in 1, 2, 3 or 4. A
            // value matching none of the four enum members falls out of the switch with no effect.
            int GroupIndex = Global.ScanMeasureMoreInstrumentIndex;
            switch (GroupIndex)
            {
                // Instrument_1 case: every Global array below is indexed with 0. The controls used
                // are SlotConfigure1 and the SlotNdataGridView1 grids, with the ...Paser1 and
                // ...Recovery1 handlers.
                case (int)Global.EnumInstrument.Instrument_1:

                    // Pasting is only allowed while instrument 0 is not scanning. If
                    // ScanStartFlag[0] is true, control goes to the else part, which shows the
                    // stop-measuring message and changes nothing.
                    if (!Global.ScanStartFlag[0])
                    {
                        // With an empty copy list, none of the slot cases run. The selection stays
                        // as it is and no message appears.
                        if (Global.CopyListTotalCount[0] > 0)
                        {
                            // The selected slot type decides which grid, which parameter table and
                            // which channel offset are used: DAQ uses Slot1/101, GP uses
                            // Slot2/201, MP uses Slot3/301 and AO uses Slot4/401. Any other index
                            // does nothing.
                            switch (SlotConfigure1.SelectedIndex)
                            {
                                case (int)Global.EnumSlotType.SlotType_DAQ:
                                    // The flag is cleared before the parser is invoked, so that a
                                    // true value left from an earlier parse cannot end the wait
                                    // below at once.
                                    Global.ScanSlot1ChParaPaserOkFlag[0] = false;
                                    // Invoke runs the slot-1 parser for instrument 0 on the form's
                                    // thread with true. The empty while loop that follows spins
                                    // until ScanSlot1ChParaPaserOkFlag[0] becomes true. This
                                    // method never sets that flag to true itself, so the wait
                                    // depends on it being set elsewhere; otherwise the handler
                                    // never returns.
                                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), true);//redraw
                                    while (!Global.ScanSlot1ChParaPaserOkFlag[0]) ;
                                    // The paste list length is the number of selected rows. With
                                    // no rows selected, the read loop and the whole write block
                                    // are skipped, because the guard further down requires a count
                                    // above zero.
                                    Global.PasteListTotalCount[0] = Slot1dataGridView1.SelectedRows.Count;
                                    // The loop bound re-reads PasteListTotalCount[0] on every
                                    // pass. When the cancel path below sets it to 0, the loop
                                    // stops at the next check instead of reading further rows.
                                    for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                    {
                                        // Rows are taken from the end of SelectedRows backwards.
                                        // With 3 rows selected, i = 0 reads SelectedRows[2], i = 1
                                        // reads [1] and i = 2 reads [0]. Column 1 must hold the
                                        // channel number; a null cell value throws here when
                                        // ToString is called.
                                        Global.PasteListArrayString[0, i] = Slot1dataGridView1.SelectedRows[Global.PasteListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                        // The text must be a plain integer such as 105.
                                        // Int32.Parse throws on anything else, and nothing in this
                                        // method catches the exception.
                                        Global.PasteListArray[0, i] = Int32.Parse(Global.PasteListArrayString[0, i]);

                                        // The slot-1 card model decides which two channel numbers
                                        // count as current channels for the message below. The
                                        // model value is read from ScanSlot1CardModel[0].
                                        switch (Global.ScanSlot1CardModel[0])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // For HS401 on slot 1, channels 121 and 122 set
                                                // CurrentChannelErrorFlag; every other channel sets
                                                // PasteChannelCancel.
                                                if ((Global.PasteListArray[0, i] == 121 || Global.PasteListArray[0, i] == 122))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // For HS403 on slot 1, channels 109 and 110 set
                                                // CurrentChannelErrorFlag; every other channel sets
                                                // PasteChannelCancel.
                                                if ((Global.PasteListArray[0, i] == 109 || Global.PasteListArray[0, i] == 110))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Any other card model marks every channel with
                                                // PasteChannelCancel only. CurrentChannelErrorFlag
                                                // is never set, so the current-channel message
                                                // cannot appear for such a card.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // Because both flags stick, the message fires on the first
                                        // row at which both are true, that is, once the selection
                                        // holds a listed channel and at least one other channel.
                                        // On HS401, selecting only 121 and 122 passes this check,
                                        // while selecting 121 and 105 triggers it.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // Languare selects the message text. CHT and CHS
                                                // show Traditional and Simplified Chinese forms of
                                                // the English text. EN, or any value the switch does
                                                // not list, shows the English text.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // Setting the count to 0 both ends the read loop and
                                                // makes the guard below false. As a result, no
                                                // duplicate check, write, recovery or reparse
                                                // happens after this message.
                                                Global.PasteListTotalCount[0] = 0;
                                                // The grid selection is cleared so the rejected rows
                                                // are no longer highlighted.
                                                Slot1dataGridView1.ClearSelection();
                                            }
                                    }

                                    // The write block only runs when rows were selected and the
                                    // current-channel check did not zero the count.
                                    if (Global.PasteListTotalCount[0] > 0)
                                    {
                                        // Every copied channel is compared with every target
                                        // channel, so 3 copied and 4 targets give up to 12
                                        // comparisons. The break leaves only the inner loop; the
                                        // outer loop keeps going, but the flag stays true.
                                        for (int i = 0; i < Global.CopyListTotalCount[0]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[0]; j++)
                                            {
                                                if (Global.CopyListArray[0, i] == Global.PasteListArray[0, j]) //same CH
                                                {
                                                    // Despite its name, PasteDoneFlag true here means a
                                                    // channel is both source and target, for example
                                                    // copying 103 and pasting onto 103. The paste is
                                                    // then refused below.
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap found, so each target receives a record from
                                        // the copy list.
                                        if (!PasteDoneFlag)
                                        {
                                            // One pass per target channel, in the order built by
                                            // the read loop above.
                                            for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                            {
                                                // A channel number maps to a table column by
                                                // subtracting 101: channel 101 → 0, 116 → 15. The
                                                // target's CardNumber is saved before the record is
                                                // replaced.
                                                SaveCardNumberInt = Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].CardNumberStr;
                                                // The target slot is assigned the source element at
                                                // position StartIndex, and StartIndex is then
                                                // advanced. Copy list {101,102} pasted onto
                                                // 105,106,107 gives 105←101, 106←102, 107←101.
                                                Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101] = Global.ScanSlot1ChannelParameter[0, Global.CopyListArray[0, StartIndex++] - 101];
                                                // The wrap sends StartIndex back to 0 after the last
                                                // copied channel. This lets a short copy list fill a
                                                // longer selection in repeating order.
                                                if (StartIndex >= Global.CopyListTotalCount[0])
                                                    StartIndex = 0;
                                                // The saved CardNumber and CardNumberStr are written
                                                // onto the target element after the assignment;
                                                // writing them earlier would let the source's values
                                                // replace them.
                                                Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].CardNumberStr = SaveCardNumberStr;
                                                // Both alarm fail counters on the target element
                                                // start again from 0 after the paste.
                                                Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].AlarmHighFailCount = 0;
                                                Global.ScanSlot1ChannelParameter[0, Global.PasteListArray[0, i] - 101].AlarmLowFailCount = 0;
                                            }
                                            // The slot-1 recovery handler runs once, after all
                                            // targets have been written, rather than once per
                                            // channel.
                                            Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery1), true);//redraw
                                            Slot1dataGridView1.ClearSelection();
                                            // Clearing CurrentCell leaves the grid with no active
                                            // cell. The selection was already cleared on the line
                                            // above.
                                            Slot1dataGridView1.CurrentCell = null;//CurrentCell
                                            // The flag is cleared again and the same
                                            // invoke-then-spin handshake as at the start runs, so
                                            // the grid is parsed from the table just written.
                                            Global.ScanSlot1ChParaPaserOkFlag[0] = false;
                                            Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), true);
                                            while (!Global.ScanSlot1ChParaPaserOkFlag[0]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // Overlap message in the chosen language. Nothing has
                                            // been written to the parameter table at this point.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list is reset and the selection cleared.
                                            // The parameter table keeps its values from before the
                                            // click.
                                            Global.PasteListTotalCount[0] = 0;
                                            Slot1dataGridView1.ClearSelection();
                                        }
                                    }
                                    break;

                                // GP slot case: the same steps as DAQ, using Slot2dataGridView1,
                                // ScanSlot2ChannelParameter and an offset of 201.
                                case (int)Global.EnumSlotType.SlotType_GP:
                                    // The slot-2 parse flag for instrument 0 is cleared first, so
                                    // that the wait after the invoke only ends on a fresh parse.
                                    Global.ScanSlot2ChParaPaserOkFlag[0] = false;
                                    // The parser is run via Invoke, then the empty while loop
                                    // spins until ScanSlot2ChParaPaserOkFlag[0] turns true. This
                                    // method never sets it to true itself.
                                    Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), true);//redraw
                                    while (!Global.ScanSlot2ChParaPaserOkFlag[0]) ;
                                    // Zero selected rows leaves the count at 0, and the guard at
                                    // the duplicate check then skips the rest of this case.
                                    Global.PasteListTotalCount[0] = Slot2dataGridView1.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                    {
                                        // The selection is read in reverse: with 2 selected rows,
                                        // i = 0 takes SelectedRows[1]. Column 1 carries the
                                        // channel number text.
                                        Global.PasteListArrayString[0, i] = Slot2dataGridView1.SelectedRows[Global.PasteListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                        // A non-integer cell makes Int32.Parse throw out of the
                                        // handler.
                                        Global.PasteListArray[0, i] = Int32.Parse(Global.PasteListArrayString[0, i]);

                                        // ScanSlot2CardModel[0] decides which two channel numbers
                                        // count as current channels on slot 2.
                                        switch (Global.ScanSlot2CardModel[0])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // Slot-2 HS401 current channels are 221 and 222,
                                                // that is, the slot-1 numbers plus 100.
                                                if ((Global.PasteListArray[0, i] == 221 || Global.PasteListArray[0, i] == 222))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // Slot-2 HS403 current channels are 209 and 210.
                                                if ((Global.PasteListArray[0, i] == 209 || Global.PasteListArray[0, i] == 210))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // An unknown model only ever sets
                                                // PasteChannelCancel, so it never shows the
                                                // current-channel message.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // The message fires only once the selection has mixed a
                                        // listed channel with any other channel. A selection of
                                        // just 209 and 210 on HS403 passes on to the duplicate
                                        // check.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // English is used for EN and for any Languare value
                                                // not listed.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // A zero count stops the read loop and skips every
                                                // later step of this case.
                                                Global.PasteListTotalCount[0] = 0;
                                                Slot2dataGridView1.ClearSelection();
                                            }
                                    }
                                    // The duplicate check and write only run when the selection
                                    // survived the current-channel check.
                                    if (Global.PasteListTotalCount[0] > 0)
                                    {
                                        // Any shared channel number between the copy list and the
                                        // paste list sets the flag. The break exits only the inner
                                        // scan.
                                        for (int i = 0; i < Global.CopyListTotalCount[0]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[0]; j++)
                                            {
                                                if (Global.CopyListArray[0, i] == Global.PasteListArray[0, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No shared channel was found, so the records are written.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                            {
                                                // The table column is the channel minus 201: channel
                                                // 201 → 0, 212 → 11.
                                                SaveCardNumberInt = Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].CardNumberStr;
                                                // The source element is chosen from the copy list in
                                                // round-robin order. Copy {201,202,203} onto two
                                                // targets uses 201 and 202; onto four targets it
                                                // uses 201, 202, 203 and 201.
                                                Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201] = Global.ScanSlot2ChannelParameter[0, Global.CopyListArray[0, StartIndex++] - 201];
                                                // Once StartIndex reaches CopyListTotalCount[0] it
                                                // is reset to 0.
                                                if (StartIndex >= Global.CopyListTotalCount[0])
                                                    StartIndex = 0;
                                                // The target's own card number fields are put back
                                                // after the record assignment.
                                                Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].CardNumberStr = SaveCardNumberStr;
                                                // The alarm fail counters of the pasted channel
                                                // restart at 0.
                                                Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].AlarmHighFailCount = 0;
                                                Global.ScanSlot2ChannelParameter[0, Global.PasteListArray[0, i] - 201].AlarmLowFailCount = 0;
                                            }
                                            // The recovery handler for slot 2 runs after the whole
                                            // write loop.
                                            Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery1), true);//redraw
                                            Slot2dataGridView1.ClearSelection();
                                            // With CurrentCell set to null, no row stays active
                                            // after the paste.
                                            Slot2dataGridView1.CurrentCell = null;//CurrentCell
                                            // The parse-and-wait handshake is repeated, with the
                                            // flag cleared first.
                                            Global.ScanSlot2ChParaPaserOkFlag[0] = false;
                                            Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), true);
                                            while (!Global.ScanSlot2ChParaPaserOkFlag[0]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message for the GP case; the parameter
                                            // table is unchanged.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list is emptied and the grid selection
                                            // cleared.
                                            Global.PasteListTotalCount[0] = 0;
                                            Slot2dataGridView1.ClearSelection();
                                        }
                                    }
                                    break;

                                // MP slot case: the same pattern using Slot3dataGridView1,
                                // ScanSlot3ChannelParameter and an offset of 301.
                                case (int)Global.EnumSlotType.SlotType_MP:
                                    // The slot-3 parse flag is cleared before the invoke, so the
                                    // spin below waits for a new parse.
                                    Global.ScanSlot3ChParaPaserOkFlag[0] = false;
                                    // The parser is invoked and the method then spins on
                                    // ScanSlot3ChParaPaserOkFlag[0]. If that flag never becomes
                                    // true, the click never finishes.
                                    Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), true);//redraw
                                    while (!Global.ScanSlot3ChParaPaserOkFlag[0]) ;
                                    // The number of selected rows in the slot-3 grid becomes the
                                    // paste count.
                                    Global.PasteListTotalCount[0] = Slot3dataGridView1.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                    {
                                        // Rows are read back to front, so the last entry of
                                        // SelectedRows becomes paste entry 0.
                                        Global.PasteListArrayString[0, i] = Slot3dataGridView1.SelectedRows[Global.PasteListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                        // Int32.Parse accepts only integer text; anything else
                                        // throws an uncaught exception.
                                        Global.PasteListArray[0, i] = Int32.Parse(Global.PasteListArrayString[0, i]);

                                        // ScanSlot3CardModel[0] picks which channels count as
                                        // current channels on slot 3.
                                        switch (Global.ScanSlot3CardModel[0])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // Slot-3 HS401 current channels are 321 and 322.
                                                if ((Global.PasteListArray[0, i] == 321 || Global.PasteListArray[0, i] == 322))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // Slot-3 HS403 current channels are 309 and 310.
                                                if ((Global.PasteListArray[0, i] == 309 || Global.PasteListArray[0, i] == 310))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Cards of other models mark every row with
                                                // PasteChannelCancel only.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // Once both sticky flags are set, the message shows and
                                        // the count drops to 0.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The same message table as the other slot cases,
                                                // keyed by Languare.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count ends the read loop; unlike the DAQ
                                                // and GP cases, the guard below does not test this
                                                // count.
                                                Global.PasteListTotalCount[0] = 0;
                                                Slot3dataGridView1.ClearSelection();
                                            }
                                    }
                                    // This guard tests the copy count, which the check at the top
                                    // of the case already requires to be above zero. After a
                                    // current-channel cancel, the block therefore still runs with
                                    // a paste count of 0: the scans do nothing, PasteDoneFlag
                                    // stays false, the write loop runs zero times, and the
                                    // recovery and parser handlers are still invoked.
                                    if (Global.CopyListTotalCount[0] > 0)
                                    {
                                        // Copied and target channel numbers are compared pairwise;
                                        // a single match refuses the paste.
                                        for (int i = 0; i < Global.CopyListTotalCount[0]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[0]; j++)
                                            {
                                                if (Global.CopyListArray[0, i] == Global.PasteListArray[0, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // With no match, every target receives a record.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                            {
                                                // Channel 301 maps to column 0 and 308 to column 7,
                                                // because 301 is subtracted.
                                                SaveCardNumberInt = Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].CardNumberStr;
                                                // The source is read at StartIndex, which then moves
                                                // one step along the copy list.
                                                Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301] = Global.ScanSlot3ChannelParameter[0, Global.CopyListArray[0, StartIndex++] - 301];
                                                // StartIndex returns to 0 past the last copied
                                                // channel, so the sources repeat.
                                                if (StartIndex >= Global.CopyListTotalCount[0])
                                                    StartIndex = 0;
                                                // The target's saved card fields are reapplied after
                                                // the assignment.
                                                Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].CardNumberStr = SaveCardNumberStr;
                                                // The high and low alarm fail counts of the target
                                                // are zeroed.
                                                Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].AlarmHighFailCount = 0;
                                                Global.ScanSlot3ChannelParameter[0, Global.PasteListArray[0, i] - 301].AlarmLowFailCount = 0;
                                            }
                                            // Slot-3 recovery runs once the writes are done.
                                            Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery1), true);//redraw
                                            Slot3dataGridView1.ClearSelection();
                                            // The grid is left with no current cell.
                                            Slot3dataGridView1.CurrentCell = null;//CurrentCell
                                            // The reparse handshake: clear the flag, invoke the
                                            // parser, then spin until the flag is true.
                                            Global.ScanSlot3ChParaPaserOkFlag[0] = false;
                                            Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), true);
                                            while (!Global.ScanSlot3ChParaPaserOkFlag[0]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message for the MP case.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The refused paste leaves the table untouched; only
                                            // the paste count and the selection are reset.
                                            Global.PasteListTotalCount[0] = 0;
                                            Slot3dataGridView1.ClearSelection();
                                        }
                                    }
                                    break;

                                // AO slot case: it has no current-channel check and no paste-count
                                // guard. Selected rows go straight to the duplicate check and
                                // write, with an offset of 401.
                                case (int)Global.EnumSlotType.SlotType_AO:
                                    // The slot-4 parse flag is cleared so the spin waits for this
                                    // parse.
                                    Global.ScanSlot4ChParaPaserOkFlag[0] = false;
                                    // The parser is invoked, then the method spins until
                                    // ScanSlot4ChParaPaserOkFlag[0] is true.
                                    Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser1), true);//redraw
                                    while (!Global.ScanSlot4ChParaPaserOkFlag[0]) ;
                                    // With zero selected rows, the loops below run zero times,
                                    // PasteDoneFlag stays false, and recovery and reparse still
                                    // run.
                                    Global.PasteListTotalCount[0] = Slot4dataGridView1.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                    {
                                        // The reversed read is the same as in the other cases;
                                        // column 1 must hold the channel number.
                                        Global.PasteListArrayString[0, i] = Slot4dataGridView1.SelectedRows[Global.PasteListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                        // There is no card-model check in this case; the parsed
                                        // number is only used for the overlap scan and the table
                                        // index.
                                        Global.PasteListArray[0, i] = Int32.Parse(Global.PasteListArrayString[0, i]);
                                    }
                                    // This overlap scan is not wrapped in a count check, so it
                                    // runs even for an empty selection.
                                    for (int i = 0; i < Global.CopyListTotalCount[0]; i++)
                                    {
                                        for (int j = 0; j < Global.PasteListTotalCount[0]; j++)
                                        {
                                            // A channel present in both lists sets the flag and
                                            // refuses the paste.
                                            if (Global.CopyListArray[0, i] == Global.PasteListArray[0, j]) //same CH
                                            {
                                                PasteDoneFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    // The AO case has no else branch. A detected overlap ends the
                                    // click silently, with no message and no selection change.
                                    if (!PasteDoneFlag)
                                    {
                                        // One record is written per selected AO channel.
                                        for (int i = 0; i < Global.PasteListTotalCount[0]; i++)
                                        {
                                            // Channel 401 maps to column 0 and 404 to column 3,
                                            // because 401 is subtracted.
                                            SaveCardNumberInt = Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].CardNumber;
                                            SaveCardNumberStr = Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].CardNumberStr;
                                            // The source comes from the copy list at StartIndex,
                                            // and StartIndex is then advanced by one.
                                            Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401] = Global.ScanSlot4ChannelParameter[0, Global.CopyListArray[0, StartIndex++] - 401];
                                            // Wrapping to 0 lets two copied channels fill any
                                            // number of targets alternately.
                                            if (StartIndex >= Global.CopyListTotalCount[0])
                                                StartIndex = 0;
                                            // The card number fields saved above are written back
                                            // onto the target.
                                            Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].CardNumber = SaveCardNumberInt;
                                            Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].CardNumberStr = SaveCardNumberStr;
                                            // The alarm fail counts restart from 0 on the pasted
                                            // channel.
                                            Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].AlarmHighFailCount = 0;
                                            Global.ScanSlot4ChannelParameter[0, Global.PasteListArray[0, i] - 401].AlarmLowFailCount = 0;
                                        }
                                        // Slot-4 recovery runs after all targets are written.
                                        Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery1), true);//redraw
                                        Slot4dataGridView1.ClearSelection();
                                        // The grid is left with no current cell after the
                                        // selection is cleared.
                                        Slot4dataGridView1.CurrentCell = null;//CurrentCell
                                        // The final reparse uses the same clear-invoke-spin
                                        // handshake.
                                        Global.ScanSlot4ChParaPaserOkFlag[0] = false;
                                        Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser1), true);
                                        while (!Global.ScanSlot4ChParaPaserOkFlag[0]) ;//redraw
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Reached only while instrument 0 is scanning. The parameter tables, paste
                        // list and selection are left alone.
                        switch (Global.Languare)
                        {
                            case (int)Global.EnumLanguare.CHT:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case (int)Global.EnumLanguare.CHS:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case (int)Global.EnumLanguare.EN:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // FormTopMost is invoked with true and then with false, in that order,
                        // right after the message box closes.
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    break;

                // Instrument_2 case: every Global array below is indexed with 1, and the grids and
                // handlers end in 2.
                case (int)Global.EnumInstrument.Instrument_2:

                    // While ScanStartFlag[1] is set, only the stop-measuring message is shown.
                    if (!Global.ScanStartFlag[1])
                    {
                        // An empty copy list for instrument 1 makes this click do nothing.
                        if (Global.CopyListTotalCount[1] > 0)
                        {
                            // SlotConfigure2 selects the slot type for the second instrument.
                            switch (SlotConfigure2.SelectedIndex)
                            {
                                case (int)Global.EnumSlotType.SlotType_DAQ:
                                    // The DAQ parse flag for index 1 is cleared before the invoke.
                                    Global.ScanSlot1ChParaPaserOkFlag[1] = false;
                                    // ScanSlot1ChannelParameterPaser2 is invoked, then the method
                                    // spins until ScanSlot1ChParaPaserOkFlag[1] is true.
                                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), true);//redraw
                                    while (!Global.ScanSlot1ChParaPaserOkFlag[1]) ;
                                    // The paste count comes from Slot1dataGridView2's selected
                                    // rows.
                                    Global.PasteListTotalCount[1] = Slot1dataGridView2.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                    {
                                        // The selection is read in reverse; with 4 rows selected,
                                        // entry 0 comes from SelectedRows[3].
                                        Global.PasteListArrayString[1, i] = Slot1dataGridView2.SelectedRows[Global.PasteListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                        // Int32.Parse throws on non-integer text, and the
                                        // exception leaves the handler.
                                        Global.PasteListArray[1, i] = Int32.Parse(Global.PasteListArrayString[1, i]);

                                        // The card model of slot 1 on instrument 1 picks the
                                        // current-channel numbers.
                                        switch (Global.ScanSlot1CardModel[1])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401 current channels: 121 and 122.
                                                if ((Global.PasteListArray[1, i] == 121 || Global.PasteListArray[1, i] == 122))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403 current channels: 109 and 110.
                                                if ((Global.PasteListArray[1, i] == 109 || Global.PasteListArray[1, i] == 110))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models never set CurrentChannelErrorFlag, so
                                                // they never trigger the message.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // Both sticky flags must be set: a listed channel together
                                        // with any other channel.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // Message language follows Languare; unknown values
                                                // fall to English.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The count is zeroed, which stops the read loop and
                                                // skips the write block.
                                                Global.PasteListTotalCount[1] = 0;
                                                Slot1dataGridView2.ClearSelection();
                                            }
                                    }
                                    // The guard here tests the paste count, so a cancelled
                                    // selection writes nothing.
                                    if (Global.PasteListTotalCount[1] > 0)
                                    {
                                        // Every copy entry is scanned against every paste entry
                                        // for an equal channel number.
                                        for (int i = 0; i < Global.CopyListTotalCount[1]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[1]; j++)
                                            {
                                                if (Global.CopyListArray[1, i] == Global.PasteListArray[1, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // With no shared channel, the records are written.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                            {
                                                // The column is the channel minus 101; for example
                                                // channel 110 → column 9.
                                                SaveCardNumberInt = Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].CardNumberStr;
                                                // The round-robin source: position StartIndex of
                                                // CopyListArray[1, ...], then the next position.
                                                Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101] = Global.ScanSlot1ChannelParameter[1, Global.CopyListArray[1, StartIndex++] - 101];
                                                // The wrap keeps StartIndex below
                                                // CopyListTotalCount[1].
                                                if (StartIndex >= Global.CopyListTotalCount[1])
                                                    StartIndex = 0;
                                                // The target's own CardNumber and CardNumberStr are
                                                // restored after the assignment.
                                                Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].CardNumberStr = SaveCardNumberStr;
                                                // Alarm fail counters restart at 0.
                                                Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].AlarmHighFailCount = 0;
                                                Global.ScanSlot1ChannelParameter[1, Global.PasteListArray[1, i] - 101].AlarmLowFailCount = 0;
                                            }
                                            // Recovery for instrument 1 slot 1, run after all
                                            // writes.
                                            Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery2), true);//redraw
                                            Slot1dataGridView2.ClearSelection();
                                            // No current cell remains after the paste.
                                            Slot1dataGridView2.CurrentCell = null;//CurrentCell
                                            // The reparse handshake with the index-1 flag.
                                            Global.ScanSlot1ChParaPaserOkFlag[1] = false;
                                            Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), true);
                                            while (!Global.ScanSlot1ChParaPaserOkFlag[1]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message; nothing was written.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset after the
                                            // refusal.
                                            Global.PasteListTotalCount[1] = 0;
                                            Slot1dataGridView2.ClearSelection();
                                        }
                                    }
                                    break;

                                // GP case for instrument 1: offset 201, Slot2dataGridView2.
                                case (int)Global.EnumSlotType.SlotType_GP:
                                    // The flag is cleared, so the wait below needs a fresh parse.
                                    Global.ScanSlot2ChParaPaserOkFlag[1] = false;
                                    // The Paser2 handler is invoked, then the method spins on
                                    // ScanSlot2ChParaPaserOkFlag[1].
                                    Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);//redraw
                                    while (!Global.ScanSlot2ChParaPaserOkFlag[1]) ;
                                    // The paste count comes from the slot-2 grid of instrument 1.
                                    Global.PasteListTotalCount[1] = Slot2dataGridView2.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                    {
                                        // The reversed row order: the last selected entry becomes
                                        // paste entry 0.
                                        Global.PasteListArrayString[1, i] = Slot2dataGridView2.SelectedRows[Global.PasteListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                        // Non-numeric cell text throws from Int32.Parse.
                                        Global.PasteListArray[1, i] = Int32.Parse(Global.PasteListArrayString[1, i]);

                                        // ScanSlot2CardModel[1] picks the current-channel numbers.
                                        switch (Global.ScanSlot2CardModel[1])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401 on slot 2: current channels are 221 and 222.
                                                if ((Global.PasteListArray[1, i] == 221 || Global.PasteListArray[1, i] == 222))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403 on slot 2: current channels are 209 and 210.
                                                if ((Global.PasteListArray[1, i] == 209 || Global.PasteListArray[1, i] == 210))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // For other card models, only PasteChannelCancel is
                                                // ever set.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // The message fires once a listed channel and another
                                        // channel have both been seen.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The language switch for the current-channel
                                                // message.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count ends the loop and blocks the write
                                                // block below.
                                                Global.PasteListTotalCount[1] = 0;
                                                Slot2dataGridView2.ClearSelection();
                                            }
                                    }
                                    // Writing only goes ahead with a non-zero paste count.
                                    if (Global.PasteListTotalCount[1] > 0)
                                    {
                                        // The pairwise overlap scan between the copy and paste
                                        // channel numbers.
                                        for (int i = 0; i < Global.CopyListTotalCount[1]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[1]; j++)
                                            {
                                                if (Global.CopyListArray[1, i] == Global.PasteListArray[1, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the paste proceeds.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                            {
                                                // Channel 201 → column 0; the target's card number
                                                // is saved first.
                                                SaveCardNumberInt = Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].CardNumberStr;
                                                // The record is taken from the copy list in cycling
                                                // order.
                                                Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201] = Global.ScanSlot2ChannelParameter[1, Global.CopyListArray[1, StartIndex++] - 201];
                                                // StartIndex is reset at the end of the copy list.
                                                if (StartIndex >= Global.CopyListTotalCount[1])
                                                    StartIndex = 0;
                                                // The saved card fields are put back on the target
                                                // element.
                                                Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].CardNumberStr = SaveCardNumberStr;
                                                // Fail counters are cleared for the pasted channel.
                                                Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].AlarmHighFailCount = 0;
                                                Global.ScanSlot2ChannelParameter[1, Global.PasteListArray[1, i] - 201].AlarmLowFailCount = 0;
                                            }
                                            // Slot-2 recovery for instrument 1, after the loop.
                                            Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery2), true);//redraw
                                            Slot2dataGridView2.ClearSelection();
                                            // The active cell is removed from the grid.
                                            Slot2dataGridView2.CurrentCell = null;//CurrentCell
                                            // The final parse with the clear-then-wait handshake.
                                            Global.ScanSlot2ChParaPaserOkFlag[1] = false;
                                            Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);
                                            while (!Global.ScanSlot2ChParaPaserOkFlag[1]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap refusal message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list is emptied and the selection cleared.
                                            Global.PasteListTotalCount[1] = 0;
                                            Slot2dataGridView2.ClearSelection();
                                        }
                                    }
                                    break;

                                // MP case for instrument 1: offset 301, Slot3dataGridView2.
                                case (int)Global.EnumSlotType.SlotType_MP:
                                    // The slot-3 flag for index 1 is cleared before parsing.
                                    Global.ScanSlot3ChParaPaserOkFlag[1] = false;
                                    // The method spins after the invoke until
                                    // ScanSlot3ChParaPaserOkFlag[1] is true.
                                    Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), true);//redraw
                                    while (!Global.ScanSlot3ChParaPaserOkFlag[1]) ;
                                    // The selected-row count of the slot-3 grid becomes the paste
                                    // count.
                                    Global.PasteListTotalCount[1] = Slot3dataGridView2.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                    {
                                        // Rows are read from the end of SelectedRows toward the
                                        // start.
                                        Global.PasteListArrayString[1, i] = Slot3dataGridView2.SelectedRows[Global.PasteListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                        // Parsing fails with an exception on non-integer text.
                                        Global.PasteListArray[1, i] = Int32.Parse(Global.PasteListArrayString[1, i]);

                                        // ScanSlot3CardModel[1] picks the current channels.
                                        switch (Global.ScanSlot3CardModel[1])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401 on slot 3: current channels are 321 and 322.
                                                if ((Global.PasteListArray[1, i] == 321 || Global.PasteListArray[1, i] == 322))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403 on slot 3: current channels are 309 and 310.
                                                if ((Global.PasteListArray[1, i] == 309 || Global.PasteListArray[1, i] == 310))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models set only PasteChannelCancel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // A selection mixing a current channel with another
                                        // channel is refused here.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The language switch for the current-channel text.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The count becomes 0; the guard below tests the
                                                // copy count, not this value.
                                                Global.PasteListTotalCount[1] = 0;
                                                Slot3dataGridView2.ClearSelection();
                                            }
                                    }
                                    // The copy count is above zero here, so this block always
                                    // runs. After a cancel, it runs with zero targets but still
                                    // calls recovery and reparse.
                                    if (Global.CopyListTotalCount[1] > 0)
                                    {
                                        // The pairwise compare of copied and pasted channel
                                        // numbers.
                                        for (int i = 0; i < Global.CopyListTotalCount[1]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[1]; j++)
                                            {
                                                if (Global.CopyListArray[1, i] == Global.PasteListArray[1, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the paste is written.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                            {
                                                // Channel 301 → column 0, 320 → column 19.
                                                SaveCardNumberInt = Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].CardNumberStr;
                                                // The source record at StartIndex, then the next
                                                // index.
                                                Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301] = Global.ScanSlot3ChannelParameter[1, Global.CopyListArray[1, StartIndex++] - 301];
                                                // StartIndex wraps to 0 at the copy-list length.
                                                if (StartIndex >= Global.CopyListTotalCount[1])
                                                    StartIndex = 0;
                                                // The target keeps the card number values saved
                                                // above.
                                                Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].CardNumberStr = SaveCardNumberStr;
                                                // Alarm fail counts are reset to 0.
                                                Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].AlarmHighFailCount = 0;
                                                Global.ScanSlot3ChannelParameter[1, Global.PasteListArray[1, i] - 301].AlarmLowFailCount = 0;
                                            }
                                            // Recovery runs after the write loop.
                                            Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery2), true);//redraw
                                            Slot3dataGridView2.ClearSelection();
                                            // CurrentCell is cleared.
                                            Slot3dataGridView2.CurrentCell = null;//CurrentCell
                                            // The reparse with the wait handshake.
                                            Global.ScanSlot3ChParaPaserOkFlag[1] = false;
                                            Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), true);
                                            while (!Global.ScanSlot3ChParaPaserOkFlag[1]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message for the MP case of instrument 1.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset; the table is
                                            // unchanged.
                                            Global.PasteListTotalCount[1] = 0;
                                            Slot3dataGridView2.ClearSelection();
                                        }
                                    }
                                    break;

                                // AO case for instrument 1: no current-channel check, offset 401.
                                case (int)Global.EnumSlotType.SlotType_AO:
                                    // The slot-4 flag is cleared before the invoke.
                                    Global.ScanSlot4ChParaPaserOkFlag[1] = false;
                                    // The method spins on ScanSlot4ChParaPaserOkFlag[1] after
                                    // invoking the parser.
                                    Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser2), true);//redraw
                                    while (!Global.ScanSlot4ChParaPaserOkFlag[1]) ;
                                    // The paste count may be 0; the later loops then run zero
                                    // times, but recovery and reparse still happen.
                                    Global.PasteListTotalCount[1] = Slot4dataGridView2.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                    {
                                        // The reversed read of the selected channel numbers from
                                        // column 1.
                                        Global.PasteListArrayString[1, i] = Slot4dataGridView2.SelectedRows[Global.PasteListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                        // Parse errors are not caught.
                                        Global.PasteListArray[1, i] = Int32.Parse(Global.PasteListArrayString[1, i]);
                                    }
                                    // The overlap scan runs without a paste-count guard.
                                    for (int i = 0; i < Global.CopyListTotalCount[1]; i++)
                                    {
                                        for (int j = 0; j < Global.PasteListTotalCount[1]; j++)
                                        {
                                            // A shared channel number stops the paste silently,
                                            // because this case has no overlap message.
                                            if (Global.CopyListArray[1, i] == Global.PasteListArray[1, j]) //same CH
                                            {
                                                PasteDoneFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    // No overlap, so the records are written.
                                    if (!PasteDoneFlag)
                                    {
                                        for (int i = 0; i < Global.PasteListTotalCount[1]; i++)
                                        {
                                            // Channel 401 → column 0; the target's card number is
                                            // saved.
                                            SaveCardNumberInt = Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].CardNumber;
                                            SaveCardNumberStr = Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].CardNumberStr;
                                            // The cycling source from the copy list.
                                            Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401] = Global.ScanSlot4ChannelParameter[1, Global.CopyListArray[1, StartIndex++] - 401];
                                            // The wrap at the end of the copy list.
                                            if (StartIndex >= Global.CopyListTotalCount[1])
                                                StartIndex = 0;
                                            // The target's card fields are restored after the
                                            // assignment.
                                            Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].CardNumber = SaveCardNumberInt;
                                            Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].CardNumberStr = SaveCardNumberStr;
                                            // The fail counters are zeroed.
                                            Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].AlarmHighFailCount = 0;
                                            Global.ScanSlot4ChannelParameter[1, Global.PasteListArray[1, i] - 401].AlarmLowFailCount = 0;
                                        }
                                        // Slot-4 recovery for instrument 1.
                                        Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery2), true);//redraw
                                        Slot4dataGridView2.ClearSelection();
                                        // The grid is left without a current cell.
                                        Slot4dataGridView2.CurrentCell = null;//CurrentCell
                                        // The reparse handshake.
                                        Global.ScanSlot4ChParaPaserOkFlag[1] = false;
                                        Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser2), true);
                                        while (!Global.ScanSlot4ChParaPaserOkFlag[1]) ;//redraw
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Instrument 1 is scanning: only the message is shown, and nothing is
                        // pasted.
                        switch (Global.Languare)
                        {
                            case (int)Global.EnumLanguare.CHT:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case (int)Global.EnumLanguare.CHS:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case (int)Global.EnumLanguare.EN:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // FormTopMost is invoked with true, then with false.
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    break;
                // Instrument_3 case: the Global index is 2, and the controls and handlers end in
                // 3.
                case (int)Global.EnumInstrument.Instrument_3:

                    // The paste is refused while ScanStartFlag[2] is true.
                    if (!Global.ScanStartFlag[2])
                    {
                        // No copied channels for instrument 2 means there is nothing to do.
                        if (Global.CopyListTotalCount[2] > 0)
                        {
                            // SlotConfigure3 selects the slot case.
                            switch (SlotConfigure3.SelectedIndex)
                            {
                                case (int)Global.EnumSlotType.SlotType_DAQ:
                                    // The DAQ parse flag for index 2 is cleared.
                                    Global.ScanSlot1ChParaPaserOkFlag[2] = false;
                                    // The Paser3 handler is invoked, then the method spins until
                                    // ScanSlot1ChParaPaserOkFlag[2] is true.
                                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), true);//redraw
                                    while (!Global.ScanSlot1ChParaPaserOkFlag[2]) ;
                                    // The paste count comes from Slot1dataGridView3's selection.
                                    Global.PasteListTotalCount[2] = Slot1dataGridView3.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                    {
                                        // The reverse order of SelectedRows: i = 0 reads the last
                                        // entry.
                                        Global.PasteListArrayString[2, i] = Slot1dataGridView3.SelectedRows[Global.PasteListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                        // The channel text must parse as an integer, or an
                                        // exception escapes.
                                        Global.PasteListArray[2, i] = Int32.Parse(Global.PasteListArrayString[2, i]);

                                        // ScanSlot1CardModel[2] picks the current channels.
                                        switch (Global.ScanSlot1CardModel[2])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 121 and 122.
                                                if ((Global.PasteListArray[2, i] == 121 || Global.PasteListArray[2, i] == 122))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 109 and 110.
                                                if ((Global.PasteListArray[2, i] == 109 || Global.PasteListArray[2, i] == 110))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models never mark a current channel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // A mixed selection is refused.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The message text follows Languare.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count stops the loop and the later write.
                                                Global.PasteListTotalCount[2] = 0;
                                                Slot1dataGridView3.ClearSelection();
                                            }
                                    }
                                    // This block is skipped after a cancel.
                                    if (Global.PasteListTotalCount[2] > 0)
                                    {
                                        // The pairwise overlap check.
                                        for (int i = 0; i < Global.CopyListTotalCount[2]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[2]; j++)
                                            {
                                                if (Global.CopyListArray[2, i] == Global.PasteListArray[2, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the write happens.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                            {
                                                // The column is the channel minus 101.
                                                SaveCardNumberInt = Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].CardNumberStr;
                                                // The round-robin source from CopyListArray[2, ...].
                                                Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101] = Global.ScanSlot1ChannelParameter[2, Global.CopyListArray[2, StartIndex++] - 101];
                                                // StartIndex wraps at CopyListTotalCount[2].
                                                if (StartIndex >= Global.CopyListTotalCount[2])
                                                    StartIndex = 0;
                                                // The saved card fields are put back.
                                                Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].CardNumberStr = SaveCardNumberStr;
                                                // The alarm fail counts are cleared.
                                                Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].AlarmHighFailCount = 0;
                                                Global.ScanSlot1ChannelParameter[2, Global.PasteListArray[2, i] - 101].AlarmLowFailCount = 0;
                                            }
                                            // Recovery for instrument 2 slot 1.
                                            Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery3), true);//redraw
                                            Slot1dataGridView3.ClearSelection();
                                            // CurrentCell is removed.
                                            Slot1dataGridView3.CurrentCell = null;//CurrentCell
                                            // The reparse with the index-2 flag.
                                            Global.ScanSlot1ChParaPaserOkFlag[2] = false;
                                            Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), true);
                                            while (!Global.ScanSlot1ChParaPaserOkFlag[2]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap refusal message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[2] = 0;
                                            Slot1dataGridView3.ClearSelection();
                                        }
                                    }
                                    break;

                                // GP case for instrument 2: offset 201.
                                case (int)Global.EnumSlotType.SlotType_GP:
                                    // The flag is cleared before the parse.
                                    Global.ScanSlot2ChParaPaserOkFlag[2] = false;
                                    // The parser is invoked, then the method spins on
                                    // ScanSlot2ChParaPaserOkFlag[2].
                                    Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), true);//redraw
                                    while (!Global.ScanSlot2ChParaPaserOkFlag[2]) ;
                                    // The paste count comes from Slot2dataGridView3.
                                    Global.PasteListTotalCount[2] = Slot2dataGridView3.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                    {
                                        // The reversed read from column 1.
                                        Global.PasteListArrayString[2, i] = Slot2dataGridView3.SelectedRows[Global.PasteListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                        // An integer parse that throws on bad text.
                                        Global.PasteListArray[2, i] = Int32.Parse(Global.PasteListArrayString[2, i]);

                                        // ScanSlot2CardModel[2] picks the current channels.
                                        switch (Global.ScanSlot2CardModel[2])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 221 and 222.
                                                if ((Global.PasteListArray[2, i] == 221 || Global.PasteListArray[2, i] == 222))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 209 and 210.
                                                if ((Global.PasteListArray[2, i] == 209 || Global.PasteListArray[2, i] == 210))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models only set PasteChannelCancel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // Mixed selections are refused.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The localized message.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count ends the loop and skips the writes.
                                                Global.PasteListTotalCount[2] = 0;
                                                Slot2dataGridView3.ClearSelection();
                                            }
                                    }
                                    // Only a surviving selection is written.
                                    if (Global.PasteListTotalCount[2] > 0)
                                    {
                                        // The overlap scan.
                                        for (int i = 0; i < Global.CopyListTotalCount[2]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[2]; j++)
                                            {
                                                if (Global.CopyListArray[2, i] == Global.PasteListArray[2, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the write goes ahead.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                            {
                                                // Channel 201 → column 0.
                                                SaveCardNumberInt = Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].CardNumberStr;
                                                // The cycling source record.
                                                Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201] = Global.ScanSlot2ChannelParameter[2, Global.CopyListArray[2, StartIndex++] - 201];
                                                // The wrap to 0.
                                                if (StartIndex >= Global.CopyListTotalCount[2])
                                                    StartIndex = 0;
                                                // The target's card fields are restored.
                                                Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].CardNumberStr = SaveCardNumberStr;
                                                // The fail counts are cleared.
                                                Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].AlarmHighFailCount = 0;
                                                Global.ScanSlot2ChannelParameter[2, Global.PasteListArray[2, i] - 201].AlarmLowFailCount = 0;
                                            }
                                            // Slot-2 recovery for instrument 2.
                                            Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery3), true);//redraw
                                            Slot2dataGridView3.ClearSelection();
                                            // The current cell is cleared.
                                            Slot2dataGridView3.CurrentCell = null;//CurrentCell
                                            // The reparse handshake.
                                            Global.ScanSlot2ChParaPaserOkFlag[2] = false;
                                            Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), true);
                                            while (!Global.ScanSlot2ChParaPaserOkFlag[2]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[2] = 0;
                                            Slot2dataGridView3.ClearSelection();
                                        }
                                    }
                                    break;

                                // MP case for instrument 2: offset 301; its guard tests the copy
                                // count.
                                case (int)Global.EnumSlotType.SlotType_MP:
                                    // The slot-3 flag for index 2 is cleared.
                                    Global.ScanSlot3ChParaPaserOkFlag[2] = false;
                                    // The method spins on ScanSlot3ChParaPaserOkFlag[2] after
                                    // invoking the parser.
                                    Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), true);//redraw
                                    while (!Global.ScanSlot3ChParaPaserOkFlag[2]) ;
                                    // The paste count comes from Slot3dataGridView3.
                                    Global.PasteListTotalCount[2] = Slot3dataGridView3.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                    {
                                        // The reversed read of the channel numbers.
                                        Global.PasteListArrayString[2, i] = Slot3dataGridView3.SelectedRows[Global.PasteListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                        // Bad text throws.
                                        Global.PasteListArray[2, i] = Int32.Parse(Global.PasteListArrayString[2, i]);

                                        // ScanSlot3CardModel[2] picks the current channels.
                                        switch (Global.ScanSlot3CardModel[2])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 321 and 322.
                                                if ((Global.PasteListArray[2, i] == 321 || Global.PasteListArray[2, i] == 322))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 309 and 310.
                                                if ((Global.PasteListArray[2, i] == 309 || Global.PasteListArray[2, i] == 310))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models never set CurrentChannelErrorFlag.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // A mix of listed and other channels triggers the refusal.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The localized text.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The count is zeroed, but the guard below still
                                                // passes on the copy count.
                                                Global.PasteListTotalCount[2] = 0;
                                                Slot3dataGridView3.ClearSelection();
                                            }
                                    }
                                    // The copy count is already above zero here; after a cancel,
                                    // recovery and reparse still run with no writes.
                                    if (Global.CopyListTotalCount[2] > 0)
                                    {
                                        // The pairwise channel compare.
                                        for (int i = 0; i < Global.CopyListTotalCount[2]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[2]; j++)
                                            {
                                                if (Global.CopyListArray[2, i] == Global.PasteListArray[2, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the records are written.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                            {
                                                // Channel 301 → column 0.
                                                SaveCardNumberInt = Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].CardNumberStr;
                                                // The source at StartIndex, then the index is
                                                // advanced.
                                                Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301] = Global.ScanSlot3ChannelParameter[2, Global.CopyListArray[2, StartIndex++] - 301];
                                                // The wrap at the copy-list end.
                                                if (StartIndex >= Global.CopyListTotalCount[2])
                                                    StartIndex = 0;
                                                // The card fields are restored on the target.
                                                Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].CardNumberStr = SaveCardNumberStr;
                                                // The fail counts are cleared.
                                                Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].AlarmHighFailCount = 0;
                                                Global.ScanSlot3ChannelParameter[2, Global.PasteListArray[2, i] - 301].AlarmLowFailCount = 0;
                                            }
                                            // Recovery for slot 3.
                                            Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery3), true);//redraw
                                            Slot3dataGridView3.ClearSelection();
                                            // No current cell is left.
                                            Slot3dataGridView3.CurrentCell = null;//CurrentCell
                                            // The reparse handshake.
                                            Global.ScanSlot3ChParaPaserOkFlag[2] = false;
                                            Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), true);
                                            while (!Global.ScanSlot3ChParaPaserOkFlag[2]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[2] = 0;
                                            Slot3dataGridView3.ClearSelection();
                                        }
                                    }
                                    break;

                                // AO case for instrument 2: no current-channel check or count
                                // guard.
                                case (int)Global.EnumSlotType.SlotType_AO:
                                    // The slot-4 flag is cleared.
                                    Global.ScanSlot4ChParaPaserOkFlag[2] = false;
                                    // The method spins on ScanSlot4ChParaPaserOkFlag[2] after the
                                    // invoke.
                                    Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser3), true);//redraw
                                    while (!Global.ScanSlot4ChParaPaserOkFlag[2]) ;
                                    // The count may be zero; recovery and reparse still run.
                                    Global.PasteListTotalCount[2] = Slot4dataGridView3.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                    {
                                        // The reversed read from column 1.
                                        Global.PasteListArrayString[2, i] = Slot4dataGridView3.SelectedRows[Global.PasteListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                        // Parse failures are not handled.
                                        Global.PasteListArray[2, i] = Int32.Parse(Global.PasteListArrayString[2, i]);
                                    }
                                    // The overlap scan runs unconditionally.
                                    for (int i = 0; i < Global.CopyListTotalCount[2]; i++)
                                    {
                                        for (int j = 0; j < Global.PasteListTotalCount[2]; j++)
                                        {
                                            // A match silently cancels the paste.
                                            if (Global.CopyListArray[2, i] == Global.PasteListArray[2, j]) //same CH
                                            {
                                                PasteDoneFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    // No match, so the records are written.
                                    if (!PasteDoneFlag)
                                    {
                                        for (int i = 0; i < Global.PasteListTotalCount[2]; i++)
                                        {
                                            // Channel 401 → column 0.
                                            SaveCardNumberInt = Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].CardNumber;
                                            SaveCardNumberStr = Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].CardNumberStr;
                                            // The cycling source record.
                                            Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401] = Global.ScanSlot4ChannelParameter[2, Global.CopyListArray[2, StartIndex++] - 401];
                                            // StartIndex is reset at the end.
                                            if (StartIndex >= Global.CopyListTotalCount[2])
                                                StartIndex = 0;
                                            // The card fields are put back.
                                            Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].CardNumber = SaveCardNumberInt;
                                            Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].CardNumberStr = SaveCardNumberStr;
                                            // The fail counts are reset.
                                            Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].AlarmHighFailCount = 0;
                                            Global.ScanSlot4ChannelParameter[2, Global.PasteListArray[2, i] - 401].AlarmLowFailCount = 0;
                                        }
                                        // Recovery for slot 4.
                                        Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery3), true);//redraw
                                        Slot4dataGridView3.ClearSelection();
                                        // The current cell is cleared.
                                        Slot4dataGridView3.CurrentCell = null;//CurrentCell
                                        // The reparse handshake.
                                        Global.ScanSlot4ChParaPaserOkFlag[2] = false;
                                        Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser3), true);
                                        while (!Global.ScanSlot4ChParaPaserOkFlag[2]) ;//redraw
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Instrument 2 is scanning, so only the message is shown.
                        switch (Global.Languare)
                    {
                        case (int)Global.EnumLanguare.CHT:
                            MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)Global.EnumLanguare.CHS:
                            MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)Global.EnumLanguare.EN:
                        default:
                            MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                        // Invokes FormTopMost(true), then FormTopMost(false).
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    break;

                // Instrument_4 case: the Global index is 3, and the controls and handlers end in
                // 4.
                case (int)Global.EnumInstrument.Instrument_4:

                    // A running scan on index 3 blocks the paste.
                    if (!Global.ScanStartFlag[3])
                    {
                        // An empty copy list means no action.
                        if (Global.CopyListTotalCount[3] > 0)
                        {
                            // SlotConfigure4 picks the slot case.
                            switch (SlotConfigure4.SelectedIndex)
                            {
                                case (int)Global.EnumSlotType.SlotType_DAQ:
                                    // The DAQ flag for index 3 is cleared.
                                    Global.ScanSlot1ChParaPaserOkFlag[3] = false;
                                    // The Paser4 handler is invoked, then the method spins until
                                    // ScanSlot1ChParaPaserOkFlag[3] is true.
                                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), true);//redraw
                                    while (!Global.ScanSlot1ChParaPaserOkFlag[3]) ;
                                    // The paste count comes from Slot1dataGridView4.
                                    Global.PasteListTotalCount[3] = Slot1dataGridView4.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                    {
                                        // The reversed read of the selection.
                                        Global.PasteListArrayString[3, i] = Slot1dataGridView4.SelectedRows[Global.PasteListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                        // Integer parsing that throws on bad text.
                                        Global.PasteListArray[3, i] = Int32.Parse(Global.PasteListArrayString[3, i]);

                                        // ScanSlot1CardModel[3] picks the current channels.
                                        switch (Global.ScanSlot1CardModel[3])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 121 and 122.
                                                if ((Global.PasteListArray[3, i] == 121 || Global.PasteListArray[3, i] == 122))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 109 and 110.
                                                if ((Global.PasteListArray[3, i] == 109 || Global.PasteListArray[3, i] == 110))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models only set PasteChannelCancel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // A mixed selection is refused.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The localized message.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count ends the loop and blocks the
                                                // writes.
                                                Global.PasteListTotalCount[3] = 0;
                                                Slot1dataGridView4.ClearSelection();
                                            }
                                    }
                                    // The guard is on the paste count.
                                    if (Global.PasteListTotalCount[3] > 0)
                                    {
                                        // The pairwise overlap check.
                                        for (int i = 0; i < Global.CopyListTotalCount[3]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[3]; j++)
                                            {
                                                if (Global.CopyListArray[3, i] == Global.PasteListArray[3, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the write proceeds.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                            {
                                                // Channel minus 101 gives the column.
                                                SaveCardNumberInt = Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].CardNumberStr;
                                                // The round-robin source from CopyListArray[3, ...].
                                                Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101] = Global.ScanSlot1ChannelParameter[3, Global.CopyListArray[3, StartIndex++] - 101];
                                                // The wrap at CopyListTotalCount[3].
                                                if (StartIndex >= Global.CopyListTotalCount[3])
                                                    StartIndex = 0;
                                                // The target's card fields are restored.
                                                Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].CardNumberStr = SaveCardNumberStr;
                                                // The fail counts are zeroed.
                                                Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].AlarmHighFailCount = 0;
                                                Global.ScanSlot1ChannelParameter[3, Global.PasteListArray[3, i] - 101].AlarmLowFailCount = 0;
                                            }
                                            // Recovery for instrument 3 slot 1.
                                            Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery4), true);//redraw
                                            Slot1dataGridView4.ClearSelection();
                                            // The current cell is cleared.
                                            Slot1dataGridView4.CurrentCell = null;//CurrentCell
                                            // The reparse handshake with the index-3 flag.
                                            Global.ScanSlot1ChParaPaserOkFlag[3] = false;
                                            Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), true);
                                            while (!Global.ScanSlot1ChParaPaserOkFlag[3]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[3] = 0;
                                            Slot1dataGridView4.ClearSelection();
                                        }
                                    }
                                    break;

                                // GP case for instrument 3: offset 201.
                                case (int)Global.EnumSlotType.SlotType_GP:
                                    // The flag is cleared before the parse.
                                    Global.ScanSlot2ChParaPaserOkFlag[3] = false;
                                    // The method spins on ScanSlot2ChParaPaserOkFlag[3] after the
                                    // invoke.
                                    Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);//redraw
                                    while (!Global.ScanSlot2ChParaPaserOkFlag[3]) ;
                                    // The paste count comes from Slot2dataGridView4.
                                    Global.PasteListTotalCount[3] = Slot2dataGridView4.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                    {
                                        // The reversed row read.
                                        Global.PasteListArrayString[3, i] = Slot2dataGridView4.SelectedRows[Global.PasteListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                        // The integer parse.
                                        Global.PasteListArray[3, i] = Int32.Parse(Global.PasteListArrayString[3, i]);

                                        // ScanSlot2CardModel[3] picks the current channels.
                                        switch (Global.ScanSlot2CardModel[3])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 221 and 222.
                                                if ((Global.PasteListArray[3, i] == 221 || Global.PasteListArray[3, i] == 222))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 209 and 210.
                                                if ((Global.PasteListArray[3, i] == 209 || Global.PasteListArray[3, i] == 210))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models never mark a current channel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // A mixed selection is refused.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The localized message.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The zero count ends the loop and skips the writes.
                                                Global.PasteListTotalCount[3] = 0;
                                                Slot2dataGridView4.ClearSelection();
                                            }
                                    }
                                    // Only a surviving selection continues.
                                    if (Global.PasteListTotalCount[3] > 0)
                                    {
                                        // The overlap scan.
                                        for (int i = 0; i < Global.CopyListTotalCount[3]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[3]; j++)
                                            {
                                                if (Global.CopyListArray[3, i] == Global.PasteListArray[3, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the write happens.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                            {
                                                // Channel 201 → column 0.
                                                SaveCardNumberInt = Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].CardNumberStr;
                                                // The cycling source.
                                                Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201] = Global.ScanSlot2ChannelParameter[3, Global.CopyListArray[3, StartIndex++] - 201];
                                                // The wrap to 0.
                                                if (StartIndex >= Global.CopyListTotalCount[3])
                                                    StartIndex = 0;
                                                // The card fields are restored.
                                                Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].CardNumberStr = SaveCardNumberStr;
                                                // The fail counts are cleared.
                                                Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].AlarmHighFailCount = 0;
                                                Global.ScanSlot2ChannelParameter[3, Global.PasteListArray[3, i] - 201].AlarmLowFailCount = 0;
                                            }
                                            // Slot-2 recovery.
                                            Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery4), true);//redraw
                                            Slot2dataGridView4.ClearSelection();
                                            // The current cell is cleared.
                                            Slot2dataGridView4.CurrentCell = null;//CurrentCell
                                            // The reparse handshake.
                                            Global.ScanSlot2ChParaPaserOkFlag[3] = false;
                                            Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);
                                            while (!Global.ScanSlot2ChParaPaserOkFlag[3]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[3] = 0;
                                            Slot2dataGridView4.ClearSelection();
                                        }
                                    }
                                    break;

                                // MP case for instrument 3: offset 301; the guard tests the copy
                                // count.
                                case (int)Global.EnumSlotType.SlotType_MP:
                                    // The slot-3 flag is cleared.
                                    Global.ScanSlot3ChParaPaserOkFlag[3] = false;
                                    // The method spins on ScanSlot3ChParaPaserOkFlag[3] after
                                    // invoking the parser.
                                    Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), true);//redraw
                                    while (!Global.ScanSlot3ChParaPaserOkFlag[3]) ;
                                    // The paste count comes from Slot3dataGridView4.
                                    Global.PasteListTotalCount[3] = Slot3dataGridView4.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                    {
                                        // The reversed read.
                                        Global.PasteListArrayString[3, i] = Slot3dataGridView4.SelectedRows[Global.PasteListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                        // The integer parse.
                                        Global.PasteListArray[3, i] = Int32.Parse(Global.PasteListArrayString[3, i]);

                                        // ScanSlot3CardModel[3] picks the current channels.
                                        switch (Global.ScanSlot3CardModel[3])
                                        {
                                            case (int)Global.EnumCardModel.HS401:
                                                // HS401: 321 and 322.
                                                if ((Global.PasteListArray[3, i] == 321 || Global.PasteListArray[3, i] == 322))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            case (int)Global.EnumCardModel.HS403:
                                                // HS403: 309 and 310.
                                                if ((Global.PasteListArray[3, i] == 309 || Global.PasteListArray[3, i] == 310))
                                                    CurrentChannelErrorFlag = true;
                                                else
                                                    PasteChannelCancel = true;
                                                break;

                                            default:
                                                // Other models set only PasteChannelCancel.
                                                PasteChannelCancel = true;
                                                break;
                                        }
                                        // The refusal on a mixed selection.
                                        if (CurrentChannelErrorFlag)
                                            if (PasteChannelCancel)
                                            {
                                                // The localized text.
                                                switch (Global.Languare)
                                                {
                                                    case (int)Global.EnumLanguare.CHT:
                                                        MessageBox.Show("貼上取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.CHS:
                                                        MessageBox.Show("贴上取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                    case (int)Global.EnumLanguare.EN:
                                                    default:
                                                        MessageBox.Show("Paste cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        break;
                                                }
                                                // The count is zeroed; the guard below still passes.
                                                Global.PasteListTotalCount[3] = 0;
                                                Slot3dataGridView4.ClearSelection();
                                            }
                                    }
                                    // Runs whenever copied channels exist, even after a cancel,
                                    // calling recovery and reparse with no writes.
                                    if (Global.CopyListTotalCount[3] > 0)
                                    {
                                        // The pairwise compare.
                                        for (int i = 0; i < Global.CopyListTotalCount[3]; i++)
                                        {
                                            for (int j = 0; j < Global.PasteListTotalCount[3]; j++)
                                            {
                                                if (Global.CopyListArray[3, i] == Global.PasteListArray[3, j]) //same CH
                                                {
                                                    PasteDoneFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // No overlap, so the records are written.
                                        if (!PasteDoneFlag)
                                        {
                                            for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                            {
                                                // Channel 301 → column 0.
                                                SaveCardNumberInt = Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].CardNumber;
                                                SaveCardNumberStr = Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].CardNumberStr;
                                                // The source at StartIndex, then advanced.
                                                Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301] = Global.ScanSlot3ChannelParameter[3, Global.CopyListArray[3, StartIndex++] - 301];
                                                // The wrap.
                                                if (StartIndex >= Global.CopyListTotalCount[3])
                                                    StartIndex = 0;
                                                // The card fields are restored.
                                                Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].CardNumber = SaveCardNumberInt;
                                                Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].CardNumberStr = SaveCardNumberStr;
                                                // The fail counts are reset.
                                                Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].AlarmHighFailCount = 0;
                                                Global.ScanSlot3ChannelParameter[3, Global.PasteListArray[3, i] - 301].AlarmLowFailCount = 0;
                                            }
                                            // Slot-3 recovery.
                                            Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery4), true);//redraw
                                            Slot3dataGridView4.ClearSelection();
                                            // The current cell is cleared.
                                            Slot3dataGridView4.CurrentCell = null;//CurrentCell
                                            // The reparse handshake.
                                            Global.ScanSlot3ChParaPaserOkFlag[3] = false;
                                            Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), true);
                                            while (!Global.ScanSlot3ChParaPaserOkFlag[3]) ;//redraw                                        
                                        }
                                        else
                                        {
                                            // The overlap message.
                                            switch (Global.Languare)
                                            {
                                                case (int)Global.EnumLanguare.CHT:
                                                    MessageBox.Show("貼上取消 (通道有重複)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.CHS:
                                                    MessageBox.Show("贴上取消 (通道有重复)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case (int)Global.EnumLanguare.EN:
                                                default:
                                                    MessageBox.Show("Paste cancel (Channels are duplicated)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The paste list and selection are reset.
                                            Global.PasteListTotalCount[3] = 0;
                                            Slot3dataGridView4.ClearSelection();
                                        }
                                    }
                                    break;

                                // AO case for instrument 3: no current-channel check or count
                                // guard.
                                case (int)Global.EnumSlotType.SlotType_AO:
                                    // The slot-4 flag is cleared.
                                    Global.ScanSlot4ChParaPaserOkFlag[3] = false;
                                    // The method spins on ScanSlot4ChParaPaserOkFlag[3] after the
                                    // invoke.
                                    Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser4), true);//redraw
                                    while (!Global.ScanSlot4ChParaPaserOkFlag[3]) ;
                                    // The count may be zero, yet recovery and reparse still run.
                                    Global.PasteListTotalCount[3] = Slot4dataGridView4.SelectedRows.Count;
                                    for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                    {
                                        // The reversed read.
                                        Global.PasteListArrayString[3, i] = Slot4dataGridView4.SelectedRows[Global.PasteListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                        // Parse errors escape.
                                        Global.PasteListArray[3, i] = Int32.Parse(Global.PasteListArrayString[3, i]);
                                    }
                                    // The unconditional overlap scan.
                                    for (int i = 0; i < Global.CopyListTotalCount[3]; i++)
                                    {
                                        for (int j = 0; j < Global.PasteListTotalCount[3]; j++)
                                        {
                                            // A match silently cancels the paste.
                                            if (Global.CopyListArray[3, i] == Global.PasteListArray[3, j]) //same CH
                                            {
                                                PasteDoneFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    // No match, so the records are written.
                                    if (!PasteDoneFlag)
                                    {
                                        for (int i = 0; i < Global.PasteListTotalCount[3]; i++)
                                        {
                                            // Channel 401 → column 0.
                                            SaveCardNumberInt = Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].CardNumber;
                                            SaveCardNumberStr = Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].CardNumberStr;
                                            // The cycling source.
                                            Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401] = Global.ScanSlot4ChannelParameter[3, Global.CopyListArray[3, StartIndex++] - 401];
                                            // The wrap at the end of the copy list.
                                            if (StartIndex >= Global.CopyListTotalCount[3])
                                                StartIndex = 0;
                                            // The card fields are restored.
                                            Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].CardNumber = SaveCardNumberInt;
                                            Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].CardNumberStr = SaveCardNumberStr;
                                            // The fail counts are cleared.
                                            Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].AlarmHighFailCount = 0;
                                            Global.ScanSlot4ChannelParameter[3, Global.PasteListArray[3, i] - 401].AlarmLowFailCount = 0;
                                        }
                                        // Slot-4 recovery.
                                        Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery4), true);//redraw
                                        Slot4dataGridView4.ClearSelection();
                                        // The current cell is cleared.
                                        Slot4dataGridView4.CurrentCell = null;//CurrentCell
                                        // The final reparse handshake.
                                        Global.ScanSlot4ChParaPaserOkFlag[3] = false;
                                        Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser4), true);
                                        while (!Global.ScanSlot4ChParaPaserOkFlag[3]) ;//redraw
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Instrument 3 is scanning, so only the message is shown and nothing
                        // changes.
                        switch (Global.Languare)
                    {
                        case (int)Global.EnumLanguare.CHT:
                            MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)Global.EnumLanguare.CHS:
                            MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case (int)Global.EnumLanguare.EN:
                        default:
                            MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                        // FormTopMost(true) is invoked, then FormTopMost(false).
                        Invoke(new FormTopMostHandler(FormTopMost), true);
                        Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    break;
            }
        }
    }
}
