/*
 * Handles the Service tab actions and the side-menu navigation of the main form. The parameter
 * transfer reads an XML file of name/value nodes, checks the device type and a checksum over the
 * 24 value slots of PrmList, may rewrite the serial number, fills the parameter controls and then
 * queues counter, service-date and clock writes. Most device writes follow one pattern: add
 * WriteValue items to WriteQueue, store its count in initialQueueCount, then call StartWriteQueue;
 * a few buttons call comm.SendFrame directly instead. Menu buttons share lastbutton to move the
 * highlight from the previously clicked StyleButton to the new one, and the remaining handlers
 * open manuals, preview a sample report and limit the comment box.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

using Microsoft.VisualBasic;
using CompactPumpe.Properties;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        #region Event handler

        #region Service

        /// <summary>
        /// Loads a parameter file into the form and the device in four passes over the XML nodes:
        /// validate (device type and checksum), serial number, apply values to controls, then queue
        /// the counters and dates. Every child of the document element must carry a "name"
        /// attribute and, where read, a "value" attribute, or the lookups throw.
        /// </summary>
        private void btnTransferParam_Click(object sender, EventArgs e)
        {
            // Both buttons are switched off for the whole transfer; this method does not switch
            // them back on.
            Service_btnReadStoreParameter.Enabled = false;
            Service_btnTransferParam.Enabled = false;

            string fileDeviceType;
            ushort fileBackupValue = 0;
            bool snWr = false;
            uint OpHours = 0, OpCycles = 0, MaintCycles = 0;
            ushort backUpVal = 0xFFFF;


            // Row 1 of PrmList holds the values matching the names in row 0; resetting them to "0"
            // means a name missing from the file still enters the checksum as "0".
            for (int i = 0;i < 24; i++)
            {
                PrmList[1, i] = "0";
            }

            //Schaltfläche Dateiauswahl angeklickt // Load Parameter from XML
            if (tabControl1.SelectedTab == tabParameter && xmlOpenDialog.ShowDialog() == DialogResult.OK)
            {
                txtParameterFile.Text = xmlOpenDialog.FileName;
            }

            //Wenn eine Datei ausgewählt wurde dann ausführen
            if (txtParameterFile.Text != null && File.Exists(txtParameterFile.Text)) //Name/pfad der XML-Datei in TextBox Dateiauswahl
            {
                //XmlDocument-Instanz erstellen
                XmlDocument doc = new XmlDocument();
                doc.Load(txtParameterFile.Text); //lädt XML-Dokument

                #region Check parameter
                //Geöffnete XML-Datei auf Controls testen
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["name"].InnerText == "PRM_txtDevName")
                    {
                        fileDeviceType = node.Attributes["value"].InnerText;
                        // Only the three 12-character padded types are checked; for these a
                        // mismatching device name in the file aborts the transfer once the message
                        // box is confirmed with OK.
                        if (DP.DeviceType == "CP10        " || DP.DeviceType == "CP20        "|| DP.DeviceType == "CC20        ")
                            if (fileDeviceType != DP.DeviceType)
                                if (MessageBox.Show(node.Attributes["name"].InnerText + "?\n\n" + PRM_txtDevName.Text, PRM_txtDevName.Text, MessageBoxButtons.OK, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                                    return;
                    }
                    // A file without a BackupValue node keeps 0 here, which then must equal the
                    // computed checksum.
                    if (node.Attributes["name"].InnerText == "BackupValue")
                    {
                        fileBackupValue = System.Convert.ToUInt16(node.Attributes["value"].InnerText);
                    }
                }


                // Copies each file value into the PrmList slot with the same name, turning a point
                // decimal separator into a comma; names not in row 0 are ignored here.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    for (int h = 0; h < 24; h++)
                    {
                        if (PrmList[0,h] == node.Attributes["name"].InnerText)
                        {
                            PrmList[1, h] = node.Attributes["value"].InnerText.Replace(".", ",");
                            break;
                        }
                    }
                }

                // PrmList.Length counts both rows, so half of it is the 24 slots. Starting from
                // 0xFFFF, each value's Crc16Ccitt result is added to the running sum, which is
                // kept to 16 bits.
                for (int i = 0; i < PrmList.Length / 2; i++)
                {
                    backUpVal += Crc16Ccitt(PrmList[1,i], backUpVal, 0xA001);
                    backUpVal &= 0xFFFF;
                }
                // On a mismatch the OK button aborts the transfer while Cancel goes on with the
                // unverified file.
                if (backUpVal != fileBackupValue)
                    if (MessageBox.Show(HintNoValidDeviceParameter, " ", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)
                        return;
                #endregion

                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    // buff always holds six characters, so each GetBytes call below yields six
                    // ASCII bytes.
                    char[] buff = new char[6];
                    System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                    if (node.Attributes["name"].InnerText == "txtSerial")
                    {
                        // The serial is only offered for change when the file's value differs from
                        // the one shown and the user answers Yes.
                        if (node.Attributes["value"].InnerText != Service_txtSerialNumber.Text && System.Windows.Forms.MessageBox.Show(btnSetSerial.Text + "?\n\n" + lblSerialNumber2.Text + node.Attributes["value"].InnerText, lblSerialNumber2.Text + " " + txtSerial.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            int serialnumber = 0;
                            txtSerial.Text = Service_txtSerialNumber.Text = node.Attributes["value"].InnerText;
                            // For "JB" types the serial is split into chunks of 6, 6, 6 and 2
                            // characters at offsets 0, 6, 12 and 18, so the text needs at least 20
                            // characters or CopyTo throws. The last chunk overwrites only
                            // buff[0..1], so its six bytes end with the four characters left from
                            // the third chunk.
                            if (DP.DeviceType.Contains("JB"))
                            {
                                Service_txtSerialNumber.Text.CopyTo(0, buff, 0, 6);
                                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(buff), true));

                                Service_txtSerialNumber.Text.CopyTo(6, buff, 0, 6);
                                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(buff), true));

                                Service_txtSerialNumber.Text.CopyTo(12, buff, 0, 6);
                                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(buff), true));

                                Service_txtSerialNumber.Text.CopyTo(18, buff, 0, 2);
                                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(buff), true));

                                // These four writes are started at once, before the remaining
                                // parameters are queued.
                                initialQueueCount = WriteQueue.Count;
                                StartWriteQueue();
                            }
                            else
                            {
                                // Other device types take the serial as a single integer sent in
                                // one frame; a non-numeric serial shows the warning and ends the
                                // whole transfer.
                                try
                                {
                                    serialnumber = Convert.ToInt32(Service_txtSerialNumber.Text);
                                }
                                catch
                                {
                                    MessageBox.Show(this,warningWrongSerial);
                                    return;
                                }
                                comm.SendFrame(CommandSet.SerialNumber, true, serialnumber);
                            }
                            snWr = true;
                        }
                    }
                }
                // Without a serial change the user must still confirm saving; No ends the transfer
                // before any control is changed.
                if (!snWr)
                    if (MessageBox.Show(HintSaveParameter + "?", txtSerial.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;

                // Special names are matched inside the control loop, so they are applied once per
                // control of pnlSingleParam, and not at all if that panel has no controls.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    foreach (Control control in pnlSingleParam.Controls)
                    {
                        if (node.Attributes["name"].InnerText== "PRM_txtDevName")
                        {
                            PRM_txtDevName.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "DevCharacteristics")
                        {
                            DP.ConfigFlags = System.Convert.ToUInt16(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtOperatingCounter")
                        {
                            OpCycles = System.Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtOperatingTime")
                        {
                            OpHours = System.Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtService")
                        {
                            MaintCycles = System.Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "PRM_txtDeviceExtName1")
                        {
                            PRM_txtDeviceExtName1.Text = txtDeviceExtName1.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "PRM_txtDeviceExtNumber1")
                        {
                            PRM_txtDeviceExtNumber1.Text = txtDeviceExtNumber1.Text= node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "PRM_txtPCBNumber")
                        {
                            PRM_txtPCBNumber.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "Service")
                        {
                            // The value is a Windows file time in UTC; the "enabled" attribute of
                            // "1" switches the service date on, anything else keeps the date but
                            // switches it off.
                            if (node.Attributes["enabled"].InnerText == "1")
                            {
                                dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                checkBox1.Checked = dtServiceDate.Enabled = true;
                            }
                            else 
                            {
                                dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                checkBox1.Checked = dtServiceDate.Enabled = false;
                            }
                        }
                        else if (control.Name == node.Attributes["name"].InnerText)
                        {
                            string wertTemp = node.Attributes["value"].InnerText.Replace(".", ",");
                            if (Convert.ToDecimal(wertTemp) > ((NumericUpDown)control).Maximum)
                            {
                                if (Convert.ToDecimal(wertTemp)/10 >= ((NumericUpDown)control).Maximum)
                                    break;

                                ((NumericUpDown)control).Value = Convert.ToDecimal(wertTemp) / 10;
                            }
                            else
                                ((NumericUpDown)control).Value = Convert.ToDecimal(wertTemp);
                            break;
                        }
                    }
                }
                // Waits for the queued parameter writes to drain, pumping window messages so the
                // queue can keep working while this handler blocks.
                WriteParameterData();
                while (WriteQueue.Count != 0)
                {
                    Application.DoEvents();
                }

                // The clamping parameters are written only for the same three device types checked
                // at the start, and only after the main parameters have left the queue.
                if (DP.DeviceType== "CP10        " || DP.DeviceType == "CP20        " || DP.DeviceType == "CC20        ")
                {
                    WriteClampingParameterData();
                    while (WriteQueue.Count != 0)
                    {
                        Application.DoEvents();
                    }
                }
            }

            // After a serial change the counters from the file are written as they are.
            if (snWr)
            {
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, OpCycles, true));
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, OpHours, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, MaintCycles, true));
                WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value*1000), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked? dtServiceDate.Value.Day : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            }
            else
            {
                // Without a serial change the larger of file and device value is kept: a file
                // count of 1200 against a shown 1500 writes 1500. Operating hours are compared
                // with DP.OperatingHours, not with a text box.
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, OpCycles > Convert.ToUInt32(txtOperatingCounter.Text) ? OpCycles : Convert.ToUInt32(txtOperatingCounter.Text), true));
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, OpHours > DP.OperatingHours ? OpHours : DP.OperatingHours, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, MaintCycles > Convert.ToUInt32(txtService.Text) ? MaintCycles : Convert.ToUInt32(txtService.Text), true));
                // The value is multiplied by 1000 to an unsigned 16-bit number: 2.5 becomes 2500,
                // and anything above 65.535 makes the conversion throw.
                WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
                // An unchecked service date is sent as day 0, month 0 and year 0.
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            }

            // The date goes as three bytes with the year offset by 2000; the time goes as seconds
            // since midnight, so 14:30:15 is sent as 52215.
            if (chkDateTime.Checked)
            {
                byte[] date = new byte[3];

                date[0] = Convert.ToByte(DateTime.Now.Year - 2000);
                date[1] = Convert.ToByte(DateTime.Now.Month);
                date[2] = Convert.ToByte(DateTime.Now.Day);
                WriteQueue.Add(new WriteValue(CommandSet.Date, date, true));

                WriteQueue.Add(new WriteValue(CommandSet.Time, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds), true));
            }
            // These resets are added after the counter values above, so they come later in the
            // queue than the values they replace.
            if (chkDelPressingCycles.Checked || chkDelServiceCounter.Checked)
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, 0, true));

            if (chkDelOpHours.Checked)
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, 0, true));

            if (chkDelGuarantee.Checked)
            {
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, (byte)0, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, (byte)0, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, (short)0, true));
            }
            
            if (Service_chkResetCurrentReference.Checked)
                WriteQueue.Add(new WriteValue(CommandSet.DesiredCurrentRef, (byte)0, true));

            // Pauses briefly and processes pending window messages before recording the queue size
            // and starting the queue.
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            Application.DoEvents();
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
        }

        /// <summary>
        /// Sends the converted operating-time entry as one direct frame, outside WriteQueue.
        /// </summary>
        private void btnDelOpHours_Click(object sender, EventArgs e)
        {
            comm.SendFrame(CommandSet.OperatingHours, true, GetTime(Service_txtOperatingTime.Text));
        }

        private void btnDelPressingCycles_Click(object sender, EventArgs e)
        {
            // Sends whatever count is entered, not only zero; a non-numeric entry only shows the
            // warning. The local history is cleared only when the entered count is 0.
            int res = 0;
            try
            {
                res = Convert.ToInt32(Service_txtOperatingCounter.Text);
            }
            catch
            {
                MessageBox.Show(this, warningWrongSerial);
                return;
            }
            comm.SendFrame(CommandSet.OperatingCounter, true, res);

            // delete history in application
            if (Convert.ToInt32(Service_txtOperatingCounter.Text) == 0)
            {
                if (lstPressungen.Items.Count > 0) lstPressungen.Items.Clear();
                lstPressungen.Refresh();
                monthCalendar2.ResetDateInfo();
                zedGraphControl1.GraphPane.CurveList.Clear();
                zedGraphControl1.Invalidate();
                foreach (Control control in pnlPressure.Controls)
                {
                    if (control.GetType() == typeof(TextBox))
                    {
                        ((TextBox)control).Text = "";
                    }
                }
                OperatingDates.Clear();
                monthCalendar2.ClearSelection();
                selected = System.DateTime.Now.Date;
            }
        }

        /// <summary>
        /// All three parts are queued as 16-bit zeros, so the guarantee start date is cleared as
        /// one queued batch.
        /// </summary>
        private void btnResetGuarantee_Click(object sender, EventArgs e)
        {
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, (short)0, true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, (short)0, true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, (short)0, true));

            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();            
        }

        /// <summary>
        /// Sends day, month and year as three direct frames, waiting about 100 ms between them
        /// while still pumping messages so the form stays responsive. Day and month go as bytes,
        /// the year as a 16-bit value.
        /// </summary>
        private void btnSetGuarantee_Click(object sender, EventArgs e)
        {
            comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)datGuarantee.Value.Day);
            DateTime eta = System.DateTime.Now.AddMilliseconds(100);
            while (System.DateTime.Now < eta)
            {
                Application.DoEvents();
            }
            comm.SendFrame(CommandSet.ServiceStartMonth, true, (byte)datGuarantee.Value.Month);
            eta = System.DateTime.Now.AddMilliseconds(100);
            while (System.DateTime.Now < eta)
            {
                Application.DoEvents();
            }
            comm.SendFrame(CommandSet.ServiceStartYear, true, (Int16)datGuarantee.Value.Year);
        }

        /// <summary>
        /// Queues the upper limit, lower limit and desired pressure in that order; each
        /// NumericUpDown value is converted to an unsigned 16-bit number.
        /// </summary>
        private void btnSetDesiredValues_Service_Click(object sender, EventArgs e)
        {
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitH, Convert.ToUInt16(numPressureCusMax_Service.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitL, Convert.ToUInt16(numPressureCusMin_Service.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numPressure_Service.Value), true));

            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();            
        }
        #endregion

        #region GraphTab
        /// <summary>
        /// Sets the first highlighted menu button; the click handlers below need lastbutton set
        /// before they run.
        /// </summary>
        private void btnMachineState_Load(object sender, EventArgs e)
        {
            lastbutton = btnMachineState;
            lastbutton.Active = true;
        }

        /// <summary>
        /// Each menu button removes the highlight from lastbutton, highlights the clicked button
        /// and selects its tab; sender must be a StyleButton.
        /// </summary>
        private void btnMachineState_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            // This button selects tabPage1.
            tabControl1.SelectedTab = tabPage1;
        }
        #endregion

        #region PowerGraphTab
        private void btnPowerGraph_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            // This button selects tabMachineState.
            tabControl1.SelectedTab = tabMachineState;
        }
        #endregion

        #region DiaryTab
        private void btnDiary_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabMaintenanceDiary;
        }


        #endregion

        #region FirmwareTab

        private void btnFirmwareTab_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabFirmware;
        }
        #endregion

        #region InfoTab

        private void btnInfo_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabInformation;
        }

        /// <summary>
        /// Also starts the highlight on btnMachineState, not on the Info button.
        /// </summary>
        private void btnInfo_Load(object sender, EventArgs e)
        {
            lastbutton = btnMachineState;
            lastbutton.Active = true;
        }
        #endregion

        #region ParameterTab
        private void btnParameter_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabParameter;
        }
        #endregion
        #region ServiceTab
        private void btnService_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabService;
        }
        #endregion


        #region LinkLabelPDF
        /// <summary>
        /// Opens the manual next to the executable through the shell so its associated viewer
        /// starts; when the file is missing the click does nothing.
        /// </summary>
        private void Inf_linkLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Diagnostics.Process startpdf = new System.Diagnostics.Process();

                if (System.IO.File.Exists(System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "softwareManual.pdf")))
                    startpdf.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "softwareManual.pdf");
                else
                    return;

                startpdf.StartInfo.UseShellExecute = true;
                startpdf.Start();
            }
        }

        private void Inf_linkLabel2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Diagnostics.Process startpdf = new System.Diagnostics.Process();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "deviceManual.pdf")))
                    startpdf.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "deviceManual.pdf");
                else
                    return;

                startpdf.StartInfo.UseShellExecute = true;
                startpdf.Start();
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// Repaints both gauges once the form is first shown.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            gaugeTemp.Invalidate();
            gaugeVoltage.Invalidate();
        }

        /// <summary>
        /// Builds one sample DataCurve with fixed values and opens a print preview of the report
        /// for it. It also sets the form's pressure limits to 500 and 300, which stay in place
        /// after the preview.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            printerDialog = new PrintDialog();
            PrintDocument doc = new PrintDocument();

            numPressureLimitH.Value = 500;
            numPressureLimitL.Value = 300;

            DataCurve dc1 = new DataCurve();
            dc1.OperatingCounter = 333;
            dc1.OperatingHours = 3;
            dc1.BatteryVoltage = 19;
            dc1.BoardTemperature = (char)31;
            dc1.DesiredPressure = 519;
            dc1.Errors = 0;
            dc1.StartCount = 460;
            dc1.Data = new byte[233];
            // The last 30 bytes of Data stay 0. The other bytes get (300 + 5) / 2 = 152, except
            // index 80, which gets (500 + 20) / 2 = 260, wrapped by the byte cast to 4 in the
            // default unchecked context.
            for (int i = 0; i < dc1.Data.Length-30; i++)
            {
                if (i == 40 * 2)
                {
                    dc1.Data[i] = (byte)(((Convert.ToInt16(numPressureLimitH.Value))+20) / 2);
                    continue;
                }
                dc1.Data[i] = (byte)(((Convert.ToInt16(numPressureLimitL.Value))+5) / 2);
            }

            dc1.Date = new byte[]{(byte)(DateTime.Today.Year-2000),(byte)DateTime.Today.Month,(byte)DateTime.Today.Day};
            dc1.Time = new byte[] { (byte)DateTime.Now.Hour, (byte)DateTime.Now.Minute };

            repCurves.Add(dc1);
            repCurveIds.Add(333);

            // printerDialog is never shown, so the document uses its default printer settings.
            doc.PrinterSettings = printerDialog.PrinterSettings;
            doc.PrintPage += new PrintPageEventHandler(printRep_PrintPage);

            // The page counter is reset so printRep_PrintPage starts the report at its first page.
            pagenumber = 0;

            previewDialog = new PrintPreviewDialog();
            previewDialog.Document = doc;

            // Looks up the preview dialog's own toolbar and print button by their control names.
            // If a lookup fails, the placeholder objects stay, and the changes below land on a
            // strip that is not displayed.
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Name = "wrongToolStrip";
            foreach (Control con in previewDialog.Controls)
            {
                if (con.Name.Equals("toolStrip1"))
                {
                    toolStrip = con as ToolStrip;
                    break;
                }
            }
            ToolStripButton print = new ToolStripButton();
            foreach (ToolStripItem item in toolStrip.Items)
            {
                if (item.Name.Equals("printToolStripButton"))
                {
                    print = item as ToolStripButton;
                }
            }

            // The built-in print button is swapped for one wired to Print_Click, placed first and
            // given the same image index.
            toolStrip.Items.Remove(print);
            
            ToolStripButton but = new ToolStripButton();
            but.ImageIndex = print.ImageIndex;
            but.Visible = true;
            toolStrip.Items.Insert(0, but);
            but.Click += new EventHandler(Print_Click);
            previewDialog.ShowDialog(this);
            previewDialog.Dispose();
            doc.Dispose();
            printerDialog.Dispose();
            // The sample curve was added only for this preview, so both lists are emptied after
            // the dialog closes.
            repCurves.Clear();
            repCurveIds.Clear();
        }

        private void btnMachineState_Load_1(object sender, EventArgs e)
        {

        }

        //Forms adapt on resize
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // The status label takes the client width left of the progress bar, minus 40 pixels:
            // an 800-pixel client with a 200-pixel bar gives 560.
            this.lblStatus.Width = this.ClientSize.Width - this.progressBar.Width - 40;
        }

#region def Of comment
        /// <summary>
        /// Limits the comment to five lines of 60 characters. Each assignment to Text raises this
        /// handler again, so the trimming runs re-entrantly.
        /// </summary>
        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            if (txtComment.Lines.Length > 0)
            {
                if (txtComment.Lines.Length < 6)
                {
                    // When the last of fewer than five lines reaches 60 characters, a line break
                    // is appended and the caret moved to the end; the fifth line is not wrapped
                    // and is capped by the loop below instead.
                    if (txtComment.Lines[txtComment.Lines.Length - 1].Length >= 60 && txtComment.Lines.Length < 5)
                    {
                        txtComment.Text += "\r\n";
                        txtComment.Focus();
                        txtComment.SelectionStart = txtComment.Text.Length;
                    }
                }
                else
                {
                    // A sixth line is removed by deleting the two characters before the caret,
                    // that is the line break just typed.
                    txtComment.Text = txtComment.Text.Remove(txtComment.SelectionStart - 2, 2);
                }


                for (int i = 0; i < txtComment.Lines.Length; i++)
                {
                    // A line over 60 characters loses the character before the caret; nothing is
                    // removed when the caret is at position 0.
                    if (txtComment.Lines[i].Length > 60 && txtComment.SelectionStart > 0)
                    {
                        txtComment.Text = (txtComment.Text).Remove(txtComment.SelectionStart - 1, 1);
                        
                    }
                }
            }


        }
#endregion

        /// <summary>
        /// SetDesiredValues
        /// </summary>
        private void btnStoreDesiredValue_Click(object sender, EventArgs e)
        {
            // Three exclusive cases: an enabled overrun field is written, clamped to
            // DP.ServoOverrunTimeMax (the field is updated to the clamped value).
            if (ToolInf_numServoOverrunTime.Enabled)
            {
                if (ToolInf_numServoOverrunTime.Value <= DP.ServoOverrunTimeMax)
                {
                    WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(ToolInf_numServoOverrunTime.Value), true));
                }
                else
                {
                    ToolInf_numServoOverrunTime.Value = DP.ServoOverrunTimeMax;
                    WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(ToolInf_numServoOverrunTime.Value), true));
                }
            }
            else if (chckRLZ.Checked)
            {
                if (DP.ServoOverrunTime == 0)
                {
                    if (DP.ForceDeviation > 0)
                        DP.ServoOverrunTime = Convert.ToUInt16(DP.ForceDeviation * 10);
                    else
                        DP.ServoOverrunTime = 2000;
                    WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, DP.ServoOverrunTime, true));
                }

            }
            else
            {
                // Otherwise the overrun time is turned back into a force deviation of one tenth
                // (1500 gives 150) and the overrun time is set to 0 on the form and the device.
                DP.ForceDeviation = Convert.ToUInt16(DP.ServoOverrunTime / 10);
                WriteQueue.Add(new WriteValue(CommandSet.ForceDeviation, DP.ForceDeviation, true));
                DP.ServoOverrunTime = 0;
                WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(0), true));
            }

            if (numDesiredValue.Enabled)
            {
                WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numDesiredValue.Value), true));
            }

            // The queue is started only when one of the branches above added a write.
            if (WriteQueue.Count>0)
            {
                initialQueueCount = WriteQueue.Count;
                StartWriteQueue();
            }
        }

        #region LinkLabels

        /// <summary>
        /// Opens the manual next to the executable through the shell on a left-button link click; a
        /// missing file leaves the click without effect.
        /// </summary>
        private void Inf_linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Diagnostics.Process startpdf = new System.Diagnostics.Process();

                if (System.IO.File.Exists(System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SoftwareManual.pdf")))
                    startpdf.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SoftwareManual.pdf");
                else
                    return;

                startpdf.StartInfo.UseShellExecute = true;
                startpdf.Start();
            }
        }

        private void Inf_linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Diagnostics.Process startpdf = new System.Diagnostics.Process();

                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DeviceManual.pdf")))
                    startpdf.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DeviceManual.pdf");
                else
                    return;

                startpdf.StartInfo.UseShellExecute = true;
                startpdf.Start();
            }
        }
        #endregion
    }
}
