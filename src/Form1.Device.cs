/*
 * Turns the form's input controls into a queue of device writes, and reacts to a USB HID device
 * being attached or removed and to the user switching tabs. WriteParameterData reads the parameter
 * controls and scales each value to an integer or a fixed-width ASCII chunk. It adds each one to
 * WriteQueue, stores the queue length in initialQueueCount and then calls StartWriteQueue. The
 * arrival and removal handlers clear RequestQueue and WriteQueue, set deviceOnline and start or
 * stop timerPolling. The tab handler uses deviceOnline and the SensorlessControl, ForceData and
 * SolenoidControl bits of DP.ConfigFlags to decide what to request, enable and relabel.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Threading;
using CompactPumpe.Properties;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every item is added in a fixed order and sent by StartWriteQueue. The Convert calls
        /// round decimal control values to the nearest integer, with ties going to even. A value
        /// outside the target type's range throws, and only the serial-number conversion below
        /// catches its exception.
        /// </summary>
        private void WriteParameterData()
        {
            // One six-character buffer is reused for every text chunk, and ascii.GetBytes(c)
            // always encodes all six positions of it.
            char[] c = new char[6];
            int i = 0;
            int n = 0;
            string s;

            ASCIIEncoding ascii = new ASCIIEncoding();

            //TransferCompleteFlag löschen      
            TP.CommFlags &= ~TransferCompleteFlag;

            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitH, Convert.ToUInt16(numPressureCusMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitL, Convert.ToUInt16(numPressureCusMin.Value), true));
            // The control value is multiplied by 1000 before conversion, so 2.5 is sent as 2500.
            WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
            // Voltages go out in tenths, so 11.5 is sent as 115, and the same factor of ten
            // applies to the current, piston-diameter and current-reference values below.
            WriteQueue.Add(new WriteValue(CommandSet.WarningVoltage, Convert.ToUInt16(numWarningVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.LimitVoltage, Convert.ToUInt16(numLimitVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, Convert.ToUInt32(numServiceLimit.Value), true));
            // When checkBox1 is cleared, the day, month and year are all sent as zero instead of
            // the picker's date.
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            // Shown one below the device value, so one is added back.
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMin, Convert.ToInt16(numTemperatureLimitMin.Value + 1), true));
            // Unlike the minimum limit above, the maximum limit is sent without adjustment.
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMax, Convert.ToInt16(numTemperatureLimitMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PowerOffTime, Convert.ToUInt16(numPowerOffTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numPressure.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.Current_Limit, Convert.ToUInt16(numCurrent_Limit.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationH, Convert.ToUInt16(numDeriveHigh.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationL, Convert.ToUInt16(numDeriveLow.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.HoldTime, Convert.ToUInt16(Tab3_numHoldTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DeviceOverrunTime, Convert.ToUInt16(Tab3_numDeviceOverrunTime.Value), true));
            // This value comes from DP rather than from a control, so it carries whatever flags DP
            // currently holds.
            WriteQueue.Add(new WriteValue(CommandSet.ConfigFlags, Convert.ToUInt16(DP.ConfigFlags), true));
            WriteQueue.Add(new WriteValue(CommandSet.PistonDiameter, Convert.ToUInt16(Tab3_numPistonDiameter.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredCurrentRef, Convert.ToUInt16(Tab3_numDesiredCurrentReference.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredValueSlope, Convert.ToUInt16(Tab3_numDesiredValueSlope.Value), true));

            // The correlation factor is read from its control only while the parameter tab is
            // open. On any other tab, the value already held in DP is sent again.
            if (tabControl1.SelectedTab == tabParameter)
            {
                DP.CorrelationFactor1 = Convert.ToDouble(PRM_numCorrelationFactor.Value);
            }
            // The factor is scaled by CORR_FACTOR_MULTIPLIER into a signed 32-bit value, so a
            // negative factor survives the conversion.
            WriteQueue.Add(new WriteValue(CommandSet.CorrelationFactor1, Convert.ToInt32(DP.CorrelationFactor1 * CORR_FACTOR_MULTIPLIER), true));

            WriteQueue.Add(new WriteValue(CommandSet.ForceDeviation, Convert.ToUInt16(DP.ForceDeviation), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTimeMax, Convert.ToUInt16(numServoOverrunTimeMax.Value), true));
            // The extended name is written only when DP.DeviceExtName1 differs from INIT_STRING.
            if (DP.DeviceExtName1 != INIT_STRING)
            {
                n = PRM_txtDeviceExtName1.Text.Length;
                s = PRM_txtDeviceExtName1.Text;
                // Text shorter than 20 characters is padded with spaces to 20. For example, "ABC"
                // gets 17 spaces and is then split into chunks at offsets 0, 6, 12 and 18, of 6,
                // 6, 6 and 2 characters. Text longer than 20 is not padded, and only its first 20
                // characters are sent.
                if (n != 20)
                {
                    for (i = 0; i < 20 - n; i++)
                        s = s + ' ';
                }
                s.CopyTo(0, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, ascii.GetBytes(c), true));
                s.CopyTo(6, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, ascii.GetBytes(c), true));
                s.CopyTo(12, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, ascii.GetBytes(c), true));
                s.CopyTo(18, c, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, ascii.GetBytes(c), true));
            }

            // When DP.DeviceExtNumber1 still equals INIT_STRING, the number is sent as one
            // unsigned integer under DeviceExtNumber instead of four text chunks.
            if (DP.DeviceExtNumber1 == INIT_STRING)
            {
                // Empty or non-numeric text sends nothing of this write: the items queued so far
                // are dropped and the warning is shown.
                try
                {
                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber, Convert.ToUInt32(txtDeviceExtNumber1.Text), true));
                }
                catch
                {
                    WriteQueue.Clear();
                    MessageBox.Show(this, warningWrongSerial);
                    return;
                }
            }
            else
            {
                // This branch pads the text to 20 characters and splits it in the same way as the
                // extended name above.
                n = PRM_txtDeviceExtNumber1.Text.Length;
                s = PRM_txtDeviceExtNumber1.Text;
                if (n != 20)
                {
                    for (i = 0; i < 20 - n; i++)
                        s = s + ' ';
                }
                s.CopyTo(0, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber1, ascii.GetBytes(c), true));
                s.CopyTo(6, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber2, ascii.GetBytes(c), true));
                s.CopyTo(12, c, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber3, ascii.GetBytes(c), true));
                s.CopyTo(18, c, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber4, ascii.GetBytes(c), true));
            }

            // The PCB number is padded to 12 characters and sent as two six-character chunks under
            // the DeviceExtName1 and DeviceExtName2 commands.
            n = PRM_txtPCBNumber.Text.Length;
            s = PRM_txtPCBNumber.Text;
            if (n != 12)
            {
                for (i = 0; i < 12 - n; i++)
                    s = s + ' ';
            }
            s.CopyTo(0, c, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName1, ascii.GetBytes(c), true));
            s.CopyTo(6, c, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName2, ascii.GetBytes(c), true));

            s = PRM_txtDevName.Text;
            // With the SolenoidControl bit set, a name containing one of the three model strings
            // is replaced by its fixed "_H" form. The first match wins, so "CP20-X" becomes
            // "CP20_H".
            if ((DP.ConfigFlags & SolenoidControl) > 0)
            {
                if (s.Contains("CP10")) s = "CP10_H";
                else if (s.Contains("CP20")) s = "CP20_H";
                else if (s.Contains("CC20")) s = "CC20_H";
            }

            // The device type uses the same 12-character padding and two-chunk split as the PCB
            // number.
            n = s.Length;
            if (n != 12)
            {
                for (i = 0; i < 12 - n; i++)
                    s = s + ' ';
            }
            s.CopyTo(0, c, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceType1, ascii.GetBytes(c), true));
            s.CopyTo(6, c, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceType2, ascii.GetBytes(c), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(numServoOverrunTime.Value), true));

            // The total number of items queued for this write is recorded before StartWriteQueue
            // is called.
            initialQueueCount = WriteQueue.Count;

            StartWriteQueue();
        }

        /// <summary>
        /// Runs when the expected HID device connects. It clears both queues so that nothing from
        /// an earlier session is sent, marks the device online, shows the tabs and starts polling
        /// with only the DeviceInit_Start bit set in DeviceInit.
        /// </summary>
        private void usbHid_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            txtIndicator.Image = Resources.point;
            txtIndicator.Visible = true;
            InitSteps = 0;
            lblStatus.Text = hintFoundDevice;
            RequestQueue.Clear();
            WriteQueue.Clear();
            CSV_Export = false;
            deviceOnline = true;
            // The UI thread is blocked for 300 ms here, before the tabs are shown.
            Thread.Sleep(300);
            ShowTabs();
            if (SERVICE_MODE)
                TabEnable(2);
            else
                TabEnable(0);

            // Pending window messages are processed here, so the tab changes above are applied
            // before the first tab is selected.
            Application.DoEvents();

            // Selecting a different tab raises SelectedIndexChanged, and because deviceOnline is
            // already true, that handler sees the device as connected.
            tabControl1.SelectedTab = tabPage1;

            lblPrintSingle.Enabled = true;
            lblReport.Enabled = true;
            lstPressungen.Enabled = true;
            monthCalendar2.Enabled = true;
            timerPolling.Enabled = true;
            DataPolling = false;
            DeviceInit = 0;
            DeviceInit |= DeviceInit_Start;
            btnReadVal.Enabled = true;
            btnSaveVal.Enabled = true;

        }

        /// <summary>
        /// Runs when the expected device disconnects. It stops all queued traffic, closes any open
        /// print dialog as cancelled, and clears the operating-date list, calendar, graph, gauges
        /// and panel text boxes.
        /// </summary>
        private void usbHid_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            txtIndicator.Image = Resources.point_rt;
            txtIndicator.Visible = true;
            InitSteps = 0;
            progressBar.Value = 0;
            DeviceInit = 0;
            DataPolling = false;
            RequestQueue.Clear();
            WriteQueue.Clear();
            if(printDialog != null)
            {
                printDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                printDialog.Close();
            }

            lstPressungen.Items.Clear();
            OperatingDates.Clear();
            OpDateList.Initialize();
            monthCalendar2.ClearSelection();
            monthCalendar2.ResetDateInfo();
            monthCalendar2.Dates.Clear();
            // The string is parsed with the current culture to reset the selected date.
            selected = Convert.ToDateTime("01.01.0001");
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.Invalidate();

            lblPrintSingle.Enabled = false;
            lblReport.Enabled = false;
            lstPressungen.Enabled = false;
            monthCalendar2.Enabled = false;

            gaugeTemp.Value = 0;
            gaugeVoltage.Value = 0;
            
            HideTabs();
            lblStatus.Text = hintLostDevice;

            // Only direct children whose exact type is TextBox are cleared. Nested controls and
            // subclasses of TextBox keep their text.
            foreach (Control x in pnlPressure.Controls)
            {
                if (x.GetType() == typeof(TextBox))
                {
                    ((TextBox)x).Text = "";
                }
            }
            foreach (Control x in pnlToolInfo.Controls)
            {
                if (x.GetType() == typeof(TextBox))
                {
                    ((TextBox)x).Text = "";
                }
            }

            // The online flag and the polling timer are switched off last, after all the displayed
            // data has been cleared.
            deviceOnline = false;
            timerPolling.Enabled = false;
            if (SERVICE_MODE)
                TabEnable(3);
            else
                TabEnable(0);
        }

        private void usbHid_OnDeviceRemoved(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any other HID device only produces a status message, so the tabs, queues and timer are
        /// left as they are.
        /// </summary>
        private void usbHid_OnDeviceArrived(object sender, EventArgs e)
        {
            lblStatus.Text = "Unsupported device connected.";
        }

        /// <summary>
        /// Runs on every tab change. It requests fresh parameters for the parameter and service
        /// tabs, loads the diary files for the diary tab, adapts the controls to DP.ConfigFlags,
        /// and then marks the matching navigation button as active.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabParameter || tabControl1.SelectedTab == tabService)
            {
                // Parameters are requested only while a device is connected, so switching tabs
                // offline sends nothing.
                if (deviceOnline)
                    RequestParameterData();
            }
            else if (tabControl1.SelectedTab == tabMaintenanceDiary)
            {
                try
                {
                    // The folder comes from Settings.Default.Diary and the file name is the serial
                    // text plus "_CR.txt". If the folder is missing or the read fails, the box is
                    // left empty.
                    if (Settings.Default.Diary != null &&
                        Settings.Default.Diary != "" &&
                        Directory.Exists(Settings.Default.Diary))
                    {
                        textBoxCD.Text = File.ReadAllText(Path.Combine(Settings.Default.Diary, txtSerial.Text + "_CR.txt"));
                    }
                    else
                    {
                        textBoxCD.Text = "";
                    }
                }
                catch
                {
                    textBoxCD.Text = "";
                }

                try
                {
                    // This read is in its own try block, so a missing "_SR.txt" file does not
                    // clear the "_CR.txt" text already shown.
                    if (Settings.Default.Diary != null &&
                        Settings.Default.Diary != "" &&
                        Directory.Exists(Settings.Default.Diary))
                    {
                        textBoxSD.Text = File.ReadAllText(Path.Combine(Settings.Default.Diary, txtSerial.Text + "_SR.txt"));
                    }
                    else
                    {
                        textBoxSD.Text = "";
                    }
                }
                catch
                {
                    textBoxSD.Text = "";
                }
            }

            if (tabControl1.SelectedTab == tabParameter)
            {
                // Under sensorless control, all five pressure inputs are disabled, and otherwise
                // they are enabled again.
                if ((DP.ConfigFlags & SensorlessControl) != 0)
                {
                    numPressure.Enabled = false;
                    numPressureCusMin.Enabled = false;
                    numPressureCusMax.Enabled = false;
                    numPressureLimitL.Enabled = false;
                    numPressureLimitH.Enabled = false;
                }
                else
                {
                    numPressure.Enabled = true;
                    numPressureCusMin.Enabled = true;
                    numPressureCusMax.Enabled = true;
                    numPressureLimitL.Enabled = true;
                    numPressureLimitH.Enabled = true;
                }

                // The unit is swapped in both directions with Replace. Repeated tab changes
                // therefore never double the unit, and a label without the searched unit is left
                // unchanged.
                if ((DP.ConfigFlags & ForceData) != 0)
                {
                    lblDesiredPressure.Text = lblDesiredPressure.Text.Replace("[bar]", "[N]");
                    lblCusPressureMin.Text = lblCusPressureMin.Text.Replace("[bar]", "[N]");
                    lblCusPressureMax.Text = lblCusPressureMax.Text.Replace("[bar]", "[N]");
                    lblMinPressure.Text = lblMinPressure.Text.Replace("[bar]", "[N]");
                    lblMaxPressure.Text = lblMaxPressure.Text.Replace("[bar]", "[N]");
                }
                else
                {
                    lblDesiredPressure.Text = lblDesiredPressure.Text.Replace("[N]", "[bar]");
                    lblCusPressureMin.Text = lblCusPressureMin.Text.Replace("[N]", "[bar]");
                    lblCusPressureMax.Text = lblCusPressureMax.Text.Replace("[N]", "[bar]");
                    lblMinPressure.Text = lblMinPressure.Text.Replace("[N]", "[bar]");
                    lblMaxPressure.Text = lblMaxPressure.Text.Replace("[N]", "[bar]");
                }
            }

            if (tabControl1.SelectedTab == tabService)
            {
                // Parameter transfer is offered only when a parameter file path has been entered.
                if (txtParameterFile.Text != "")
                    Service_btnTransferParam.Enabled = true;
                else
                    Service_btnTransferParam.Enabled = false;

                Service_txtOperatingCounter.Text = txtOperatingCounter.Text;
                Service_txtServiceCounter.Text = txtService.Text;
                Service_txtOperatingTime.Text = txtOperatingTime.Text;
                Service_txtOperatingCounter.Text = txtOperatingCounter.Text;
                // The service desired pressure is copied from numDesiredValue, while the limits
                // are copied from the parameter tab's controls.
                numPressure_Service.Value = numDesiredValue.Value;
                numPressureCusMin_Service.Value = numPressureCusMin.Value;
                numPressureCusMax_Service.Value = numPressureCusMax.Value;

                //Case Sensorless Control activated
                if ((DP.ConfigFlags & SensorlessControl) != 0)
                {
                    Tab2_numDesiredValueSlope.Enabled = true;
                    Service_chkResetCurrentReference.Enabled = true;
                    btnSetDesiredValues_Service.Enabled = false;
                    numPressure_Service.Enabled = false;
                    numPressureCusMax_Service.Enabled = false;
                    numPressureCusMin_Service.Enabled = false;
                }
                else
                {
                    btnSetDesiredValues_Service.Enabled = true;
                    numPressure_Service.Enabled = true;
                    numPressureCusMax_Service.Enabled = true;
                    numPressureCusMin_Service.Enabled = true;
                    Tab2_numDesiredValueSlope.Enabled = false;
                    Service_chkResetCurrentReference.Enabled = false;
                }

                //Case Force Sensor activated
                if ((DP.ConfigFlags & ForceData) != 0)
                {
                    Tab2_numDesiredValueSlope.Enabled = false;
                    Service_chkResetCurrentReference.Enabled = false;
                    lblDesiredPressure_Service.Text = lblDesiredPressure_Service.Text.Replace("[bar]", "[N]");
                    lblCusPressureMin_Service.Text = lblCusPressureMin_Service.Text.Replace("[bar]", "[N]");
                    lblCusPressureMax_Service.Text = lblCusPressureMax_Service.Text.Replace("[bar]", "[N]");
                }
                else
                {
                    lblDesiredPressure_Service.Text = lblDesiredPressure_Service.Text.Replace("[N]", "[bar]");
                    lblCusPressureMin_Service.Text = lblCusPressureMin_Service.Text.Replace("[N]", "[bar]");
                    lblCusPressureMax_Service.Text = lblCusPressureMax_Service.Text.Replace("[N]", "[bar]");
                }
                if (Timer_Service_txtOperatingTime == 0) Service_txtOperatingTime.Text = txtOperatingTime.Text; 
            }

            // All seven navigation buttons are deactivated first, so at most one is active after
            // the switch.
            btnPowerGraph.Active =
                btnDiary.Active =
                    btnFirmwareTab.Active =
                        btnInfo.Active =
                            btnMachineState.Active =
                                btnParameter.Active =
                                    btnService.Active = false;

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    btnPowerGraph.Active = true;
                    break;
                // The parameter and service buttons are highlighted only while a device is online.
                // Indexes above 6 leave every button inactive.
                case 1:
                    if (deviceOnline)
                        btnParameter.Active = true;
                    break;
                case 2:
                    if (deviceOnline)
                        btnService.Active = true;
                    break;
                case 3:
                    btnDiary.Active = true;
                    break;
                case 4:
                    btnFirmwareTab.Active = true;
                    break;
                case 5:
                    btnInfo.Active = true;
                    break;
                case 6:
                    btnMachineState.Active = true;
                    break;
            }
        }
    }
}
