/*
 * Renders one recorded press curve from a DataCurve message into the form's text boxes and
 * ZedGraph chart, and builds the command queues that request tool and parameter data. ShowCurve
 * fills the header fields and picks one of three display modes: force in N when FORCE_DATA is set,
 * percent of the desired value when the top bit of the correction factor is set, otherwise bar. It
 * then scans the samples for the peak and end, and plots them at 0.05 s steps with a tolerance box
 * behind them. The mode it stores in CurrentProcessDataCurve is read by SetCurveUnitTexts, so that
 * call must follow the flag being set. The Request methods fill RequestQueue, store its count in
 * initialQueueCount and send only the first entry through StartRequestQueue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;

namespace CompactPumpe
{
	partial class Form1 : Form
	{
		/// <summary>
		/// Updates the shared CurrentProcessDataCurve flag and strips the flag bit from
		/// msg.CorrFactor in place. It clears the chart's curves and graph objects first, so a
		/// second call replaces the previous curve rather than adding to it.
		/// </summary>
		void ShowCurve(DataCurve msg)
		{
			zedGraphControl1.Visible = true;
			
			// Filled by the backward scan below. curveMax is the peak (raw sample, force or
			// percent, depending on mode), curveMaxPos is its index and curveEndPos is the
			// exclusive bound of the plotted samples.
			int curveMax = 0;
			int curveMaxPos = 0;
			int curveEndPos = 0;
			int curveEndforce = 0;
			double desiredForceLow = 0;
			
			// Convert.ToString yields an empty string when nothing is selected, so the curve
			// counter then falls back to the operating counter.
			if (System.Convert.ToString(lstPressungen.SelectedItem) == "") {
				txtCurveCounter.Text = txtOperatingCounter.Text;
			}
			else {
				txtCurveCounter.Text = System.Convert.ToString(lstPressungen.SelectedItem);
			}

			
			txtCurveSerialNumber.Text = txtSerial.Text;
			// The year comes as an offset from 2000 and no seconds are sent; a month or day of 0
			// makes the DateTime constructor throw.
			txtCurveDate.Text = string.Format("{0:G}", new DateTime(2000 + msg.Date[0], msg.Date[1], msg.Date[2], msg.Time[0], msg.Time[1], 0));
			// Voltage arrives in tenths: 124 shows as 12.4.
			txtCurveBatVoltage.Text = (msg.BatteryVoltage / 10d).ToString();
			
			if (DEG_MODE) {
				txtCurveChipTemp.Text = msg.BoardTemperature.ToString();
			}
			else {
				txtCurveChipTemp.Text = CalcDegFar(msg.BoardTemperature).ToString();
			}
			// OperatingHours is read as a count of seconds.
			TimeSpan span = TimeSpan.FromSeconds(msg.OperatingHours);
			txtCurveRunningTime.Text = PrintTime(span);
			// The top bit of CorrFactor is a mode flag, not part of the factor. It is stripped
			// from msg before any force calculation and stored in CurrentProcessDataCurve, though
			// FORCE_DATA still takes precedence below.
			if ((msg.CorrFactor & 0x80000000) > 0) {
				msg.CorrFactor = msg.CorrFactor & 0x7FFFFFFF;
				CurrentProcessDataCurve = true;
			}
			else {
				CurrentProcessDataCurve = false;
			}

			// A CorrFactor of 0 is replaced by CORR_FACTOR_MULTIPLIER, so the ratio passed to
			// CalculateForceData is 1.0. With warning bit 0x1000 set, MaxPressure is used as sent;
			// otherwise values of 500 or less are multiplied by 10 first, e.g. 350 becomes 3500
			// while 600 stays 600.
			if (FORCE_DATA) {
				txtCurvePressure.Text = System.Convert.ToString(msg.DesiredPressure);
				if ((msg.Warnings & 0x1000) > 0) {
					txtCurveMaxPressure.Text = System.Convert.ToString(calc.CalculateForceData(System.Convert.ToInt32(msg.MaxPressure), System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
				}
				else {
					txtCurveMaxPressure.Text = System.Convert.ToString(calc.CalculateForceData(System.Convert.ToInt32(msg.MaxPressure > 500 ? msg.MaxPressure : msg.MaxPressure * 10), System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
				}
			}
			else if (CurrentProcessDataCurve) {
				txtCurvePressure.Text = System.Convert.ToString(100);
				if (msg.DesiredPressure > 0) {
					// Integer division truncates: MaxPressure 541 at desired 500 shows 108. With
					// DesiredPressure 0 the text shows 100, as the chart's maximum falls back to.
					txtCurveMaxPressure.Text = System.Convert.ToString((msg.MaxPressure * 100) / msg.DesiredPressure);
				}
				else {
					txtCurveMaxPressure.Text = System.Convert.ToString(100);
				}
			}
			else {
				txtCurvePressure.Text = msg.DesiredPressure.ToString();
				txtCurveMaxPressure.Text = msg.MaxPressure.ToString();
			}

			// Must run after CurrentProcessDataCurve is set above, since it picks the label units
			// from that flag.
			SetCurveUnitTexts();

			string warningText = "";
			// The bits above bit 12 select the category, and the low 13 bits must be nonzero for
			// text to appear. Any other category value, including several category bits at once,
			// leaves the field empty.
			switch (msg.Warnings >> 13) {
				case 0x1:
					warningText = ((msg.Warnings & 0x1FFF) != 0 ? SystemErrPressure_warn : "");
					break;
				case 0x2:
					warningText = ((msg.Warnings & 0x1FFF) != 0 ? "Service" : "");
					break;
				case 0x4:
					warningText = ((msg.Warnings & 0x1FFF) != 0 ? "Akku" : "");
					break;
			}

			txtCurveWarning.Text = warningText;

			string errorText = "";
			// Same layout as the warnings: the category picks which of GetErrors' three arguments
			// receives the low 13 bits, and the other two stay 0.
			switch (msg.Errors >> 13) {
				case 0x1:
					errorText = GetErrors(0, (AkkuErrors) (msg.Errors & 0x1FFF), 0);
					break;
				case 0x2:
					errorText = GetErrors(0, 0, (HardwareErrors) (msg.Errors & 0x1FFF));
					break;
				case 0x4:
					errorText = GetErrors((SystemErrors) (msg.Errors & 0x1FFF), 0, 0);
					break;
			}
			txtCurveError.Text = errorText;

			int i;
			// Each branch walks from the last sample down to index 1, so index 0 is never a peak
			// candidate, and on equal values the later index wins. Because the walk runs backward,
			// the end kept comes from the earliest drop to zero: for Data 0,3,5,4,0,0 the drop at
			// index 4 gives curveEndPos 2, with the peak 5 at index 2. With no drop, the end falls
			// back to the peak index.
			if (FORCE_DATA) {
				// Get max. Druck
				for (i = msg.Data.Length - 1; i > 0; i -= 1) {
					// Samples are scaled by 2 * 10 before conversion, so the peak found here is in
					// newtons.
					int force = calc.CalculateForceData(msg.Data[i] * 2 * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE);
					if (force > curveMax) {
						curveMax = force;
						curveMaxPos = i;
					}
					// Data[i - 1] stays in range because the loop stops at i = 1.
					if ((msg.Data[i] == 0) && (msg.Data[i - 1] > 0)) 
					{
						curveEndPos = i - 2;
						//index mit Faktor 2 ist wegen 0. Punkt . Bei jedem 50ms = 0.05s wird Messung neu gemacht.
					}
				}
				if (curveEndPos == 0 && curveMaxPos > 0) {
					curveEndPos = curveMaxPos;
				}
			}
			else if (CurrentProcessDataCurve) {
				for (i = msg.Data.Length - 1; i > 0; i -= 1) {
					if (msg.Data[i] > curveMax) {
						curveMax = msg.Data[i];
						curveMaxPos = i;
					}
					if ((msg.Data[i] == 0) && (msg.Data[i - 1] > 0))
					{
						curveEndPos = i - 2;
					}
				}
				if (msg.DesiredPressure > 0) {
					// The raw peak becomes a percent of the desired value: a raw 260 with
					// DesiredPressure 500 gives 260 * 2 * 100 / 500 = 104. With no desired value
					// the peak is taken as 100.
					curveMax = (curveMax * 2 * 100) / msg.DesiredPressure;
				}
				else {
					curveMax = 100;
				}
				if (curveEndPos == 0 && curveMaxPos > 0) {
					curveEndPos = curveMaxPos;
				}
			}
			else {
				// Get max. Druck
				for (i = msg.Data.Length - 1; i > 0; i -= 1) {
					if (msg.Data[i] > curveMax) {
						curveMax = msg.Data[i];
						curveMaxPos = i;
					}
					if ((msg.Data[i] == 0) && (msg.Data[i - 1] > 0))
					{
						curveEndPos = i - 2;
					}
				}
				if (curveEndPos == 0 && curveMaxPos > 0) {
					curveEndPos = curveMaxPos;
				}
			}

			zedGraphControl1.GraphPane.CurveList.Clear();
			//Kästchen, Kurve aktivieren
			zedGraphControl1.GraphPane.XAxis.MajorGrid.IsVisible = true;
			zedGraphControl1.GraphPane.YAxis.MajorGrid.IsVisible = true;
			zedGraphControl1.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
			zedGraphControl1.GraphPane.YAxis.MajorGrid.Color = Color.Gray;

			PointPairList list = new PointPairList();
			// Each StartCount shifts the first sample 0.05 s to the right, after a leading point
			// at the origin.
			double curveCounter = msg.StartCount * 0.05;
			list.Add(new PointPair(0, 0));
			decimal desiredValueLow = 0;
			decimal desiredValueHigh = 0;
			double axisMaxScale = 0;
			// desiredValueLow becomes the bottom of the tolerance box; desiredValueHigh only lifts
			// the axis top so the upper limit stays in view. The headroom is 100 in force mode and
			// 5 otherwise.
			if (FORCE_DATA) {
				desiredValueLow = ((decimal) (msg.DesiredPressure - System.Convert.ToUInt32(DP.ForceDeviation)));
				desiredValueHigh = ((decimal) (msg.DesiredPressure + System.Convert.ToUInt32(DP.ForceDeviation)));
				axisMaxScale = curveMax > System.Convert.ToDouble(desiredValueHigh) ? curveMax + 100 : System.Convert.ToDouble(desiredValueHigh + 100);
				desiredForceLow = System.Convert.ToDouble(desiredValueLow);
			}
			else if (CurrentProcessDataCurve) {
				desiredValueLow = 100 - numDeriveLow.Value;
				desiredValueHigh = 100 + numDeriveHigh.Value;
				axisMaxScale = curveMax > System.Convert.ToDouble(desiredValueHigh) ? curveMax + 5 : System.Convert.ToDouble(desiredValueHigh + 5);
				desiredForceLow = System.Convert.ToDouble(desiredValueLow);
			}
			else {
				// The bar limits are the desired value minus and plus the percentages in
				// numDeriveLow and numDeriveHigh: desired 400 with 5 and 10 gives 380 and 440.
				desiredValueLow = ((decimal) msg.DesiredPressure) - new decimal(msg.DesiredPressure) * numDeriveLow.Value / new decimal(100);
				desiredValueHigh = ((decimal) msg.DesiredPressure) + new decimal(msg.DesiredPressure) * numDeriveHigh.Value / new decimal(100);
				// curveMax is still a raw sample in this mode, hence the factor 2 to compare it
				// with bar values.
				axisMaxScale = curveMax * 2 > System.Convert.ToDouble(desiredValueHigh) ? curveMax * 2 + 5 : System.Convert.ToDouble(desiredValueHigh + 5);
				desiredForceLow = System.Convert.ToDouble(desiredValueLow);
			}
			// Samples below curveEndPos are plotted 0.05 s apart. At the peak index, if
			// MaxPressure is at most 2.2 times the sample (also times 10 in force mode), a
			// MaxPressure point is inserted one step later and curveEndforce marks it as done.
			// Otherwise, including when the peak lies at or past curveEndPos, MaxPressure is
			// appended once after the loop.
			if (FORCE_DATA) {
				for (i = 0; i < curveEndPos; i += 1) {
					if (i == curveMaxPos) {
						if (msg.MaxPressure <= msg.Data[i] * 2.2 * 10) {
							list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.Data[i] * 2 * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
							curveCounter += 0.05;
							list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.MaxPressure > 500 ? msg.MaxPressure : msg.MaxPressure * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
							curveEndforce = msg.MaxPressure;
						}
						else {
							list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.Data[i] * 2 * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
						}
					}
					else {
						list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.Data[i] * 2 * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
					}
					curveCounter += 0.05;
				}
				if (curveEndforce == 0) {
					list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.MaxPressure > 500 ? msg.MaxPressure : msg.MaxPressure * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
				}
				//Ende der Halte
				for (i = 0; i <= msg.HoldTime / 50; i += 1) {
					if ((msg.Warnings & 0x1000) > 0) {
						list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.MaxPressure, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
					}
					else {
						list.Add(new PointPair(curveCounter, calc.CalculateForceData(msg.MaxPressure > 500 ? msg.MaxPressure : msg.MaxPressure * 10, System.Convert.ToDouble(msg.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE)));
					}
					curveCounter += 0.05;
				}
				// The 0.001 s offset gives a near-vertical drop to zero at the end of the trace.
				list.Add(new PointPair(curveCounter + 0.001, 0));
			}
			else if (CurrentProcessDataCurve) {
				curveEndforce = 0;
				for (i = 0; i < curveEndPos; i += 1) {
					// With DesiredPressure 0 no samples are added, though time still advances, so
					// the plot is a flat line at zero.
					if (msg.DesiredPressure > 0) {
						if (i == curveMaxPos) {
							if (msg.MaxPressure <= msg.Data[i] * 2.2) {
								// A sample of 130 with desired 500 plots as 130 * 2 * 100 / 500 =
								// 52.
								list.Add(new PointPair(curveCounter, msg.Data[i] * 2 * 100 / msg.DesiredPressure));
								curveCounter += 0.05;
								list.Add(new PointPair(curveCounter, msg.MaxPressure * 100 / msg.DesiredPressure));
								curveEndforce = msg.MaxPressure;
							}
							else {
								list.Add(new PointPair(curveCounter, msg.Data[i] * 2 * 100 / msg.DesiredPressure));
							}
						}
						else {
							list.Add(new PointPair(curveCounter, msg.Data[i] * 2 * 100 / msg.DesiredPressure));
						}
					}
					curveCounter += 0.05;
				}
				if (curveEndforce == 0 && msg.DesiredPressure > 0) {
					list.Add(new PointPair(curveCounter, (msg.MaxPressure * 100) / msg.DesiredPressure));
				}
				list.Add(new PointPair(curveCounter + 0.001, 0));
			}
			else {
				curveEndforce = 0;
				for (i = 0; i < curveEndPos; i += 1) {
					if (i == curveMaxPos) {
						if (msg.MaxPressure <= msg.Data[i] * 2.2) {
							list.Add(new PointPair(curveCounter, msg.Data[i] * 2));
							curveCounter += 0.05;
							list.Add(new PointPair(curveCounter, msg.MaxPressure));
							curveEndforce = msg.MaxPressure;
						}
						else {
							list.Add(new PointPair(curveCounter, msg.Data[i] * 2));
						}
					}
					else {
						list.Add(new PointPair(curveCounter, msg.Data[i] * 2));
					}
					curveCounter += 0.05;
				}
				if (curveEndforce == 0) {
					list.Add(new PointPair(curveCounter, msg.MaxPressure));
				}
				list.Add(new PointPair(curveCounter + 0.001, 0));
			}
			// The Black passed to AddCurve is overwritten at once; the trace is drawn blue and 2
			// pixels wide.
			LineItem blueLine = zedGraphControl1.GraphPane.AddCurve("Curve", list, Color.Black, SymbolType.None);
			blueLine.Line.Color = Color.Blue;
			blueLine.Line.Width = 2;
			// The X range ends 0.1 s past the last point. Y gets 5% above axisMaxScale, leaving a
			// strip above the tolerance box.
			zedGraphControl1.GraphPane.XAxis.Scale.Max = curveCounter + 0.1;
			zedGraphControl1.GraphPane.YAxis.Scale.Max = axisMaxScale * 1.05;
			
			zedGraphControl1.GraphPane.XAxis.Title.Text = "[sec]";
			if (FORCE_DATA) {
				zedGraphControl1.GraphPane.YAxis.Title.Text = "[N]";
			}
			else if (CurrentProcessDataCurve) {
				zedGraphControl1.GraphPane.YAxis.Title.Text = "[%]";
			}
			else {
				zedGraphControl1.GraphPane.YAxis.Title.Text = "[bar]";
			}
			zedGraphControl1.GraphPane.XAxis.Title.IsVisible = true;
			zedGraphControl1.GraphPane.YAxis.Title.IsVisible = true;
			zedGraphControl1.GraphPane.Title.IsVisible = false;
			zedGraphControl1.GraphPane.Legend.IsVisible = false;
			zedGraphControl1.AxisChange();
			SetSize();
			zedGraphControl1.GraphPane.GraphObjList.Clear();
			// Anchored top-left in axis scale coordinates, the box runs from y = axisMaxScale down
			// by axisMaxScale - desiredForceLow, so it covers from the lower tolerance limit up to
			// axisMaxScale. Its width is the X maximum rounded to two decimals, less 0.001. Yellow
			// is the border and LightGreen the fill, drawn behind the grid.
			BoxObj box = new BoxObj(0, axisMaxScale, Math.Round(zedGraphControl1.GraphPane.XAxis.Scale.Max, 2) - 0.001, axisMaxScale - desiredForceLow, Color.Yellow, Color.LightGreen);
			box.Location.CoordinateFrame = ZedGraph.CoordType.AxisXYScale;
			box.Location.AlignH = ZedGraph.AlignH.Left;
			box.Location.AlignV = ZedGraph.AlignV.Top;
			box.ZOrder = ZOrder.F_BehindGrid;
			zedGraphControl1.GraphPane.GraphObjList.Add(box);
			zedGraphControl1.Invalidate();
		}
		
		/// <summary>
		/// Leaves one pixel of panel1 uncovered on the right and bottom.
		/// </summary>
		void SetSize()
		{
			zedGraphControl1.Height = panel1.Height - 1;
			zedGraphControl1.Width = panel1.Width - 1;
		}
		
		/// <summary>
		/// Each mode rewrites whichever other unit the labels carry into its own, so both
		/// replacements are needed; a label containing neither unit text is unchanged. In force
		/// mode, the visibility of the bar and percent labels stays as the last mode set it.
		/// </summary>
		void SetCurveUnitTexts()
		{
			if (FORCE_DATA) {
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[%]", "[N]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[%]", "[N]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[%]", "[N]");
				
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[bar]", "[N]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[bar]", "[N]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[bar]", "[N]");
			}
			else if (CurrentProcessDataCurve) {
				// Hide bar label and value
				lblMaxPerssure.Visible = false;
				lblPerssure.Visible = false;
				
				// Show percent label and value
				CurveData_Current_lblPerssure.Visible = true;
				CurveData_Current_lblMaxPerssure.Visible = true;
				
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[N]", "[%]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[N]", "[%]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[N]", "[%]");
				
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[bar]", "[%]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[bar]", "[%]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[bar]", "[%]");
			}
			else {
				// Show bar label and value
				lblMaxPerssure.Visible = true;
				lblPerssure.Visible = true;
				
				// Hide percent label and value
				CurveData_Current_lblPerssure.Visible = false;
				CurveData_Current_lblMaxPerssure.Visible = false;
				
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[%]", "[bar]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[%]", "[bar]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[%]", "[bar]");
				
				CurveData_Current_lblMaxPerssure.Text = CurveData_Current_lblMaxPerssure.Text.Replace("[N]", "[bar]");
				CurveData_Current_lblPerssure.Text = CurveData_Current_lblPerssure.Text.Replace("[N]", "[bar]");
				ToolInf_lblDesiredValue.Text = ToolInf_lblDesiredValue.Text.Replace("[N]", "[bar]");
			}
		}
		
		string PrintTime(TimeSpan t)
		{
			// Each part is zero-padded to two digits and days are dropped, so 90000 seconds (one
			// day and one hour) prints as 01:00:00.
			return (t.Hours >= 10 ? "" : "0") + t.Hours + ":" + (t.Minutes >= 10 ? "" : "0") + t.Minutes + ":" + (t.Seconds >= 10 ? "" : "0") + t.Seconds;
		}
		
		/// <summary>
		/// Sends only the head of RequestQueue and removes it, so the queue must hold at least one
		/// entry; the remaining entries wait for later calls.
		/// </summary>
		private void StartRequestQueue()
		{
			comm.SendFrame(RequestQueue[0], false);
			RequestQueue.RemoveAt(0);
		}
		/// <summary>
		/// Same pattern for WriteQueue, passing the head entry's set, write and value fields to
		/// SendFrame.
		/// </summary>
		private void StartWriteQueue()
		{
			comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
			WriteQueue.RemoveAt(0);
		}
		/// <summary>
		/// Clears TransferCompleteFlag in TP.CommFlags, then queues the read commands in sending
		/// order. The list keeps repeats, so ConfigFlags and DeviceExtNumber are each requested
		/// twice.
		/// </summary>
		void RequestToolData(bool newestCurve = false)
		{
			TP.CommFlags &= ~TransferCompleteFlag;
			RequestQueue.Add(CommandSet.FirmwareVendor);
			RequestQueue.Add(CommandSet.FirmwareVersion);
			RequestQueue.Add(CommandSet.DeviceType1);
			RequestQueue.Add(CommandSet.DeviceType2);
			RequestQueue.Add(CommandSet.ConfigFlags);
			RequestQueue.Add(CommandSet.ConfigFlags);
			RequestQueue.Add(CommandSet.DeviceExtName11);
			RequestQueue.Add(CommandSet.DeviceExtName12);
			RequestQueue.Add(CommandSet.DeviceExtName13);
			RequestQueue.Add(CommandSet.DeviceExtName14);
			RequestQueue.Add(CommandSet.DeviceExtName1);
			RequestQueue.Add(CommandSet.DeviceExtName2);
			RequestQueue.Add(CommandSet.CorrelationFactor1);
			RequestQueue.Add(CommandSet.PistonDiameter);
			RequestQueue.Add(CommandSet.DeviceExtNumber);
			RequestQueue.Add(CommandSet.DeviceExtNumber1);
			RequestQueue.Add(CommandSet.DeviceExtNumber2);
			RequestQueue.Add(CommandSet.DeviceExtNumber3);
			RequestQueue.Add(CommandSet.DeviceExtNumber4);
			RequestQueue.Add(CommandSet.ForceDeviation);
			RequestQueue.Add(CommandSet.DesiredCurrentRef);
			RequestQueue.Add(CommandSet.OperatingCounter);
			RequestQueue.Add(CommandSet.OperatingHours);
			RequestQueue.Add(CommandSet.ServiceLimit);
			RequestQueue.Add(CommandSet.SystemError);
			RequestQueue.Add(CommandSet.HardwareError);
			RequestQueue.Add(CommandSet.AkkuError);
			RequestQueue.Add(CommandSet.SerialNumber);
			RequestQueue.Add(CommandSet.BatteryVoltage);
			RequestQueue.Add(CommandSet.BoardTemperature);
			RequestQueue.Add(CommandSet.Pressure);
			RequestQueue.Add(CommandSet.Date);
			RequestQueue.Add(CommandSet.Time);
			RequestQueue.Add(CommandSet.DesiredPressure);
			RequestQueue.Add(CommandSet.PressureLimitH);
			RequestQueue.Add(CommandSet.PressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitH);
			RequestQueue.Add(CommandSet.PressureDeviationL);
			RequestQueue.Add(CommandSet.PressureDeviationH);
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			RequestQueue.Add(CommandSet.DeviceExtNumber);
			RequestQueue.Add(CommandSet.HoldTime);
			RequestQueue.Add(CommandSet.DeviceOverrunTime);
			RequestQueue.Add(CommandSet.ServoOverrunTimeMax);
			RequestQueue.Add(CommandSet.ServoOverrunTime);
			// The count is taken before the first entry is sent and removed, and it includes
			// anything already in the queue.
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}
		/// <summary>
		/// Unlike RequestToolData and RequestParameterData, this leaves TransferCompleteFlag
		/// untouched.
		/// </summary>
		void RequestServiceData()
		{
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}
		/// <summary>
		/// Follows the RequestToolData pattern, but without BatteryVoltage, BoardTemperature,
		/// Pressure, Date, Time or the error commands. It adds limits and timings such as
		/// MaxOperatingTime, WarningVoltage, TemperatureLimitMin and PowerOffTime; ConfigFlags and
		/// DeviceExtNumber again appear twice.
		/// </summary>
		void RequestParameterData()
		{
			TP.CommFlags &= ~TransferCompleteFlag;
			RequestQueue.Add(CommandSet.FirmwareVendor);
			RequestQueue.Add(CommandSet.FirmwareVersion);
			RequestQueue.Add(CommandSet.DeviceType1);
			RequestQueue.Add(CommandSet.DeviceType2);
			RequestQueue.Add(CommandSet.ConfigFlags);
			RequestQueue.Add(CommandSet.ConfigFlags);
			RequestQueue.Add(CommandSet.DeviceExtName11);
			RequestQueue.Add(CommandSet.DeviceExtName12);
			RequestQueue.Add(CommandSet.DeviceExtName13);
			RequestQueue.Add(CommandSet.DeviceExtName14);
			RequestQueue.Add(CommandSet.DeviceExtName1);
			RequestQueue.Add(CommandSet.DeviceExtName2);
			RequestQueue.Add(CommandSet.CorrelationFactor1);
			RequestQueue.Add(CommandSet.PistonDiameter);
			RequestQueue.Add(CommandSet.DeviceExtNumber);
			RequestQueue.Add(CommandSet.DeviceExtNumber1);
			RequestQueue.Add(CommandSet.DeviceExtNumber2);
			RequestQueue.Add(CommandSet.DeviceExtNumber3);
			RequestQueue.Add(CommandSet.DeviceExtNumber4);
			RequestQueue.Add(CommandSet.ForceDeviation);
			RequestQueue.Add(CommandSet.OperatingCounter);
			RequestQueue.Add(CommandSet.MaxOperatingTime);
			RequestQueue.Add(CommandSet.WarningVoltage);
			RequestQueue.Add(CommandSet.LimitVoltage);
			RequestQueue.Add(CommandSet.ServiceLimit);
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			RequestQueue.Add(CommandSet.TemperatureLimitMin);
			RequestQueue.Add(CommandSet.TemperatureLimitMax);
			RequestQueue.Add(CommandSet.PowerOffTime);
			RequestQueue.Add(CommandSet.PressureLimitH);
			RequestQueue.Add(CommandSet.PressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressure);
			RequestQueue.Add(CommandSet.Current_Limit);
			RequestQueue.Add(CommandSet.DesiredCurrentRef);
			RequestQueue.Add(CommandSet.DesiredValueSlope);
			RequestQueue.Add(CommandSet.PressureDeviationL);
			RequestQueue.Add(CommandSet.PressureDeviationH);
			RequestQueue.Add(CommandSet.DesiredPressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitH);
			RequestQueue.Add(CommandSet.DeviceExtNumber);
			RequestQueue.Add(CommandSet.HoldTime);
			RequestQueue.Add(CommandSet.DeviceOverrunTime);
			RequestQueue.Add(CommandSet.SL_HOLD_VALUE);
			RequestQueue.Add(CommandSet.ServoOverrunTimeMax);
			RequestQueue.Add(CommandSet.ServoOverrunTime);
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}
	}
}
