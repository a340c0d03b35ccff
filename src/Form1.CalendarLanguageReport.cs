/*
 * Handles the operating-history part of the form: browsing the calendar, picking a day and picking
 * a cycle send request frames to the device through comm.SendFrame, and each step clears the list,
 * graph and pressure text boxes so stale data is not shown. The handlers share form state:
 * WriteQueue, which is waited on until empty before a direct send, the static DataPolling flag,
 * which is switched off, and OperatingDates, currentMonth and currentYear. Other handlers send
 * service values, fill a test curve, translate the UI from lang.xml, and run the report or CSV
 * export, which queues one curve request per chosen id and waits for the answers.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZedGraph;
using Pabo.Calendar;

namespace CompactPumpe
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        private void monthCalendar2_MonthChanged(object sender, MonthChangedEventArgs e)
        {
            Console.WriteLine("## Event-Month: {0}.", e.Month.ToString());

            // The handler detaches itself before pumping messages so that a MonthChanged raised
            // during Application.DoEvents cannot re-enter it; it is attached again at the end on
            // every path.
            monthCalendar2.MonthChanged -= monthCalendar2_MonthChanged;
            // Pumps the message loop for about 200 ms so the calendar can finish its own month
            // change before ActiveMonth is read.
            DateTime end = DateTime.Now.AddMilliseconds(200);
            while (end > DateTime.Now)
            {
                Application.DoEvents();
            }
            // Work is done only when the shown month or year differs from the last one requested,
            // or when CalMonthRefresh forces a reload, so repeated events for the same month send
            // nothing.
            if ((currentMonth != Convert.ToInt16(monthCalendar2.ActiveMonth.Month)) || (currentYear != Convert.ToInt16(monthCalendar2.ActiveMonth.Year)) || CalMonthRefresh)
            {
                if (lstPressungen.Items.Count > 0)
                    lstPressungen.Items.Clear();

                lstPressungen.Refresh();
                monthCalendar2.ResetDateInfo();

                zedGraphControl1.GraphPane.CurveList.Clear();
                zedGraphControl1.Invalidate();
                foreach (Control ctl in pnlPressure.Controls)
                {
                    if (ctl.GetType() == typeof(TextBox))
                    {
                        ((TextBox)ctl).Text = "";
                    }
                }
            
                // Clearing OperatingDates means no day counts as selectable until the device
                // answers for the new month.
                OperatingDates.Clear();
                monthCalendar2.ClearSelection();
                // Parsed with the current culture, so this depends on a culture that reads
                // day.month.year.
                selected = Convert.ToDateTime("01.01.0001");

                // Stored before sending, so the next event for the same month is treated as no
                // change.
                currentMonth = Convert.ToInt16(monthCalendar2.ActiveMonth.Month);
                currentYear = Convert.ToInt16(monthCalendar2.ActiveMonth.Year);

                // The year goes on the wire as an offset from 2000 in one byte, so earlier years
                // are skipped to keep the value non-negative. Convert.ToByte throws above 255,
                // which limits the range to 2000–2255.
                if (Convert.ToInt16(monthCalendar2.ActiveMonth.Year) >= 2000)
                {
                    // Waits until the queued writes are sent so that this frame does not mix with
                    // them. Something that runs during DoEvents must empty WriteQueue, or this
                    // loop does not end.
                    while (WriteQueue.Count != 0)
                    {
                        Form1.DataPolling = false;
                        Application.DoEvents();
                    }
 
                    // Send month change request                                                 
                    // Year                                                                      
                    comm.SendFrame(CommandSet.OperatingCurveMonth, false, new byte[2] { Convert.ToByte(monthCalendar2.ActiveMonth.Year - 2000), Convert.ToByte(monthCalendar2.ActiveMonth.Month) });
                }
            }
            // Reset on every call, so a forced refresh is used by at most one month change.
            CalMonthRefresh = false;
            monthCalendar2.MonthChanged += monthCalendar2_MonthChanged;
        }

		public void monthCalendar2_DaySelected(object sender, DaySelectedEventArgs e)
		{
            // Detached for the same re-entry reason as in the month handler. Both branches below
            // attach it again.
            monthCalendar2.DaySelected -= monthCalendar2_DaySelected;
            Console.WriteLine("## Event-DaySelected: {0}.",Convert.ToDateTime(e.Days[0]));
            // Only days in OperatingDates, the days reported for the current month, trigger a
            // request. Any other click just empties the list.
            if (OperatingDates.Contains(Convert.ToDateTime(e.Days[0])))
			{
				selected = DateTime.Parse(e.Days[0].ToString());
				reload = true;
				if (reload)
				{
					if (lstPressungen.Items.Count > 0)
					{
						lstPressungen.Items.Clear();
                        lstPressungen.Refresh();
					}
                    // A short message pump of about 100 ms lets the cleared list repaint before
                    // the request goes out.
                    DateTime end = DateTime.Now.AddMilliseconds(100);
                    while( end > DateTime.Now)
                    {
                        Application.DoEvents();
                    }
					// getNewestCurve is set before the request so that the answer handling can see
					// it.
					getNewestCurve = true;
					reload = false;
					GetDayCycles(Convert.ToDateTime(e.Days[0]));
				}
				monthCalendar2.DaySelected += monthCalendar2_DaySelected;
			}
            else
            {
                if (lstPressungen.Items.Count > 0)
                    lstPressungen.Items.Clear();

                lstPressungen.Refresh();
                // With no operating dates known, the month handler is detached and attached again.
                // Because -= removes one subscription first, this leaves exactly one attached.
                if (OperatingDates.Count == 0)
                {
                    monthCalendar2.MonthChanged -= monthCalendar2_MonthChanged;
                    monthCalendar2.MonthChanged += monthCalendar2_MonthChanged;
                }
                monthCalendar2.DaySelected += monthCalendar2_DaySelected;
            }
		}

		/// <summary>
		/// Takes the day as an object and unboxes it to DateTime, so a caller passing anything else
		/// gets an InvalidCastException.
		/// </summary>
		public void GetDayCycles(object o)
		{
            DateTime date = (DateTime)o;
            Console.WriteLine("## GetDayCycles: {0}.",date.Date);

            if( date.Year >= 2000 )
            {
                if (Form1.DataPolling)
                {
                    Form1.DataPolling = false;
                }
                // Pending requests are dropped and the day cycle counters are reset, so answers
                // for the new day start from zero.
                RequestQueue.Clear();

                DayCycleNumber = 0;
                DayCycleCount = 0;
                while (WriteQueue.Count != 0)
                {
                    Form1.DataPolling = false;
                    Application.DoEvents();
                }
 
                // Send day change request
                // Year
                comm.SendFrame(CommandSet.OperatingCurveDay, true, new byte[3] { Convert.ToByte(date.Year - 2000), Convert.ToByte(date.Month), Convert.ToByte(date.Day) });
            }
		}

		private void lstPressungen_SelectedIndexChanged(object sender, EventArgs e)
		{
			// List items are curve numbers. txtCurveCounter holds the number of the curve already
			// received, and when it is empty, 0 is used as that number.
			int selectedCurve = Convert.ToInt32(lstPressungen.SelectedItem);
			int receivedCurve = 0;
			if( sender == null)
				return;

			if( txtCurveCounter.Text != "")
			{
				receivedCurve = Convert.ToInt32(txtCurveCounter.Text);
			}

		    Form1.DataPolling = false;
			
			try
			{
				// Six-byte request: bytes 0–3 hold the curve number in the machine's byte order,
				// and bytes 4–5 hold a count of zero. Example: curve 460 on a little-endian
				// machine gives CC 01 00 00 00 00.
				byte[] data = new byte[6];
			        // Convert integer start to bytes
			    byte[] startOffset = BitConverter.GetBytes(selectedCurve);
			        // Convert integer count to bytes
			    byte[] countOffset = BitConverter.GetBytes(0);

				// Re-selecting the curve that is already shown sends nothing and keeps the graph.
				if( selectedCurve != receivedCurve)
				{
					zedGraphControl1.GraphPane.CurveList.Clear();
					zedGraphControl1.Invalidate();
					foreach (Control ctl in pnlPressure.Controls)
					{
						if (ctl.GetType() == typeof(TextBox))
						{
							((TextBox)ctl).Text = "";
						}
					}
					// Only the two low bytes of the four-byte zero count are copied, which fills
					// the last two payload bytes.
					Array.Copy(startOffset, 0, data, 0, 4);
					Array.Copy(countOffset, 0, data, 4, 2);
		               // Send the pollRequest command to the serial port.
					while (WriteQueue.Count != 0)
					{
						Form1.DataPolling = false;
						Application.DoEvents();
					}
					comm.SendFrame(CommandSet.OperatingCurve, false, data);
				}			
			}
			catch (Exception ex)
		    {
		        // Any conversion or send failure is reported to the user and logged, and is not
		        // rethrown.
		        MessageBox.Show("Curve data error!");
                Console.WriteLine("Fehler: '{0}'", ex);
		    }
		}

		private void button12_Click(object sender, EventArgs e)
		{
		    // Day, month and year go as three separate frames with about 100 ms of message pumping
		    // between them. Day and month are sent as bytes and the full year as a short, e.g.
		    // 2025 rather than 25.
		    comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)datGuarantee.Value.Day);
		    DateTime end = DateTime.Now.AddMilliseconds(100);
		    while (end > DateTime.Now)
		    {
		        Application.DoEvents();
		    }
		    comm.SendFrame(CommandSet.ServiceStartMonth, true, (byte)datGuarantee.Value.Month);
		    end = DateTime.Now.AddMilliseconds(100);
		    while (end > DateTime.Now)
		    {
		        Application.DoEvents();
		    }
		    comm.SendFrame(CommandSet.ServiceStartYear, true, (short)datGuarantee.Value.Year);
		}

		private void button8_Click(object sender, EventArgs e)
		{
		    int counter = 0;
		    try
		    {
		        // A counter that does not parse as an Int32 shows the localized warningWrongSerial
		        // text and sends nothing.
		        counter = Convert.ToInt32(Service_txtServiceCounter.Text);
		    }
		    catch
		    {
		        MessageBox.Show(this, warningWrongSerial);
		        return;
		    }
		    comm.SendFrame(CommandSet.OperatingCounter, true, counter);
		    // The cycle list is cleared after sending, since its entries belong to the old counter
		    // value.
		    lstPressungen.Items.Clear();
		}

		#region Language

		private void SelectLanguage(string lang)
		{
			// XmlResolver is set to null, so external entities and DTDs in lang.xml are not
			// resolved. The file is read from the application's startup folder on every call.
			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;
			xdoc.Load(Path.Combine(Application.StartupPath, "lang.xml"));
			XmlNode root = null;
			// Each child of the root is one language, identified by its code attribute. If several
			// have the same code, the last one wins. A child without a code attribute raises a
			// NullReferenceException.
			foreach (XmlNode node in xdoc.DocumentElement.ChildNodes)
			{
				if (node.Attributes["code"].Value == lang)
				{
					root = node;
				}
			}
			if (root != null)
			{
				// Each entry's name attribute is matched against control names, and a fixed word
				// is removed from the text. Every entry is scanned for each control.
				foreach (Control ctl in this.Controls)
				{
					foreach (XmlNode node in root.ChildNodes)
					{
						if (node.Attributes["name"].Value == ctl.Name)
						{
							ctl.Text = node.InnerText.Replace("Talrinix", "");
						}
					}
					// Child controls are translated recursively, except inside the graph control,
					// which is skipped.
					if (ctl.Name != "zedGraphControl1" && ctl.Controls.Count > 0) LocalizeChilds(ctl, root);
				}
				foreach (ToolStripMenuItem item in menuStrip1.Items)
				{
					foreach (XmlNode node in root.ChildNodes)
					{
						if (node.Attributes["name"].Value == item.Name)
						{
							item.Text = node.InnerText.Replace("Talrinix", "");
						}
					}
					// Menu entries are handled apart from controls because a menu strip's items
					// are not in its Controls collection.
					if (item.DropDownItems.Count > 0) LocalizeMenueChilds(item, root);
				}

				// Entries that are not controls are stored into message fields used by dialogs and
				// status text. Some of them, such as btnPowerGraph and the Hint and ProcessData
				// keys, keep their text unchanged, without the word removal.
				foreach (XmlNode node in root.ChildNodes)
				{
					switch (node.Attributes["name"].Value)
					{
						case "ApplicationName":
							this.Text = node.InnerText.Replace("Talrinix", "") + "(" + Application.ProductVersion + ")";
							break;
						case "ProtocolName":
							ProtocolName = node.InnerText.Replace("Talrinix", "");
							break;
						case "ProtocolStatusInformation":
							ProtocolStatusInformation = node.InnerText.Replace("Talrinix", "");
							break;
						case "btnPowerGraph":
							btnPowerGraph.Text = node.InnerText;
							break;
						// The tabCustomersDiary entry sets btnDiary's text, so the button takes
						// the tab's caption.
						case "tabCustomersDiary":
							btnDiary.Text = node.InnerText;
							break;
						case "warningNoProgrammingDeviceFound":
							warningNoProgrammingDeviceFound = node.InnerText.Replace("Talrinix", "");
							break;
						case "warningNoProgrammingDeviceFoundDesc":
							warningNoProgrammingDeviceFoundDesc = node.InnerText.Replace("Talrinix", "");
							break;

						case "hintStartingFirmwareUpdate":
							hintStartingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
							break;

						case "hintSuccessFirmwareUpdate":
							hintSuccessFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
							break;

						case "hintErrorFirmwareUpdate":
							hintErrorFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
							break;

						case "hintProgrammingFirmwareUpdate":
							hintProgrammingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintErasingFirmwareUpdate":
							hintErasingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
							break;
						case "warningWrongSerial":
							warningWrongSerial = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintFoundDevice":
							hintFoundDevice = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintLostDevice":
							hintLostDevice = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintWriteSuccess":
							hintWriteSuccess = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintReadSuccess":
							hintReadSuccess = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintReadData":
							hintReadData = node.InnerText.Replace("Talrinix", "");
							break;
						case "hintStoreData":
							hintStoreData = node.InnerText.Replace("Talrinix", "");
							break;
						case "SystemErrControl_time_overrun":
							SystemErrControl_time_overrun = node.InnerText.Replace("Talrinix", "");
							break;
						case "SystemErrPressure_error":
							SystemErrPressure_error = node.InnerText.Replace("Talrinix", "");
							break;
						case "AkkuErrAkku_siganl_error":
							AkkuErrAkku_siganl_error = node.InnerText.Replace("Talrinix", "");
							break;
						case "AkkuErrVoltage_underrun":
							AkkuErrVoltage_underrun = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrADC_Error":
							HardwareErrADC_Error = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrConnection_loss":
							HardwareErrConnection_loss = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrCurrent_overrun":
							HardwareErrCurrent_overrun = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrMain_supply_transistor":
							HardwareErrMain_supply_transistor = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrOverheat":
							HardwareErrOverheat = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrPower_stage_error":
							HardwareErrPower_stage_error = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrPressure_sensor_error":
							HardwareErrPressure_sensor_error = node.InnerText.Replace("Talrinix", "");
							break;
						case "HardwareErrValveControl":
							HardwareErrValveControl = node.InnerText.Replace("Talrinix", "");
							break;
						case "HintSaveParameter":
							HintSaveParameter = node.InnerText;
							break;
						case "HintNoValidDeviceParameter":
							HintNoValidDeviceParameter = node.InnerText;
							break;
						case "ProtocolNameX1":
							ProtocolNameX1 = node.InnerText;
							break;
					    case "ProcessData":
					        ProcessData = node.InnerText;
					        break;
						case "ToolInf_lblDesiredValue":
							// The unit in the label is changed from percent to bar only when the
							// CurrentProcessData bit is clear in DP.ConfigFlags. Otherwise the
							// label keeps its text from the earlier control pass.
							if ((DP.ConfigFlags & CurrentProcessData) == 0)
							{
								ToolInf_lblDesiredValue.Text = node.InnerText.Replace("[%]", "[bar]");
							}
							break;
					}
				}

				// Copies the just-translated tab captions onto the buttons and panels. This must
				// come after the loops above, or the old language would be copied.
				btnMachineState.Text = tabMachineState.Text;
				btnFirmwareTab.Text = tabFirmware.Text;
				btnInfo.Text = tabInformation.Text;
				btnParameter.Text = tabParameter.Text;
				btnService.Text = tabService.Text;
				pnlCustomerRecords.Text = btnDiary.Text;
				pnlServiceRecords.Text = tabService.Text;
			}
			else
			{
				// An unknown language code changes nothing and only shows this message.
				MessageBox.Show("Lang not Found");
			}
		}

		/// <summary>
		/// Recursive helper for nested controls: it translates each direct child by name and then
		/// descends into any child that has children of its own.
		/// </summary>
		private void LocalizeChilds(Control host, XmlNode langnode)
		{
			foreach (Control ctl in host.Controls)
			{
				foreach (XmlNode node in langnode.ChildNodes)
				{
					if (node.Attributes["name"].Value == ctl.Name)
					{
						ctl.Text = node.InnerText.Replace("Talrinix", "");
					}
				   
				}
				// The name check keeps it from recursing into a child that has the same name as
				// its host.
				if (ctl.Name != host.Name && ctl.Controls.Count > 0) LocalizeChilds(ctl, langnode);
			}
		}

		/// <summary>
		/// Walks a menu's drop-down items recursively. Every item is translated by name, but only
		/// ToolStripMenuItem entries are descended into, so separators and other item types end the
		/// recursion.
		/// </summary>
		private void LocalizeMenueChilds(ToolStripMenuItem host, XmlNode langnode)
		{
			foreach (ToolStripItem item in host.DropDownItems)
			{
				foreach (XmlNode node in langnode.ChildNodes)
				{
					if (node.Attributes["name"].Value == item.Name)
					{
						item.Text = node.InnerText.Replace("Talrinix", "");
					}
				}

				if (item.GetType() == typeof(ToolStripMenuItem) && ((ToolStripMenuItem)item).DropDownItems.Count > 0) LocalizeMenueChilds((ToolStripMenuItem)item, langnode);
			}
		}

	    /// <summary>
	    /// The flag buttons apply the language at once and also save it in the user settings. The
	    /// saved value reuses the same code that is looked up in lang.xml.
	    /// </summary>
	    private void btnde_Click(object sender, EventArgs e)
		{
			SelectLanguage("de");
			Properties.Settings.Default.Language = "de";
			Properties.Settings.Default.Save();
		}

		private void btngb_Click(object sender, EventArgs e)
		{
			SelectLanguage("en");
			Properties.Settings.Default.Language = "en";
			Properties.Settings.Default.Save();
		}

		private void btnit_Click(object sender, EventArgs e)
		{
			SelectLanguage("it");
			Properties.Settings.Default.Language = "it";
			Properties.Settings.Default.Save();
		}

		private void pnlFrance_Click(object sender, EventArgs e)
		{
			SelectLanguage("fr");
			Properties.Settings.Default.Language = "fr";
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// The menu entries pass their language code and the calendar to SetLanguage instead of
		/// calling SelectLanguage and saving the setting directly.
		/// </summary>
		private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("de", monthCalendar2);
		}

		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("en", monthCalendar2);
		}

		private void francaisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("fr", monthCalendar2);
		}

		private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("it", monthCalendar2);
		}

		private void españolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("es", monthCalendar2);
		}

		private void svenskaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("sv", monthCalendar2);
		}

		private void dutchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("nl", monthCalendar2);
		}

		private void русскийToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("ru", monthCalendar2);
		}

		private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("cn", monthCalendar2);
		}

		private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguage("ja", monthCalendar2);
		}

		#endregion
     
		/// <summary>
		/// Builds a test curve without the device: 233 data bytes dated today, passed to ShowCurve.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			DataCurve test = new DataCurve();

			test.StartCount = 460;
			bool polarity = false;
			test.Data = new byte[233];
			test.Date = new byte[3] { (byte)(DateTime.Today.Year - 2000), (byte)DateTime.Today.Month, (byte)DateTime.Today.Day };
			test.Time = new byte[2] { (byte)DateTime.Now.Hour, (byte)DateTime.Now.Minute };
			// Only the first 203 bytes are filled, and the last 30 stay zero. Values alternate,
			// starting with the low one: with a low limit of 20 the low value is (20+5)/2 = 12,
			// and with a high limit of 100 the high value is (100-5)/2 = 47.
			for (int i = 0; i < test.Data.Length - 30; i++)
			{
				if (i == 80)
				{
					test.Data[i] = (byte)((Convert.ToInt16(numPressureLimitH.Value) + 20) / 2);
				}

				if (polarity == true)
				{
					test.Data[i] = (byte)((Convert.ToInt16(numPressureLimitH.Value) - 5) / 2);
				}
				else if (polarity == false)
				{
					test.Data[i] = (byte)((Convert.ToInt16(numPressureLimitL.Value) + 5) / 2);
				}
				polarity = !polarity;
			}
			ShowCurve(test);
		}

		private void txtIndicator_Click(object sender, EventArgs e)
		{

		}

		#region Start Print
		/// <summary>
		/// Builds a report or CSV file from curves chosen in Form2. When the device is offline it
		/// returns after creating the dialog, without showing it, and drops it again.
		/// </summary>
		private void lblReport_Click(object sender, EventArgs e)
		{
            // Polling is turned off before the selection dialog is built, and the dialog is
            // created and initialised even when the device turns out to be offline.
            DataPolling = false;
            printDialog = new Form2();
            printDialog.Owner = this;
            printDialog.init();

            if (!deviceOnline)
            {
                printDialog.Dispose();
                printDialog = null;
                return;
            }

            // The export mode comes from which menu entry raised the event: only
            // toolStripExportCSV switches to CSV, and any other sender prints.
            if( sender is ToolStripMenuItem )
            {
                if(((ToolStripMenuItem)sender).Name == "toolStripExportCSV")
                {
                    CSV_Export = true;
                }
            }

            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                DataPolling = false;
                // Ids are sorted so that the curves are requested in ascending order.
                printDialog.selectedCurves.Sort();
                
                printerDialog = new PrintDialog();
                repCurveIds = printDialog.selectedCurves;
                foreach( int selectedCurve in printDialog.selectedCurves)
                {
                    // Same six-byte request layout as for a single list selection: the curve
                    // number in bytes 0–3, then a zero count.
                    byte[] data = new byte[6];
                        // Convert integer start to bytes
                    byte[] startOffset = BitConverter.GetBytes(selectedCurve);
                        // Convert integer count to bytes
                    byte[] countOffset = BitConverter.GetBytes(0);

                    Array.Copy(startOffset, 0, data, 0, 4);
                    Array.Copy(countOffset, 0, data, 4, 2);
                    WriteQueue.Add(new WriteValue(CommandSet.OperatingCurve, data, false));                
                }
                // The receive position is reset before the queue starts, so incoming answers are
                // counted from the first requested id.
                currentRecvRepCurve = 0;
                StartWriteQueue();
                // One more than the number of curves, which gives the progress calculation its
                // total.
                initialQueueCount = printDialog.selectedCurves.Count + 1;
                // Blocks the handler while pumping messages until repCurvesFinished turns true.
                // Code that runs during DoEvents must set it, or the loop never ends.
                while( !repCurvesFinished )
                {
                    Form1.DataPolling = false;
                    Application.DoEvents();
                    Application.DoEvents();
                }
                // The finish flag and the progress bar are reset so the next report starts clean.
                repCurvesFinished = false;
                progressBar.Value = 0;
                if( CSV_Export )
                                        CSV_DataExport();
                else
                {
                          // New document for the print data
                    PrintDocument doc = new PrintDocument();
                          // Choose the right printer for printing
                    doc.PrinterSettings = printerDialog.PrinterSettings;

                          // Specify the event handler to create the printer lines
                    doc.PrintPage += new PrintPageEventHandler(printRep_PrintPage);
                    // The page counter is reset before the preview starts rendering pages.
                    pagenumber = 0;

                          // New preview document
                    previewDialog = new PrintPreviewDialog();

                          // Select the already filled print document as source document
                    previewDialog.Document = doc;

                    // Placeholder strip in case the preview has no toolStrip1, so the loops below
                    // still have a strip to work on.
                    ToolStrip stripList = new ToolStrip();
                    stripList.Name = "wrongToolStrip";
                              // Iterate over the items of the toolstrip in order to find the right one
                    foreach (Control ctl in previewDialog.Controls)
                    {
                        // The preview dialog's built-in tool strip is found by name among its
                        // controls.
                        if ( ctl.Name.Equals("toolStrip1") )
                        {
                            stripList = ctl as ToolStrip;
                            break;
                        }
                    }

                              // Search for the "classic" print button
                    ToolStripButton classicPrintButton = new ToolStripButton();

                    foreach (ToolStripItem item in stripList.Items)
                    {
                        // When no printToolStripButton is found, classicPrintButton stays a new,
                        // unattached button, so the Remove below changes nothing.
                        if (item.Name.Equals("printToolStripButton"))
                            classicPrintButton = item as ToolStripButton;
                    }

                              // Remove the "classic" print button from the list
                    stripList.Items.Remove(classicPrintButton);

                              // Create a new button for the print process
                    ToolStripButton printProccesButton = new ToolStripButton();

                              // Set the image index
                    printProccesButton.ImageIndex = classicPrintButton.ImageIndex;

                              // Set visibility to true
                    printProccesButton.Visible = true;

                              // Insert the button in the first position in the toolstrip
                    stripList.Items.Insert(0, printProccesButton);

                    // The replacement button in the first position sends printing through
                    // Print_Click, not the preview's own print action.
                    printProccesButton.Click += this.Print_Click;

                          // Show the preview dialog
                    previewDialog.ShowDialog(this);

                }
                // reset all data in lists
                repCurves.Clear();
                // Received curves and ids are cleared after the export, so the next run starts
                // with empty lists.
                repCurveIds.Clear();
            }
            // The CSV flag and the dialog are reset even when the selection dialog was cancelled.
            CSV_Export = false;
            printDialog.Dispose();
            printDialog = null;
        }

		#endregion

	}
}
