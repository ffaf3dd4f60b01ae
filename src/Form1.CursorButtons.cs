/*
 * Applies the enable flags of one graph's primary or secondary X cursor to that graph and its
 * toolbar when a cursor toolbar button is released, and toggles the secondary-cursor flags on
 * click. Each handler belongs to one of four graphs, and graph n uses index n-1 in the shared
 * Global arrays. The Click handlers here flip Global.GraphSecXCursorEnable only when that graph's
 * sweep count is above zero. The MouseUp handlers never write a cursor flag; they only read it and
 * from it set the button check state, the cursor and readout visibility, the cursor's plot and
 * position, and the graph's interaction modes. Turning either cursor on clears that graph's zoom
 * and pan flags, and an enabled cursor gets its readout refreshed through Invoke.
 */
using System;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles release of the graph-2 primary cursor button by copying
        /// Global.GraphPriXCursorEnable[1] onto the button, cursor X2Cursor1 and its value label,
        /// text box and channel combo box, so all of them show the same on/off state after this
        /// runs.
        /// </summary>
        private void PriXCursor2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PriXCursor2ToolStripButton.Checked = Global.GraphPriXCursorEnable[1];
                X2Cursor1.Visible = Global.GraphPriXCursorEnable[1];
                // The cursor is bound to the plot chosen by GraphPriXCursorChannelIndex[1] even
                // when the cursor is being hidden; if this lookup throws, control jumps to the
                // catch block and every later step is skipped.
                X2Cursor1.Plot = waveformGraph2.Plots[Global.GraphPriXCursorChannelIndex[1]];
                PriCursorValue2Label.Visible = Global.GraphPriXCursorEnable[1];
                PriCursorValue2TextBox.Visible = Global.GraphPriXCursorEnable[1];
                PriCursorChannel2ComboBox.Visible = Global.GraphPriXCursorEnable[1];
                // Places the cursor (10 * 1) + 1 = 11 units right of the X axis minimum: with a
                // range starting at 0 the cursor lands at X = 11, and at 250 it lands at 261. This
                // runs on every release, so a cursor the user had moved is put back.
                X2Cursor1.XPosition = (waveformGraph2.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                // PointEditing stays on while either cursor of graph 2 is enabled, because both
                // flags are read here; turning the primary cursor off therefore keeps the
                // secondary one draggable.
                if ((Global.GraphPriXCursorEnable[1]) || (Global.GraphSecXCursorEnable[1]))
                {
                    // Enabling cursor editing switches zoom and pan off: the shared flags are
                    // cleared, their toolbar buttons are unchecked, and WaveformZoom and
                    // WaveformScrollZoom are masked out of the default mode with &= ~, which
                    // leaves every other default bit as it was.
                    waveformGraph2.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[1] = false;
                    ZoomX2ToolStripButton.Checked = Global.GraphXZoomEnable[1];
                    waveformGraph2.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[1] = false;
                    PanX2ToolStripButton.Checked = Global.GraphXPanEnable[1];
                    waveformGraph2.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    // With both cursors off, only PointEditing is removed; the zoom and pan flags,
                    // buttons and default modes stay as they were.
                    waveformGraph2.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                // The readout refresh runs only for an enabled cursor; Control.Invoke runs
                // UpdatePriCursorValue2 on the form's thread with the argument true and waits for
                // it to finish.
                if (Global.GraphPriXCursorEnable[1])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue2), true);
                }
            }
            catch (Exception Ex)
            {
                // Errors go to a message box showing the exception's own message. Its caption is
                // picked by Global.Languare: the values 1 and 2 each have their own caption, and
                // any other value gets the English one.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked twice, first with true and then with false, so the last
                // value it receives is false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same steps as the graph-2 handler for waveformGraph3, cursor X3Cursor1 and index 2 of
        /// every Global array. A change made to one of these handlers has to be copied into each of
        /// the others to keep the four graphs alike.
        /// </summary>
        private void PriXCursor3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PriXCursor3ToolStripButton.Checked = Global.GraphPriXCursorEnable[2];
                X3Cursor1.Visible = Global.GraphPriXCursorEnable[2];
                X3Cursor1.Plot = waveformGraph3.Plots[Global.GraphPriXCursorChannelIndex[2]];
                PriCursorValue3Label.Visible = Global.GraphPriXCursorEnable[2];
                PriCursorValue3TextBox.Visible = Global.GraphPriXCursorEnable[2];
                PriCursorChannel3ComboBox.Visible = Global.GraphPriXCursorEnable[2];
                // Range.Minimum + 11 again. For an axis from -5 to 5 this gives 6, inside the
                // range, but for any axis spanning fewer than 11 units the computed position is
                // beyond Range.Maximum.
                X3Cursor1.XPosition = (waveformGraph3.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                // Both enable arrays are read at index 2 here, so graph 3's editing mode depends
                // only on graph 3's two cursors.
                if ((Global.GraphPriXCursorEnable[2]) || (Global.GraphSecXCursorEnable[2]))
                {
                    waveformGraph3.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[2] = false;
                    ZoomX3ToolStripButton.Checked = Global.GraphXZoomEnable[2];
                    waveformGraph3.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[2] = false;
                    PanX3ToolStripButton.Checked = Global.GraphXPanEnable[2];
                    waveformGraph3.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph3.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                if (Global.GraphPriXCursorEnable[2])
                {
                    // Each handler calls the updater whose digit matches its graph, here
                    // UpdatePriCursorValue3 for graph 3.
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue3), true);
                }
            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph-4 copy using waveformGraph4, X4Cursor1 and index 3. Since index 3 is the fourth
        /// slot, every Global array read here needs at least four elements.
        /// </summary>
        private void PriXCursor4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                PriXCursor4ToolStripButton.Checked = Global.GraphPriXCursorEnable[3];
                X4Cursor1.Visible = Global.GraphPriXCursorEnable[3];
                X4Cursor1.Plot = waveformGraph4.Plots[Global.GraphPriXCursorChannelIndex[3]];
                PriCursorValue4Label.Visible = Global.GraphPriXCursorEnable[3];
                PriCursorValue4TextBox.Visible = Global.GraphPriXCursorEnable[3];
                PriCursorChannel4ComboBox.Visible = Global.GraphPriXCursorEnable[3];
                X4Cursor1.XPosition = (waveformGraph4.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                if ((Global.GraphPriXCursorEnable[3]) || (Global.GraphSecXCursorEnable[3]))
                {
                    waveformGraph4.InteractionMode |= GraphInteractionModes.PointEditing;
                    // Only graph 4's zoom and pan are cleared; the flags at indexes 0 to 2 for the
                    // other graphs are untouched.
                    Global.GraphXZoomEnable[3] = false;
                    ZoomX4ToolStripButton.Checked = Global.GraphXZoomEnable[3];
                    waveformGraph4.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[3] = false;
                    PanX4ToolStripButton.Checked = Global.GraphXPanEnable[3];
                    waveformGraph4.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph4.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                if (Global.GraphPriXCursorEnable[3])
                {
                    this.Invoke(new UpdatePriCursorValueHandler(UpdatePriCursorValue4), true);
                }
            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Toggles graph 1's secondary-cursor flag only when Global.ScanSweepTotalCount[0] is above
        /// zero. With a count of 0 the click changes nothing, and
        /// SecXCursor1ToolStripButton_MouseUp then reads the unchanged flag.
        /// </summary>
        private void SecXCursor1ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                // Example: with the flag false and a count of 3 a click makes it true, and a
                // second click makes it false again.
                if (!Global.GraphSecXCursorEnable[0])
                {
                    Global.GraphSecXCursorEnable[0] = true;
                }
                else
                {
                    Global.GraphSecXCursorEnable[0] = false;
                }
            }
        }

        /// <summary>
        /// Graph-2 version of the toggle; since the test is &gt; 0, a negative count is treated
        /// like zero.
        /// </summary>
        private void SecXCursor2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (!Global.GraphSecXCursorEnable[1])
                {
                    Global.GraphSecXCursorEnable[1] = true;
                }
                else
                {
                    Global.GraphSecXCursorEnable[1] = false;
                }
            }
        }

        /// <summary>
        /// Graph-3 version, reading index 2 of both arrays.
        /// </summary>
        private void SecXCursor3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (!Global.GraphSecXCursorEnable[2])
                {
                    Global.GraphSecXCursorEnable[2] = true;
                }
                else
                {
                    Global.GraphSecXCursorEnable[2] = false;
                }
            }
        }

        /// <summary>
        /// Graph-4 version, using index 3.
        /// </summary>
        private void SecXCursor4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (!Global.GraphSecXCursorEnable[3])
                {
                    Global.GraphSecXCursorEnable[3] = true;
                }
                else
                {
                    Global.GraphSecXCursorEnable[3] = false;
                }
            }
        }

        /// <summary>
        /// Secondary-cursor counterpart of the primary handlers for waveformGraph1. It drives
        /// X1Cursor2 and the Sec* readout controls from GraphSecXCursorEnable[0] and
        /// GraphSecXCursorChannelIndex[0], so the two cursors of one graph can sit on different
        /// plots.
        /// </summary>
        private void SecXCursor1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SecXCursor1ToolStripButton.Checked = Global.GraphSecXCursorEnable[0];
                X1Cursor2.Visible = Global.GraphSecXCursorEnable[0];
                // Uses the secondary channel index, which is kept apart from the primary one.
                X1Cursor2.Plot = waveformGraph1.Plots[Global.GraphSecXCursorChannelIndex[0]];
                SecCursorValue1Label.Visible = Global.GraphSecXCursorEnable[0];
                SecCursorValue1TextBox.Visible = Global.GraphSecXCursorEnable[0];
                SecCursorChannel1ComboBox.Visible = Global.GraphSecXCursorEnable[0];
                // Both cursors of a graph are placed at the same X, Range.Minimum + 11, so with
                // both enabled they overlap until one is dragged.
                X1Cursor2.XPosition = (waveformGraph1.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                // The same OR of both flags as in the primary handlers, so the resulting
                // interaction mode depends only on the flags and not on which of the two buttons
                // was released.
                if ((Global.GraphPriXCursorEnable[0]) || (Global.GraphSecXCursorEnable[0]))
                {
                    waveformGraph1.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[0] = false;
                    ZoomX1ToolStripButton.Checked = Global.GraphXZoomEnable[0];
                    waveformGraph1.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[0] = false;
                    PanX1ToolStripButton.Checked = Global.GraphXPanEnable[0];
                    waveformGraph1.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph1.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                // Only the secondary readout is refreshed, through UpdateSecCursorValue1; the
                // primary readout is left as it is.
                if (Global.GraphSecXCursorEnable[0])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue1), true);
                }
            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // As in every handler here, the error path ends with FormTopMost receiving true
                // and then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph-2 secondary handler, using X2Cursor2, the SecCursor*2 controls and index 1.
        /// </summary>
        private void SecXCursor2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SecXCursor2ToolStripButton.Checked = Global.GraphSecXCursorEnable[1];
                X2Cursor2.Visible = Global.GraphSecXCursorEnable[1];
                X2Cursor2.Plot = waveformGraph2.Plots[Global.GraphSecXCursorChannelIndex[1]];
                SecCursorValue2Label.Visible = Global.GraphSecXCursorEnable[1];
                SecCursorValue2TextBox.Visible = Global.GraphSecXCursorEnable[1];
                SecCursorChannel2ComboBox.Visible = Global.GraphSecXCursorEnable[1];
                X2Cursor2.XPosition = (waveformGraph2.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                if ((Global.GraphPriXCursorEnable[1]) || (Global.GraphSecXCursorEnable[1]))
                {
                    waveformGraph2.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[1] = false;
                    ZoomX2ToolStripButton.Checked = Global.GraphXZoomEnable[1];
                    waveformGraph2.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[1] = false;
                    PanX2ToolStripButton.Checked = Global.GraphXPanEnable[1];
                    waveformGraph2.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph2.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                // Refreshes through UpdateSecCursorValue2 only when graph 2's secondary cursor is
                // on.
                if (Global.GraphSecXCursorEnable[1])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue2), true);
                }
            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph-3 secondary handler, using X3Cursor2 and index 2.
        /// </summary>
        private void SecXCursor3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SecXCursor3ToolStripButton.Checked = Global.GraphSecXCursorEnable[2];
                X3Cursor2.Visible = Global.GraphSecXCursorEnable[2];
                X3Cursor2.Plot = waveformGraph3.Plots[Global.GraphSecXCursorChannelIndex[2]];
                SecCursorValue3Label.Visible = Global.GraphSecXCursorEnable[2];
                SecCursorValue3TextBox.Visible = Global.GraphSecXCursorEnable[2];
                SecCursorChannel3ComboBox.Visible = Global.GraphSecXCursorEnable[2];
                X3Cursor2.XPosition = (waveformGraph3.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                if ((Global.GraphPriXCursorEnable[2]) || (Global.GraphSecXCursorEnable[2]))
                {
                    waveformGraph3.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[2] = false;
                    ZoomX3ToolStripButton.Checked = Global.GraphXZoomEnable[2];
                    waveformGraph3.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[2] = false;
                    PanX3ToolStripButton.Checked = Global.GraphXPanEnable[2];
                    waveformGraph3.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph3.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                // Refreshes through UpdateSecCursorValue3 only for an enabled cursor.
                if (Global.GraphSecXCursorEnable[2])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue3), true);
                }

            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Graph-4 secondary handler, using X4Cursor2 and index 3 of each Global array.
        /// </summary>
        private void SecXCursor4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SecXCursor4ToolStripButton.Checked = Global.GraphSecXCursorEnable[3];
                X4Cursor2.Visible = Global.GraphSecXCursorEnable[3];
                X4Cursor2.Plot = waveformGraph4.Plots[Global.GraphSecXCursorChannelIndex[3]];
                SecCursorValue4Label.Visible = Global.GraphSecXCursorEnable[3];
                SecCursorValue4TextBox.Visible = Global.GraphSecXCursorEnable[3];
                SecCursorChannel4ComboBox.Visible = Global.GraphSecXCursorEnable[3];
                X4Cursor2.XPosition = (waveformGraph4.XAxes[0].Range.Minimum + ((10 * 1) + 1));
                if ((Global.GraphPriXCursorEnable[3]) || (Global.GraphSecXCursorEnable[3]))
                {
                    waveformGraph4.InteractionMode |= GraphInteractionModes.PointEditing;
                    Global.GraphXZoomEnable[3] = false;
                    ZoomX4ToolStripButton.Checked = Global.GraphXZoomEnable[3];
                    waveformGraph4.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformZoom;
                    Global.GraphXPanEnable[3] = false;
                    PanX4ToolStripButton.Checked = Global.GraphXPanEnable[3];
                    waveformGraph4.InteractionModeDefault &= ~GraphDefaultInteractionMode.WaveformScrollZoom;
                }
                else
                {
                    waveformGraph4.InteractionMode &= ~GraphInteractionModes.PointEditing;
                }
                // An enabled cursor gets its readout refreshed through UpdateSecCursorValue4 with
                // the argument true.
                if (Global.GraphSecXCursorEnable[3])
                {
                    this.Invoke(new UpdateSecCursorValueHandler(UpdateSecCursorValue4), true);
                }
            }
            catch (Exception Ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
