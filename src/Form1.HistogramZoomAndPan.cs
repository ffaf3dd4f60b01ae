/*
 * Zoom-out buttons, cursor-move readouts, and zoom and pan snapping for four histogram scatter
 * graphs, whose settings sit in shared Global arrays at index 0 to 3 for graphs 1 to 4. The zoom
 * and pan handlers take the axis range the user picked and find the bins holding its ends in the
 * HistogramCenterValueN arrays. They store the snapped limits in
 * Global.HistogramXScaleLowScale/HighScale, apply them as a fixed X range, then move the primary
 * cursor. The AfterMoveCursor handlers turn the cursor's X position into a 1-based bin number and
 * show it, with the cursor's Y value, in text boxes. Every handler catches exceptions, shows a
 * message box with a title chosen by Global.Languare, and then calls FormTopMost.
 */
namespace DAQ_Data_Logger
{
    using NationalInstruments.UI;
    using System;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Zoom-out button for graph 2, which reads index 1 of the Global arrays. It does nothing
        /// until ScanSweepTotalCount[1] is positive.
        /// </summary>
        private void HisZoomOut2ToolStripButton_Click(object sender, EventArgs e)
        {
            // With a zero (or negative) sweep count the click is ignored, so neither helper runs.
            if (Global.ScanSweepTotalCount[1] > 0L)
            {
                // The X range is updated first and the view tool cleared second, both with true.
                this.UpdateHistogramXRange2(true);
                this.HistogramViewToolClear2(true);
            }
        }

