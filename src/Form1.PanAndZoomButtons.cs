using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region - WaveformGraph1Control Event Handlers -
        //-------------------------------------------------------------------------
        private void PanX2ToolStripButton_Click(object sender, EventArgs e)
        {
            // Pan on graph 2 can only be toggled once at least one sweep has been counted for it.
            // With ScanSweepTotalCount[1] at 0 the click leaves GraphXPanEnable[1] as it was, so
            // the MouseUp handler that reads the flag finds the old state.
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                // Flips the flag: false becomes true and true becomes false. The button's Checked
                // state is not touched here; PanX2ToolStripButton_MouseUp copies it from this
                // flag.
                if (Global.GraphXPanEnable[1] == false)
                    Global.GraphXPanEnable[1] = true;
                else
                    Global.GraphXPanEnable[1] = false;
            }
        }
        private void PanX3ToolStripButton_Click(object sender, EventArgs e)
        {
            // Same guard for graph 3 on index 2. For example, a sweep count of 5 lets a click turn
            // a false flag true, while a count of 0 ignores the click.
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                // Only the flag changes here; checking the button and switching the graph's
                // interaction mode are done in PanX3ToolStripButton_MouseUp.
                if (Global.GraphXPanEnable[2] == false)
                    Global.GraphXPanEnable[2] = true;
                else
                    Global.GraphXPanEnable[2] = false;
            }
        }
        private void PanX4ToolStripButton_Click(object sender, EventArgs e)
        {
            // Graph 4 maps to index 3 in the Global arrays, both for the sweep-count guard and for
            // the pan flag.
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                // Plain toggle of the stored pan state for graph 4. If the guard above fails, the
                // flag keeps its previous value.
                if (Global.GraphXPanEnable[3] == false)
                    Global.GraphXPanEnable[3] = true;
                else
                    Global.GraphXPanEnable[3] = false;
            }
        }
        /// <summary>
        /// Applies graph 1's pan flag, GraphXPanEnable[0], to the button and the graph. The flag is
        /// toggled elsewhere; this handler only mirrors it and enforces the exclusions that go with
        /// it.
        /// </summary>
        private void PanX1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // The button is driven from the flag, not the reverse. If the flag was not
                // toggled, the button snaps back to the stored state instead of showing whatever
                // the click did to it.
                PanX1ToolStripButton.Checked = Global.GraphXPanEnable[0];
                //-------------------------------------------------------------
                if (PanX1ToolStripButton.Checked == true)
                {
                    // Pan and the X cursors are kept exclusive. The primary cursor flag is cleared
                    // first, so the button and the three value widgets below can all take their
                    // state from it.
                    Global.GraphPriXCursorEnable[0] = false;
                    // Unchecks the primary cursor button from the now-false flag, so its look
                    // matches the stored state.
                    PriXCursor1ToolStripButton.Checked = Global.GraphPriXCursorEnable[0];
                    //---------------------------------------------------------
                    X1Cursor1.Visible = false;
                    // The label, text box and channel combo box all take their visibility from the
                    // flag cleared just above, so they hide together with the cursor.
                    PriCursorValue1Label.Visible = Global.GraphPriXCursorEnable[0];
                    PriCursorValue1TextBox.Visible = Global.GraphPriXCursorEnable[0];
                    PriCursorChannel1ComboBox.Visible = Global.GraphPriXCursorEnable[0];
                    //---------------------------------------------------------
                    Global.GraphSecXCursorEnable[0] = false;
                    // The secondary cursor goes through the same sequence as the primary: clear
                    // the flag, uncheck its button, then hide the cursor and its widgets from that
                    // flag.
                    SecXCursor1ToolStripButton.Checked = Global.GraphSecXCursorEnable[0];
                    //---------------------------------------------------------
                    X1Cursor2.Visible = false;
                    // These three widgets hide because GraphSecXCursorEnable[0] was set to false a
                    // few lines up.
                    SecCursorValue1Label.Visible = Global.GraphSecXCursorEnable[0];
                    SecCursorValue1TextBox.Visible = Global.GraphSecXCursorEnable[0];
                    SecCursorChannel1ComboBox.Visible = Global.GraphSecXCursorEnable[0];
                    //---------------------------------------------------------
                    waveformGraph1.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                    //---------------------------------------------------------
                    Global.GraphXZoomEnable[0] = false;
                    // The preceding lines made PanX the only default interaction mode of
                    // waveformGraph1 and cleared the zoom flag. The zoom button is now unchecked
                    // from that flag, so pan and zoom do not both show as checked once pan is on.
                    ZoomX1ToolStripButton.Checked = Global.GraphXZoomEnable[0];
                }
                else
                {
                    // Turning pan off clears only the PanX bit with &= ~, leaving any other bits
                    // of the default mode in place. A mode of PanX alone ends up with no bits set.
                    waveformGraph1.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                // Title text for the error dialog. Only the title is localized; the exception's
                // own message is shown as it is.
                string Msg;
                // Global.Languare picks the caption: 1 and 2 select the two Chinese captions, and
                // any other value, including 0, falls back to the English one.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Invoke runs the delegate synchronously on the form's thread, so the call with
                // true finishes before the call with false starts, and false is the last value
                // FormTopMost receives.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 2 version of the pan MouseUp logic. It works on index 1, waveformGraph2, the X2
        /// cursors and the ...2 widgets and buttons.
        /// </summary>
        private void PanX2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // The button is set from GraphXPanEnable[1], which PanX2ToolStripButton_Click may
                // have just flipped.
                PanX2ToolStripButton.Checked = Global.GraphXPanEnable[1];
                //-------------------------------------------------------------
                if (PanX2ToolStripButton.Checked == true)
                {
                    // Both cursors on graph 2 are disabled before the mode switch, in the same
                    // order as for graph 1: primary first, then secondary.
                    Global.GraphPriXCursorEnable[1] = false;
                    PriXCursor2ToolStripButton.Checked = Global.GraphPriXCursorEnable[1];
                    //---------------------------------------------------------
                    X2Cursor1.Visible = false;
                    PriCursorValue2Label.Visible = Global.GraphPriXCursorEnable[1];
                    PriCursorValue2TextBox.Visible = Global.GraphPriXCursorEnable[1];
                    PriCursorChannel2ComboBox.Visible = Global.GraphPriXCursorEnable[1];
                    //---------------------------------------------------------
                    Global.GraphSecXCursorEnable[1] = false;
                    // Secondary cursor button unchecked from its cleared flag; its cursor and
                    // widgets are hidden just below.
                    SecXCursor2ToolStripButton.Checked = Global.GraphSecXCursorEnable[1];
                    //---------------------------------------------------------
                    X2Cursor2.Visible = false;
                    SecCursorValue2Label.Visible = Global.GraphSecXCursorEnable[1];
                    SecCursorValue2TextBox.Visible = Global.GraphSecXCursorEnable[1];
                    SecCursorChannel2ComboBox.Visible = Global.GraphSecXCursorEnable[1];
                    //---------------------------------------------------------
                    waveformGraph2.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                    //---------------------------------------------------------
                    Global.GraphXZoomEnable[1] = false;
                    // Zoom is cleared in both the flag and the button, so graph 2 is left with pan
                    // as its only X interaction.
                    ZoomX2ToolStripButton.Checked = Global.GraphXZoomEnable[1];
                }
                else
                {
                    // Removes only the PanX bit from waveformGraph2's default mode; the other bits
                    // are kept.
                    waveformGraph2.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Same localized error report as the other handlers; the title depends on
                // Global.Languare.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked with true and then false on the form's thread once the
                // message box has been closed.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 3 version of the pan MouseUp logic, using index 2, waveformGraph3, the X3 cursors
        /// and the ...3 widgets.
        /// </summary>
        private void PanX3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // Reflects GraphXPanEnable[2] onto the button; the toggle itself happens in
                // PanX3ToolStripButton_Click and only when ScanSweepTotalCount[2] is above zero.
                PanX3ToolStripButton.Checked = Global.GraphXPanEnable[2];
                //-------------------------------------------------------------
                if (PanX3ToolStripButton.Checked == true)
                {
                    // Pan on graph 3 first disables the primary cursor and, further down, the
                    // secondary one, so cursor dragging and panning are not both enabled.
                    Global.GraphPriXCursorEnable[2] = false;
                    PriXCursor3ToolStripButton.Checked = Global.GraphPriXCursorEnable[2];
                    //---------------------------------------------------------
                    X3Cursor1.Visible = false;
                    PriCursorValue3Label.Visible = Global.GraphPriXCursorEnable[2];
                    PriCursorValue3TextBox.Visible = Global.GraphPriXCursorEnable[2];
                    PriCursorChannel3ComboBox.Visible = Global.GraphPriXCursorEnable[2];
                    //---------------------------------------------------------
                    Global.GraphSecXCursorEnable[2] = false;
                    SecXCursor3ToolStripButton.Checked = Global.GraphSecXCursorEnable[2];
                    //---------------------------------------------------------
                    X3Cursor2.Visible = false;
                    SecCursorValue3Label.Visible = Global.GraphSecXCursorEnable[2];
                    SecCursorValue3TextBox.Visible = Global.GraphSecXCursorEnable[2];
                    SecCursorChannel3ComboBox.Visible = Global.GraphSecXCursorEnable[2];
                    //---------------------------------------------------------
                    waveformGraph3.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                    //---------------------------------------------------------
                    Global.GraphXZoomEnable[2] = false;
                    // Clearing GraphXZoomEnable[2] here keeps the stored zoom state matching the
                    // mode that was just set to PanX alone.
                    ZoomX3ToolStripButton.Checked = Global.GraphXZoomEnable[2];
                }
                else
                {
                    // Pan off on graph 3 clears only the PanX bit.
                    waveformGraph3.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Error caption is chosen the same way as in the graph 1 handler.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The true/false pair of FormTopMost calls runs in the same order as in the other
                // handlers.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 4 version of the pan MouseUp logic, using index 3, waveformGraph4, the X4 cursors
        /// and the ...4 widgets.
        /// </summary>
        private void PanX4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // Button state follows GraphXPanEnable[3].
                PanX4ToolStripButton.Checked = Global.GraphXPanEnable[3];
                //-------------------------------------------------------------
                if (PanX4ToolStripButton.Checked == true)
                {
                    // Primary cursor of graph 4 is switched off first, then its button and widgets
                    // follow the cleared flag.
                    Global.GraphPriXCursorEnable[3] = false;
                    PriXCursor4ToolStripButton.Checked = Global.GraphPriXCursorEnable[3];
                    //---------------------------------------------------------
                    X4Cursor1.Visible = false;
                    PriCursorValue4Label.Visible = Global.GraphPriXCursorEnable[3];
                    PriCursorValue4TextBox.Visible = Global.GraphPriXCursorEnable[3];
                    PriCursorChannel4ComboBox.Visible = Global.GraphPriXCursorEnable[3];
                    //---------------------------------------------------------
                    Global.GraphSecXCursorEnable[3] = false;
                    SecXCursor4ToolStripButton.Checked = Global.GraphSecXCursorEnable[3];
                    //---------------------------------------------------------
                    X4Cursor2.Visible = false;
                    SecCursorValue4Label.Visible = Global.GraphSecXCursorEnable[3];
                    SecCursorValue4TextBox.Visible = Global.GraphSecXCursorEnable[3];
                    SecCursorChannel4ComboBox.Visible = Global.GraphSecXCursorEnable[3];
                    //---------------------------------------------------------
                    waveformGraph4.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                    //---------------------------------------------------------
                    Global.GraphXZoomEnable[3] = false;
                    // Zoom on graph 4 is cleared in both the flag and the button while pan is on.
                    ZoomX4ToolStripButton.Checked = Global.GraphXZoomEnable[3];
                }
                else
                {
                    // Clears just the PanX bit from waveformGraph4's default interaction mode.
                    waveformGraph4.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.PanX;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Localized caption: 1 and 2 give the Chinese titles, anything else the English
                // one.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked with true, then with false, after the error dialog
                // closes.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        //-------------------------------------------------------------------------
        private void ZoomX1ToolStripButton_Click(object sender, EventArgs e)
        {
            // Zoom uses the same guard as pan: a click does nothing until ScanSweepTotalCount[0]
            // is above zero.
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                // Flips GraphXZoomEnable[0]. ZoomX1ToolStripButton_MouseUp turns this flag into
                // the button state and the graph mode.
                if (Global.GraphXZoomEnable[0] == false)
                    Global.GraphXZoomEnable[0] = true;
                else
                    Global.GraphXZoomEnable[0] = false;
            }
        }
        private void ZoomX2ToolStripButton_Click(object sender, EventArgs e)
        {
            // Graph 2 zoom guard on index 1. A click with no counted sweeps leaves the zoom flag
            // as it was.
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                // Toggles the stored zoom state for graph 2 only; the pan flag is not touched here
                // but in the MouseUp handler.
                if (Global.GraphXZoomEnable[1] == false)
                    Global.GraphXZoomEnable[1] = true;
                else
                    Global.GraphXZoomEnable[1] = false;
            }
        }
        private void ZoomX3ToolStripButton_Click(object sender, EventArgs e)
        {
            // Graph 3 zoom guard, index 2.
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (Global.GraphXZoomEnable[2] == false)
                    Global.GraphXZoomEnable[2] = true;
                else
                    Global.GraphXZoomEnable[2] = false;
            }
        }
        private void ZoomX4ToolStripButton_Click(object sender, EventArgs e)
        {
            // Graph 4 zoom guard, index 3. A count of 0 ignores the click, and any positive count
            // lets it flip the flag.
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (Global.GraphXZoomEnable[3] == false)
                    Global.GraphXZoomEnable[3] = true;
                else
                    Global.GraphXZoomEnable[3] = false;
            }
        }
        /// <summary>
        /// Applies graph 1's zoom flag. The bool switch does the same as the if/else in the pan
        /// handlers, with the roles of PanX and ZoomX swapped.
        /// </summary>
        private void ZoomX1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // As with pan, the button mirrors the stored flag, so a click that did not toggle
                // it leaves the button at the stored state.
                ZoomX1ToolStripButton.Checked = Global.GraphXZoomEnable[0];
                //-------------------------------------------------------------
                switch (Global.GraphXZoomEnable[0])
                {
                    // Zoom on: both X cursors and their widgets are turned off, ZoomX becomes the
                    // only default interaction mode, and pan is cleared.
                    case true:
                        // Primary cursor flag cleared first, so the button and widget visibility
                        // below can be copied from it.
                        Global.GraphPriXCursorEnable[0] = false;
                        PriXCursor1ToolStripButton.Checked = Global.GraphPriXCursorEnable[0];
                        //-----------------------------------------------------
                        X1Cursor1.Visible = false;
                        PriCursorValue1Label.Visible = Global.GraphPriXCursorEnable[0];
                        PriCursorValue1TextBox.Visible = Global.GraphPriXCursorEnable[0];
                        PriCursorChannel1ComboBox.Visible = Global.GraphPriXCursorEnable[0];
                        //-----------------------------------------------------
                        Global.GraphSecXCursorEnable[0] = false;
                        // Secondary cursor button follows its cleared flag; the cursor and its
                        // three widgets are hidden next.
                        SecXCursor1ToolStripButton.Checked = Global.GraphSecXCursorEnable[0];
                        //-----------------------------------------------------
                        X1Cursor2.Visible = false;
                        SecCursorValue1Label.Visible = Global.GraphSecXCursorEnable[0];
                        SecCursorValue1TextBox.Visible = Global.GraphSecXCursorEnable[0];
                        SecCursorChannel1ComboBox.Visible = Global.GraphSecXCursorEnable[0];
                        //-----------------------------------------------------
                        waveformGraph1.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        //-----------------------------------------------------
                        Global.GraphXPanEnable[0] = false;
                        // Zoom on forces pan off in both the flag and the button, the mirror image
                        // of the pan handler unchecking zoom.
                        PanX1ToolStripButton.Checked = Global.GraphXPanEnable[0];
                        break;
                    // Zoom off: only the ZoomX bit is removed, so pan and cursor settings are left
                    // as they are.
                    case false:
                        // &= ~ZoomX keeps any other bits of waveformGraph1's default mode; a mode
                        // of ZoomX alone ends up with no bits set.
                        waveformGraph1.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        break;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Same caption choice by Global.Languare as in the pan handlers.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked synchronously with true, then with false.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 2 version of the zoom MouseUp logic, on index 1 and waveformGraph2.
        /// </summary>
        private void ZoomX2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // Button state is copied from GraphXZoomEnable[1].
                ZoomX2ToolStripButton.Checked = Global.GraphXZoomEnable[1];
                //-------------------------------------------------------------
                switch (Global.GraphXZoomEnable[1])
                {
                    // Zoom on graph 2 disables both cursors, sets ZoomX as the sole default mode
                    // and clears pan.
                    case true:
                        Global.GraphPriXCursorEnable[1] = false;
                        PriXCursor2ToolStripButton.Checked = Global.GraphPriXCursorEnable[1];
                        //-----------------------------------------------------
                        X2Cursor1.Visible = false;
                        PriCursorValue2Label.Visible = Global.GraphPriXCursorEnable[1];
                        PriCursorValue2TextBox.Visible = Global.GraphPriXCursorEnable[1];
                        PriCursorChannel2ComboBox.Visible = Global.GraphPriXCursorEnable[1];
                        //-----------------------------------------------------
                        Global.GraphSecXCursorEnable[1] = false;
                        SecXCursor2ToolStripButton.Checked = Global.GraphSecXCursorEnable[1];
                        //-----------------------------------------------------
                        X2Cursor2.Visible = false;
                        SecCursorValue2Label.Visible = Global.GraphSecXCursorEnable[1];
                        SecCursorValue2TextBox.Visible = Global.GraphSecXCursorEnable[1];
                        SecCursorChannel2ComboBox.Visible = Global.GraphSecXCursorEnable[1];
                        //-----------------------------------------------------
                        waveformGraph2.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        //-----------------------------------------------------
                        Global.GraphXPanEnable[1] = false;
                        // Pan on graph 2 is cleared in both the flag and the button, so only zoom
                        // remains active.
                        PanX2ToolStripButton.Checked = Global.GraphXPanEnable[1];
                        break;
                    case false:
                        // Removes just the ZoomX bit from waveformGraph2's default mode.
                        waveformGraph2.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        break;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Localized caption selection, same as above.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The FormTopMost pair runs after the message box returns.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 3 version of the zoom MouseUp logic, on index 2 and waveformGraph3.
        /// </summary>
        private void ZoomX3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // Mirrors GraphXZoomEnable[2] onto the button.
                ZoomX3ToolStripButton.Checked = Global.GraphXZoomEnable[2];
                //-------------------------------------------------------------
                switch (Global.GraphXZoomEnable[2])
                {
                    // Zoom on graph 3 hides the X3 cursors and their widgets, sets the mode to
                    // ZoomX alone and turns pan off.
                    case true:
                        Global.GraphPriXCursorEnable[2] = false;
                        PriXCursor3ToolStripButton.Checked = Global.GraphPriXCursorEnable[2];
                        //-----------------------------------------------------
                        X3Cursor1.Visible = false;
                        PriCursorValue3Label.Visible = Global.GraphPriXCursorEnable[2];
                        PriCursorValue3TextBox.Visible = Global.GraphPriXCursorEnable[2];
                        PriCursorChannel3ComboBox.Visible = Global.GraphPriXCursorEnable[2];
                        //-----------------------------------------------------
                        Global.GraphSecXCursorEnable[2] = false;
                        SecXCursor3ToolStripButton.Checked = Global.GraphSecXCursorEnable[2];
                        //-----------------------------------------------------
                        X3Cursor2.Visible = false;
                        SecCursorValue3Label.Visible = Global.GraphSecXCursorEnable[2];
                        SecCursorValue3TextBox.Visible = Global.GraphSecXCursorEnable[2];
                        SecCursorChannel3ComboBox.Visible = Global.GraphSecXCursorEnable[2];
                        //-----------------------------------------------------
                        waveformGraph3.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        //-----------------------------------------------------
                        Global.GraphXPanEnable[2] = false;
                        // Pan flag and button for graph 3 are cleared together, so they cannot
                        // disagree.
                        PanX3ToolStripButton.Checked = Global.GraphXPanEnable[2];
                        break;
                    case false:
                        // Only the ZoomX bit is cleared for graph 3.
                        waveformGraph3.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        break;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Title picked by Global.Languare.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        /// <summary>
        /// Graph 4 version of the zoom MouseUp logic, on index 3 and waveformGraph4.
        /// </summary>
        private void ZoomX4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            //-----------------------------------------------------------------
            try
            {
                // Button follows GraphXZoomEnable[3].
                ZoomX4ToolStripButton.Checked = Global.GraphXZoomEnable[3];
                //-------------------------------------------------------------
                switch (Global.GraphXZoomEnable[3])
                {
                    // Zoom on graph 4 disables the X4 cursors, makes ZoomX the only default mode
                    // and clears pan.
                    case true:
                        Global.GraphPriXCursorEnable[3] = false;
                        PriXCursor4ToolStripButton.Checked = Global.GraphPriXCursorEnable[3];
                        //-----------------------------------------------------
                        X4Cursor1.Visible = false;
                        PriCursorValue4Label.Visible = Global.GraphPriXCursorEnable[3];
                        PriCursorValue4TextBox.Visible = Global.GraphPriXCursorEnable[3];
                        PriCursorChannel4ComboBox.Visible = Global.GraphPriXCursorEnable[3];
                        //-----------------------------------------------------
                        Global.GraphSecXCursorEnable[3] = false;
                        SecXCursor4ToolStripButton.Checked = Global.GraphSecXCursorEnable[3];
                        //-----------------------------------------------------
                        X4Cursor2.Visible = false;
                        SecCursorValue4Label.Visible = Global.GraphSecXCursorEnable[3];
                        SecCursorValue4TextBox.Visible = Global.GraphSecXCursorEnable[3];
                        SecCursorChannel4ComboBox.Visible = Global.GraphSecXCursorEnable[3];
                        //-----------------------------------------------------
                        waveformGraph4.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        //-----------------------------------------------------
                        Global.GraphXPanEnable[3] = false;
                        // Clears graph 4's pan flag and button to match the ZoomX-only mode.
                        PanX4ToolStripButton.Checked = Global.GraphXPanEnable[3];
                        break;
                    case false:
                        // Zoom off on graph 4 removes only the ZoomX bit.
                        waveformGraph4.InteractionModeDefault &= ~NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
                        break;
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception err)
            {
                string Msg;
                // Same localized caption logic as the other handlers.
                switch (Global.Languare)
                {
                    case 1:
                        Msg = @"錯誤";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        Msg = @"错误";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        Msg = @"ERROR";
                        MessageBox.Show(err.Message, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true, then false.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        //-------------------------------------------------------------------------
        private void waveformGraph1_XAxisRangeChanged(object sender, NationalInstruments.UI.XAxisEventArgs e)
        {
            // Runs on each X-range change of graph 1. It saves the visible span to Global so it
            // can be restored, and sets the tick label format according to whether a scan is
            // running.
            try
            {
                // Counts each time this handler runs for graph 1. The increment comes before any
                // check, so it happens even if a later step throws.
                Global.GraphRefeshCount[0]++;
                //-------------------------------------------------------------
                if (Global.ScanStartFlag[0] == true)
                {
                    // While a scan is running, the span is saved and passed on only in StripChart
                    // mode. In other axis modes the saved span stays as it was, and only the label
                    // format is set.
                    if (waveformGraph1.XAxes[0].Mode == NationalInstruments.UI.AxisMode.StripChart)
                    {
                        // The range ends are kept as DateTime values, so the catch block can
                        // rebuild a Range from them.
                        Global.GraphXScaleLowScaleTime[0] = waveformGraph1.XAxes[0].Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[0] = waveformGraph1.XAxes[0].Range.MaximumDateTime;

                        // Called after both globals are written, so UpdateTrendChartXRange1
                        // receives true with the new span already stored.
                        UpdateTrendChartXRange1(true);
                    }
                    // During a scan the labels show whole seconds. The backslashes escape the
                    // colons so they print literally, as in 01:05:09.
                    waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Time, @"hh\:mm\:ss");
                }
                else
                {
                    // With no scan running, the span is saved only when the axis minimum is zero
                    // or more, so a range starting below zero does not replace the last saved
                    // values. After that, a minimum at or before DateTime.MinValue is pinned to
                    // DateTime.MinValue, keeping the maximum, and labels add milliseconds, as in
                    // 01:05:09.250.
                    if (waveformGraph1.XAxes[0].Range.Minimum >= 0)
                    {
                        // These are the same two globals the scanning branch writes, and the
                        // values the catch block falls back to.
                        Global.GraphXScaleLowScaleTime[0] = waveformGraph1.XAxes[0].Range.MinimumDateTime;
                        Global.GraphXScaleHighScaleTime[0] = waveformGraph1.XAxes[0].Range.MaximumDateTime;
                    }
                    //-------------------------------------------------------------
                    if (waveformGraph1.XAxes[0].Range.MinimumDateTime <= DateTime.MinValue)
                        waveformGraph1.XAxes[0].Range = new NationalInstruments.UI.Range(DateTime.MinValue, waveformGraph1.XAxes[0].Range.MaximumDateTime);
                    //-------------------------------------------------------------
                    waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Time, @"hh\:mm\:ss\.fff");
                }
            }
            //------------------------------------------------------------------------
            catch (System.Exception)
            {
                // If any step above throws, graph 1's X range is reset to the last span stored in
                // GraphXScaleLowScaleTime[0] and GraphXScaleHighScaleTime[0]. No message is shown,
                // unlike in the button handlers.
                waveformGraph1.XAxes[0].Range = new NationalInstruments.UI.Range(Global.GraphXScaleLowScaleTime[0], Global.GraphXScaleHighScaleTime[0]);
            }
        }
        #endregion
    }
}
