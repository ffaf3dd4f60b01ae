/*
 * Other threads pass these delegate types, together with an object array of arguments, to
 * Control.Invoke. Invoke runs the wrapped Form1 method on the UI thread and holds the calling
 * thread until that method returns. The delegate names only what kind of method it fits: a method
 * group converts to any delegate type whose signature matches. So one type serves the four
 * per-instrument copies of a method, and a handler's name does not bind it to its listed targets.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Invoke delegates
        // Delegate types used with Invoke to run the Form1 methods below on the UI thread;
        // each has the signature of the methods it wraps.
        private delegate void UpdateGroupBoxHandler(bool en);                      // GraphViewToolClear/Enable1..4, HistogramViewToolClear/Enable1..4, LoadLogFileToolEnable1..4
        private delegate void UpdateStatusStringHandler(string str);               // UpdateStatusString
        private delegate void ScanChannelEnableListStringHandler(bool init);       // ScanChannelEnableListString1..4
        /// <summary>
        /// The four Paser types and the four Recovery types all take one bool and have the same
        /// shape. Each slot's type differs from the others only by its name, so passing the wrong
        /// slot's method to one of them still compiles.
        /// </summary>
        private delegate void ScanSlot1ChannelParameterPaserHandler(bool en);      // ScanSlot1ChannelParameterPaser1..4
        private delegate void ScanSlot2ChannelParameterPaserHandler(bool en);      // ScanSlot2ChannelParameterPaser1..4
        private delegate void ScanSlot3ChannelParameterPaserHandler(bool en);      // ScanSlot3ChannelParameterPaser1..4
        private delegate void ScanSlot4ChannelParameterPaserHandler(bool en);      // ScanSlot4ChannelParameterPaser1..4
        private delegate void ScanSlot1ChannelParameterRecoveryHandler(bool en);   // ScanSlot1ChannelParameterRecovery1..4
        private delegate void ScanSlot2ChannelParameterRecoveryHandler(bool en);   // ScanSlot2ChannelParameterRecovery1..4
        private delegate void ScanSlot3ChannelParameterRecoveryHandler(bool en);   // ScanSlot3ChannelParameterRecovery1..4
        private delegate void ScanSlot4ChannelParameterRecoveryHandler(bool en);   // ScanSlot4ChannelParameterRecovery1..4
        private delegate void ScanSlot1UpdateFunctionHandler(int lang);            // ScanSlot1UpdateFunction1..4
        private delegate void ScanSlot2UpdateFunctionHandler(int lang);            // ScanSlot2UpdateFunction1..4
        private delegate void ScanSlot3UpdateFunctionHandler(int lang);            // ScanSlot3UpdateFunction1..4
        private delegate void ScanSlot4UpdateFunctionHandler(int lang);            // ScanSlot4UpdateFunction1..4
        /// <summary>
        /// Invoke matches its object[] arguments to these parameters only at run time. For example,
        /// new object[] { 2L } compiles for an int parameter but throws ArgumentException when the
        /// call is made. A boxed int must be passed here.
        /// </summary>
        private delegate void ScanSlot1UpdateRangeSpeedHandler(int index);         // ScanSlot1UpdateRangeSpeed1..4
        private delegate void ScanSlot2UpdateRangeSpeedHandler(int index);         // ScanSlot2UpdateRangeSpeed1..4
        private delegate void ScanSlot3UpdateRangeSpeedHandler(int index);         // ScanSlot3UpdateRangeSpeed1..4
        private delegate void ScanSlot4UpdateRangeSpeedHandler(int index);         // ScanSlot4UpdateRangeSpeed1..4
        /// <summary>
        /// This type takes a bool, while the Slot1..3 Enable and Disable types below take an int
        /// index. A call must box the type that matches the handler chosen.
        /// </summary>
        private delegate void SlotDataGridViewEnableHandler(bool en);              // SlotDataGridViewEnable1..4
        private delegate void Slot1DataGridViewEnableHandler(int index);           // Slot1DataGridViewEnable1..4
        private delegate void Slot2DataGridViewEnableHandler(int index);           // Slot2DataGridViewEnable1..4
        private delegate void Slot3DataGridViewEnableHandler(int index);           // Slot3DataGridViewEnable1..4
        private delegate void Slot1DataGridViewDisableHandler(int index);          // Slot1DataGridViewDisable1..4
        private delegate void Slot2DataGridViewDisableHandler(int index);          // Slot2DataGridViewDisable1..4
        private delegate void Slot3DataGridViewDisableHandler(int index);          // Slot3DataGridViewDisable1..4
        private delegate void EnableSlot1DataGridViewSourceHandler(bool en);       // EnableSlot1DataGridViewSource1..4
        private delegate void EnableSlot2DataGridViewSourceHandler(bool en);       // EnableSlot2DataGridViewSource1..4
        private delegate void EnableSlot3DataGridViewSourceHandler(bool en);       // EnableSlot3DataGridViewSource1..4
        private delegate void EnableSlot4DataGridViewSourceHandler(bool en);       // EnableSlot4DataGridViewSource1..4
        private delegate void EnableScanDataDataGridViewSourceHandler(bool en);    // EnableScanDataDataGridViewSource1..4
        private delegate void ClearDataGridViewHandler(bool en);                   // ClearDataGridView1..4
        private delegate void DataGridViewRefreshHandler(bool en);                 // DataGridViewRefresh1..4
        /// <summary>
        /// Invoke returns only after the target has run on the UI thread. The worker that passes
        /// this DataRow, or the DataTable of the save handler below, waits until the grid update or
        /// save is over.
        /// </summary>
        private delegate void UpdateDataGridViewHandler(DataRow row);              // DisplayDataGridView1..4
        private delegate void SaveDataToFileHandler(DataTable table);              // SaveDataToFile1..4
        private delegate void UpdateCountFileNameHandler(bool en);                 // UpdateCountFileName1..4
        /// <summary>
        /// ClearGraphicData and ClearHistogramData take an int flag, unlike the bool-taking Clear
        /// handlers above. Invoking them with a boolean argument fails at run time.
        /// </summary>
        private delegate void ClearGraphicDataHandler(int flag);                   // ClearGraphicData1..4
        private delegate void UpdateGraphicDataHandler(int count);                 // UpdateGraphicData1..4
        private delegate void ClearHistogramDataHandler(int flag);                 // ClearHistogramData1..4
        private delegate void UpdateHistogramDataHandler(int mode);                // UpdateHistogramData1..4
        private delegate void UpdatePriCursorValueHandler(bool en);                // UpdatePriCursorValue1..4
        private delegate void UpdateSecCursorValueHandler(bool en);                // UpdateSecCursorValue1..4
        private delegate void StartEventSetupHandler(bool en);                     // StartEventSetup
        private delegate void LanguareRefreshOnceHandler(int index);               // LanguareRefreshOnce
        #endregion
    }
}
