/*
 * Resets and enables the interaction tools of four waveform graphs and four scatter-graph
 * histograms. It also enables the log-file loading group boxes and refreshes the time range shown
 * for the first trend chart. Each numbered method works on one view: index 0 to 3 in the shared
 * Global flag arrays matches suffix 1 to 4 on the controls. The clear methods write each Global
 * flag first and then copy it into the matching tool-strip button and panel controls, which keeps
 * the flags and the checked state in step. Methods with a try block catch any exception, show its
 * message in a box whose caption follows Global.Languare, and then invoke FormTopMost with true
 * and then false.
 */
using System;
using System.Windows.Forms;

using System.IO.Ports;
using System.Globalization;


using NationalInstruments.VisaNS;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using System.Data.OleDb;
using System.Data.SqlClient;


using NPOI.HSSF.UserModel;
using NPOI.HSSF.Model;
using NPOI.HSSF.Extractor;
using NPOI.SS.UserModel;
using NPOI.POIFS;


namespace DAQ_Data_Logger
{
	public partial class Form1 : Form
    {
        /// <summary>
        /// Returns graph 1 to its plain state. Pan, zoom and both X cursors are switched off in
        /// Global and on the tool strip, and both axes are put back to loose autoscale if the user
        /// had fixed them. The steps run in order with no rollback, so an exception partway through
        /// leaves the earlier steps applied and the later ones skipped. Global.GraphXPanEnable and
        /// the other flag arrays must have at least one element, or indexing throws into the catch
        /// block.
        /// </summary>
        private void GraphViewToolClear1(bool en)
        {
            try
            {
                // The flag is written before the button reads it, so the button's Checked value
                // always equals the stored flag after this pair of lines.
                Global.GraphXPanEnable[0] = false;
                PanX1ToolStripButton.Checked = Global.GraphXPanEnable[0];
                // Masks the default interaction mode with the complement of the value 6, which
                // clears the bits with values 2 and 4 and leaves every other bit as it was. For
                // example, a mode holding bits 1, 2 and 4 keeps only bit 1 here, and the next mask
                // then clears that bit too.
                waveformGraph1.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.GraphXZoomEnable[0] = false;
                ZoomX1ToolStripButton.Checked = Global.GraphXZoomEnable[0];
                // Clears only bit 1, so together with the earlier mask the bits 1, 2 and 4 are off
                // while any higher bits stay set.
                waveformGraph1.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.GraphPriXCursorEnable[0] = false;
                PriXCursor1ToolStripButton.Checked = Global.GraphPriXCursorEnable[0];
                // The cursor is hidden with a literal false, but its readout label, text box and
                // channel selector take their visibility from the flag, which was just set to
                // false.
                X1Cursor1.Visible = false;
                // Setting Visible to false on the label, value box and channel box hides the whole
                // readout for the primary cursor.
                PriCursorValue1Label.Visible = Global.GraphPriXCursorEnable[0];
                PriCursorValue1TextBox.Visible = Global.GraphPriXCursorEnable[0];
                PriCursorChannel1ComboBox.Visible = Global.GraphPriXCursorEnable[0];
                Global.GraphSecXCursorEnable[0] = false;
                SecXCursor1ToolStripButton.Checked = Global.GraphSecXCursorEnable[0];
                X1Cursor2.Visible = false;
                SecCursorValue1Label.Visible = Global.GraphSecXCursorEnable[0];
                SecCursorValue1TextBox.Visible = Global.GraphSecXCursorEnable[0];
                SecCursorChannel1ComboBox.Visible = Global.GraphSecXCursorEnable[0];
                // The axis is reset only when auto-scale is unchecked, so an axis already in an
                // automatic mode keeps that mode. An axis in AutoScaleExact with the box checked
                // is not switched to loose.
                if (GraphPriXScaleAuto1CheckBox.Checked == false)
                {
                    // XAxes[0] is the first X axis. A graph with no X axes would throw here and
                    // land in the catch block.
                    waveformGraph1.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    // Changing Checked raises the check box's CheckedChanged event, so any handler
                    // attached to it runs as part of this reset.
                    GraphPriXScaleAuto1CheckBox.Checked = true;
                    // The manual low and high limit boxes are disabled because the limits now come
                    // from autoscale and typed values would not apply.
                    GraphXScaleLowScale1TextBox.Enabled = false;
                    GraphXScaleHighScale1TextBox.Enabled = false;
                }
                if (GraphPriYScaleAuto1CheckBox.Checked == false)
                {
                    waveformGraph1.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriYScaleAuto1CheckBox.Checked = true;
                    GraphPriYScaleLowScale1TextBox.Enabled = false;
                    GraphPriYScaleHighScale1TextBox.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A value of Global.Languare other than 1 or 2 falls to the default caption, so an
                // unset or unknown value still shows a message box.
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Control.Invoke runs FormTopMost synchronously on the thread that owns the form's
                // handle, first with true and then with false, and only after the message box has
                // been closed.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same reset as for graph 1, applied to graph 2 with index 1 in the Global arrays. The
        /// Global arrays therefore need at least two elements.
        /// </summary>
        private void GraphViewToolClear2(bool en)
        {
            try
            {
                Global.GraphXPanEnable[1] = false;
                PanX2ToolStripButton.Checked = Global.GraphXPanEnable[1];
                // Clears the bits with values 2 and 4 in the second graph's default mode, and the
                // mask two lines below clears bit 1.
                waveformGraph2.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.GraphXZoomEnable[1] = false;
                ZoomX2ToolStripButton.Checked = Global.GraphXZoomEnable[1];
                waveformGraph2.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.GraphPriXCursorEnable[1] = false;
                PriXCursor2ToolStripButton.Checked = Global.GraphPriXCursorEnable[1];
                X2Cursor1.Visible = false;
                PriCursorValue2Label.Visible = Global.GraphPriXCursorEnable[1];
                PriCursorValue2TextBox.Visible = Global.GraphPriXCursorEnable[1];
                PriCursorChannel2ComboBox.Visible = Global.GraphPriXCursorEnable[1];
                Global.GraphSecXCursorEnable[1] = false;
                SecXCursor2ToolStripButton.Checked = Global.GraphSecXCursorEnable[1];
                X2Cursor2.Visible = false;
                SecCursorValue2Label.Visible = Global.GraphSecXCursorEnable[1];
                SecCursorValue2TextBox.Visible = Global.GraphSecXCursorEnable[1];
                SecCursorChannel2ComboBox.Visible = Global.GraphSecXCursorEnable[1];
                // The X axis keeps its current mode when its auto check box is already checked.
                // Only a manually scaled axis is switched back to loose autoscale and has its
                // limit boxes disabled.
                if (GraphPriXScaleAuto2CheckBox.Checked == false)
                {
                    waveformGraph2.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriXScaleAuto2CheckBox.Checked = true;
                    GraphXScaleLowScale2TextBox.Enabled = false;
                    GraphXScaleHighScale2TextBox.Enabled = false;
                }
                if (GraphPriYScaleAuto2CheckBox.Checked == false)
                {
                    waveformGraph2.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriYScaleAuto2CheckBox.Checked = true;
                    GraphPriYScaleLowScale2TextBox.Enabled = false;
                    GraphPriYScaleHighScale2TextBox.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same reset for graph 3 with index 2. It has the same order of steps and the same
        /// no-rollback behaviour on an exception.
        /// </summary>
        private void GraphViewToolClear3(bool en)
        {
            try
            {
                Global.GraphXPanEnable[2] = false;
                PanX3ToolStripButton.Checked = Global.GraphXPanEnable[2];
                waveformGraph3.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.GraphXZoomEnable[2] = false;
                ZoomX3ToolStripButton.Checked = Global.GraphXZoomEnable[2];
                waveformGraph3.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.GraphPriXCursorEnable[2] = false;
                PriXCursor3ToolStripButton.Checked = Global.GraphPriXCursorEnable[2];
                X3Cursor1.Visible = false;
                PriCursorValue3Label.Visible = Global.GraphPriXCursorEnable[2];
                PriCursorValue3TextBox.Visible = Global.GraphPriXCursorEnable[2];
                PriCursorChannel3ComboBox.Visible = Global.GraphPriXCursorEnable[2];
                Global.GraphSecXCursorEnable[2] = false;
                SecXCursor3ToolStripButton.Checked = Global.GraphSecXCursorEnable[2];
                X3Cursor2.Visible = false;
                SecCursorValue3Label.Visible = Global.GraphSecXCursorEnable[2];
                SecCursorValue3TextBox.Visible = Global.GraphSecXCursorEnable[2];
                SecCursorChannel3ComboBox.Visible = Global.GraphSecXCursorEnable[2];
                // The X and Y checks are independent, so one axis can be reset while the other is
                // left alone. For example, a fixed X range with Y on autoscale only changes the X
                // axis.
                if (GraphPriXScaleAuto3CheckBox.Checked == false)
                {
                    waveformGraph3.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriXScaleAuto3CheckBox.Checked = true;
                    GraphXScaleLowScale3TextBox.Enabled = false;
                    GraphXScaleHighScale3TextBox.Enabled = false;
                }
                if (GraphPriYScaleAuto3CheckBox.Checked == false)
                {
                    waveformGraph3.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriYScaleAuto3CheckBox.Checked = true;
                    GraphPriYScaleLowScale3TextBox.Enabled = false;
                    GraphPriYScaleHighScale3TextBox.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same reset for graph 4 with index 3. The Global flag arrays need at least four elements
        /// for this method to reach its end.
        /// </summary>
        private void GraphViewToolClear4(bool en)
        {
            try
            {
                Global.GraphXPanEnable[3] = false;
                PanX4ToolStripButton.Checked = Global.GraphXPanEnable[3];
                waveformGraph4.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.GraphXZoomEnable[3] = false;
                ZoomX4ToolStripButton.Checked = Global.GraphXZoomEnable[3];
                waveformGraph4.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.GraphPriXCursorEnable[3] = false;
                PriXCursor4ToolStripButton.Checked = Global.GraphPriXCursorEnable[3];
                X4Cursor1.Visible = false;
                PriCursorValue4Label.Visible = Global.GraphPriXCursorEnable[3];
                PriCursorValue4TextBox.Visible = Global.GraphPriXCursorEnable[3];
                PriCursorChannel4ComboBox.Visible = Global.GraphPriXCursorEnable[3];
                Global.GraphSecXCursorEnable[3] = false;
                SecXCursor4ToolStripButton.Checked = Global.GraphSecXCursorEnable[3];
                X4Cursor2.Visible = false;
                SecCursorValue4Label.Visible = Global.GraphSecXCursorEnable[3];
                SecCursorValue4TextBox.Visible = Global.GraphSecXCursorEnable[3];
                SecCursorChannel4ComboBox.Visible = Global.GraphSecXCursorEnable[3];
                if (GraphPriXScaleAuto4CheckBox.Checked == false)
                {
                    waveformGraph4.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriXScaleAuto4CheckBox.Checked = true;
                    GraphXScaleLowScale4TextBox.Enabled = false;
                    GraphXScaleHighScale4TextBox.Enabled = false;
                }
                // After this block both auto check boxes on graph 4 are checked and all four limit
                // boxes for the axes it changed are disabled.
                if (GraphPriYScaleAuto4CheckBox.Checked == false)
                {
                    waveformGraph4.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                    GraphPriYScaleAuto4CheckBox.Checked = true;
                    GraphPriYScaleLowScale4TextBox.Enabled = false;
                    GraphPriYScaleHighScale4TextBox.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Enables or disables the whole tool strip of graph 1 in one step, so every button on it
        /// follows en. The Global flags are not touched, so a flag set before disabling stays set.
        /// </summary>
        private void GraphViewToolEnable1(bool en)
        {
            GraphView1ToolStrip.Enabled = en;
        }

        private void GraphViewToolEnable2(bool en)
        {
            GraphView2ToolStrip.Enabled = en;
        }

        private void GraphViewToolEnable3(bool en)
        {
            GraphView3ToolStrip.Enabled = en;
        }

        private void GraphViewToolEnable4(bool en)
        {
            GraphView4ToolStrip.Enabled = en;
        }

        /// <summary>
        /// Turns the histogram 1 tool strip on or off as a whole. No pan, zoom or cursor state is
        /// reset here. The matching clear method does that.
        /// </summary>
        private void HistogramViewToolEnable1(bool en)
        {
            HistogramView1ToolStrip.Enabled = en;
        }

        private void HistogramViewToolEnable2(bool en)
        {
            HistogramView2ToolStrip.Enabled = en;
        }

        private void HistogramViewToolEnable3(bool en)
        {
            HistogramView3ToolStrip.Enabled = en;
        }

        private void HistogramViewToolEnable4(bool en)
        {
            HistogramView4ToolStrip.Enabled = en;
        }

        /// <summary>
        /// Returns histogram 1 to its plain state: pan, zoom and the primary X cursor are switched
        /// off in Global and on the tool strip. Unlike the graph reset, it leaves the axis scaling
        /// alone and has no secondary cursor.
        /// </summary>
        private void HistogramViewToolClear1(bool en)
        {
            try
            {
                Global.HistogramXPanEnable[0] = false;
                HisPanX1ToolStripButton.Checked = Global.HistogramXPanEnable[0];
                // Uses the same two masks as the waveform graphs on the scatter graph's default
                // mode: first the bits of value 6, then bit 1.
                scatterGraph1.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.HistogramXZoomEnable[0] = false;
                HisZoomX1ToolStripButton.Checked = Global.HistogramXZoomEnable[0];
                scatterGraph1.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.HistogramPriXCursorEnable[0] = false;
                HisPriXCursor1ToolStripButton.Checked = Global.HistogramPriXCursorEnable[0];
                // Here the cursor's visibility is copied from the flag rather than set from a
                // literal. Because the flag was just cleared, the cursor, its class readout and
                // its value readout are all hidden.
                HisX1Cursor1.Visible = Global.HistogramPriXCursorEnable[0];
                HisPriCursorClass1Label.Visible = Global.HistogramPriXCursorEnable[0];
                HisPriCursorClass1TextBox.Visible = Global.HistogramPriXCursorEnable[0];
                HisPriCursorValue1Label.Visible = Global.HistogramPriXCursorEnable[0];
                HisPriCursorValue1TextBox.Visible = Global.HistogramPriXCursorEnable[0];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Histogram 2 reset, using index 1 of the histogram flag arrays, which must hold at least
        /// two elements.
        /// </summary>
        private void HistogramViewToolClear2(bool en)
        {
            try
            {
                Global.HistogramXPanEnable[1] = false;
                HisPanX2ToolStripButton.Checked = Global.HistogramXPanEnable[1];
                scatterGraph2.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.HistogramXZoomEnable[1] = false;
                HisZoomX2ToolStripButton.Checked = Global.HistogramXZoomEnable[1];
                scatterGraph2.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.HistogramPriXCursorEnable[1] = false;
                HisPriXCursor2ToolStripButton.Checked = Global.HistogramPriXCursorEnable[1];
                // The cursor and its four readout controls are all driven by the single flag, so
                // they are either all shown or all hidden.
                HisX2Cursor1.Visible = Global.HistogramPriXCursorEnable[1];
                HisPriCursorClass2Label.Visible = Global.HistogramPriXCursorEnable[1];
                HisPriCursorClass2TextBox.Visible = Global.HistogramPriXCursorEnable[1];
                HisPriCursorValue2Label.Visible = Global.HistogramPriXCursorEnable[1];
                HisPriCursorValue2TextBox.Visible = Global.HistogramPriXCursorEnable[1];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Histogram 3 reset with index 2. The steps and the handling of an exception are the same
        /// as for the first histogram.
        /// </summary>
        private void HistogramViewToolClear3(bool en)
        {
            try
            {
                Global.HistogramXPanEnable[2] = false;
                HisPanX3ToolStripButton.Checked = Global.HistogramXPanEnable[2];
                scatterGraph3.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.HistogramXZoomEnable[2] = false;
                HisZoomX3ToolStripButton.Checked = Global.HistogramXZoomEnable[2];
                scatterGraph3.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.HistogramPriXCursorEnable[2] = false;
                HisPriXCursor3ToolStripButton.Checked = Global.HistogramPriXCursorEnable[2];
                HisX3Cursor1.Visible = Global.HistogramPriXCursorEnable[2];
                HisPriCursorClass3Label.Visible = Global.HistogramPriXCursorEnable[2];
                HisPriCursorClass3TextBox.Visible = Global.HistogramPriXCursorEnable[2];
                HisPriCursorValue3Label.Visible = Global.HistogramPriXCursorEnable[2];
                HisPriCursorValue3TextBox.Visible = Global.HistogramPriXCursorEnable[2];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Histogram 4 reset with index 3. After it returns, the pan, zoom and cursor buttons on
        /// this strip are all unchecked.
        /// </summary>
        private void HistogramViewToolClear4(bool en)
        {
            try
            {
                Global.HistogramXPanEnable[3] = false;
                HisPanX4ToolStripButton.Checked = Global.HistogramXPanEnable[3];
                scatterGraph4.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)6;
                Global.HistogramXZoomEnable[3] = false;
                HisZoomX4ToolStripButton.Checked = Global.HistogramXZoomEnable[3];
                scatterGraph4.InteractionModeDefault &= ~(NationalInstruments.UI.GraphDefaultInteractionMode)1;
                Global.HistogramPriXCursorEnable[3] = false;
                HisPriXCursor4ToolStripButton.Checked = Global.HistogramPriXCursorEnable[3];
                HisX4Cursor1.Visible = Global.HistogramPriXCursorEnable[3];
                HisPriCursorClass4Label.Visible = Global.HistogramPriXCursorEnable[3];
                HisPriCursorClass4TextBox.Visible = Global.HistogramPriXCursorEnable[3];
                HisPriCursorValue4Label.Visible = Global.HistogramPriXCursorEnable[3];
                HisPriCursorValue4TextBox.Visible = Global.HistogramPriXCursorEnable[3];
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Enables or disables both file-open group boxes of view 1 together. A disabled group box
        /// also disables every control inside it.
        /// </summary>
        private void LoadLogFileToolEnable1(bool en)
        {
            OpenFileGroupBox1.Enabled = en;
            OpenFile1GroupBox1.Enabled = en;
        }

        /// <summary>
        /// View 2 version, which sets both of its open-file group boxes from the same en.
        /// </summary>
        private void LoadLogFileToolEnable2(bool en)
        {
            OpenFileGroupBox2.Enabled = en;
            OpenFile1GroupBox2.Enabled = en;
        }

        /// <summary>
        /// View 3 version of the paired group-box switch.
        /// </summary>
        private void LoadLogFileToolEnable3(bool en)
        {
            OpenFileGroupBox3.Enabled = en;
            OpenFile1GroupBox3.Enabled = en;
        }

        /// <summary>
        /// View 4 version, which also has no try block, so an exception here goes back to the
        /// caller.
        /// </summary>
        private void LoadLogFileToolEnable4(bool en)
        {
            OpenFileGroupBox4.Enabled = en;
            OpenFile1GroupBox4.Enabled = en;
        }

        /// <summary>
        /// Refreshes the X axis label format and the low and high range boxes of graph 1 while the
        /// axis is autoscaling. Nothing changes until enough sweeps are counted or while the user
        /// has a fixed range.
        /// </summary>
        private void UpdateTrendChartXRange1(bool en)
        {
            try
            {
                // Needs more than five sweeps. For example, a count of 5 skips the update and 6
                // lets it run.
                if (Global.ScanSweepTotalCount[0] > 5)
                {
                    // Only AutoScaleExact and AutoScaleLoose pass this check. With a fixed range,
                    // the labels and the user's typed limits are left as they are.
                    if ((waveformGraph1.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleExact) || (waveformGraph1.XAxes[0].Mode == NationalInstruments.UI.AxisMode.AutoScaleLoose))
                    {
                        // With the start flag set, the tick labels show whole seconds, such as
                        // 01:02:03 for 1 h 2 min 3.456 s. Otherwise milliseconds are added, giving
                        // 01:02:03.456. The backslashes escape the colons and the dot, which
                        // custom TimeSpan format strings require.
                        if (Global.ScanStartFlag[0] == true)
                            waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new FormatString(NationalInstruments.UI.FormatStringMode.TimeSpan, "hh\\:mm\\:ss");
                        else
                            waveformGraph1.XAxes[0].MajorDivisions.LabelFormat = new FormatString(NationalInstruments.UI.FormatStringMode.TimeSpan, "hh\\:mm\\:ss\\.fff");
                        // Formats the stored low and high times with DateTimeFormat3 under the
                        // en-US culture, so the text does not change with the machine's regional
                        // settings. A new CultureInfo is created on each call.
                        GraphXScaleLowScale1TextBox.Text = Global.GraphXScaleLowScaleTime[0].ToString(DateTimeFormat3, new CultureInfo("en-US"));
                        GraphXScaleHighScale1TextBox.Text = Global.GraphXScaleHighScaleTime[0].ToString(DateTimeFormat3, new CultureInfo("en-US"));
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1://繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://简体中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default://English
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
