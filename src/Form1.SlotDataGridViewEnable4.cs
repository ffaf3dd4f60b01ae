/*
 * Switches four slot channel grids between a locked, grey state and an editable one, reading only
 * entry 3 of each Global per-slot array. Slots 1 to 3 first get a row count from their card model,
 * while slot 4 takes its count straight from ScanSlot4TotalChannel[3]. With en false, each counted
 * row is painted LightGray, made read-only, and the grid's content click and double-click handlers
 * are detached. With en true, the same cells get the system window colour and each row is
 * reopened. Single cells are then locked again from that channel's ScaleEnable and AlarmMode, and
 * the handlers are attached once more.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments;
using System.Timers;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Drawing.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Net.Sockets;
using Microsoft.Win32.SafeHandles;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Reflection.Emit;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //对数据表具体数据单元格的开放与锁定
        private void SlotDataGridViewEnable4(bool en)
        {
            // Row count for slot 1's grid. Each of the three if-else chains below assigns its
            // variable on every path, so the zero start value is never read. A count of zero or
            // less later skips that slot completely, handler changes included.
            int s1Channel = 0;
            int s2Channel = 0;
            int s3Channel = 0;
            // Card model 2 sets the count to 32 and model 7 sets it to 20, whatever the
            // total-channel entry holds; any other model takes ScanSlot1TotalChannel[3]. Example:
            // model 2 with a total of 16 still walks rows 0 to 31. The grid then needs at least 32
            // rows, and ScanSlot1ChannelParameter needs at least 32 entries in its second
            // dimension, or the indexers throw.
            if (Global.ScanSlot1CardModel[3] == 2) { s1Channel = 32; }
            else if (Global.ScanSlot1CardModel[3] == 7) { s1Channel = 20; }
            else { s1Channel = Global.ScanSlot1TotalChannel[3]; }
            // Slot 2 applies the same rule to its own arrays. A model override can raise the count
            // above the total: model 7 with ScanSlot2TotalChannel[3] equal to 0 still gives 20.
            // That grid is then processed although its total entry says it has no channels.
            if (Global.ScanSlot2CardModel[3] == 2) { s2Channel = 32; }
            else if (Global.ScanSlot2CardModel[3] == 7) { s2Channel = 20; }
            else{ s2Channel = Global.ScanSlot2TotalChannel[3]; }
            // Slot 3 repeats the rule. Slot 4 has no such chain: both branches read
            // ScanSlot4TotalChannel[3] directly and ScanSlot4CardModel is not consulted. The
            // counts of 32 and 20 therefore never apply to Slot4dataGridView4.
            if (Global.ScanSlot3CardModel[3] == 2) { s3Channel = 32; }
            else if (Global.ScanSlot3CardModel[3] == 7) { s3Channel = 20; }
            else { s3Channel = Global.ScanSlot3TotalChannel[3]; }
            // en false locks. This branch only paints, sets the row-level ReadOnly flag and
            // detaches handlers. Cell values are not changed, and the per-cell ReadOnly flags that
            // the unlock branch sets are not touched here; the row flag alone is what blocks
            // editing while locked.
            if (!en)//锁定
            {             
                // Skipping an empty slot also skips the handler removal after the loop. The click
                // handlers of a grid whose count is zero or less keep whatever subscriptions they
                // had.
                if (s1Channel > 0)
                {
                    // Each pass fetches the row's cells by column index and casts each one to the
                    // cell type its column is expected to hold. If a column holds another cell
                    // type, the cast throws InvalidCastException and the method stops. Earlier
                    // rows are then already locked, while later rows and every later slot stay
                    // untouched.
                    for (int i = 0; i < s1Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot1dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot1dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];
                        // Thirteen of the fetched cells are greyed here. The two button cells,
                        // columns 6 and 15, are cast but never repainted, so their background is
                        // left as it was in both branches.
                        tb4.Style.BackColor = System.Drawing.Color.LightGray;
                        tb5.Style.BackColor = System.Drawing.Color.LightGray;
                        tb6.Style.BackColor = System.Drawing.Color.LightGray;                       
                        tb7.Style.BackColor = System.Drawing.Color.LightGray;
                        tb8.Style.BackColor = System.Drawing.Color.LightGray;
                        tb15.Style.BackColor = System.Drawing.Color.LightGray;
                        tb16.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb18.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb20.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb21.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb23.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb24.Style.BackColor = System.Drawing.Color.LightGray; 
                        tb26.Style.BackColor = System.Drawing.Color.LightGray;
                        // Columns 0 and 7 have no variable above and are painted through the row.
                        // Together with the thirteen before them, 15 of the 17 columns from 0 to
                        // 16 turn grey; only the two button columns do not.
                        Slot1dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot1dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
                        // This is the actual lock: a read-only row makes every cell in it
                        // read-only, whatever the cell's own flag says. The grey colour above is
                        // only the visual cue.
                        Slot1dataGridView4.Rows[i].ReadOnly = true;

                    }
                    // A read-only row does not stop content click events, so the handlers are
                    // detached to keep clicks on the locked grid, button cells included, from
                    // reaching the slot 1 handlers. Removing a delegate that is not subscribed
                    // does nothing, so locking twice is harmless; each removal cancels one earlier
                    // +=.
                    this.Slot1dataGridView4.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentClick);
                    // The double-click handler is removed together with the click handler, and the
                    // unlock branch attaches both again in the same order. Removing only one would
                    // leave half of this grid's click handling active while it is locked.
                    this.Slot1dataGridView4.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentDoubleClick);
                }
                // Slot 2 gets the same lock on Slot2dataGridView4 using s2Channel rows. With a
                // model 2 card that is rows 0 to 31; with model 7 it is rows 0 to 19.
                if (s2Channel > 0)
                {
                    // The bound is the count worked out at the top, not the grid's own row count.
                    // Any rows beyond it keep their current colour and read-only state.
                    for (int i = 0; i < s2Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot2dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot2dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[16];
                        // These are the same thirteen cells as in slot 1, again leaving the button
                        // cells in columns 6 and 15 unpainted.
                        tb4.Style.BackColor = System.Drawing.Color.LightGray;
                        tb5.Style.BackColor = System.Drawing.Color.LightGray;
                        tb6.Style.BackColor = System.Drawing.Color.LightGray;
                        tb7.Style.BackColor = System.Drawing.Color.LightGray;
                        tb8.Style.BackColor = System.Drawing.Color.LightGray;
                        tb15.Style.BackColor = System.Drawing.Color.LightGray;
                        tb16.Style.BackColor = System.Drawing.Color.LightGray;
                        tb18.Style.BackColor = System.Drawing.Color.LightGray;
                        tb20.Style.BackColor = System.Drawing.Color.LightGray;
                        tb21.Style.BackColor = System.Drawing.Color.LightGray;
                        tb23.Style.BackColor = System.Drawing.Color.LightGray;
                        tb24.Style.BackColor = System.Drawing.Color.LightGray;
                        tb26.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot2dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot2dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
                        // Row-level lock for slot 2. Columns 8 to 15 need no separate handling
                        // here because the row flag covers them.
                        Slot2dataGridView4.Rows[i].ReadOnly = true;

                    }
                    // Detaching affects only Slot2dataGridView4. Each grid keeps its own
                    // subscription list, and its handlers change only when that slot's count is
                    // positive.
                    this.Slot2dataGridView4.CellContentClick -= new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentClick);
                    this.Slot2dataGridView4.CellContentDoubleClick -= new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentDoubleClick);
                }
                // Slot 3 lock, guarded by s3Channel. Example: an unlisted card model with
                // ScanSlot3TotalChannel[3] at 8 locks rows 0 to 7 only.
                if (s3Channel > 0)
                {
                    // Locking does not read any channel parameters, so this loop needs only enough
                    // grid rows. The unlock loop further down also indexes
                    // ScanSlot3ChannelParameter for each row.
                    for (int i = 0; i < s3Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                        // Grey marks the same 15 columns as in the other slots. Nothing here
                        // depends on channel settings, so locking looks the same on every row.
                        tb4.Style.BackColor = System.Drawing.Color.LightGray;
                        tb5.Style.BackColor = System.Drawing.Color.LightGray;
                        tb6.Style.BackColor = System.Drawing.Color.LightGray;
                        tb7.Style.BackColor = System.Drawing.Color.LightGray;
                        tb8.Style.BackColor = System.Drawing.Color.LightGray;
                        tb15.Style.BackColor = System.Drawing.Color.LightGray;
                        tb16.Style.BackColor = System.Drawing.Color.LightGray;
                        tb18.Style.BackColor = System.Drawing.Color.LightGray;
                        tb20.Style.BackColor = System.Drawing.Color.LightGray;
                        tb21.Style.BackColor = System.Drawing.Color.LightGray;
                        tb23.Style.BackColor = System.Drawing.Color.LightGray;
                        tb24.Style.BackColor = System.Drawing.Color.LightGray;
                        tb26.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot3dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot3dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
                        // Row-level lock for slot 3. The handlers below are removed only after
                        // every row has been processed, so an exception inside the loop leaves
                        // them attached.
                        Slot3dataGridView4.Rows[i].ReadOnly = true;
                    }
                    this.Slot3dataGridView4.CellContentClick -= new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentClick);
                    this.Slot3dataGridView4.CellContentDoubleClick -= new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentDoubleClick);
                }
                // Slot 4 tests ScanSlot4TotalChannel[3] directly, with no model override, so for
                // this grid the row count equals the total entry. Example: a total of 12 locks
                // rows 0 to 11.
                if(Global.ScanSlot4TotalChannel[3] > 0)
                {
                    // The loop reads the Global array again on each pass instead of a local copy.
                    // The bound is the value the guard just tested, unless that entry changes
                    // meanwhile.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot4dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot4dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[16];
                        // Slot 4 gets the same 13 cells greyed as slots 1 to 3, so all locked
                        // grids look alike even though slot 4's row count is worked out
                        // differently.
                        tb4.Style.BackColor = System.Drawing.Color.LightGray;
                        tb5.Style.BackColor = System.Drawing.Color.LightGray;
                        tb6.Style.BackColor = System.Drawing.Color.LightGray;
                        tb7.Style.BackColor = System.Drawing.Color.LightGray;
                        tb8.Style.BackColor = System.Drawing.Color.LightGray;
                        tb15.Style.BackColor = System.Drawing.Color.LightGray;
                        tb16.Style.BackColor = System.Drawing.Color.LightGray;
                        tb18.Style.BackColor = System.Drawing.Color.LightGray;
                        tb20.Style.BackColor = System.Drawing.Color.LightGray;
                        tb21.Style.BackColor = System.Drawing.Color.LightGray;
                        tb23.Style.BackColor = System.Drawing.Color.LightGray;
                        tb24.Style.BackColor = System.Drawing.Color.LightGray;
                        tb26.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot4dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot4dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot4dataGridView4.Rows[i].ReadOnly = true;

                    }
                    // After these two removals, every grid with a positive count has lost one
                    // subscription of each handler. Grids whose count was zero or less were
                    // skipped and keep theirs.
                    this.Slot4dataGridView4.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentClick);
                    this.Slot4dataGridView4.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentDoubleClick);
                }               
            }
            else
            {
                // en true unlocks, walking the same counts as locking. If a card model or total
                // changes between a lock and an unlock, the two calls can cover different rows;
                // rows past the new count stay grey and read-only.
                if (s1Channel > 0)
                {
                    // Besides the grid rows, each pass reads ScanSlot1ChannelParameter[3, i]. That
                    // array must therefore cover every index below s1Channel, including the forced
                    // 32 or 20.
                    for (int i = 0; i < s1Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot1dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot1dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot1dataGridView4.Rows[i].Cells[16];
                        // Every painted cell goes back to SystemColors.Window, including cells the
                        // checks below lock again. After unlocking, a white cell can still be
                        // read-only, because the colour shows only the row-level state.
                        tb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb5.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb6.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb7.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb8.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb15.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb16.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb18.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb20.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb21.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb23.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb24.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb26.Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot1dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot1dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        // The row is opened first, and the per-cell flags that follow then decide
                        // which cells stay locked. Columns those flags never touch (0 to 7, 11 and
                        // 16) are editable from here on.
                        Slot1dataGridView4.Rows[i].ReadOnly = false;
                        //报警延迟以及恢复时间
                        if (Global.ScanSlot1ChannelParameter[3, i].ScaleEnable == true)
                        {
                            // ScaleEnable true opens columns 8, 9 and 10, which are labelled above
                            // as alarm delay, alarm recovery delay and engineering unit. With
                            // false they stay locked while the rest of the row is open. For
                            // example, a row with ScaleEnable false has an editable name in column
                            // 2 but a locked unit in column 10.
                            Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                            Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                            Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                            Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                            Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // AlarmMode decides columns 12 to 15, labelled LL, HH, FSO and the HH view
                        // button above. All four flags are assigned on every path, so none keeps a
                        // value from an earlier call.
                        switch (Global.ScanSlot1ChannelParameter[3, i].AlarmMode)
                        {
                            case 0:
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            // Mode 1 is the only case that opens both column 12 and column 13.
                            case 1:
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // Mode 2 locks column 12 (LL) and opens HH, FSO and column 15. For
                            // example, a channel with AlarmMode 2 on row 4 lets the user change
                            // its HH value but not its LL value.
                            case 2:
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // Mode 3 mirrors mode 2: column 12 (LL) opens and column 13 (HH)
                            // locks. Columns 14 and 15 open, as they do in modes 1 and 2.
                            case 3:
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // Any AlarmMode outside 0 to 3, such as -1 or 4, falls back to the
                            // mode 0 layout with all four columns locked.
                            default:
                                Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // Each unlock adds one subscription and each lock removes one, so alternating
                    // calls keep a single handler. Two unlocks in a row leave two subscriptions,
                    // and every content click then runs Slot1dataGridView4_CellContentClick twice.
                    this.Slot1dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentClick);
                    this.Slot1dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentDoubleClick);
                }
                // Slot 2 unlock, using s2Channel and Global.ScanSlot2ChannelParameter. Example: a
                // model 7 card reopens rows 0 to 19 and reads parameters [3, 0] through [3, 19].
                if (s2Channel > 0)
                {
                    for (int i = 0; i < s2Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot2dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot2dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[i].Cells[16];
                        tb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb5.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb6.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb7.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb8.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb15.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb16.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb18.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb20.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb21.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb23.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb24.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb26.Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot2dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot2dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot2dataGridView4.Rows[i].ReadOnly = false;
                        //报警延迟以及恢复时间
                        if (Global.ScanSlot2ChannelParameter[3, i].ScaleEnable == true)
                        {
                            // Example: if ScanSlot2ChannelParameter[3, 5].ScaleEnable is true,
                            // columns 8 to 10 of row 5 in Slot2dataGridView4 become editable.
                            Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                            Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                            Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            // With ScaleEnable false, for example on row 3, columns 8 to 10 stay
                            // read-only while columns 0 to 7 of that row are open.
                            Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                            Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                            Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // Slot 2's switch uses the same mode table as slot 1. Changing which
                        // columns a mode opens means changing all four copies of this switch the
                        // same way.
                        switch (Global.ScanSlot2ChannelParameter[3, i].AlarmMode)
                        {
                            // Even in mode 0, column 11 (labelled alarm type) is never set per
                            // cell. It stays open, so the mode itself remains editable.
                            case 0:
                                Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // The slot 2 handlers are attached again here. Like the removal, this is
                    // skipped when s2Channel is zero or less, so an empty slot gains no extra
                    // subscription.
                    this.Slot2dataGridView4.CellContentClick += new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentClick);
                    this.Slot2dataGridView4.CellContentDoubleClick += new
                    System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentDoubleClick);
                }
                // Slot 3 unlock. Example: an unlisted card model with ScanSlot3TotalChannel[3] at
                // 8 reopens rows 0 to 7 and reads ScanSlot3ChannelParameter[3, 0] through [3, 7].
                if (s3Channel > 0)
                {
                    for (int i = 0; i < s3Channel; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[i].Cells[16];
                        tb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb5.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb6.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb7.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb8.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb15.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb16.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb18.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb20.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb21.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb23.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb24.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb26.Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot3dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot3dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        // As in slots 1 and 2, only columns 8 to 10 and 12 to 15 are decided per
                        // cell. The other columns of a slot 3 row follow the row and are open from
                        // here on.
                        Slot3dataGridView4.Rows[i].ReadOnly = false;
                        //报警延迟以及恢复时间
                        if (Global.ScanSlot3ChannelParameter[3, i].ScaleEnable == true)
                        {
                            Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                            Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                            Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            // Columns 8 to 10 locked here keep the window colour set above. They
                            // look editable but do not accept input.
                            Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                            Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                            Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                        }
                        switch (Global.ScanSlot3ChannelParameter[3, i].AlarmMode)
                        {
                            case 0:
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // The slot 3 handlers come back only now, after the loop. An exception in an
                    // earlier row leaves this grid without them.
                    this.Slot3dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentClick);
                    this.Slot3dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentDoubleClick);
                }
                // Slot 4 unlock reads ScanSlot4TotalChannel[3] for the guard and again on every
                // loop pass, and reads ScanSlot4ChannelParameter[3, i] for each row. Example: a
                // total of 12 reopens rows 0 to 11.
                if (Global.ScanSlot4TotalChannel[3] > 0)
                {
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                    {
                        //回路地址
                        var tb4 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[1];
                        //名称
                        var tb5 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[2];
                        //激励器通道
                        var tb6 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[3];
                        //AO通道
                        var tb7 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[4];
                        //标定函数选择
                        var tb8 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[5];
                        //创建标定函数
                        var bt2 = (DataGridViewButtonCell)Slot4dataGridView4.Rows[i].Cells[6];
                        //工程单位
                        var tb15 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[10];
                        //报警类型
                        var tb16 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                        //FSO工程量
                        var tb18 = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];
                        //报警延迟时间
                        var tb20 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[8];
                        //报警恢复延迟时间
                        var tb21 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[9];
                        //HH工程量
                        var tb23 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[13];
                        //LL工程量
                        var tb24 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[12];
                        //报警高高值查看
                        var bt3 = (DataGridViewButtonCell)Slot4dataGridView4.Rows[i].Cells[15];
                        //报警参数
                        var tb26 = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[16];
                        // Slot 4 cells turn white even where the ScaleEnable and AlarmMode checks
                        // just below lock them again.
                        tb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb5.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb6.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb7.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb8.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb15.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb16.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb18.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb20.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb21.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb23.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb24.Style.BackColor = System.Drawing.SystemColors.Window;
                        tb26.Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView4.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView4.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView4.Rows[i].ReadOnly = false;

                        //报警延迟以及恢复时间
                        if (Global.ScanSlot4ChannelParameter[3, i].ScaleEnable == true)
                        {
                            Slot4dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // Example: AlarmMode 3 on row 0 leaves column 13 read-only and columns 12,
                        // 14 and 15 editable in Slot4dataGridView4.
                        switch (Global.ScanSlot4ChannelParameter[3, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // This is the last step of the unlock. Slot 4's handlers are attached only
                    // when its total is positive, matching the removal in the lock branch.
                    this.Slot4dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentClick);
                    this.Slot4dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentDoubleClick);
                }
            }
        }
    }
}