        /// <summary>
        /// Same as the graph 2 button, but for graph 3 at Global index 2.
        /// </summary>
        private void HisZoomOut3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0L)
            {
                this.UpdateHistogramXRange3(true);
                this.HistogramViewToolClear3(true);
            }
        }

        /// <summary>
        /// Same as the graph 2 button, but for graph 4 at Global index 3.
        /// </summary>
        private void HisZoomOut4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0L)
            {
                this.UpdateHistogramXRange4(true);
                this.HistogramViewToolClear4(true);
            }
        }
                
        /// <summary>
        /// Runs after cursor HisX1Cursor1 on graph 1 moves. It reports which bin the cursor X sits
        /// on (1-based) and the cursor Y, rounded, in two text boxes.
        /// </summary>
        private void scatterGraph1_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            int i = 0;
            int localIndex = 0;

            try
            {
                // Nothing is updated unless the primary X cursor is enabled for graph 1 and
                // HitogramTotalCount[0] is positive, so the text boxes keep their old values
                // otherwise.
                if (Global.HistogramPriXCursorEnable[0] && (Global.HitogramTotalCount[0] > 0))
                {
                    i = 0;

                    // Linear search over the first HistogramBinsNumber[0] centres using exact
                    // double equality. Only a cursor X that equals a stored centre exactly is
                    // matched; any other position falls through with no hit.
                    while (i < Global.HistogramBinsNumber[0])
                    {
                        if (HisX1Cursor1.XPosition == Global.HistogramCenterValue1[i])
                        {
                            // Bin numbers shown to the user start at 1. For example, centres {0,
                            // 10, 20} with the cursor at X = 20 give i = 2, so "3" is shown.
                            localIndex = i + 1;
                            break;
                        }

                        i++;
                    }
                                        
                    // If no centre matched, localIndex is still 0 and "0" is displayed. The fixed
                    // en-US culture makes the text the same whatever the machine's locale is.
                    this.HisPriCursorClass1TextBox.Text = localIndex.ToString("0", new System.Globalization.CultureInfo("en-US"));

                    // The "0" custom format rounds the Y value to a whole number with no decimals,
                    // e.g. 17.6 shows as "18".
                    this.HisPriCursorValue1TextBox.Text = HisX1Cursor1.YPosition.ToString("0", new System.Globalization.CultureInfo("en-US"));
                }
            }
            catch (Exception ex)
            {
                // The message box title follows Global.Languare: 1 and 2 pick the two Chinese
                // titles, and any other value, including 0, gets "ERROR".
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                // After the box closes, FormTopMost is called through Invoke, first with true and
                // then with false, in that order.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
           
        /// <summary>
        /// Graph 2 version of the cursor readout: cursor HisX2Cursor1, centres
        /// HistogramCenterValue2, Global index 1.
        /// </summary>
        private void scatterGraph2_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            int i = 0;
            int localIndex = 0;

            try
            {
                if (Global.HistogramPriXCursorEnable[1] && (Global.HitogramTotalCount[1] > 0))
                {
                    i = 0;

                    // Exact-equality search as for graph 1; an unmatched position leaves the class
                    // box at "0".
                    while (i < Global.HistogramBinsNumber[1])
                    {
                        if (HisX2Cursor1.XPosition == Global.HistogramCenterValue2[i])
                        {
                            localIndex = i + 1;
                            break;
                        }

                        i++;
                    }
                    
                    this.HisPriCursorClass2TextBox.Text = localIndex.ToString("0", new System.Globalization.CultureInfo("en-US"));

                    this.HisPriCursorValue2TextBox.Text = HisX2Cursor1.YPosition.ToString("0", new System.Globalization.CultureInfo("en-US"));
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
                  
        /// <summary>
        /// Graph 3 version of the cursor readout, using HisX3Cursor1, HistogramCenterValue3 and
        /// Global index 2.
        /// </summary>
        private void scatterGraph3_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            int i = 0;
            int localIndex = 0;

            try
            {
                if (Global.HistogramPriXCursorEnable[2] && (Global.HitogramTotalCount[2] > 0))
                {
                    i = 0;

                    while (i < Global.HistogramBinsNumber[2])
                    {
                        if (HisX3Cursor1.XPosition == Global.HistogramCenterValue3[i])
                        {
                            localIndex = i + 1;
                            break;
                        }

                        i++;
                    }

                    this.HisPriCursorClass3TextBox.Text = localIndex.ToString("0", new System.Globalization.CultureInfo("en-US"));

                    this.HisPriCursorValue3TextBox.Text = HisX3Cursor1.YPosition.ToString("0", new System.Globalization.CultureInfo("en-US"));
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
        
        /// <summary>
        /// Graph 4 version of the cursor readout, using HisX4Cursor1, HistogramCenterValue4 and
        /// Global index 3.
        /// </summary>
        private void scatterGraph4_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            int i = 0;
            int localIndex = 0;

            try
            {
                if (Global.HistogramPriXCursorEnable[3] && (Global.HitogramTotalCount[3] > 0))
                {
                    i = 0;

                    while (i < Global.HistogramBinsNumber[3])
                    {
                        if (HisX4Cursor1.XPosition == Global.HistogramCenterValue4[i])
                        {
                            localIndex = i + 1;
                            break;
                        }

                        i++;
                    }

                    this.HisPriCursorClass4TextBox.Text = localIndex.ToString("0", new System.Globalization.CultureInfo("en-US"));

                    this.HisPriCursorValue4TextBox.Text = HisX4Cursor1.YPosition.ToString("0", new System.Globalization.CultureInfo("en-US"));
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// After a zoom on graph 1, snaps the X axis outward to whole bin edges and keeps at least
        /// three bins (min to min+2) in view, then moves the cursor near the left edge.
        /// </summary>
        private void scatterGraph1_Zoom(object sender, ActionEventArgs e)
        {
            int i = 0;
            int minIndex = 0;
            int maxIndex = 0;

            try
            {
                // While ScanStartFlag[0] is set, the handler does nothing: no snapping and no
                // cursor move.
                if (!Global.ScanStartFlag[0])
                {
                    // Snapping needs HitogramTotalCount[0] above 1. The code also reads centres
                    // [0] and [1], so at least two centres must exist, or the resulting
                    // IndexOutOfRangeException goes to the catch.
                    if (Global.HitogramTotalCount[0] > 1)
                    {
                        i = 0;

                        // Finds the bin whose centre interval [c[i], c[i+1]) holds the axis
                        // minimum. With centres 0,10,20,30,40 and Minimum 12, i = 1 matches. A
                        // minimum below the first centre or at or beyond the last one matches
                        // nothing, and minIndex stays 0.
                        while (i < Global.HistogramBinsNumber[0] - 1)
                        {
                            if ((this.HistogramXAxis1.Range.Minimum >= Global.HistogramCenterValue1[i]) &&
                                (this.HistogramXAxis1.Range.Minimum < Global.HistogramCenterValue1[i + 1]))
                            {
                                minIndex = i;
                                break;
                            }

                            i++;
                        }

                        i = 0;
                        // The default is the last bin, so a maximum at or beyond the last centre
                        // (no interval matches) keeps the last bin in view.
                        maxIndex = Global.HistogramBinsNumber[0] - 1;

                        // Same half-open interval test for the axis maximum. With centres
                        // 0,10,20,30,40 and Maximum 17, maxIndex becomes 1.
                        while (i < Global.HistogramBinsNumber[0] - 1)
                        {
                            if ((this.HistogramXAxis1.Range.Maximum >= Global.HistogramCenterValue1[i]) &&
                                (this.HistogramXAxis1.Range.Maximum < Global.HistogramCenterValue1[i + 1]))
                            {
                                maxIndex = i;
                                break;
                            }

                            i++;
                        }

                        // The stored "width" is half the spacing of the first two centres, e.g.
                        // centres 0 and 10 give 5. Edges are then centre ± this value, which lines
                        // up with every bin only if the centres are evenly spaced.
                        Global.HistogramBinsWidth[0] = Math.Abs(Global.HistogramCenterValue1[1] - Global.HistogramCenterValue1[0]) / 2.0;

                        // Spreads a narrow selection to three bins, moving left when the right end
                        // is clamped. With minIndex = maxIndex = 1 and 5 bins: max = min(3, 4) =
                        // 3, min = max(1, 0) = 1. With minIndex 3: max = 4, min = 2. With only 2
                        // bins, the result is 0..1.
                        if ((maxIndex - minIndex) < 2)
                        { maxIndex = Math.Min(minIndex + 2, Global.HistogramBinsNumber[0] - 1); minIndex = Math.Max(maxIndex - 2, 0); }

                        // Outer bin edges. With centres 0..40, half-width 5 and indices 1..3, the
                        // range becomes 5..35.
                        Global.HistogramXScaleLowScale[0] = Global.HistogramCenterValue1[minIndex] - Global.HistogramBinsWidth[0];
                        Global.HistogramXScaleHighScale[0] = Global.HistogramCenterValue1[maxIndex] + Global.HistogramBinsWidth[0];

                        // The axis is switched to Fixed so the range assigned next is applied as a
                        // fixed range.
                        if (this.scatterGraph1.XAxes[0].Mode != AxisMode.Fixed)
                            this.scatterGraph1.XAxes[0].Mode = AxisMode.Fixed;

                        this.scatterGraph1.XAxes[0].Range = new Range(Global.HistogramXScaleLowScale[0], Global.HistogramXScaleHighScale[0]);
                    }

                    // Move cursor
                    HisX1Cursor1.XPosition = HistogramXAxis1.Range.Minimum + Global.HistogramBinsWidth[0] * 2.0;
                }
            }
            catch (Exception ex)
            {
                // Same error reporting as the cursor handlers: a title by Global.Languare, then
                // FormTopMost(true) followed by FormTopMost(false).
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
    
        /// <summary>
        /// Zoom snapping for graph 2, identical to graph 1 but using HistogramXAxis2,
        /// HistogramCenterValue2, scatterGraph2 and Global index 1.
        /// </summary>
        private void scatterGraph2_Zoom(object sender, ActionEventArgs e)
        {
            int i = 0;
            int minIndex = 0;
            int maxIndex = 0;

            try
            {
                // Skipped entirely while ScanStartFlag[1] is set.
                if (!Global.ScanStartFlag[1])
                {
                    if (Global.HitogramTotalCount[1] > 1)
                    {
                        i = 0;

                        while (i < Global.HistogramBinsNumber[1] - 1)
                        {
                            if ((this.HistogramXAxis2.Range.Minimum >= Global.HistogramCenterValue2[i]) &&
                                (this.HistogramXAxis2.Range.Minimum < Global.HistogramCenterValue2[i + 1]))
                            {
                                minIndex = i;
                                break;
                            }

                            i++;
                        }

                        i = 0;
                        // Defaults to the last bin, covering a maximum at or past the last centre.
                        maxIndex = Global.HistogramBinsNumber[1] - 1;

                        while (i < Global.HistogramBinsNumber[1] - 1)
                        {
                            if ((this.HistogramXAxis2.Range.Maximum >= Global.HistogramCenterValue2[i]) &&
                                (this.HistogramXAxis2.Range.Maximum < Global.HistogramCenterValue2[i + 1]))
                            {
                                maxIndex = i;
                                break;
                            }

                            i++;
                        }

                        // Half of the first centre spacing of graph 2 is stored and then reused by
                        // the cursor placement below.
                        Global.HistogramBinsWidth[1] = Math.Abs(Global.HistogramCenterValue2[1] - Global.HistogramCenterValue2[0]) / 2.0;

                        // Keeps at least three bins visible, clamped to the bin count, exactly as
                        // for graph 1.
                        if ((maxIndex - minIndex) < 2)
                        { maxIndex = Math.Min(minIndex + 2, Global.HistogramBinsNumber[1] - 1); minIndex = Math.Max(maxIndex - 2, 0); }

                        Global.HistogramXScaleLowScale[1] = Global.HistogramCenterValue2[minIndex] - Global.HistogramBinsWidth[1];
                        Global.HistogramXScaleHighScale[1] = Global.HistogramCenterValue2[maxIndex] + Global.HistogramBinsWidth[1];

                        if (this.scatterGraph2.XAxes[0].Mode != AxisMode.Fixed)
                            this.scatterGraph2.XAxes[0].Mode = AxisMode.Fixed;

                        this.scatterGraph2.XAxes[0].Range = new Range(Global.HistogramXScaleLowScale[1], Global.HistogramXScaleHighScale[1]);
                    }

                    // Move cursor
                    HisX2Cursor1.XPosition = HistogramXAxis2.Range.Minimum + Global.HistogramBinsWidth[1] * 2.0;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
        
        /// <summary>
        /// Zoom snapping for graph 3: HistogramXAxis3, HistogramCenterValue3, scatterGraph3, Global
        /// index 2.
        /// </summary>
        private void scatterGraph3_Zoom(object sender, ActionEventArgs e)
        {
            int i = 0;
            int minIndex = 0;
            int maxIndex = 0;

            try
            {
                if (!Global.ScanStartFlag[2])
                {
                    // The bin search runs only when HitogramTotalCount[2] exceeds 1. Otherwise
                    // only the cursor moves, using whatever half-width was stored earlier.
                    if (Global.HitogramTotalCount[2] > 1)
                    {
                        i = 0;

                        while (i < Global.HistogramBinsNumber[2] - 1)
                        {
                            if ((this.HistogramXAxis3.Range.Minimum >= Global.HistogramCenterValue3[i]) &&
                                (this.HistogramXAxis3.Range.Minimum < Global.HistogramCenterValue3[i + 1]))
                            {
                                minIndex = i;
                                break;
                            }

                            i++;
                        }

                        i = 0;
                        maxIndex = Global.HistogramBinsNumber[2] - 1;

                        while (i < Global.HistogramBinsNumber[2] - 1)
                        {
                            if ((this.HistogramXAxis3.Range.Maximum >= Global.HistogramCenterValue3[i]) &&
                                (this.HistogramXAxis3.Range.Maximum < Global.HistogramCenterValue3[i + 1]))
                            {
                                maxIndex = i;
                                break;
                            }

                            i++;
                        }

                        Global.HistogramBinsWidth[2] = Math.Abs(Global.HistogramCenterValue3[1] - Global.HistogramCenterValue3[0]) / 2.0;

                        // Enforces the minimum span of three bins for graph 3.
                        if ((maxIndex - minIndex) < 2)
                        { maxIndex = Math.Min(minIndex + 2, Global.HistogramBinsNumber[2] - 1); minIndex = Math.Max(maxIndex - 2, 0); }

                        Global.HistogramXScaleLowScale[2] = Global.HistogramCenterValue3[minIndex] - Global.HistogramBinsWidth[2];
                        Global.HistogramXScaleHighScale[2] = Global.HistogramCenterValue3[maxIndex] + Global.HistogramBinsWidth[2];

                        if (this.scatterGraph3.XAxes[0].Mode != AxisMode.Fixed)
                            this.scatterGraph3.XAxes[0].Mode = AxisMode.Fixed;

                        this.scatterGraph3.XAxes[0].Range = new Range(Global.HistogramXScaleLowScale[2], Global.HistogramXScaleHighScale[2]);
                    }

                    // Move cursor
                    HisX3Cursor1.XPosition = HistogramXAxis3.Range.Minimum + Global.HistogramBinsWidth[2] * 2.0;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
        
        /// <summary>
        /// Zoom snapping for graph 4: HistogramXAxis4, HistogramCenterValue4, scatterGraph4, Global
        /// index 3.
        /// </summary>
        private void scatterGraph4_Zoom(object sender, ActionEventArgs e)
        {
            int i = 0;
            int minIndex = 0;
            int maxIndex = 0;

            try
            {
                if (!Global.ScanStartFlag[3])
                {
                    // Same guard as the other graphs, using HitogramTotalCount[3].
                    if (Global.HitogramTotalCount[3] > 1)
                    {
                        i = 0;

                        while (i < Global.HistogramBinsNumber[3] - 1)
                        {
                            if ((this.HistogramXAxis4.Range.Minimum >= Global.HistogramCenterValue4[i]) &&
                                (this.HistogramXAxis4.Range.Minimum < Global.HistogramCenterValue4[i + 1]))
                            {
                                minIndex = i;
                                break;
                            }

                            i++;
                        }

                        i = 0;
                        maxIndex = Global.HistogramBinsNumber[3] - 1;

                        while (i < Global.HistogramBinsNumber[3] - 1)
                        {
                            if ((this.HistogramXAxis4.Range.Maximum >= Global.HistogramCenterValue4[i]) &&
                                (this.HistogramXAxis4.Range.Maximum < Global.HistogramCenterValue4[i + 1]))
                            {
                                maxIndex = i;
                                break;
                            }

                            i++;
                        }

                        Global.HistogramBinsWidth[3] = Math.Abs(Global.HistogramCenterValue4[1] - Global.HistogramCenterValue4[0]) / 2.0;

                        // Enforces the minimum span of three bins for graph 4.
                        if ((maxIndex - minIndex) < 2)
                        { maxIndex = Math.Min(minIndex + 2, Global.HistogramBinsNumber[3] - 1); minIndex = Math.Max(maxIndex - 2, 0); }

                        Global.HistogramXScaleLowScale[3] = Global.HistogramCenterValue4[minIndex] - Global.HistogramBinsWidth[3];
                        Global.HistogramXScaleHighScale[3] = Global.HistogramCenterValue4[maxIndex] + Global.HistogramBinsWidth[3];

                        if (this.scatterGraph4.XAxes[0].Mode != AxisMode.Fixed)
                            this.scatterGraph4.XAxes[0].Mode = AxisMode.Fixed;

                        // The snapped limits are both stored in Global and applied to
                        // scatterGraph4's first X axis.
                        this.scatterGraph4.XAxes[0].Range = new Range(Global.HistogramXScaleLowScale[3], Global.HistogramXScaleHighScale[3]);
                    }

                    // Move cursor
                    HisX4Cursor1.XPosition = HistogramXAxis4.Range.Minimum + Global.HistogramBinsWidth[3] * 2.0;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// After a pan on graph 1, snaps the view to bin edges. If one end has left the data, it
        /// pins the view to the first or last edge while keeping the current width. Unlike zoom,
        /// bins are matched by their own interval, centre ± half-width.
        /// </summary>
        private void scatterGraph1_Pan(object sender, ActionEventArgs e)
        {
            int i = 0;
            int j = 0;
            int minIndex = 0;
            int maxIndex = 0;
            double currentWidth = 0.0;

            try
            {
                if (!Global.ScanStartFlag[0])
                {
                    if (Global.HitogramTotalCount[0] > 1)
                    {
                        // The half-width is recomputed here from centres [0] and [1], so these two
                        // entries must exist.
                        Global.HistogramBinsWidth[0] = Math.Abs(Global.HistogramCenterValue1[1] - Global.HistogramCenterValue1[0]) / 2.0;

                        // The width of the view before snapping, used when an end falls outside
                        // every bin.
                        currentWidth = this.HistogramXAxis1.Range.Maximum - this.HistogramXAxis1.Range.Minimum;

                        // -1 marks "minimum is in no bin", which selects the left-pinned branch
                        // below.
                        minIndex = -1;
                        i = 0;

                        while (i < Global.HistogramBinsNumber[0])
                        {
                            // Every bin uses [c − w, c + w), but the last bin also includes its
                            // right edge, so a value exactly on the last edge still matches. With
                            // centres 0..40 and w = 5, 45 matches bin 4 and 45.1 matches none.
                            if (i == Global.HistogramBinsNumber[0] - 1)
                            {
                                if ((this.HistogramXAxis1.Range.Minimum >= Global.HistogramCenterValue1[i] - Global.HistogramBinsWidth[0]) &&
                                    (this.HistogramXAxis1.Range.Minimum <= Global.HistogramCenterValue1[i] + Global.HistogramBinsWidth[0]))
                                {
                                    minIndex = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis1.Range.Minimum >= Global.HistogramCenterValue1[i] - Global.HistogramBinsWidth[0]) &&
                                    (this.HistogramXAxis1.Range.Minimum < Global.HistogramCenterValue1[i] + Global.HistogramBinsWidth[0]))
                                {
                                    minIndex = i;
                                    break;
                                }
                            }

                            i++;
                        }

                        // Same search for the maximum; -1 means it lies outside all bins.
                        maxIndex = -1;
                        i = 0;

                        while (i < Global.HistogramBinsNumber[0])
                        {
                            if (i == Global.HistogramBinsNumber[0] - 1)
                            {
                                if ((this.HistogramXAxis1.Range.Maximum >= Global.HistogramCenterValue1[i] - Global.HistogramBinsWidth[0]) &&
                                    (this.HistogramXAxis1.Range.Maximum <= Global.HistogramCenterValue1[i] + Global.HistogramBinsWidth[0]))
                                {
                                    maxIndex = i;
                                    break;
                                }
                            }
                            else
                            {
                                if ((this.HistogramXAxis1.Range.Maximum >= Global.HistogramCenterValue1[i] - Global.HistogramBinsWidth[0]) &&
                                    (this.HistogramXAxis1.Range.Maximum < Global.HistogramCenterValue1[i] + Global.HistogramBinsWidth[0]))
                                {
                                    maxIndex = i;
                                    break;
                                }
                            }

                            i++;
                        }

                        // The minimum is outside, e.g. at −8 with width 25: the view is pinned to
                        // the first edge as −5..20, keeping the width. This branch is tested
                        // first, so when both ends are outside, even past the right side, the view
                        // goes to the first edge.
                        if (minIndex == -1)
                        {
                            Global.HistogramXScaleLowScale[0] = Global.HistogramCenterValue1[0] - Global.HistogramBinsWidth[0];
                            Global.HistogramXScaleHighScale[0] = Global.HistogramCenterValue1[0] + currentWidth - Global.HistogramBinsWidth[0];
                        }
                        else if (maxIndex == -1)
                        {
                            // Only the maximum is outside, e.g. Min 27, Max 52, width 25: the view
                            // becomes 40 − 25 + 5 = 20 up to 45, pinned to the last edge.
                            Global.HistogramXScaleLowScale[0] = Global.HistogramCenterValue1[Global.HistogramBinsNumber[0] - 1] - currentWidth + Global.HistogramBinsWidth[0];
                            Global.HistogramXScaleHighScale[0] = Global.HistogramCenterValue1[Global.HistogramBinsNumber[0] - 1] + Global.HistogramBinsWidth[0];
                        }
                        else
                        {
                            // Both ends are in bins, so the view widens to whole bins. For
                            // example, Min 13 and Max 38 give bins 1 and 4 and a range of 5..45.
                            Global.HistogramXScaleLowScale[0] = Global.HistogramCenterValue1[minIndex] - Global.HistogramBinsWidth[0];
                            Global.HistogramXScaleHighScale[0] = Global.HistogramCenterValue1[maxIndex] + Global.HistogramBinsWidth[0];
                        }

                        if (this.scatterGraph1.XAxes[0].Mode != AxisMode.Fixed)
                            this.scatterGraph1.XAxes[0].Mode = AxisMode.Fixed;

                        // The range is applied after the axis is forced to Fixed, as in the zoom
                        // handlers.
                        this.scatterGraph1.XAxes[0].Range = new Range(Global.HistogramXScaleLowScale[0], Global.HistogramXScaleHighScale[0]);
                    }
                    // The cursor goes one full centre spacing (twice the half-width) above
                    // HistogramXAxis1's minimum. This also runs when the snapping block was
                    // skipped, using the half-width stored earlier.
                    HisX1Cursor1.XPosition = HistogramXAxis1.Range.Minimum + Global.HistogramBinsWidth[0] * 2.0;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                // FormTopMost is invoked with true and then false after the error box, matching
                // the other handlers.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
    }
}
