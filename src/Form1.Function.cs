/*
 * Handles the histogram tool-strip buttons for four scatter graphs, where index 0 to 3 of each
 * Global array belongs to graph 1 to 4 and its numbered controls. Click handlers only flip a pan
 * or zoom flag in Global, and only once that channel's ScanSweepTotalCount is above zero. MouseUp
 * handlers then copy a flag into the button's Checked state and rebuild the graph's interaction
 * modes from it. Turning pan or zoom on clears the other two tools' flags and buttons, and the
 * cursor handlers clear pan and zoom whatever the cursor flag holds. Each MouseUp handler catches
 * any exception, shows it in a message box captioned by Global.Languare, then invokes FormTopMost
 * with true and then false.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.Analysis.Math;
using NationalInstruments;
using NationalInstruments.UI;
using System.IO.Ports;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
           
        #region Histogram

        /// <summary>
        /// Brings histogram 2's primary X cursor in line with Global.HistogramPriXCursorEnable[1].
        /// The button, the cursor and its class and value label and text box pairs follow the flag,
        /// and cursor dragging is added or removed to match. Zoom and pan are switched off, and the
        /// cursor is moved to a fixed starting place on every release.
        /// </summary>
        private void HisPriXCursor2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                // The flag is only read here, never toggled, so Checked and all five Visible
                // properties end up agreeing with it and with each other.
                HisPriXCursor2ToolStripButton.Checked = Global.HistogramPriXCursorEnable[1];           
                HisX2Cursor1.Visible = Global.HistogramPriXCursorEnable[1]; 
                HisPriCursorClass2Label.Visible = Global.HistogramPriXCursorEnable[1]; 
                HisPriCursorClass2TextBox.Visible = Global.HistogramPriXCursorEnable[1]; 
                HisPriCursorValue2Label.Visible = Global.HistogramPriXCursorEnable[1]; 
                HisPriCursorValue2TextBox.Visible = Global.HistogramPriXCursorEnable[1];
                
                if (Global.HistogramPriXCursorEnable[1])
                {
                    // OR adds DragCursor and keeps every other interaction bit already set on the
                    // graph.
                    scatterGraph2.InteractionMode = scatterGraph2.InteractionMode | GraphInteractionModes.DragCursor;
                }
                else
                {
                    // AND with the complement clears only the DragCursor bit; any other bits are
                    // left as they were, and clearing an unset bit changes nothing.
                    scatterGraph2.InteractionMode = scatterGraph2.InteractionMode & (~GraphInteractionModes.DragCursor);
                }


                // Zoom and pan are turned off even when the cursor is being hidden, so after this
                // handler histogram 2 has neither tool active in Global or on its buttons.
                Global.HistogramXZoomEnable[1] = false;
                HisZoomX2ToolStripButton.Checked = Global.HistogramXZoomEnable[1];

                // The graph's default mode must lose ZoomX as well as the flag, otherwise a plain
                // drag on the plot would still zoom while the button shows zoom as off.
                scatterGraph2.InteractionModeDefault = scatterGraph2.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);

                Global.HistogramXPanEnable[1] = false;
                HisPanX2ToolStripButton.Checked = Global.HistogramXPanEnable[1];

                // Same as for ZoomX: only the PanXY bit of the default mode is cleared, so the
                // graph stops panning in step with the cleared flag and unchecked button.
                scatterGraph2.InteractionModeDefault = scatterGraph2.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);

                // Puts the cursor two bin widths right of the axis minimum, e.g. minimum 10 and
                // bin width 0.5 give 11.0; the move happens whether the cursor is being shown or
                // hidden.
                HisX2Cursor1.XPosition = HistogramXAxis2.Range.Minimum + Global.HistogramBinsWidth[1] * 2;

            }
            catch (Exception ex)
            {

                // Caption language follows Global.Languare: 0 gives English, 1 traditional
                // Chinese, 2 simplified Chinese, and any other value falls back to English. The
                // message text is always the exception's own message.
                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                // FormTopMost is invoked with true and then with false, so the last call it
                // receives always passes false. Invoke runs the delegate synchronously, and
                // MessageBox.Show has already returned before these calls.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same sequence as the histogram 2 cursor handler, applied to histogram 3 through index 2
        /// of every Global array and the controls numbered 3. It reads the cursor flag, shows or
        /// hides the cursor and its fields, adds or removes dragging, switches off zoom and pan,
        /// and resets the cursor's position.
        /// </summary>
        private void HisPriXCursor3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                // As with the other graphs, every visibility setting copies the same flag, so a
                // change to which controls belong to the cursor must be made on every one of these
                // lines.
                HisPriXCursor3ToolStripButton.Checked = Global.HistogramPriXCursorEnable[2];           
                HisX3Cursor1.Visible = Global.HistogramPriXCursorEnable[2]; 
                HisPriCursorClass3Label.Visible = Global.HistogramPriXCursorEnable[2]; 
                HisPriCursorClass3TextBox.Visible = Global.HistogramPriXCursorEnable[2]; 
                HisPriCursorValue3Label.Visible = Global.HistogramPriXCursorEnable[2]; 
                HisPriCursorValue3TextBox.Visible = Global.HistogramPriXCursorEnable[2];
                
                // DragCursor is set or cleared as a single bit, leaving scatterGraph3's other
                // interaction bits alone.
                if (Global.HistogramPriXCursorEnable[2])
                {
                    scatterGraph3.InteractionMode = scatterGraph3.InteractionMode | GraphInteractionModes.DragCursor;
                }
                else
                {
                    scatterGraph3.InteractionMode = scatterGraph3.InteractionMode & (~GraphInteractionModes.DragCursor);
                }


                // Zoom and pan for histogram 3 are cleared in both Global and on their buttons,
                // regardless of whether the cursor is being turned on or off.
                Global.HistogramXZoomEnable[2] = false;
                HisZoomX3ToolStripButton.Checked = Global.HistogramXZoomEnable[2];

                scatterGraph3.InteractionModeDefault = scatterGraph3.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);

                Global.HistogramXPanEnable[2] = false;
                HisPanX3ToolStripButton.Checked = Global.HistogramXPanEnable[2];

                scatterGraph3.InteractionModeDefault = scatterGraph3.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);

                // Uses histogram 3's own axis and HistogramBinsWidth[2]; e.g. minimum 0 and bin
                // width 2 place the cursor at 4.
                HisX3Cursor1.XPosition = HistogramXAxis3.Range.Minimum + Global.HistogramBinsWidth[2] * 2;

            }
            catch (Exception ex)
            {

                // Same caption choice by Global.Languare as the other handlers; only values 0, 1
                // and 2 have their own captions.
                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same sequence as the histogram 2 and 3 cursor handlers, applied to histogram 4 through
        /// index 3 of every Global array and the controls numbered 4.
        /// </summary>
        private void HisPriXCursor4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                HisPriXCursor4ToolStripButton.Checked = Global.HistogramPriXCursorEnable[3];           
                HisX4Cursor1.Visible = Global.HistogramPriXCursorEnable[3]; 
                HisPriCursorClass4Label.Visible = Global.HistogramPriXCursorEnable[3]; 
                HisPriCursorClass4TextBox.Visible = Global.HistogramPriXCursorEnable[3]; 
                HisPriCursorValue4Label.Visible = Global.HistogramPriXCursorEnable[3]; 
                HisPriCursorValue4TextBox.Visible = Global.HistogramPriXCursorEnable[3];
                
                // A true flag adds the DragCursor bit to scatterGraph4; a false flag removes just
                // that bit.
                if (Global.HistogramPriXCursorEnable[3])
                {
                    scatterGraph4.InteractionMode = scatterGraph4.InteractionMode | GraphInteractionModes.DragCursor;
                }
                else
                {
                    scatterGraph4.InteractionMode = scatterGraph4.InteractionMode & (~GraphInteractionModes.DragCursor);
                }


                // Zoom and pan for histogram 4 are switched off here on every release, matching
                // the other cursor handlers.
                Global.HistogramXZoomEnable[3] = false;
                HisZoomX4ToolStripButton.Checked = Global.HistogramXZoomEnable[3];

                scatterGraph4.InteractionModeDefault = scatterGraph4.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);

                Global.HistogramXPanEnable[3] = false;
                HisPanX4ToolStripButton.Checked = Global.HistogramXPanEnable[3];

                scatterGraph4.InteractionModeDefault = scatterGraph4.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);

                // Two bin widths right of HistogramXAxis4's minimum; e.g. minimum -5 and bin width
                // 1.5 give -2.0.
                HisX4Cursor1.XPosition = HistogramXAxis4.Range.Minimum + Global.HistogramBinsWidth[3] * 2;

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Toggles histogram 1's pan flag, but only after at least one sweep, as
        /// ScanSweepTotalCount[0] must be above zero. Only the Global flag changes here; the
        /// button's Checked state and the graph's default mode are set from this flag by the
        /// MouseUp handler.
        /// </summary>
        private void HisPanX1ToolStripButton_Click(object sender, EventArgs e)
        {
            // With a count of zero the flag keeps its old value, so the MouseUp handler simply
            // re-applies the unchanged state.
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                if (!Global.HistogramXPanEnable[0])
                {
                    Global.HistogramXPanEnable[0] = true;
                }
                else
                {
                    Global.HistogramXPanEnable[0] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for histogram 2, gated on ScanSweepTotalCount[1] and flipping
        /// HistogramXPanEnable[1].
        /// </summary>
        private void HisPanX2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (!Global.HistogramXPanEnable[1])
                {
                    Global.HistogramXPanEnable[1] = true;
                }
                else
                {
                    Global.HistogramXPanEnable[1] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for histogram 3, gated on ScanSweepTotalCount[2] and flipping
        /// HistogramXPanEnable[2].
        /// </summary>
        private void HisPanX3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (!Global.HistogramXPanEnable[2])
                {
                    Global.HistogramXPanEnable[2] = true;
                }
                else
                {
                    Global.HistogramXPanEnable[2] = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for histogram 4, gated on ScanSweepTotalCount[3] and flipping
        /// HistogramXPanEnable[3].
        /// </summary>
        private void HisPanX4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (!Global.HistogramXPanEnable[3])
                {
                    Global.HistogramXPanEnable[3] = true;
                }
                else
                {
                    Global.HistogramXPanEnable[3] = false;
                }
            }
        }

        /// <summary>
        /// Applies histogram 1's pan flag to the UI. When pan is on it turns off the cursor and
        /// zoom and makes PanXY the graph's whole default interaction. When pan is off it removes
        /// only the PanXY bit.
        /// </summary>
        private void HisPanX1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                // Checked is taken from the flag rather than from the button's own state, so a
                // click that did not change the flag, such as one before any sweep, leaves the
                // button matching the unchanged flag.
                HisPanX1ToolStripButton.Checked = Global.HistogramXPanEnable[0];
                if (HisPanX1ToolStripButton.Checked)
                {
                    // Pan excludes the cursor: its flag and button are cleared and the cursor
                    // itself is hidden.
                    Global.HistogramPriXCursorEnable[0] = false;
                    HisPriXCursor1ToolStripButton.Checked = Global.HistogramPriXCursorEnable[0];           
                    HisX1Cursor1.Visible = false;      
                    // Plain assignment replaces the whole default mode, dropping ZoomX or any
                    // other default bit at once; e.g. a default of ZoomX becomes just PanXY.
                    scatterGraph1.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
                    Global.HistogramXZoomEnable[0] = false;
                    HisZoomX1ToolStripButton.Checked = Global.HistogramXZoomEnable[0];  
                }
                else
                {
                    // Only PanXY is cleared here, so any other default bit stays in place.
                    scatterGraph1.InteractionModeDefault = scatterGraph1.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same pan handling for histogram 2 through index 1 and scatterGraph2.
        /// </summary>
        private void HisPanX2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisPanX2ToolStripButton.Checked = Global.HistogramXPanEnable[1];
                if (HisPanX2ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[1] = false;
                    HisPriXCursor2ToolStripButton.Checked = Global.HistogramPriXCursorEnable[1];           
                    HisX2Cursor1.Visible = false;      
                    // Assigning PanXY outright also removes ZoomX from scatterGraph2's default
                    // mode, matching the zoom flag cleared next.
                    scatterGraph2.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
                    Global.HistogramXZoomEnable[1] = false;
                    HisZoomX2ToolStripButton.Checked = Global.HistogramXZoomEnable[1];  
                }
                else
                {
                    scatterGraph2.InteractionModeDefault = scatterGraph2.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same pan handling for histogram 3 through index 2 and scatterGraph3.
        /// </summary>
        private void HisPanX3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisPanX3ToolStripButton.Checked = Global.HistogramXPanEnable[2];
                if (HisPanX3ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[2] = false;
                    HisPriXCursor3ToolStripButton.Checked = Global.HistogramPriXCursorEnable[2];           
                    HisX3Cursor1.Visible = false;      
                    // Whole-value assignment, so scatterGraph3's default mode becomes exactly
                    // PanXY.
                    scatterGraph3.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
                    Global.HistogramXZoomEnable[2] = false;
                    HisZoomX3ToolStripButton.Checked = Global.HistogramXZoomEnable[2];  
                }
                else
                {
                    scatterGraph3.InteractionModeDefault = scatterGraph3.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same pan handling for histogram 4 through index 3 and scatterGraph4.
        /// </summary>
        private void HisPanX4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisPanX4ToolStripButton.Checked = Global.HistogramXPanEnable[3];
                if (HisPanX4ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[3] = false;
                    HisPriXCursor4ToolStripButton.Checked = Global.HistogramPriXCursorEnable[3];           
                    HisX4Cursor1.Visible = false;      
                    // Whole-value assignment, so scatterGraph4's default mode becomes exactly
                    // PanXY.
                    scatterGraph4.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
                    Global.HistogramXZoomEnable[3] = false;
                    HisZoomX4ToolStripButton.Checked = Global.HistogramXZoomEnable[3];  
                }
                else
                {
                    scatterGraph4.InteractionModeDefault = scatterGraph4.InteractionModeDefault & (~GraphDefaultInteractionMode.PanXY);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Toggles histogram 1's zoom flag only once ScanSweepTotalCount[0] is above zero; the
        /// MouseUp handler turns the flag into the button state and graph mode.
        /// </summary>
        private void HisZoomX1ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                if (!Global.HistogramXZoomEnable[0])
                {
                    Global.HistogramXZoomEnable[0] = true;
                }
                else
                {
                    Global.HistogramXZoomEnable[0] = false;
                }
            }
        }

        /// <summary>
        /// Same zoom toggle for histogram 2 on HistogramXZoomEnable[1], gated on
        /// ScanSweepTotalCount[1].
        /// </summary>
        private void HisZoomX2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (!Global.HistogramXZoomEnable[1])
                {
                    Global.HistogramXZoomEnable[1] = true;
                }
                else
                {
                    Global.HistogramXZoomEnable[1] = false;
                }
            }
        }

        /// <summary>
        /// Same zoom toggle for histogram 3 on HistogramXZoomEnable[2], gated on
        /// ScanSweepTotalCount[2].
        /// </summary>
        private void HisZoomX3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (!Global.HistogramXZoomEnable[2])
                {
                    Global.HistogramXZoomEnable[2] = true;
                }
                else
                {
                    Global.HistogramXZoomEnable[2] = false;
                }
            }
        }

        /// <summary>
        /// Same zoom toggle for histogram 4 on HistogramXZoomEnable[3], gated on
        /// ScanSweepTotalCount[3].
        /// </summary>
        private void HisZoomX4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (!Global.HistogramXZoomEnable[3])
                {
                    Global.HistogramXZoomEnable[3] = true;
                }
                else
                {
                    Global.HistogramXZoomEnable[3] = false;
                }
            }
        }

        /// <summary>
        /// Applies histogram 1's zoom flag: when on, the cursor and pan are switched off and ZoomX
        /// becomes the graph's whole default interaction; when off, only the ZoomX bit is removed.
        /// </summary>
        private void HisZoomX1ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisZoomX1ToolStripButton.Checked = Global.HistogramXZoomEnable[0];
                if (HisZoomX1ToolStripButton.Checked)
                {
                    // Zoom excludes the cursor the same way pan does: flag, button and cursor
                    // visibility are all cleared.
                    Global.HistogramPriXCursorEnable[0] = false;
                    HisPriXCursor1ToolStripButton.Checked = Global.HistogramPriXCursorEnable[0];           
                    HisX1Cursor1.Visible = false;      
                    // Whole-value assignment replaces any PanXY default with ZoomX, in step with
                    // the pan flag cleared just after.
                    scatterGraph1.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
                    Global.HistogramXPanEnable[0] = false;
                    HisPanX1ToolStripButton.Checked = Global.HistogramXPanEnable[0];  
                }
                else
                {
                    // Clears only ZoomX, so any other default bit remains.
                    scatterGraph1.InteractionModeDefault = scatterGraph1.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same zoom handling for histogram 2 through index 1 and scatterGraph2.
        /// </summary>
        private void HisZoomX2ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisZoomX2ToolStripButton.Checked = Global.HistogramXZoomEnable[1];
                if (HisZoomX2ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[1] = false;
                    HisPriXCursor2ToolStripButton.Checked = Global.HistogramPriXCursorEnable[1];           
                    HisX2Cursor1.Visible = false;      
                    scatterGraph2.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
                    Global.HistogramXPanEnable[1] = false;
                    HisPanX2ToolStripButton.Checked = Global.HistogramXPanEnable[1];  
                }
                else
                {
                    scatterGraph2.InteractionModeDefault = scatterGraph2.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same zoom handling for histogram 3 through index 2 and scatterGraph3.
        /// </summary>
        private void HisZoomX3ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisZoomX3ToolStripButton.Checked = Global.HistogramXZoomEnable[2];
                if (HisZoomX3ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[2] = false;
                    HisPriXCursor3ToolStripButton.Checked = Global.HistogramPriXCursorEnable[2];           
                    HisX3Cursor1.Visible = false;      
                    scatterGraph3.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
                    Global.HistogramXPanEnable[2] = false;
                    HisPanX3ToolStripButton.Checked = Global.HistogramXPanEnable[2];  
                }
                else
                {
                    scatterGraph3.InteractionModeDefault = scatterGraph3.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same zoom handling for histogram 4 through index 3 and scatterGraph4.
        /// </summary>
        private void HisZoomX4ToolStripButton_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                HisZoomX4ToolStripButton.Checked = Global.HistogramXZoomEnable[3];
                if (HisZoomX4ToolStripButton.Checked)
                {
                    Global.HistogramPriXCursorEnable[3] = false;
                    HisPriXCursor4ToolStripButton.Checked = Global.HistogramPriXCursorEnable[3];           
                    HisX4Cursor1.Visible = false;      
                    scatterGraph4.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
                    Global.HistogramXPanEnable[3] = false;
                    HisPanX4ToolStripButton.Checked = Global.HistogramXPanEnable[3];  
                }
                else
                {
                    scatterGraph4.InteractionModeDefault = scatterGraph4.InteractionModeDefault & (~GraphDefaultInteractionMode.ZoomX);
                }

            }
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); //误
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); //誤
                        break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Resets histogram 1's view only after at least one sweep, calling UpdateHistogramXRange1
        /// first and HistogramViewToolClear1 second, both with true. With a count of zero the click
        /// does nothing.
        /// </summary>
        private void HisZoomOut1ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                UpdateHistogramXRange1(true);
                HistogramViewToolClear1(true);
            }
        }

        #endregion Histogram

    }
}
