/*
 * Drives the form's periodic talk with the device from two timer handlers. timerPolling_Tick paces
 * the work in TimeScale periods. When the request and write queues are idle it queues rotating
 * groups of read commands, sends StartSwitch frames and walks a three-step device initialisation.
 * timerPolling2_Tick counts down the edit hold on the desired value, blinks the offline indicator
 * and turns DataPolling back on once the queues stay idle. The handlers share the queues,
 * DataPolling, the DeviceInit bit mask and several counters. The helpers request the operating
 * curve, fit controls to the device variant, offer a clock sync and turn error bit masks into
 * comma-separated text.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Puts dt into the first of the 32 OpDateList entries whose date lies in another month or
        /// year than dt, and marks it bold. Entries already in dt's month are skipped, so a date is
        /// placed only while some slot still holds another month. If all 32 are in that month,
        /// nothing changes.
        /// </summary>
        private void SetDayInfo(DateTime dt)
        {
            for (int i = 0; i < 32; i++)
            {
                if (OpDateList[i].Date.Month != dt.Month || OpDateList[i].Date.Year != dt.Year)
                {
                    OpDateList[i].Date = new DateTime(dt.Year, dt.Month, dt.Day);
                    OpDateList[i].BoldedDate = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs once per tick of its timer. It blinks the offline indicator every fifth tick,
        /// counts down the desired-value edit hold, and counts idle ticks to decide when polling or
        /// a calibration-data request ends. This work is done only after DeviceInit_Done is set,
        /// while the device is online and no print dialog is open.
        /// </summary>
        private void timerPolling2_Tick(object sender, EventArgs e)
        {
            Timer_Service_txtOperatingTime = 0;
            Timer_Service_txtOperatingCounter = 0;
            Timer_Service_txtServiceCounter = 0;
            Timer_Tab3_numDesiredCurrentReference = 0;
            DateTime timeStamp = DateTime.Now;

            if (PRODUCER_MODE)
            {
                if ((DateTime.Now - ParameterEnableTime).Minutes >= 10)
                {
                    TabEnable(0);
                }
            }

            // PollingCounter2 runs 0..4, so the indicator branch runs on every fifth tick. While
            // offline, flipping Visible each time makes the red point blink.
            if (PollingCounter2 < 4)
            {
                PollingCounter2++;
            }
            else
            {
                if (!deviceOnline)
                {
                    txtIndicator.Image = Properties.Resources.point_rt;
                    if (txtIndicator.Visible) { txtIndicator.Visible = false; }
                    else { txtIndicator.Visible = true; }
                }
                PollingCounter2 = 0;
            }

            // Timer_DesiredValue holds the DateTime ticks left before DesiredPressure may be read
            // again. For example, if the hold started 2 s ago and EDIT_DELAY_TIME is 3 s
            // (30,000,000 ticks), about 10,000,000 ticks remain. Once the sum falls to zero or
            // below, the field clamps to 0 and timerPolling_Tick adds DesiredPressure to its group
            // again.
            if (Timer_DesiredValue > 0)
            {
                if ((TimerStart_DesiredValue.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks > 0)
                {
                    Timer_DesiredValue = (TimerStart_DesiredValue.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks;
                }
                else
                {
                    Timer_DesiredValue = 0;
                }
            }
            if (Timer_Service_txtOperatingTime > 0)
            {
                if ((TimerStart_Service_txtOperatingTime.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks > 0)
                {
                    Timer_Service_txtOperatingTime = (TimerStart_Service_txtOperatingTime.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks;
                }
                else
                {
                    Timer_Service_txtOperatingTime = 0;
                }
            }
            if (Timer_Service_txtOperatingCounter > 0)
            {
                if ((TimerStart_Service_txtOperatingCounter.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks > 0)
                {
                    Timer_Service_txtOperatingCounter = (TimerStart_Service_txtOperatingCounter.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks;
                }
                else
                {
                    Timer_Service_txtOperatingCounter = 0;
                }
            }
            if (Timer_Service_txtServiceCounter > 0)
            {
                if ((TimerStart_Service_txtServiceCounter.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks > 0)
                {
                    Timer_Service_txtServiceCounter = (TimerStart_Service_txtServiceCounter.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks;
                }
                else
                {
                    Timer_Service_txtServiceCounter = 0;
                }
            }
            if (Timer_Tab3_numDesiredCurrentReference > 0)
            {
                if ((TimerStart_Tab3_numDesiredCurrentReference.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks > 0)
                {
                    Timer_Tab3_numDesiredCurrentReference = (TimerStart_Tab3_numDesiredCurrentReference.Ticks + Form1.EDIT_DELAY_TIME) - timeStamp.Ticks;
                }
                else
                {
                    Timer_Tab3_numDesiredCurrentReference = 0;
                }   
            }

            // Idle counting only makes sense once initialisation is done and the device answers.
            // Any other state zeroes PollingCounter below, so counting restarts from scratch
            // later.
            if (func.CheckBitSetUInt16(DeviceInit, (DeviceInit_Done)) && deviceOnline && printDialog == null)
            {

                // PollingCounter counts ticks while polling is off or calibration data is pending.
                // It is capped at 200 so it cannot grow without bound, and it drops to 0 while
                // polling runs normally.
                if (!DataPolling || CalDataRequest)
                {
                    if (PollingCounter < 200)
                    {
                        PollingCounter++;
                    }
                }
                else
                {
                    PollingCounter = 0;
                }

                // A calibration-data request is treated as finished only after more than 20
                // counted ticks find both queues empty. The request counters are then cleared. If
                // no entries are listed in lstPressungen, the calendar's date info is read into
                // OpDateList1. The counter resets even when the queues were still busy, so the
                // 20-tick wait starts over.
                if (CalDataRequest)
                {
                    if (PollingCounter > 20)
                    {
                        if ((WriteQueue.Count == 0) && (RequestQueue.Count == 0))
                        {
                            CalDataRequest = false;
                            CalDataRequestInitCount = 0;
                            CalDataRequestCount = 0;
                            if (lstPressungen.Items.Count == 0)
                            {
                                OpDateList1 = monthCalendar2.GetDateInfo();
                            }
                        }
                        PollingCounter = 0;
                    }
                }
                else
                {
                    // After more than 5 counted ticks with both queues empty, polling is turned
                    // back on. A busy queue only restarts the 6-tick wait.
                    if (PollingCounter > 5)
                    {
                        if ((WriteQueue.Count == 0) && (RequestQueue.Count == 0))
                        {
                            DataPolling = true;
                        }
                        PollingCounter = 0;
                    }
                }

            }
            else
            {
                PollingCounter = 0;
            }
        }

        /// <summary>
        /// Handles each tick of the main polling timer. It first measures whether one TimeScale
        /// period has passed and, if so, advances the pollingInterval counters. With both queues
        /// empty it may queue the next read group or a StartSwitch frame, step the initialisation
        /// and re-enable the store buttons. With requests pending, it counts ticks and after 500
        /// discards a stalled initialisation.
        /// </summary>
        private void timerPolling_Tick(object sender, EventArgs e)
        {
            // Only the millisecond part of the clock (0..999) is used, so elapsed time is measured
            // modulo one second.
            uint timeStamp = (uint)DateTime.Now.Millisecond;
            // A TimeStamp of 0 means "start a new period". A reading of 0 is stored as 1 so that
            // the stored value never looks unstarted.
            if (Form1.TimeStamp == 0)
            {
                if (timeStamp > 0) { Form1.TimeStamp = timeStamp; }
                else { Form1.TimeStamp = 1; }
            }
            if (Form1.TimeStamp > 0)
            {
                if (timeStamp > Form1.TimeStamp)
                {
                    if (timeStamp - Form1.TimeStamp >= Form1.TimeScale) { Form1.TimeStamp = 0; }
                }
                else if (timeStamp < Form1.TimeStamp)
                {
                    // Handles the wrap past 999 ms. For a stored 950 and a reading of 30, the
                    // elapsed time is 30 + (1000 - 950) = 80 ms, which ends the period if
                    // TimeScale is 80 or less.
                    if (timeStamp + (1000 - Form1.TimeStamp) >= Form1.TimeScale) { Form1.TimeStamp = 0; }
                }
            }
            // Each finished period adds one to each counter, up to 500. pollingInterval1 grows
            // only while START_FLAG is set, so it paces StartSwitch frames. pollingInterval2 paces
            // the read groups.
            if (Form1.TimeStamp == 0)
            {
                if ((Form1.ControlFlags & Form1.START_FLAG) > 0 && pollingInterval1 < 500)
                {
                    pollingInterval1++;
                }
                if (pollingInterval2 < 500)
                {
                    pollingInterval2++;
                }
            }

            // New work is started only when nothing is queued. RequestCounter is the stall counter
            // for the pending branch, so an idle queue resets it.
            if ((RequestQueue.Count == 0) && (WriteQueue.Count == 0))
            {
                RequestCounter = 0;
                // A read group is queued only after at least 20 periods, while DataPolling is on
                // and the transfer-complete flag is set in TP.CommFlags.
                if (pollingInterval2 >= 20 && DataPolling && (Form1.TP.CommFlags & TransferCompleteFlag) > 0)
                {
                    // The groups rotate 0,1,2 and back to 0. The fourth pass through case 2 goes
                    // to case 3 instead, and case 3 returns to 0. One full round is therefore
                    // 0,1,2 four times, then 3. MaxPressure and MotorCurrent are in every group of
                    // cases 0 to 2, so they are read most often.
                    switch (data_step1)
                    {
                        case 0:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.Pressure);
                            RequestQueue.Add(CommandSet.OperatingCounter);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.MotorVoltage);
                            RequestQueue.Add(CommandSet.MotorRev);
                            RequestQueue.Add(CommandSet.Poti_1);
                            RequestQueue.Add(CommandSet.Poti_2);
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1++;
                            break;
                        case 1:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.BatteryVoltage);
                            RequestQueue.Add(CommandSet.BoardTemperature);
                            RequestQueue.Add(CommandSet.OperatingHours);
                            RequestQueue.Add(CommandSet.Time);
                            RequestQueue.Add(CommandSet.ServoCurrent);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.MotorRev);
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1++;
                            break;
                        case 2:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.ServoCurrent);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.SystemError);
                            RequestQueue.Add(CommandSet.HardwareError);
                            RequestQueue.Add(CommandSet.AkkuError);
                            // DesiredPressure is left out while the edit hold in
                            // Timer_DesiredValue is running. This keeps a value the user is
                            // editing from being overwritten by a device reading.
                            if (Timer_DesiredValue == 0)
                            {
                                RequestQueue.Add(CommandSet.DesiredPressure);
                            }
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            // data_step_count1 counts passes through this case. Only the fourth
                            // pass moves on to the warning group in case 3.
                            data_step_count1++;
                            if (data_step_count1 >= 4)
                            {
                                data_step_count1 = 0;
                                data_step1++;
                            }
                            else
                            {
                                data_step1 = 0;
                            }
                            break;

                        case 3:
                            RequestQueue.Add(CommandSet.AkkuWarning);
                            RequestQueue.Add(CommandSet.ServiceWarning);
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1 = 0;
                            break;
      
                        // Sends StartSwitch with payload 1 when START_FLAG is set and STOP is
                        // clear, then moves data_step2 forward. The next group is case data_step2
                        // (1, 2 or 3). After that both step counters return to 0.
                        case 4:
                            if (((Form1.ControlFlags & Form1.START_FLAG) != 0) && ((Form1.ControlFlags & Form1.STOP) == 0))
                            {
                                comm.SendFrame(CommandSet.StartSwitch, true, new byte[] { Convert.ToByte(1) });
                            }
                            data_step2++;
                            if (data_step2 > 3)
                            {
                                data_step1 = 0;
                                data_step2 = 0;
                            }
                            else
                            {
                                data_step1 = data_step2;
                            }
                            break;
                    }
                    // Every queued group restarts the 20-period wait, which spaces read groups
                    // apart.
                    pollingInterval2 = 0;
                }
                else if (pollingInterval1 >= 2)
                {
                    // When no read group is due, a StartSwitch frame with payload 1 is sent every
                    // second period while START_FLAG is set and STOP is clear. Being in the else
                    // branch, it never goes out in the same tick as a new read group.
                    if ((Form1.ControlFlags & Form1.START_FLAG) != 0 && (Form1.ControlFlags & Form1.STOP) == 0)
                    {
                        comm.SendFrame(CommandSet.StartSwitch, true, new byte[] { Convert.ToByte(1) });
                    }
                    pollingInterval1 = 0;
                }

                if (deviceOnline)
                {
                    // Initialisation moves one step per idle tick. Each step sends its request
                    // only while its own DeviceInit bit is clear, so the request goes out once per
                    // attempt. Clearing DeviceInit makes it go out again.
                    if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Done))
                    {
                        switch (InitSteps)
                        {
                            case 0:
                                // Step 0 requests the tool data once. It then waits for
                                // DeviceInit_ParameterDone, which CheckDateTime sets in this file.
                                if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Parameter))
                                {
                                    DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Parameter);
                                    RequestToolData(true);
                                }

                                // Step 1 follows once the parameters are read, also with an
                                // OperatingCounter of 0 (a new tool).
                                if (func.CheckBitSetUInt16(DeviceInit, DeviceInit_ParameterDone))
                                {
                                    InitSteps = 1;
                                }
                                break;
                            // Step 1 asks for the newest operating curve once. It finishes when
                            // txtCurveDate shows a date, or at once when the tool's
                            // OperatingCounter is 0.
                            case 1:
                                if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Curve))
                                {
                                    DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Curve);
                                    getNewestCurve = true;
                                    InitCurve();
                                }
                                if (txtCurveDate.Text != "" || TP.OperatingCounter == 0)
                                {
                                    DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_CurveDone);
                                    InitSteps = 2;
                                }
                                break;
                            case 2:
                                if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Done))
                                {
                                    DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Done);
                                }
                                break;
                            // An unknown step number resets the mask to only DeviceInit_Start and
                            // starts over at step 0.
                            default:
                                DeviceInit = 0;
                                DeviceInit = (ushort)(DeviceInit | DeviceInit_Start);
                                InitSteps = 0;
                                break;
                        }
                    }

                    // While any of the four parameter buttons is disabled, idle ticks are counted
                    // so they can be re-enabled after a timeout.
                    if (!btnSaveVal.Enabled || !btnReadVal.Enabled || !Service_btnReadStoreParameter.Enabled || !Service_btnTransferParam.Enabled)
                    {
                        // The post-increment compares the old value, so the buttons come back on
                        // the 102nd counted tick.
                        if (StoreButtonEnableTime++ > 100)
                        {
                            btnSaveVal.Enabled = true;
                            btnReadVal.Enabled = true;
                            Service_btnReadStoreParameter.Enabled = true;
                            // The transfer button comes back only when the parameter file exists.
                            // Otherwise it stays disabled, the condition stays true, and the count
                            // repeats every 102 ticks.
                            if (txtParameterFile.Text != null && File.Exists(txtParameterFile.Text))
                            {
                                Service_btnTransferParam.Enabled = true;
                            }
                            StoreButtonEnableTime = 0;
                        }
                    }
                }
            }
            else
            {
                // Requests have been pending for more than 500 ticks. During initialisation, both
                // queues are emptied and DeviceInit is cleared, so the current step sends its
                // request again. After initialisation only the counter keeps running.
                if (RequestCounter++ > 500)
                {
                    if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Done))
                    {
                        RequestQueue.Clear();
                        WriteQueue.Clear();
                        RequestCounter = 0;
                        DeviceInit = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Requests the first chunk of the operating curve for one operating counter. That counter
        /// is taken from txtCurveCounter, which is filled first.
        /// </summary>
        private void InitCurve()
        {
            // On the first call the counter shown in txtOperatingCounter is used. Later calls use
            // the entry selected in lstPressungen, and no selection yields an empty string, which
            // leaves opCounter at 0.
            if (txtCurveCounter.Text == "")
            {
                txtCurveCounter.Text = txtOperatingCounter.Text;
            }
            else
            {
                txtCurveCounter.Text = Convert.ToString(lstPressungen.SelectedItem);
            }

            int opCounter = 0;
            if (txtCurveCounter.Text != "")
            {
                opCounter = Convert.ToInt32(txtCurveCounter.Text);
            }
            // Payload layout: bytes 0-3 hold the operating counter and bytes 4-5 the chunk index
            // 0, each in BitConverter byte order. On a little-endian machine, a counter of 1000
            // gives E8 03 00 00 00 00. Convert.ToInt32 throws if the text is not a number.
            byte[] requestValue = new byte[6];
            byte[] operatingCounter = BitConverter.GetBytes(opCounter);
            byte[] chunkIndex = BitConverter.GetBytes(0);
            
            Array.Copy(operatingCounter, 0, requestValue, 0, 4);
            Array.Copy(chunkIndex, 0, requestValue, 4, 2);

            comm.SendFrame(CommandSet.OperatingCurve, false, requestValue);
        }

        //enables or disables special variant functions of device
        private void CheckDeviceVariant()
        {
            // The desired-value input is offered only when the device reports a real range (for
            // example L=100, H=300) and the SensorlessControl bit in ConfigFlags is clear. The
            // range also becomes the control's Minimum and Maximum.
            if (Form1.DP.DesiredPressureLimitH > Form1.DP.DesiredPressureLimitL && (Form1.DP.ConfigFlags & SensorlessControl) == 0)
            {
                numDesiredValue.Maximum = Form1.DP.DesiredPressureLimitH;
                numDesiredValue.Minimum = Form1.DP.DesiredPressureLimitL;
                numDesiredValue.Enabled = true;

                numDesiredValue.Visible = true;
                ToolInf_lblDesiredValue.Visible = true;
            }
            else
            {
                numDesiredValue.Enabled = false;

                numDesiredValue.Visible = false;
                ToolInf_lblDesiredValue.Visible = false;
            }

            // With a positive ServoOverrunTimeMax, the overrun time is set through the numeric
            // field and chckRLZ is hidden. Otherwise chckRLZ is shown and the field stays visible
            // but disabled.
            if (Form1.DP.ServoOverrunTimeMax > 0)
            {
                chckRLZ.Visible = false;
                ToolInf_numServoOverrunTime.Visible = true;
                ToolInf_numServoOverrunTime.Enabled = true;
                ToolInf_lblRunbackTime.Visible = true;
            }
            else
            {
                chckRLZ.Visible = true;
                ToolInf_numServoOverrunTime.Visible = true;
                ToolInf_numServoOverrunTime.Enabled = false;
                ToolInf_lblRunbackTime.Visible = true;
            }

            // The extension number and its label are hidden when the text equals either of these
            // two fixed 20-character values.
            if (PRM_txtDeviceExtNumber1.Text == "00000012345678900000" || PRM_txtDeviceExtNumber1.Text == "                    ")
            {
                ToolInf_lblDevName.Visible = false;
                ToolInf_txtDeviceExtNumber1.Visible = false;
            }
            else
            {
                ToolInf_lblDevName.Visible = true;
                ToolInf_txtDeviceExtNumber1.Visible = true;
            }

            // The battery and buzzer options are enabled only for device types whose name contains
            // "JB". An empty type disables them.
            if (Form1.DP.DeviceType.Length > 0)
            {
                if (Form1.DP.DeviceType.Contains("JB"))
                {
                    Tab3_chkAkku14V4.Enabled = true;
                    Tab3_chkBuzzerControl.Enabled = true;
                }
                else
                {
                    Tab3_chkAkku14V4.Enabled = false;
                    Tab3_chkBuzzerControl.Enabled = false;
                }
            }
            else
            {
                Tab3_chkAkku14V4.Enabled = false;
                Tab3_chkBuzzerControl.Enabled = false;
            }
        }

        /// <summary>
        /// Offers to set the device clock when SystemDate differs from the PC. It always ends by
        /// setting DeviceInit_ParameterDone, whether or not the user agrees, which lets
        /// initialisation step 0 go on.
        /// </summary>
        private void CheckDateTime()
        {
            uint timeStamp = Convert.ToUInt32(DateTime.Now.TimeOfDay.TotalSeconds);
            // A sync is offered when the time of day differs by 1800 s or more, or when the short
            // date strings differ. For example, 10:00:00 (36000 s) against 09:20:00 (33600 s)
            // differs by 2400 s.
            if (Math.Abs((Double)timeStamp - SystemDate.TimeOfDay.TotalSeconds) >= 1800 || SystemDate.ToShortDateString() != DateTime.Now.ToShortDateString())
            {
                if (MessageBox.Show(btnDateTime.Text + "?\n\n" + pnlTime_Service.Text + " " + DateTime.Now.ToString() + "\n => " + SystemDate.ToShortDateString() + " " + SystemDate.ToShortTimeString(), btnDateTime.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    byte[] requestValue = new byte[3];
                    // The date goes out as three bytes: year minus 2000, month and day.
                    // Convert.ToByte throws outside 0..255.
                    requestValue[0] = Convert.ToByte(DateTime.Now.Year - 2000);
                    requestValue[1] = Convert.ToByte(DateTime.Now.Month);
                    requestValue[2] = Convert.ToByte(DateTime.Now.Day);

                    comm.SendFrame(CommandSet.Date, true, requestValue);

                    // Waits about 100 ms between the date and time frames while still pumping
                    // messages. Timer ticks and other UI events can therefore run during the wait.
                    DateTime sendTime = DateTime.Now.AddMilliseconds(100);
                    while (DateTime.Now < sendTime)
                    {
                        Application.DoEvents();
                    };

                    // The time is sent as whole seconds since midnight. Any exception from this
                    // send is swallowed, so the method still reaches the ParameterDone step.
                    try
                    {
                        comm.SendFrame(CommandSet.Time, true, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds));
                    }
                    catch
                    {
                    }
                }
            }
            DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_ParameterDone);
        }

        /// <summary>
        /// Builds the error text from the systemErr, akkuErr and hardwErr fields. Each defined enum
        /// value whose bit is set adds its message, joined by ", ", in the order Enum.GetValues
        /// returns. Set values that have no case are skipped, and a value of 0 never matches.
        /// </summary>
        private void ShowErrors()
        {
            String errorMessage = "";

            Array errorValues = Enum.GetValues(typeof(SystemErrors));
            foreach (int error in errorValues)
            {
                if((error & (int)systemErr) > 0)
                {
                    switch ((SystemErrors)error)
                    {
                        case SystemErrors.Control_time_overrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + SystemErrPressure_error;
                            break;
                        default:
                            break;
                    }

                }
            }
            errorValues = Enum.GetValues(typeof(AkkuErrors));
            foreach (int error in errorValues)
            {
                if ((error & (int)akkuErr) > 0)
                {
                    switch ((AkkuErrors)error)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + AkkuErrVoltage_underrun;
                            break;
                        default:
                            break;
                    }

                }
            }
            errorValues = Enum.GetValues(typeof(HardwareErrors));
            foreach (int error in errorValues)
            {
                if ((error & (int)hardwErr) > 0)
                {
                    switch ((HardwareErrors)error)
                    {
                        case HardwareErrors.ADC_Error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrPressure_sensor_error;
                            break;
                        case HardwareErrors.ValveControl:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrValveControl;
                            break;
                        default:
                            break;
                    }

                }
            }
            // The error picture is shown exactly when at least one known error bit was found. An
            // empty text clears the report box.
            if (errorMessage.Length > 0) { picError.Visible = true; }
            else { picError.Visible = false; }
            txtErrorReport.Text = errorMessage;
        }

        /// <summary>
        /// Uses the same matching and ordering as ShowErrors but takes the three masks as arguments
        /// and only returns the text, without touching any controls. It returns an empty string
        /// when no known bit is set.
        /// </summary>
        private string GetErrors(SystemErrors systemErr, AkkuErrors akkuErr, HardwareErrors hardwErr)
        {
            string errorMessage = "";

            Array errorValues = Enum.GetValues(typeof(SystemErrors));
            foreach (int error in errorValues)
            {
                if ((error & (int)systemErr) > 0)
                {
                    switch ((SystemErrors)error)
                    {
                        case SystemErrors.Control_time_overrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + SystemErrPressure_error;
                            break;
                        default:
                            break;
                    }

                }
            }
            errorValues = Enum.GetValues(typeof(AkkuErrors));
            foreach (int error in errorValues)
            {
                if ((error & (int)akkuErr) > 0)
                {
                    switch ((AkkuErrors)error)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + AkkuErrVoltage_underrun;
                            break;
                        default:
                            break;
                    }

                }
            }
            errorValues = Enum.GetValues(typeof(HardwareErrors));
            foreach (int error in errorValues)
            {
                if ((error & (int)hardwErr) > 0)
                {
                    switch ((HardwareErrors)error)
                    {
                        case HardwareErrors.ADC_Error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrPressure_sensor_error;
                            break;
                        case HardwareErrors.ValveControl:
                            errorMessage += (errorMessage.Length > 0 ? ", " : "") + HardwareErrValveControl;
                            break;
                        default:
                            break;
                    }

                }
            }
            return errorMessage;
        }
    }
}
