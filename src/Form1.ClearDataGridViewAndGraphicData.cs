/*
 * Keeps four parallel channel views in step. The ClearDataGridView and DataGridViewRefresh methods
 * empty or rebuild the scan tables, and the ClearGraphicData methods reset a waveform graph
 * together with its buffers, labels and paging counters. UpdateGraphicData1 and 2 draw buffered
 * samples onto a graph. Methods ending in 1 to 4 use slot 0 to 3 of the shared per-view arrays, so
 * a change to one method usually needs the same change in its siblings. The update methods read a
 * ring buffer through GraphDataBufferArray_OutPtr. They either append live samples with time gaps
 * between them or redraw one page of logged data from the start. Each method catches its own
 * exceptions, shows the message under a title picked by Global.Languare, and then calls
 * FormTopMost with true and then false through Invoke.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;


namespace DAQ_Data_Logger
{
	public partial class Form1 : Form
	{
		// 清除 dataGridView1
		private void ClearDataGridView1(bool en)
		{
			// Empties the source table that DataGridViewRefresh1 copies from; ScanDataTable[0] is
			// not touched here.
			ScanDataSaveTable[0].Rows.Clear();
		}
		// 清除 dataGridView2
		private void ClearDataGridView2(bool en)
		{
			// Same as ClearDataGridView1, for slot 1.
			ScanDataSaveTable[1].Rows.Clear();
		}
		// 清除 dataGridView3
		private void ClearDataGridView3(bool en)
		{
			// Same as ClearDataGridView1, for slot 2.
			ScanDataSaveTable[2].Rows.Clear();
		}
		// 清除 dataGridView4
		private void ClearDataGridView4(bool en)
		{
			// Same as ClearDataGridView1, for slot 3.
			ScanDataSaveTable[3].Rows.Clear();
		}
		// 更新 dataGridView1
		private void DataGridViewRefresh1(bool en)
		{
			try
			{
				// Both operands of & are evaluated. The refresh runs only when enabled and when
				// the save table has rows; with zero rows the displayed table is left as it was.
				if ((en) & (ScanDataSaveTable[0].Rows.Count > 0))
				{
					// The view position is captured only while the grid has focus. Otherwise the
					// values from the last focused refresh stay in DataScrollingRowIndex[0],
					// DataScrollingColumnIndex[0] and DataSelectIndex[0], and the restore step
					// below is skipped.
					if (ScanData1dataGridView.Focused)
					{
						DataScrollingRowIndex[0] = ScanData1dataGridView.FirstDisplayedScrollingRowIndex;
						DataScrollingColumnIndex[0] = ScanData1dataGridView.FirstDisplayedScrollingColumnIndex;
						if (ScanData1dataGridView.CurrentCell != null)
						{
							DataSelectIndex[0] = ScanData1dataGridView.CurrentCell.RowIndex;
						}
						else
						{
							// -1 marks that no cell was current, and it makes the restore step
							// below do nothing.
							DataSelectIndex[0] = -1;
						}
					}
					// Rebuilds the displayed table from scratch. Each row's ItemArray from the
					// save table is added as a new row, so 250 saved rows give 250 new rows in the
					// same order.
					ScanDataTable[0].Rows.Clear();
					for (int C = 0, EndIndex = ScanDataSaveTable[0].Rows.Count - 1; C <= EndIndex; C++)
					{
						ScanDataTable[0].Rows.Add(ScanDataSaveTable[0].Rows[C].ItemArray);
					}
					// The restore uses the saved row index. If that index is past the grid's
					// current rows, the Rows indexer throws and the catch below reports the
					// exception.
					if ((ScanData1dataGridView.Focused) && (DataSelectIndex[0] != -1))
					{
						// Setting CurrentCell can scroll the grid, so the saved first displayed
						// row and column are applied after it.
						ScanData1dataGridView.CurrentCell = ScanData1dataGridView.Rows[DataSelectIndex[0]].Cells[0];
						ScanData1dataGridView.FirstDisplayedScrollingRowIndex = DataScrollingRowIndex[0];
						ScanData1dataGridView.FirstDisplayedScrollingColumnIndex = DataScrollingColumnIndex[0];
					}
				}
			}
			catch (Exception ex)
			{
				// A Languare value of 1 or 2 picks one of the two Chinese captions for the error
				// box; any other value uses "ERROR".
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				// FormTopMost is called with true and then false, both through Invoke, so they run
				// on the thread that owns the form's handle.
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// 更新 dataGridView2
		private void DataGridViewRefresh2(bool en)
		{
			try
			{
				// Same refresh as DataGridViewRefresh1, for slot 1 and ScanData2dataGridView.
				if ((en) & (ScanDataSaveTable[1].Rows.Count > 0))
				{
					if (ScanData2dataGridView.Focused)
					{
						DataScrollingRowIndex[1] = ScanData2dataGridView.FirstDisplayedScrollingRowIndex;
						DataScrollingColumnIndex[1] = ScanData2dataGridView.FirstDisplayedScrollingColumnIndex;
						if (ScanData2dataGridView.CurrentCell != null)
						{
							DataSelectIndex[1] = ScanData2dataGridView.CurrentCell.RowIndex;
						}
						else
						{
							DataSelectIndex[1] = -1;
						}
					}
					ScanDataTable[1].Rows.Clear();
					for (int C = 0, EndIndex = ScanDataSaveTable[1].Rows.Count - 1; C <= EndIndex; C++)
					{
						ScanDataTable[1].Rows.Add(ScanDataSaveTable[1].Rows[C].ItemArray);
					}
					if ((ScanData2dataGridView.Focused) && (DataSelectIndex[1] != -1))
					{
						ScanData2dataGridView.CurrentCell = ScanData2dataGridView.Rows[DataSelectIndex[1]].Cells[0];
						ScanData2dataGridView.FirstDisplayedScrollingRowIndex = DataScrollingRowIndex[1];
						ScanData2dataGridView.FirstDisplayedScrollingColumnIndex = DataScrollingColumnIndex[1];
					}
				}
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// 更新 dataGridView3
		private void DataGridViewRefresh3(bool en)
		{
			try
			{
				// Same refresh as DataGridViewRefresh1, for slot 2 and ScanData3dataGridView.
				if ((en) & (ScanDataSaveTable[2].Rows.Count > 0))
				{
					if (ScanData3dataGridView.Focused)
					{
						DataScrollingRowIndex[2] = ScanData3dataGridView.FirstDisplayedScrollingRowIndex;
						DataScrollingColumnIndex[2] = ScanData3dataGridView.FirstDisplayedScrollingColumnIndex;
						if (ScanData3dataGridView.CurrentCell != null)
						{
							DataSelectIndex[2] = ScanData3dataGridView.CurrentCell.RowIndex;
						}
						else
						{
							DataSelectIndex[2] = -1;
						}
					}
					ScanDataTable[2].Rows.Clear();
					for (int C = 0, EndIndex = ScanDataSaveTable[2].Rows.Count - 1; C <= EndIndex; C++)
					{
						ScanDataTable[2].Rows.Add(ScanDataSaveTable[2].Rows[C].ItemArray);
					}
					if ((ScanData3dataGridView.Focused) && (DataSelectIndex[2] != -1))
					{
						ScanData3dataGridView.CurrentCell = ScanData3dataGridView.Rows[DataSelectIndex[2]].Cells[0];
						ScanData3dataGridView.FirstDisplayedScrollingRowIndex = DataScrollingRowIndex[2];
						ScanData3dataGridView.FirstDisplayedScrollingColumnIndex = DataScrollingColumnIndex[2];
					}
				}
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// 更新 dataGridView4
		private void DataGridViewRefresh4(bool en)
		{
			try
			{
				// Same refresh as DataGridViewRefresh1, for slot 3 and ScanData4dataGridView.
				if ((en) & (ScanDataSaveTable[3].Rows.Count > 0))
				{
					if (ScanData4dataGridView.Focused)
					{
						DataScrollingRowIndex[3] = ScanData4dataGridView.FirstDisplayedScrollingRowIndex;
						DataScrollingColumnIndex[3] = ScanData4dataGridView.FirstDisplayedScrollingColumnIndex;
						if (ScanData4dataGridView.CurrentCell != null)
						{
							DataSelectIndex[3] = ScanData4dataGridView.CurrentCell.RowIndex;
						}
						else
						{
							DataSelectIndex[3] = -1;
						}
					}
					ScanDataTable[3].Rows.Clear();
					for (int C = 0, EndIndex = ScanDataSaveTable[3].Rows.Count - 1; C <= EndIndex; C++)
					{
						ScanDataTable[3].Rows.Add(ScanDataSaveTable[3].Rows[C].ItemArray);
					}
					if ((ScanData4dataGridView.Focused) && (DataSelectIndex[3] != -1))
					{
						ScanData4dataGridView.CurrentCell = ScanData4dataGridView.Rows[DataSelectIndex[3]].Cells[0];
						ScanData4dataGridView.FirstDisplayedScrollingRowIndex = DataScrollingRowIndex[3];
						ScanData4dataGridView.FirstDisplayedScrollingColumnIndex = DataScrollingColumnIndex[3];
					}
				}
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// Graphic 1 清除Graph中的任何繪圖和緩衝区的数据  
		private void ClearGraphicData1(int flag)
		{
			try
			{
				// Removes the plotted data of graph 1; axis modes, label format and caption are
				// left as they are.
				waveformGraph1.ClearData();
				// Resets the handling flag for slot 0, the same flag that UpdateGraphicData1
				// clears when it finishes.
				GraphDataBufferHandleFlag[0] = false;
				// Zeroes every stored timestamp and the last plotted timestamp. The first live
				// sample after a clear is therefore spaced by its whole timestamp from 0, so a
				// sample stamped 3.2 gives a 3.2 s step.
				Array.Clear(GraphDataBufferArrayTimeSpan1, 0, GraphDataBufferArrayTimeSpan1.Length);
				GraphDataBufferArrayTimeSpanSave[0] = 0;
				OpenFileNameLabel1.Text = "null";
				// Each value set on the first label is copied to its twin label, so both labels
				// show "null" or "0" after a clear.
				OpenFileName1Label1.Text = OpenFileNameLabel1.Text;
				LogTotalCountLabel1.Text = "0";
				LogTotalCount1Label1.Text = LogTotalCountLabel1.Text;
				LogTotalCHValueLabel1.Text = "0";
				LogTotalCHValue1Label1.Text = LogTotalCHValueLabel1.Text;
				Global.DataLogViewTotalNumber[0] = 0;
				Global.DataLogViewTotalPage[0] = 0;
				Global.DataLogViewPage[0] = 0;
				// The record count and page counters go back to 0, and the refresh flag is set so the
				// total page count is recomputed on the next view.
				Global.DataLogViewTotalPageRefreshFlag[0] = true;
				// Marks the export channel selection of slot 0 as changed.
				Global.FileExportChannelisChangeFlag[0] = true;
				// Setting SelectedIndex raises SelectedIndexChanged when the index actually
				// changes, so the handlers of these combo boxes may run during the clear.
				LogViewPageMaxNumberToolStripComboBox1.SelectedIndex = 0;
				LogViewPageMaxNumber1ToolStripComboBox1.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// Graphic 2 清除Graph中的任何繪圖和緩衝区的数据  
		private void ClearGraphicData2(int flag)
		{
			try
			{
				// Same reset as ClearGraphicData1, applied to graph 2, slot 1 and the controls
				// ending in 2.
				waveformGraph2.ClearData();
				GraphDataBufferHandleFlag[1] = false;
				Array.Clear(GraphDataBufferArrayTimeSpan2, 0, GraphDataBufferArrayTimeSpan2.Length);
				GraphDataBufferArrayTimeSpanSave[1] = 0;
				OpenFileNameLabel2.Text = "null";
				OpenFileName1Label2.Text = OpenFileNameLabel2.Text;
				LogTotalCountLabel2.Text = "0";
				LogTotalCount1Label2.Text = LogTotalCountLabel2.Text;
				LogTotalCHValueLabel2.Text = "0";
				LogTotalCHValue1Label2.Text = LogTotalCHValueLabel2.Text;
				Global.DataLogViewTotalNumber[1] = 0;
				Global.DataLogViewTotalPage[1] = 0;
				Global.DataLogViewPage[1] = 0;
				Global.DataLogViewTotalPageRefreshFlag[1] = true;
				Global.FileExportChannelisChangeFlag[1] = true;
				LogViewPageMaxNumberToolStripComboBox2.SelectedIndex = 0;
				LogViewPageMaxNumber1ToolStripComboBox2.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// Graphic 3 清除Graph中的任何繪圖和緩衝区的数据  
		private void ClearGraphicData3(int flag)
		{
			try
			{
				// Same reset as ClearGraphicData1, applied to graph 3, slot 2 and the controls
				// ending in 3.
				waveformGraph3.ClearData();
				GraphDataBufferHandleFlag[2] = false;
				Array.Clear(GraphDataBufferArrayTimeSpan3, 0, GraphDataBufferArrayTimeSpan3.Length);
				GraphDataBufferArrayTimeSpanSave[2] = 0;
				OpenFileNameLabel3.Text = "null";
				OpenFileName1Label3.Text = OpenFileNameLabel3.Text;
				LogTotalCountLabel3.Text = "0";
				LogTotalCount1Label3.Text = LogTotalCountLabel3.Text;
				LogTotalCHValueLabel3.Text = "0";
				LogTotalCHValue1Label3.Text = LogTotalCHValueLabel3.Text;
				Global.DataLogViewTotalNumber[2] = 0;
				Global.DataLogViewTotalPage[2] = 0;
				Global.DataLogViewPage[2] = 0;
				Global.DataLogViewTotalPageRefreshFlag[2] = true;
				Global.FileExportChannelisChangeFlag[2] = true;
				LogViewPageMaxNumberToolStripComboBox3.SelectedIndex = 0;
				LogViewPageMaxNumber1ToolStripComboBox3.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
		// Graphic 4 清除Graph中的任何繪圖和緩衝区的数据  
		private void ClearGraphicData4(int flag)
		{
			try
			{
				// Same reset as ClearGraphicData1, applied to graph 4, slot 3 and the controls
				// ending in 4.
				waveformGraph4.ClearData();
				GraphDataBufferHandleFlag[3] = false;
				Array.Clear(GraphDataBufferArrayTimeSpan4, 0, GraphDataBufferArrayTimeSpan4.Length);
				GraphDataBufferArrayTimeSpanSave[3] = 0;
				OpenFileNameLabel4.Text = "null";
				OpenFileName1Label4.Text = OpenFileNameLabel4.Text;
				LogTotalCountLabel4.Text = "0";
				LogTotalCount1Label4.Text = LogTotalCountLabel4.Text;
				LogTotalCHValueLabel4.Text = "0";
				LogTotalCHValue1Label4.Text = LogTotalCHValueLabel4.Text;
				Global.DataLogViewTotalNumber[3] = 0;
				Global.DataLogViewTotalPage[3] = 0;
				Global.DataLogViewPage[3] = 0;
				Global.DataLogViewTotalPageRefreshFlag[3] = true;
				Global.FileExportChannelisChangeFlag[3] = true;
				LogViewPageMaxNumberToolStripComboBox4.SelectedIndex = 0;
				LogViewPageMaxNumber1ToolStripComboBox4.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}

		// Graphic 1 更新Graph中的任何繪圖和緩衝区的数据  
		private void UpdateGraphicData1(int count)
		{
			// 啟用Graph緩衝区續畫功能  
			try
			{
				double[,] GraphDataBuffer;
				// False means live scanning, where samples are appended after those already
				// plotted. True means a logged page is being viewed, and the graph is redrawn from
				// empty.
				if (!Global.DataLogViewDisplayFlag[0])
				{
					// With a count of zero or less nothing is plotted, and the saved axis range is
					// left unchanged.
					if (count > 0)
					{
						// 取得讀取資料區塊 
						GraphDataBufferCount[0] = 0;
						for (int C = 0, EndIndex = count - 1; C <= EndIndex; C++)
						{
							// Copies one sample row, all ScanChannelTotalCount[0] channels, from
							// the ring buffer row at the read pointer into the flat buffer.
							for (int X = 0, EndIndex1 = (int)Global.ScanChannelTotalCount[0] - 1; X <= EndIndex1; X++)
							{
								GraphDataBufferArrayBuffer1[X] = GraphDataBufferArray1[GraphDataBufferArray_OutPtr[0], X];
							}
							// Converts the flat buffer into the two-dimensional array form that
							// PlotYAppendMultiple takes.
							GraphDataBuffer = ((double[,])NationalInstruments.DataConverter.Convert(GraphDataBufferArrayBuffer1, typeof(double[,])));
							waveformGraph1.DefaultDataOrientation = DataOrientation.YByColumn;
							// 繪制多個信號
							waveformGraph1.PlotYAppendMultiple(GraphDataBuffer, DataOrientation.YByColumn, TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_OutPtr[0]] - GraphDataBufferArrayTimeSpanSave[0]));
							// The step just plotted is the difference in seconds between this
							// sample's timestamp and the previous base, so 12.75 after 12.25 gives
							// 0.5 s. Storing this timestamp makes it the base for the next sample.
							GraphDataBufferArrayTimeSpanSave[0] = GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_OutPtr[0]];
							// The read pointer wraps to 0 at GraphDataBufferArraySize, so with a
							// size of 1000 the index after 999 is 0.
							GraphDataBufferArray_OutPtr[0]++;
							if (GraphDataBufferArray_OutPtr[0] >= GraphDataBufferArraySize)
							{
								GraphDataBufferArray_OutPtr[0] = 0;
							}
						}
						// Saves the X axis range as it stands after all appends of this call.
						Global.GraphXScaleLowScaleSave[0] = waveformGraph1.XAxes[0].Range.Minimum;
						Global.GraphXScaleHighScaleSave[0] = waveformGraph1.XAxes[0].Range.Maximum;
					}
				}
				else
				{
					// The axes are held fixed while the page is drawn, so they are not rescaled on
					// every append.
					Global.GraphRefeshCount[0] = 0;
					waveformGraph1.XAxes[0].Mode = AxisMode.Fixed;
					waveformGraph1.YAxes[0].Mode = AxisMode.Fixed;
					// 清除Graph中的任何繪圖和緩衝区的数据
					waveformGraph1.ClearData();
					GraphDataBufferHandleFlag[0] = false;
					((ScaleLabeledDivisions)waveformGraph1.XAxes[0].MajorDivisions).LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
					// X labels use a time-of-day format. The caption formats the scan start time
					// with DateTimeFormat2 under en-US culture, so the text does not depend on the
					// machine's culture settings.
					waveformGraph1.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[0].ToString(DateTimeFormat2, new System.Globalization.CultureInfo("en-US"));
					// A page is always drawn from ring index 0. The channel count comes from
					// DataLogViewTotalChannelCount, not from the live scan count.
					GraphDataBufferArray_OutPtr[0] = 0;
					// When count is zero the graph is still cleared and its axes reset, but no
					// points are drawn.
					for (int C = 0, EndIndex = count - 1; C <= EndIndex; C++)
					{
						for (int X = 0, EndIndex1 = (int)Global.DataLogViewTotalChannelCount[0] - 1; X <= EndIndex1; X++)
						{
							GraphDataBufferArrayBuffer1[X] = GraphDataBufferArray1[GraphDataBufferArray_OutPtr[0], X];
						}
						GraphDataBuffer = ((double[,])NationalInstruments.DataConverter.Convert(GraphDataBufferArrayBuffer1, typeof(double[,])));
						waveformGraph1.DefaultDataOrientation = DataOrientation.YByColumn;
						// 繪制多個信號
						waveformGraph1.PlotYAppendMultiple(GraphDataBuffer, DataOrientation.YByColumn, TimeSpan.FromMilliseconds(GraphDataBufferArrayTimeSpan1[GraphDataBufferArray_OutPtr[0]]));
						// In this mode the stored value is passed directly as the step and read as
						// milliseconds, not as a difference in seconds as in live mode. A stored
						// value of 500 therefore spaces the point 0.5 s from the previous one.
						GraphDataBufferArray_OutPtr[0]++;
						// Here the pointer wraps at the page size in
						// DataLogViewOncePageMaxNumber[0] instead of at GraphDataBufferArraySize.
						if (GraphDataBufferArray_OutPtr[0] >= Global.DataLogViewOncePageMaxNumber[0])
						{
							GraphDataBufferArray_OutPtr[0] = 0;
						}
					}
					// After all points are in, the X axis switches to an exact auto-scale so that
					// the whole page fits, and the Y axis scales to the page as for graphs 3 and 4.
					waveformGraph1.XAxes[0].Mode = AxisMode.AutoScaleExact;
					waveformGraph1.YAxes[0].Mode = AxisMode.AutoScaleLoose;
					Global.GraphXScaleLowScaleSave[0] = waveformGraph1.XAxes[0].Range.Minimum;
					Global.GraphXScaleHighScaleSave[0] = waveformGraph1.XAxes[0].Range.Maximum;
					// After the redraw, GraphViewToolClear1 is called with true through Invoke.
					this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear1), new object[] { true });
				}
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
			// Runs after both the normal path and the catch, so the flag for slot 0 ends false
			// whether or not drawing failed.
			GraphDataBufferHandleFlag[0] = false;
		}
		// Graphic 2 更新Graph中的任何繪圖和緩衝区的数据  
		private void UpdateGraphicData2(int count)
		{
			// 啟用Graph緩衝区續畫功能  
			try
			{
				double[,] GraphDataBuffer;
				// Uses the same two modes as UpdateGraphicData1, here on graph 2 with slot 1 of
				// every shared array and with GraphDataBufferArray2.
				if (!Global.DataLogViewDisplayFlag[1])
				{
					if (count > 0)
					{
						// 取得讀取資料區塊 
						GraphDataBufferCount[1] = 0;
						for (int C = 0, EndIndex = count - 1; C <= EndIndex; C++)
						{
							// Copies ScanChannelTotalCount[1] channels of the row at the read
							// pointer into the flat buffer for graph 2.
							for (int X = 0, EndIndex1 = (int)Global.ScanChannelTotalCount[1] - 1; X <= EndIndex1; X++)
							{
								GraphDataBufferArrayBuffer2[X] = GraphDataBufferArray2[GraphDataBufferArray_OutPtr[1], X];
							}
							GraphDataBuffer = ((double[,])NationalInstruments.DataConverter.Convert(GraphDataBufferArrayBuffer2, typeof(double[,])));
							waveformGraph2.DefaultDataOrientation = DataOrientation.YByColumn;
							// 繪制多個信號
							waveformGraph2.PlotYAppendMultiple(GraphDataBuffer, DataOrientation.YByColumn, TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_OutPtr[1]] - GraphDataBufferArrayTimeSpanSave[1]));
							// As for graph 1, the step is the seconds difference from the previous
							// timestamp, and this timestamp becomes the next base.
							GraphDataBufferArrayTimeSpanSave[1] = GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_OutPtr[1]];
							GraphDataBufferArray_OutPtr[1]++;
							// The live read pointer for slot 1 wraps at the same
							// GraphDataBufferArraySize as graph 1.
							if (GraphDataBufferArray_OutPtr[1] >= GraphDataBufferArraySize)
							{
								GraphDataBufferArray_OutPtr[1] = 0;
							}
						}
						Global.GraphXScaleLowScaleSave[1] = waveformGraph2.XAxes[0].Range.Minimum;
						Global.GraphXScaleHighScaleSave[1] = waveformGraph2.XAxes[0].Range.Maximum;
					}
				}
				else
				{
					Global.GraphRefeshCount[1] = 0;
					waveformGraph2.XAxes[0].Mode = AxisMode.Fixed;
					waveformGraph2.YAxes[0].Mode = AxisMode.Fixed;
					// 清除Graph中的任何繪圖和緩衝区的数据
					waveformGraph2.ClearData();
					GraphDataBufferHandleFlag[1] = false;
					((ScaleLabeledDivisions)waveformGraph2.XAxes[0].MajorDivisions).LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
					// The caption uses the start time of scan slot 1 with the same format and
					// culture as graph 1.
					waveformGraph2.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[1].ToString(DateTimeFormat2, new System.Globalization.CultureInfo("en-US"));
					GraphDataBufferArray_OutPtr[1] = 0;
					for (int C = 0, EndIndex = count - 1; C <= EndIndex; C++)
					{
						for (int X = 0, EndIndex1 = (int)Global.DataLogViewTotalChannelCount[1] - 1; X <= EndIndex1; X++)
						{
							GraphDataBufferArrayBuffer2[X] = GraphDataBufferArray2[GraphDataBufferArray_OutPtr[1], X];
						}
						GraphDataBuffer = ((double[,])NationalInstruments.DataConverter.Convert(GraphDataBufferArrayBuffer2, typeof(double[,])));
						waveformGraph2.DefaultDataOrientation = DataOrientation.YByColumn;
						// 繪制多個信號
						waveformGraph2.PlotYAppendMultiple(GraphDataBuffer, DataOrientation.YByColumn, TimeSpan.FromMilliseconds(GraphDataBufferArrayTimeSpan2[GraphDataBufferArray_OutPtr[1]]));
						GraphDataBufferArray_OutPtr[1]++;
						// Here the pointer wraps at this view's page size instead of at the ring
						// size.
						if (GraphDataBufferArray_OutPtr[1] >= Global.DataLogViewOncePageMaxNumber[1])
						{
							GraphDataBufferArray_OutPtr[1] = 0;
						}
					}
					waveformGraph2.XAxes[0].Mode = AxisMode.AutoScaleExact;
					waveformGraph2.YAxes[0].Mode = AxisMode.AutoScaleLoose;
					Global.GraphXScaleLowScaleSave[1] = waveformGraph2.XAxes[0].Range.Minimum;
					Global.GraphXScaleHighScaleSave[1] = waveformGraph2.XAxes[0].Range.Maximum;
					// After the redraw, GraphViewToolClear2 is called with true through Invoke.
					this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear2), new object[] { true });
				}
			}
			catch (Exception ex)
			{
				switch (Global.Languare)
				{
					case 1:
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case 2:
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
			// Clears the slot 1 flag on both the success path and the failure path.
			GraphDataBufferHandleFlag[1] = false;
		}
	}
}
