/*
 * Exports the curves held in repCurves to a CSV file in a folder the user picks, and handles the
 * parameter tab's checkboxes and numeric fields. CSV_DataExport writes a header block. It then
 * writes one block per curve: key/value rows followed by time/value sample rows. Each curve is
 * written as force, percent or bar, chosen from FORCE_DATA and a status bit in the curve's
 * correlation factor. Checkbox handlers set or clear single bits in DP.ConfigFlags. Numeric
 * handlers refresh the matching force or pressure text through calc and push edit-delay deadlines
 * later, and the service button queues parameter writes and starts the write queue.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CompactPumpe
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Writes a header block, then loops over repCurves in order. Shared fields are changed
		/// along the way: currentRepCurve is reset and advanced, and CurrentProcessDataCurve is set
		/// again for each curve.
		/// </summary>
		private void CSV_DataExport()
		{
			// maxp and maxi hold the highest sample of the current curve and its index; final is
			// the index where the written samples stop.
			int maxp = 0;
			int maxi = 0;
			int final = 0;
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.SelectedPath = "D:\\";
			string csvName = "";
			string csvFileName = "";
			string targetValue = "";
			string maxsave = "";
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Nothing is written when there are no curves; this also lets the later do/while
				// read repCurves[0] without a bounds check.
				if (repCurves.Count == 0)
				{
					return;
				}
				// Name is serial, first curve id and the id at index Count-1, e.g. serial "A1"
				// with ids 12 and 345 gives "A1 000012-000345.csv".
				csvFileName = (txtSerial.Text + " " + repCurveIds[0].ToString("000000") + "-" + repCurveIds[repCurves.Count - 1].ToString("000000") + ".csv");

				csvName = System.IO.Path.Combine(folderBrowserDialog1.SelectedPath, csvFileName);
				// An existing file is never overwritten; the user is told and the export ends.
				if ((File.Exists(csvName)))
				{
					if ((MessageBox.Show("CSV-file:\n\n" + csvFileName + "\n\nalready exists!", " ", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK))
					{
						return;
					}
				}
				// The using block disposes the writer after the last curve. One CsvRow is reused,
				// so each WriteRow is followed by Clear to keep fields from piling up.
				using (CsvFileWriter writer = new CsvFileWriter(csvName))
				{
					CsvRow row = new CsvRow();
					currentRepCurve = 0;

					row.Add("Header:");
					row.Add(ProtocolName);
					writer.WriteRow(row);
					row.Clear();

					row.Add("Serial-Nr.:");
					row.Add(txtSerial.Text);
					writer.WriteRow(row);
					row.Clear();

					row.Add("Firmware:");
					row.Add(txtFWVersion.Text);
					writer.WriteRow(row);
					row.Clear();

					row.Add("Tool-Software:");
					row.Add(Assembly.GetExecutingAssembly().GetName().Version.ToString());
					writer.WriteRow(row);
					row.Clear();

					row.Add("Export Date/Time:");
					row.Add(DateTime.Now.ToString());
					writer.WriteRow(row);
					row.Clear();

					do
					{
						//Eingangsdaten
						DataCurve actualCurve;
						// Runs at least once, which is safe only because of the Count check above.
						actualCurve = repCurves[currentRepCurve];

						maxp = 0;
						maxi = 0;
						final = 0;

						//Statusbit prüfen, welcher Kurventyp anliegt
						if ((actualCurve.CorrFactor & 0x80000000) > 0)
						{
							// The top bit is cleared so the remaining value can be used as a
							// correlation factor below.
							actualCurve.CorrFactor &= 0x7FFFFFFF;
							CurrentProcessDataCurve = true;
						}
						else
						{
							CurrentProcessDataCurve = false;
						}

						if (FORCE_DATA)
						{
							targetValue = Convert.ToString(actualCurve.DesiredPressure);

							// Warning bit 12 decides whether MaxPressure is passed as is or, up
							// to 500, multiplied by 10. For example, 35 becomes 350.
							if ((actualCurve.Warnings & 0b0001000000000000) > 0)
							{
								// A stored factor of 0 is replaced by CORR_FACTOR_MULTIPLIER, so
								// dividing gives 1.0; piston diameter is stored in tenths and
								// divided by 10.
								maxsave = Convert.ToString(calc.CalculateForceData(System.Convert.ToInt32(actualCurve.MaxPressure), Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, System.Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));

							}
							else
							{
								maxsave = Convert.ToString(calc.CalculateForceData(actualCurve.MaxPressure > 500 ? actualCurve.MaxPressure : Convert.ToInt32(actualCurve.MaxPressure) * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
							}
						}
						else if (CurrentProcessDataCurve)
						{
							targetValue = Convert.ToString(100);
							if(actualCurve.DesiredPressure > 0)
							{
								// The result is a percentage of the target, e.g. 180 against 200
								// gives 90. A target of 0 gives 100 instead of dividing by it, as
								// on screen.
								maxsave = Convert.ToString((actualCurve.MaxPressure * 100) / actualCurve.DesiredPressure);
							}
							else
							{
								maxsave = Convert.ToString(100);
							}
							
						}
						else
						{
							// Plain pressure mode writes the stored values unchanged, in bar.
							targetValue = actualCurve.DesiredPressure.ToString();
							maxsave = actualCurve.MaxPressure.ToString();
						}

						row.Add("Cycle:");
						row.Add(repCurveIds[currentRepCurve].ToString("000000"));
						writer.WriteRow(row);
						row.Clear();

						row.Add("Cycle-Date:");
						// Date bytes hold year since 2000, month and day, and time bytes hold hour
						// and minute; seconds are always 0.
						row.Add(string.Format("{0:G}", new DateTime(2000 + actualCurve.Date[0], actualCurve.Date[1], actualCurve.Date[2], actualCurve.Time[0], actualCurve.Time[1], 0)));
						writer.WriteRow(row);
						row.Clear();

						// OperatingHours is read as seconds, e.g. 3725 becomes 01:02:05.
						TimeSpan t = TimeSpan.FromSeconds(actualCurve.OperatingHours);

						row.Add("Op.-Hours:");
						row.Add(t.ToString());
						writer.WriteRow(row);
						row.Clear();

						row.Add("Voltage:");
						// Voltage is stored in tenths, e.g. 124 is written as 12.40.
						row.Add((actualCurve.BatteryVoltage / 10.0).ToString("F"));
						writer.WriteRow(row);
						row.Clear();

						row.Add("Temperature:");
						// The raw value is written when DEG_MODE is set; otherwise it is converted
						// with CalcDegFar.
						row.Add(DEG_MODE ? actualCurve.BoardTemperature.ToString() : CalcDegFar(actualCurve.BoardTemperature).ToString());
						writer.WriteRow(row);
						row.Clear();

						row.Add("Temperature unit:");
						row.Add(DEG_MODE ? "C" : "F");
						writer.WriteRow(row);
						row.Clear();

						string result1 = "";
						// The top bits above bit 12 pick the warning group (1, 2 or 4) and the low
						// 13 bits must be non-zero for text to appear. For example, 0x2001 gives
						// group 1 and a system warning. Any other group leaves the field empty.
						switch (actualCurve.Warnings >> 13)
						{
							//System-warnung
							case 1:
								result1 = (actualCurve.Warnings & 0x1FFF) != 0 ? SystemErrPressure_warn : "";
								break;
							//Service-warnung
							case 2:
								result1 = (actualCurve.Warnings & 0x1FFF) != 0 ? "Service" : "";
								break;
							//Akku-warnung
							case 4:
								result1 = (actualCurve.Warnings & 0x1FFF) != 0 ? "Akku" : "";
								break;
						}

						row.Add("Warning(s):");
						row.Add(result1);
						writer.WriteRow(row);
						row.Clear();

						result1 = "";
						// Same split as the warnings: the group picks which enum the low 13 bits
						// are cast to for GetErrors, and the other two arguments are 0.
						switch (actualCurve.Errors >> 13)
						{
							//Akku-Fehler
							case 1:
								result1 = GetErrors(0, (AkkuErrors)(actualCurve.Errors & 0x1FFF), 0);
								break;
							//Hardware-Fehler
							case 2:
								result1 = GetErrors(0, 0, (HardwareErrors)(actualCurve.Errors & 0x1FFF));
								break;
							//System-Fehler
							case 4:
								result1 = GetErrors((SystemErrors)(actualCurve.Errors & 0x1FFF), 0, 0);
								break;
						}

						row.Add("Error(s):");
						row.Add(result1);
						writer.WriteRow(row);
						row.Clear();

						row.Add("Text:");
						row.Add(" ");
						writer.WriteRow(row);
						row.Clear();

						row.Add("Diameter:");
						row.Add((Convert.ToDecimal(DP.PistonDiameter) / 10).ToString());
						writer.WriteRow(row);
						row.Clear();

						row.Add("Correlation-factor:");
						// Same zero-means-1.0 rule as above, written as the plain factor.
						row.Add((Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER).ToString());
						writer.WriteRow(row);
						row.Clear();

						row.Add("Target-value unit:");
						// Unit follows the same three-way choice as the values: force in N,
						// process data in %, otherwise bar.
						row.Add(FORCE_DATA ? "N" : CurrentProcessDataCurve ? "%" : "Bar");
						writer.WriteRow(row);
						row.Clear();

						row.Add("Target-value:");
						row.Add(targetValue);
						writer.WriteRow(row);
						row.Clear();

						row.Add("Max-value:");
						row.Add(maxsave);
						writer.WriteRow(row);
						row.Clear();

						row.Add("x-time[s]");
						row.Add("y-value");
						writer.WriteRow(row);
						row.Clear();

						//Nach Höchstwert der Kurve suchen
						if (FORCE_DATA)
						{
							//In Sensorlosen Anwendungen ist der Max Wert in der Kurve immer kleiner als der Gemessene Maxwert
							for (int i = (actualCurve.Data.Length - 1); i > 0; i -= 1)
							{
								//Höchsten Wert aus aktueller Kurve holen
								if (actualCurve.Data[i] > maxp)
								{
									// The scan runs from the last index down to 1 with a strict
									// greater-than, so among equal peaks the highest index is
									// kept. Index 0 is only read as Data[i-1].
									maxp = actualCurve.Data[i];
									maxi = i;
								}

								//Ende der Kurve suchen
								if (actualCurve.Data[i] == 0 && actualCurve.Data[i - 1] > 0) final = (i - 2);
							}
						}
						else if (CurrentProcessDataCurve)
						{
							//In Sensorlosen Anwendungen ist der Max Wert in der Kurve immer kleiner als der Gemessene Maxwert
							for (int i = (actualCurve.Data.Length - 1); i > 0; i -= 1)
							{
								//Höchsten Wert aus aktueller Kurve holen
								if (actualCurve.Data[i] > maxp)
								{
									maxp = actualCurve.Data[i];
									maxi = i;
								}

								//Ende der Kurve suchen
								if (actualCurve.Data[i] == 0 && actualCurve.Data[i - 1] > 0) final = (i - 2);
							}
						}
						else
						{
							//In Sensorlosen Anwendungen ist der Max Wert in der Kurve immer kleiner als der Gemessene Maxwert
							for (int i = (actualCurve.Data.Length - 1); i > 0; i -= 1)
							{
								//Höchsten Wert aus aktueller Kurve holen
								if (actualCurve.Data[i] > maxp)
								{
									maxp = actualCurve.Data[i];
									maxi = i;
								}

								//Ende der Kurve suchen
								if (actualCurve.Data[i] == 0 && actualCurve.Data[i - 1] > 0) final = (i - 2);
							}
						}

						//Time setzen
						double time = actualCurve.StartCount * 0.05;

						// First row is a zero point at the start time; StartCount ticks are 0.05 s
						// each, e.g. 20 gives 1.00.
						row.Add(time.ToString("F"));
						row.Add(0.ToString("F"));
						writer.WriteRow(row);
						row.Clear();

						if (FORCE_DATA)
						{
							int control = 0;
							// Samples 0 to final-1 are written 0.05 s apart; raw samples are
							// doubled, and in force mode also multiplied by 10 before conversion.
							for (int i = 0; i < final; i++)
							{
								if (i == maxi)
								{
									// If the measured maximum is within 2.2x the raw peak, it is
									// inserted right after the peak sample and control is set. For
									// example, raw 5 gives a threshold of 110, so MaxPressure 105
									// is inserted there. Otherwise it is appended after the
									// samples.
									if (actualCurve.MaxPressure <= actualCurve.Data[i] * 2.2 * 10)
									{
										row.Add(time.ToString("F"));
										row.Add(calc.CalculateForceData(actualCurve.Data[i] * 2 * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
										writer.WriteRow(row);
										row.Clear();

										time += 0.05;

										row.Add(time.ToString("F"));
										row.Add(calc.CalculateForceData(actualCurve.MaxPressure > 500 ? actualCurve.MaxPressure : actualCurve.MaxPressure * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
										writer.WriteRow(row);
										row.Clear();

										control = actualCurve.MaxPressure;
									}
									else
									{
										row.Add(time.ToString("F"));
										row.Add(calc.CalculateForceData(actualCurve.Data[i] * 2 * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
										writer.WriteRow(row);
										row.Clear();
									}
								}
								else
								{
									row.Add(time.ToString("F"));
									row.Add(calc.CalculateForceData(actualCurve.Data[i] * 2 * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
									writer.WriteRow(row);
									row.Clear();
								}

								time += 0.05;
							}

							// Control still 0 means the maximum was not inserted at the peak, so
							// it is written once here at the current time.
							if (control == 0)
							{
								row.Add(time.ToString("F"));
								row.Add(calc.CalculateForceData(actualCurve.MaxPressure > 500 ? actualCurve.MaxPressure : actualCurve.MaxPressure * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
								writer.WriteRow(row);
								row.Clear();
							}

							// The hold phase writes HoldTime/50 + 1 rows of the maximum, e.g.
							// HoldTime 500 gives 11 rows over 0.5 s.
							for (int i = 0; i <= actualCurve.HoldTime / 50; i++)
							{
								// With warning bit 12 set, MaxPressure is passed unscaled,
								// matching the Max-value row above.
								if ((actualCurve.Warnings & 0b0001000000000000) > 0)
								{
									row.Add(time.ToString("F"));
									row.Add(calc.CalculateForceData(actualCurve.MaxPressure, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
									writer.WriteRow(row);
									row.Clear();
								}
								else
								{
									row.Add(time.ToString("F"));
									row.Add(calc.CalculateForceData(actualCurve.MaxPressure > 500 ? actualCurve.MaxPressure : actualCurve.MaxPressure * 10, Convert.ToDouble(actualCurve.CorrFactor == 0 ? CORR_FACTOR_MULTIPLIER : actualCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE).ToString("F"));
									writer.WriteRow(row);
									row.Clear();
								}

								time += 0.05;
							}

							// A closing zero point 0.01 s after the last row marks the end of the
							// curve.
							row.Add((time + 0.01).ToString("F"));
							row.Add(0.ToString("F"));
							writer.WriteRow(row);
							row.Clear();
						}
						else if (CurrentProcessDataCurve)
						{
							int control = 0;
							for (int i = 0; i < final; i++)
							{
								// With a target of 0 no sample rows are written, but time still
								// advances for each index.
								if(actualCurve.DesiredPressure > 0)
								{
									if (i == maxi)
									{
										if (actualCurve.MaxPressure <= actualCurve.Data[i] * 2.2)
										{
											row.Add(time.ToString("F"));
											// Each sample is shown as a percent of target, e.g.
											// raw 90 doubled to 180 against a target of 200 gives
											// 90.
											row.Add(((actualCurve.Data[i] * 2 * 100) / actualCurve.DesiredPressure).ToString("F"));
											writer.WriteRow(row);
											row.Clear();

											time += 0.05;

											row.Add(time.ToString("F"));
											row.Add(((actualCurve.MaxPressure * 100) / actualCurve.DesiredPressure).ToString("F"));
											writer.WriteRow(row);
											row.Clear();

											control = actualCurve.MaxPressure;
										}
										else
										{
											row.Add(time.ToString("F"));
											row.Add(((actualCurve.Data[i] * 2 * 100) / actualCurve.DesiredPressure).ToString("F"));
											writer.WriteRow(row);
											row.Clear();
										}
									}
									else
									{
										row.Add(time.ToString("F"));
										row.Add(((actualCurve.Data[i] * 2 * 100) / actualCurve.DesiredPressure).ToString("F"));
										writer.WriteRow(row);
										row.Clear();
									}
								}

								time += 0.05;
							}

							if (control == 0)
							{
								row.Add(time.ToString("F"));
								// Falls back to the percentage already computed for the Max-value
								// row.
								row.Add(Convert.ToDouble(maxsave).ToString("F"));
								writer.WriteRow(row);
								row.Clear();
							}

							row.Add((time + 0.01).ToString("F"));
							row.Add(0.ToString("F"));
							writer.WriteRow(row);
							row.Clear();
						}
						else
						{
							int control = 0;
							for (int i = 0; i < final; i++)
							{
								if (i == maxi)
								{
									// Same 2.2x test as in force mode but in bar: raw 50 writes
									// 100, and a MaxPressure of up to 110 is inserted here.
									if (actualCurve.MaxPressure <= actualCurve.Data[i] * 2.2)
									{
										row.Add(time.ToString("F"));
										row.Add((actualCurve.Data[i] * 2).ToString("F"));
										writer.WriteRow(row);
										row.Clear();

										time += 0.05;

										row.Add(time.ToString("F"));
										row.Add(actualCurve.MaxPressure.ToString("F"));
										writer.WriteRow(row);
										row.Clear();

										control = actualCurve.MaxPressure;
									}
									else
									{
										row.Add(time.ToString("F"));
										row.Add((actualCurve.Data[i] * 2).ToString("F"));
										writer.WriteRow(row);
										row.Clear();
									}
								}
								else
								{
									row.Add(time.ToString("F"));
									row.Add((actualCurve.Data[i] * 2).ToString("F"));
									writer.WriteRow(row);
									row.Clear();
								}

								time += 0.05;
							}

							if (control == 0)
							{
								// Here the maximum is placed 0.01 s after the last sample, sharing
								// its time with the closing zero row below.
								row.Add((time + 0.01).ToString("F"));
								row.Add(actualCurve.MaxPressure.ToString("F"));
								writer.WriteRow(row);
								row.Clear();
							}

							row.Add((time + 0.01).ToString("F"));
							row.Add(0.ToString("F"));
							writer.WriteRow(row);
							row.Clear();
						}

						//Ende Kennlinien-Schreibung
						row.Add("***");
						row.Add("***");
						writer.WriteRow(row);
						row.Clear();

						row.Add("***");
						row.Add("***");
						writer.WriteRow(row);
						row.Clear();

						currentRepCurve += 1;


					}
					while (currentRepCurve < repCurves.Count);


				}
				;
			}
			;
		}

		private void ReadTest()
		{
			// Reads ReadTest.csv from the working directory and prints each row's fields to the
			// console, separated by spaces.
			using (CsvFileReader reader = new CsvFileReader("ReadTest.csv"))
			{
				CsvRow row = new CsvRow();
				while (reader.ReadRow(row))
				{
					foreach (string s in row)
					{
						Console.Write(s);
						Console.Write(" ");
					}
					Console.WriteLine();
				}
			}
		}

		/// <summary>
		/// Button handler that starts the CSV export.
		/// </summary>
		private void btnCsvWrite_Click(System.Object sender, System.EventArgs e)
		{
			CSV_DataExport();
		}

		#region Tab 3 Functions

		/// <summary>
		/// Each keystroke pushes the deadline to EDIT_DELAY_TIME ticks after now, so the deadline
		/// only passes once typing pauses.
		/// </summary>
		private void Service_txtOperatingTime_TextChanged(System.Object sender, EventArgs e)
		{

			TimerStart_Service_txtOperatingTime = DateTime.Now;
			Timer_Service_txtOperatingTime = TimerStart_Service_txtOperatingTime.Ticks + EDIT_DELAY_TIME;
		}

		/// <summary>
		/// Same deadline pattern as the operating-time field, kept in its own pair of fields.
		/// </summary>
		private void Service_txtOperatingCounter_TextChanged(System.Object sender, EventArgs e)
		{
			TimerStart_Service_txtOperatingCounter = DateTime.Now;
			Timer_Service_txtOperatingCounter = TimerStart_Service_txtOperatingCounter.Ticks + EDIT_DELAY_TIME;
		}

		private void btnSetParameter_Service_Click(System.Object sender, EventArgs e)
		{
			// Polling is switched off before the writes are queued.
			DataPolling = false;

			if (Service_chkResetCurrentReference.Checked)
			{
				// The current-reference reset is queued only when the box is checked. The box is
				// cleared after queuing, so each later click sends it again only if it is
				// rechecked.
				WriteQueue.Add(new WriteValue(CommandSet.DesiredCurrentRef, (byte)0, true));
			}

			//Restliche Servicedaten senden
			WriteQueue.Add(new WriteValue(CommandSet.DesiredValueSlope, Convert.ToUInt16(Tab2_numDesiredValueSlope.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(Service_numServoOverrunTime.Value), true));

			// The queue length is recorded before the queue starts, giving a starting count for
			// the batch.
			initialQueueCount = WriteQueue.Count;
			StartWriteQueue();

			Service_chkResetCurrentReference.Checked = false;
		}

		private void Tab3_chkSensorlessControl_CheckedChanged(System.Object sender, EventArgs e)
		{
			// Turning sensorless control on also clears the force flag in ConfigFlags; turning it
			// off leaves the force flag as it is.
			if (Tab3_chkSensorlessControl.Checked)
			{
				//Sensorlosen Modus aktivieren
				DP.ConfigFlags |= SensorlessControl;

				//KraftModus deaktivieren
				DP.ConfigFlags &= (ushort)~ForceData;
			}
			else
			{
				//Sensorlosen Modus deaktivieren
				DP.ConfigFlags &= (ushort)~SensorlessControl;
			}
		}

		private void Tab3_chkForceControl_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkForceControl.Checked)
			{
				//KraftModus aktivieren
				DP.ConfigFlags |= ForceData;
			}
			else
			{
				//KraftMoudus deaktivieren
				DP.ConfigFlags &= (ushort)~ForceData;
			}
		}

		private void Tab3_chkCuttDetection_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkCuttDetection.Checked)
			{
				//Schnitterkennung aktivieren
				DP.ConfigFlags |= CuttDetection;
			}
			else
			{
				//Schnitterkennung deaktivieren
				DP.ConfigFlags &= (ushort)~CuttDetection;
			}
		}

		private void Tab3_chkExtendedCurveLog_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkExtendedCurveLog.Checked)
			{
				//Erweiterte Daten aktivieren
				DP.ConfigFlags |= ExtendedCurveLog;
			}
			else
			{
				//Erweiterte Daten deaktivieren
				DP.ConfigFlags &= (ushort)~ExtendedCurveLog;
			}
		}

		private void Tab3_chkCurrentProcessData_CheckedChanged(System.Object sender, EventArgs e)
		{
			// This box and the operating-sensor box are kept opposite: checking one unchecks the
			// other. Only this handler changes the CurrentProcessData flag.
			if (Tab3_chkCurrentProcessData.Checked)
			{
				Tab3_chkOperatingSensorProcessData.Checked = false;

				//Curr. Process Data aktivieren
				DP.ConfigFlags |= CurrentProcessData;
			}
			else
			{
				//Cyrr. Process Data deaktivieren
				DP.ConfigFlags &= (ushort)~CurrentProcessData;

				Tab3_chkOperatingSensorProcessData.Checked = true;
			}
		}

		/// <summary>
		/// Has no body, so checking or unchecking the operating-sensor box changes no flag.
		/// </summary>
		private void Tab3_chkOperatingSensorProcessData_CheckedChanged(System.Object sender, EventArgs e)
		{

		}

		private void Tab3_chkSolenoidControl_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkSolenoidControl.Checked)
			{
				//Solenoid-Ansteuerung aktivieren
				DP.ConfigFlags |= SolenoidControl;
			}
			else
			{
				//Solenoid-Ansteuerung deaktivieren
				DP.ConfigFlags &= (ushort)~SolenoidControl;
			}
		}

		private void Tab3_chkAutoPress_CheckedChanged(System.Object sender, EventArgs e)
		{
			// Each checkbox handler maps one box to one bit: set when checked, cleared with the
			// bitwise complement otherwise.
			if (Tab3_chkAutoPress.Checked)
			{
				DP.ConfigFlags |= AutoPress;
			}
			else
			{
				DP.ConfigFlags &= (ushort)~AutoPress;
			}
		}

		private void numPressure_ValueChanged(System.Object sender, EventArgs e)
		{
			int correctedValue = 0;
			// Three controls share this handler and are told apart by Name; any other name leaves
			// the value at 0.
			switch (((NumericUpDown)sender).Name)
			{
				case "numPressure":
					correctedValue = Convert.ToInt32(numPressure.Value);
					break;
				case "numPressure_Service":
					correctedValue = Convert.ToInt32(numPressure_Service.Value);
					break;
				case "numDesiredValue":
					correctedValue = Convert.ToInt32(numDesiredValue.Value);
					break;
			}

			// Changing the value restarts the desired-value edit deadline, as the text-changed
			// handlers do.
			TimerStart_DesiredValue = DateTime.Now;
			Timer_DesiredValue = TimerStart_DesiredValue.Ticks + EDIT_DELAY_TIME;

			if (FORCE_DATA)
			{
				// In force mode the entered value is a force. It is converted to pressure with
				// CorrelationFactor1, and the limits are the value plus or minus the clamping
				// tolerance.
				Tab3_txtPressureN.Text = Convert.ToString(calc.CalculatePressureData(correctedValue, DP.CorrelationFactor1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
				numPressureLimitH.Value = (decimal)correctedValue + PRM_numClampingTolerance.Value;
				numPressureLimitL.Value = (decimal)correctedValue - PRM_numClampingTolerance.Value;
			}
			else
			{
				// In bar mode the value is multiplied by 10 and converted to force with a factor
				// of 1.0. The limits are widened by numDeriveHigh or numDeriveLow percent of
				// numPressure's value, e.g. 200 with 5 gives a high limit of 210.
				Tab3_txtPressureN.Text = Convert.ToString(calc.CalculateForceData(correctedValue * 10, 1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
				numPressureLimitH.Value = (decimal)correctedValue + ((numPressure.Value) * numDeriveHigh.Value / 100);
				numPressureLimitL.Value = (decimal)correctedValue - ((numPressure.Value) * numDeriveLow.Value / 100);
			}

		}

		private void Tab3_chkBuzzerControl_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkBuzzerControl.Checked)
			{
				DP.ConfigFlags |= BuzzerEnable;
			}
			else
			{
				// Clears the buzzer bit; the cast back to ushort is needed because the complement
				// works on int.
				DP.ConfigFlags = (ushort)(DP.ConfigFlags & ~BuzzerEnable);
			}

		}

		private void Tab3_chkAkku14V4_CheckedChanged(System.Object sender, EventArgs e)
		{
			if (Tab3_chkAkku14V4.Checked)
			{
				DP.ConfigFlags |= Akku14V4;
			}
			else
			{
				DP.ConfigFlags = (ushort)(DP.ConfigFlags & ~Akku14V4);
			}

		}

		private void numPressureCusMin_ValueChanged(System.Object sender, EventArgs e)
		{
			// Shared by the main and service fields; as with the pressure handler, an unknown name
			// gives 0.
			int cusMinCorrected = 0;
			switch (((NumericUpDown)sender).Name)
			{
				case "numPressureCusMin":
					cusMinCorrected = Convert.ToInt32(numPressureCusMin.Value);
					break;
				case "numPressureCusMin_Service":
					cusMinCorrected = Convert.ToInt32(numPressureCusMin_Service.Value);
					break;
			}

			if (FORCE_DATA)
			{
				// Force mode converts the entered force to pressure; bar mode converts bar to
				// force. The text therefore always shows the other unit.
				Tab3_txtPressureCusMinN.Text = Convert.ToString(calc.CalculatePressureData(cusMinCorrected, DP.CorrelationFactor1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}
			else
			{
				Tab3_txtPressureCusMinN.Text = Convert.ToString(calc.CalculateForceData(cusMinCorrected * 10, 1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}

		}

		private void numPressureCusMax_ValueChanged(System.Object sender, EventArgs e)
		{
			int cusMaxCorrected = 0;
			switch (((NumericUpDown)sender).Name)
			{
				case "numPressureCusMax":
					cusMaxCorrected = Convert.ToInt32(numPressureCusMax.Value);
					break;
				case "numPressureCusMax_Service":
					cusMaxCorrected = Convert.ToInt32(numPressureCusMax_Service.Value);
					break;
			}

			if (FORCE_DATA)
			{
				Tab3_txtPressureCusMaxN.Text = Convert.ToString(calc.CalculatePressureData(cusMaxCorrected, DP.CorrelationFactor1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}
			else
			{
				Tab3_txtPressureCusMaxN.Text = Convert.ToString(calc.CalculateForceData(cusMaxCorrected * 10, 1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}

		}

		private void numPressureLimitL_ValueChanged(System.Object sender, EventArgs e)
		{
			if (FORCE_DATA)
			{
				// In force mode the limit is already a force and is shown as is; in bar mode it is
				// converted like the pressure field.
				Tab3_txtPressureLimitLN.Text = Convert.ToString(numPressureLimitL.Value);
			}
			else
			{
				Tab3_txtPressureLimitLN.Text = Convert.ToString(calc.CalculateForceData(Convert.ToInt32(numPressureLimitL.Value) * 10, 1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}
		}

		private void numPressureLimitH_ValueChanged(System.Object sender, EventArgs e)
		{
			if (FORCE_DATA)
			{
				Tab3_txtPressureLimitHN.Text = Convert.ToString(numPressureLimitH.Value);
			}
			else
			{
				Tab3_txtPressureLimitHN.Text = Convert.ToString(calc.CalculateForceData(Convert.ToInt32(numPressureLimitH.Value) * 10, 1, Convert.ToDouble(DP.PistonDiameter) / 10d, SPRING_FORCE));
			}
		}

		private void Tab3_numPistonDiameter_ValueChanged(System.Object sender, EventArgs e)
		{
		}

		#endregion
	}
}
