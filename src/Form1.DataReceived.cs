/*
 * Decodes each frame the USB HID device reports and applies it to the form. The handler moves
 * itself onto the UI thread, turns the raw bytes into a Packet with comm.ReceiveFrame, and
 * switches on the command to update controls and shared state such as TP, DP, the flag fields and
 * the calendar lists. A frame that runs to the end sends at most one queued frame, taking
 * RequestQueue before WriteQueue, so replies pace the outgoing traffic. Curve reads drive
 * themselves chunk by chunk and may start a day read. Last, the progress bar and lblStatus report
 * how far the calendar load or the queues have come.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Pabo.Calendar;
using UsbLibrary;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs for every frame from usbHid. Frames that end in an early return, such as the marked
        /// frames for the seven listed commands, intermediate curve chunks or values rejected by a
        /// control, send nothing from the queues and leave the progress display as it was. The
        /// queues advance only when a frame runs through to the pump at the end.
        /// </summary>
        private void usbHid_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // The event can be raised off the UI thread, and the controls below may only be
            // touched on it. BeginInvoke posts a call to this same method, with the same sender
            // and args, to the UI thread and returns at once. The posted call finds InvokeRequired
            // false and does the work.
            if (this.InvokeRequired)
            {
                OnDataRecieved handler = new OnDataRecieved(usbHid_OnDataRecieved);
                object[] arr = new object[2];
                arr[0] = sender;
                arr[1] = args;

                this.BeginInvoke(handler, arr);

                return;
            }

            // create commandset from received data
            Packet packet = null;
            try
            {
                // A frame that ReceiveFrame cannot decode shows a message box and is dropped.
                // Because this returns before the queue pump, no further queued frame is sent in
                // response to it.
                packet = comm.ReceiveFrame(args.data);
            }
            catch
            {
                MessageBox.Show("OhOh...");
                return;
            }

            // Packets without data skip the command switch but still reach the queue pump and the
            // progress update.
            if (packet.DataLength > 0) 
            {
                try
                {
                    // A first data byte of 22 followed by two zero bytes marks the frame for
                    // comm.ErrorFrame. The frame is logged and the command's name is appended to
                    // PRM_txtInternalErrorMessage. Handling then goes on through the switch for
                    // every command except the seven listed below.
                    if ((Convert.ToUInt16(packet.byteData[0]) == 22) && (Convert.ToUInt16(packet.byteData[1]) == 0) && (Convert.ToUInt16(packet.byteData[2]) == 0))
                    {
                        // Each of the first six bytes is printed as hex padded to four digits,
                        // followed by packet.data.
                        Console.WriteLine("ACHTUNG => Received: " + packet.command + "(" + packet.mode + ")-->" + string.Format("{0:x4}-{1:x4}-{2:x4}-{3:x4}-{4:x4}-{5:x4}",
                                                                                                                packet.byteData[0], 
                                                                                                                packet.byteData[1],
                                                                                                                packet.byteData[2],
                                                                                                                packet.byteData[3],
                                                                                                                packet.byteData[4],
                                                                                                                packet.byteData[5]) + " (" + packet.data + ")");
                        comm.ErrorFrame(packet.command);
                        PRM_txtInternalErrorMessage.Text += packet.command.ToString() + ", ";
                        // For these seven commands the marked frame ends here. Nothing is decoded
                        // from it, no queued frame is sent and the progress display keeps its
                        // value.
                        if (packet.command == CommandSet.OperatingCurve    ||
                            packet.command == CommandSet.OperatingCurveMonth  ||
                            packet.command == CommandSet.OperatingCurveDay ||
                            packet.command == CommandSet.ServiceStartDay || 
                            packet.command == CommandSet.OperatingCounter || 
                            packet.command == CommandSet.BoardTemperature || 
                            packet.command == CommandSet.BatteryVoltage)
                        {
                            return;
                        }
                    }

                    // A setter below that rejects its value with ArgumentOutOfRangeException ends
                    // handling in the catch after the switch. NumericUpDown given a value outside
                    // its Minimum to Maximum range and DateTime given an impossible date both
                    // throw it. Other exception types are not caught there.
                    switch (packet.command)
                    {
                        // Bytes 0-3 hold the device's pressing counter in host byte order. A
                        // counter equal to the shown one, or at most 2 above it, is taken as the
                        // next pressing. For example, with 120 shown, 120 to 122 are accepted and
                        // 123 goes to the else branch. An accepted pressing sets saveNextCurve,
                        // so the next curve read runs SaveCurveBackup. Any other value runs
                        // RequestCurveBackup with the previously known counter.
                        case CommandSet.PressingCompleted:
                            uint cnt;
                            cnt = BitConverter.ToUInt32(packet.byteData, 0);

                            // ReadNextCurve
                            if (cnt >= System.Convert.ToInt32(txtOperatingCounter.Text) && 
                                cnt <= (System.Convert.ToInt32(txtOperatingCounter.Text) + 2))
                            {
                                // TP.OperatingCounter advances only on an accepted pressing. The
                                // shown txtOperatingCounter is updated further down, and only when
                                // the main calendar shows today.
                                TP.OperatingCounter = cnt;
                                saveNextCurve = 1;
                            }
                            else 
                            {
                                tickCounter = 0;
                                lblRef.Visible = false;
                                // RequestCurveBackup
                                RequestCurveBackup(TP.OperatingCounter);
                            }

                            // A nonzero Timer_Service_txtOperatingCounter keeps the service tab's
                            // counter field from being overwritten. Otherwise the field shows
                            // TP.OperatingCounter, which after the else branch is still the
                            // previously known counter.
                            if (Timer_Service_txtOperatingCounter == 0)
                                Service_txtOperatingCounter.Text = TP.OperatingCounter.ToString();

                            // The same rule with Timer_Service_txtOperatingTime copies the main
                            // operating time text to the service tab.
                            if (Timer_Service_txtOperatingTime == 0)
                                Service_txtOperatingTime.Text = txtOperatingTime.Text;

                            // New Pressing done
                            if (this.monthCalendar2.SelectedDates[0] == DateTime.Today)
                            {
                                // Only the first selected date of monthCalendar2 is compared with
                                // today. Outside printing, today is added to OperatingDates on the
                                // first pressing of the day; later pressings of the same day skip
                                // this block.
                                if (printDialog == null)
                                {
                                    if (!OperatingDates.Contains(DateTime.Now.Date))
                                    {
                                        OperatingDates.Add(DateTime.Now.Date);
                                        // OpDateList[31] carries the newest operating date. It is
                                        // set to today before the whole list goes to AddDateInfo,
                                        // and the same slot is read back below to select that
                                        // date.
                                        OpDateList[31].Date = DateTime.Now.Date;

                                        SetDayInfo(DateTime.Now.Date);
                                        monthCalendar2.AddDateInfo(OpDateList);
                                        
                                        // Waits 100 ms while pumping messages with DoEvents, so
                                        // pending UI messages are processed before SelectDate.
                                        // DoEvents can also run a frame already posted by
                                        // BeginInvoke, so this handler may run again inside the
                                        // wait.
                                        DateTime WriteForm = DateTime.Now.AddMilliseconds(100);
                                        while (DateTime.Now < WriteForm) System.Windows.Forms.Application.DoEvents();

                                        // Selection is skipped when the slot's short date text
                                        // equals the string in the condition, which is how
                                        // DateTime's default value prints in a day.month.year
                                        // short date format.
                                        if (OpDateList[31].Date.ToShortDateString() != "01.01.0001")
                                        {
                                            monthCalendar2.SelectDate(OpDateList[31].Date);
                                        }
                                    }
                                }

                                // The counter is listed and selected whenever the calendar shows
                                // today, even when today was already in OperatingDates.
                                lstPressungen.Items.Add(cnt); 
                                lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1;
                                
                                try
                                {
                                    // txtOperatingCounter becomes the new counter, so the range
                                    // check above compares the next pressing against it. The count
                                    // in txtService drops by one per pressing, for example from
                                    // 500 to 499. If txtService does not hold a whole number, the
                                    // catch skips the decrement; the counter text has already been
                                    // set by then.
                                    txtOperatingCounter.Text = cnt.ToString();
                                    int serviceLimit = Convert.ToInt32(txtService.Text);
                                    serviceLimit -= 1;
                                    txtService.Text = serviceLimit.ToString();
                                }
                                catch { }
                            }
                        	break;
                        // Curve data arrive in chunks. Bytes 0 to 3 carry four data bytes and
                        // bytes 4 and 5 the chunk index ix. Each chunk is stored at offset ix * 4
                        // in packetPressung, and the handler asks for chunk ix + 1 until chunk 63
                        // has arrived, so a read starting at chunk 0 takes 64 replies.
                        case CommandSet.OperatingCurve:
                            // packetPressungCounter counts every chunk received, intermediate ones
                            // included.
                            packetPressungCounter++;
                            ushort ix;
                            ix = System.BitConverter.ToUInt16(packet.byteData, 4);
                            // The bound keeps the copy offset at 252 or less. For example, ix 63
                            // writes at 252, while ix 64 would give offset 256 and is not stored.
                            if ((ix * 4) <= 255)
                            {
                                System.Array.Copy(packet.byteData, 0, packetPressung, ix * 4, 4);
                            }
                            // For chunks 0 to 62 the request for the next chunk is sent here and
                            // the handler returns. Queue pumping and progress updates therefore
                            // wait until the curve is complete.
                            if (ix < 63)
                            {
                                byte[] _data = new byte[6];
                                // The request names the curve by its counter: the shown
                                // txtOperatingCounter while getNewestCurve is set, otherwise the
                                // selected lstPressungen item, and while printing the repCurveIds
                                // entry at currentRecvRepCurve. The six request bytes are that
                                // counter in four bytes and the next index in two. For example, ix
                                // 10 asks for index 11, which will be stored at offset 44.
                                byte[] _cnt = BitConverter.GetBytes(Convert.ToInt32(getNewestCurve ? txtOperatingCounter.Text : lstPressungen.SelectedItem));
                                if (printDialog != null) _cnt = BitConverter.GetBytes(Convert.ToInt32(repCurveIds[currentRecvRepCurve]));
                                byte[] _index = BitConverter.GetBytes((UInt16)(ix + 1));
                                System.Array.Copy(_cnt, 0, _data, 0, 4);
                                System.Array.Copy(_index, 0, _data, 4, 2);
                                comm.SendFrame(CommandSet.OperatingCurve, false, _data);
                                return;
                            }

                            // Decode data
                            GCHandle curveWrap = GCHandle.Alloc(packetPressung, GCHandleType.Pinned);
                            // With the last chunk in place, packetPressung is pinned so that its
                            // address cannot move while Marshal.PtrToStructure reads it as a
                            // DataCurve. The handle is freed right after the read.
                            DataCurve curve = (DataCurve)Marshal.PtrToStructure(curveWrap.AddrOfPinnedObject(), typeof(DataCurve));
                            curveWrap.Free();

                            // A curve newer than TP.OperatingCounter sets getNewestCurve. That
                            // flag makes later curve requests use txtOperatingCounter and, below,
                            // starts a read of that curve's day.
                            if (curve.OperatingCounter > TP.OperatingCounter)
                                getNewestCurve = true;

                            Console.WriteLine("## Operating-Curve: " + curve.OperatingCounter + ".");
                            
                            // SaveCurveBackup
                            if (saveNextCurve == 1)
                                SaveCurveBackup(curve, null);
                            
                            // Outside printing, a curve with counter 0 is not shown, and the first
                            // tab is selected either way.
                            if (printDialog == null)
                            {
                                if (curve.OperatingCounter != 0)
                                    ShowCurve(curve);

                                tabControl1.SelectedIndex = 0;
                            }
                            else
                            {
                                // While printing, each finished curve is collected in repCurves
                                // and currentRecvRepCurve moves on, so the next curve read asks
                                // for the next id in repCurveIds. repCurvesFinished is set once a
                                // curve completes while WriteQueue is empty.
                                repCurves.Add(curve.Copy());
                                currentRecvRepCurve++;
                                if (WriteQueue.Count < 1)
                                {
                                    repCurvesFinished = true;
                                }
                            }

                            // A newest curve with a nonzero counter moves the calendar to that
                            // curve's month and asks for its day. Date[0] is the year as an offset
                            // from 2000, Date[1] the month and Date[2] the day. The
                            // OperatingCurveDay reply then fills lstPressungen and clears
                            // getNewestCurve.
                            if (getNewestCurve && curve.OperatingCounter != 0)
                            {
                                DateTime WriteForm = DateTime.Now.AddMilliseconds(100);
                                while (DateTime.Now < WriteForm) System.Windows.Forms.Application.DoEvents();

                                // MonthChanged is detached while year and month are set, so
                                // monthCalendar2_MonthChanged does not run for this change. It is
                                // attached again right afterwards.
                                monthCalendar2.MonthChanged -= new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);
                                monthCalendar2.ActiveMonth.Year = curve.Date[0] + 2000;
                                monthCalendar2.ActiveMonth.Month = curve.Date[1];
                                monthCalendar2.MonthChanged += new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);

                                // read out the pressings of one day
                                comm.SendFrame(CommandSet.OperatingCurveDay, false, new byte[] { curve.Date[0], curve.Date[1], curve.Date[2] });
                            }
                            break;
                        // Byte 0 is the year as an offset from 2000 and byte 1 the month. Bytes 2
                        // to 5 form a bit mask in which bit i marks day i. For example, a mask
                        // with bits 3 and 17 set adds days 3 and 17, and LastDay ends as day 17
                        // because the loop runs upwards. Bit 0 would ask for day 0, which DateTime
                        // rejects with ArgumentOutOfRangeException, ending in the catch after the
                        // switch; a month above 12 does the same.
                        case CommandSet.OperatingCurveMonth:
                            // A zero year or month byte leaves the calendar untouched for this
                            // frame.
                            if ((packet.byteData[1] != 0) && (packet.byteData[0] != 0) && (packet.byteData[1] != 0))
                            {
                                int Year = packet.byteData[0] + 2000;
                                int Month = packet.byteData[1];
                                uint DayCoded = BitConverter.ToUInt32(packet.byteData, 2);
                                // With an empty mask LastDay keeps this starting value. The active
                                // month below is still compared with it, while OpDateList and the
                                // selection change only when DayCoded is above zero.
                                DateTime LastDay = new DateTime(2000, 1, 1);
                                for (int i = 0; i < 32; i++)
                                {
                                    if ((1 << i & DayCoded) != 0)
                                    {
                                        DateTime Day = new DateTime(Year, Month, i);
                                        // OperatingDates holds each day once. SetDayInfo runs for
                                        // every marked day, including days already present.
                                        if (!OperatingDates.Contains(Day))
                                            OperatingDates.Add(Day);

                                        SetDayInfo(Day);

                                        LastDay = Day;
                                    }
                                }

                                if (printDialog == null)
                                {
                                    // Waits 100 ms with DoEvents before moving the calendar, with
                                    // the same re-entry effect as in the PressingCompleted case.
                                    DateTime WriteForm = DateTime.Now.AddMilliseconds(100);
                                    while (DateTime.Now < WriteForm) System.Windows.Forms.Application.DoEvents();

                                    // set active month to month with last pressing
                                    if (monthCalendar2.ActiveMonth.Year != LastDay.Year ||
                                        monthCalendar2.ActiveMonth.Month != LastDay.Month)
                                    {
                                        // The month is switched with MonthChanged detached, so the
                                        // change does not trigger monthCalendar2_MonthChanged.
                                        monthCalendar2.MonthChanged -= new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);
                                        monthCalendar2.ActiveMonth.Year = LastDay.Year;
                                        monthCalendar2.ActiveMonth.Month = LastDay.Month;
                                        monthCalendar2.MonthChanged += new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);
                                    }

                                    if (DayCoded > 0)
                                    {
                                        // The last marked day goes into the OpDateList[31] slot,
                                        // and AddDateInfo hands the whole list to the calendar.
                                        OpDateList[31].Date = new DateTime(LastDay.Year, LastDay.Month, LastDay.Day);
                                        monthCalendar2.AddDateInfo(OpDateList);

                                        if (OpDateList[31].Date.ToShortDateString() != "01.01.0001")
                                        {
                                            // Removing the handler and adding it straight back
                                            // leaves one subscription in place when one was
                                            // attached, so SelectDate below runs with MonthChanged
                                            // attached.
                                            monthCalendar2.MonthChanged -= new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);
                                            monthCalendar2.MonthChanged += new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar2_MonthChanged);
                                            monthCalendar2.SelectDate(OpDateList[31].Date);
                                        }
                                    }
                                }
                                else if (DayCoded > 0)
                                {
                                    // While printing, the calendar itself is left alone. After the
                                    // 100 ms wait, the print dialog gets all known operating dates
                                    // as its bolded dates.
                                    OpDateList[31].Date = new DateTime(LastDay.Year, LastDay.Month, LastDay.Day);

                                    DateTime UpdateForm = DateTime.Now.AddMilliseconds(100);
                                    while (DateTime.Now < UpdateForm) System.Windows.Forms.Application.DoEvents();

                                    printDialog.BoldedDates = OperatingDates.ToArray();
                                }
                            }
                            break;
                        case CommandSet.OperatingCurveDay:
                            // Bytes 0 to 3 give the first counter of the day and bytes 4 and 5 the
                            // number of pressings. A first counter beyond TP.OperatingCounter, or
                            // a count of zero, leaves the list unchanged and also leaves
                            // getNewestCurve set.
                            uint Begin = BitConverter.ToUInt32(packet.byteData, 0);
                            uint Count = BitConverter.ToUInt16(packet.byteData, 4);
                            if ((Begin <= TP.OperatingCounter) && (Count != 0))
                            {
                                // this.selected is compared with today only for the main calendar;
                                // while printing, the range is used as sent.
                                if (printDialog == null && this.selected.Date == DateTime.Now.Date)
                                {
                                    // For today in the main calendar the range is widened to reach the known counter,
                                    // inclusive. For example, Begin 100, Count 5 and known counter
                                    // 110 give Count 11, so counters 100 to 110 are added.
                                    if (Begin + Count < TP.OperatingCounter)
                                    {
                                        Count = TP.OperatingCounter - Begin + 1;
                                    }
                                }

                                if (Count > 0)
                                {
                                    try
                                    {
                                        // While printing, each counter goes to printDialog, and
                                        // the dialog is refreshed once per counter. An exception
                                        // in the loop stops it at that counter and is ignored.
                                        for (int i = 0; i < Count; i++)
                                        {
                                            if (printDialog == null)
                                            {
                                                // Each counter is listed only once: one already listed
                                                // moves to the end. While printing, counters go to the
                                                // print dialog instead.
                                                lstPressungen.Items.Remove((uint)(Begin + i));
                                                lstPressungen.Items.Add((uint)(Begin + i));
                                            }
                                            else
                                            {
                                                printDialog.AddPressung(Begin + i);
                                                printDialog.Refresh();
                                            }
                                        }
                                    }
                                    catch { }
                                    // The last list entry is selected even while printing. On an
                                    // empty list the index becomes -1, which clears the selection.
                                    lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1; ;
                                }

                                // The day read started for a newest curve ends its chain here: the
                                // last entry is selected and getNewestCurve is cleared.
                                if (getNewestCurve)
                                {
                                    if (lstPressungen.Items.Count > 0)
                                        lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1;
                                    getNewestCurve = false;
                                }
                            }
                            break;
                        // The vendor and version handlers both build the same display text, so it
                        // is complete whichever of the two arrives last. The SYDAZO flags are set
                        // from DeviceType2, and they choose the "version (vendor)" form.
                        case CommandSet.FirmwareVendor:
                            // The vendor is the first six data bytes as ASCII, stored without
                            // trimming.
                            firmwareVendor = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);

                            if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20)
                            {
                                txtFWVersion.Text = firmwareVersion + " (" + firmwareVendor + ")";
                            }
                            else
                            {
                                txtFWVersion.Text = firmwareVendor + firmwareVersion;
                            }
                            break;
                        case CommandSet.FirmwareVersion:
                            // The numeric version is built from the characters at positions 1, 3
                            // and 4 of the received bytes. For example, if they are 1, 7 and 5 the
                            // number is 175, the value the ConfigFlags case compares against. It
                            // is set only when the version text is not empty after trimming and
                            // after its null characters are removed.
                            byte[] bversion = { packet.byteData[1], packet.byteData[3], packet.byteData[4] };

                            firmwareVersion = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6).Trim();

                            firmwareVersion = firmwareVersion.Replace("\0", string.Empty);
                            if (firmwareVersion != "")
                                TP.FirmwareVersionNumber = Convert.ToUInt16(System.Text.Encoding.ASCII.GetString(bversion, 0, 3));

                            if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20)
                            {
                                txtFWVersion.Text = firmwareVersion + " (" + firmwareVendor + ")";
                            }
                            else
                            {
                                txtFWVersion.Text = firmwareVendor + firmwareVersion;
                            }
                            firmwareVersion.Replace("V", "").Replace("o", "").Replace(".", "").Trim();

                            break;
                        case CommandSet.SerialNumber:
                            // For device types containing JB, the serial number fields are filled
                            // from the assembled extended name in the DeviceExtName14 case, so
                            // this frame leaves them alone.
                            if (!DP.DeviceType.Contains("JB"))
                            {
                                Service_txtSerialNumber.Text = txtSerial.Text = packet.data.ToString();
                            }
                            break;
                        case CommandSet.ServiceLimit:
                            // numServiceLimit rejects a value outside its range with
                            // ArgumentOutOfRangeException after txtService has already been set,
                            // and the service tab copy below is then skipped.
                            txtService.Text = Convert.ToString(Convert.ToDecimal(packet.data));
                            numServiceLimit.Value = Convert.ToDecimal(packet.data);

                            // A nonzero Timer_Service_txtServiceCounter keeps the service tab's
                            // copy unchanged.
                            if (Timer_Service_txtServiceCounter == 0)
                                Service_txtServiceCounter.Text = txtService.Text;
                            break;
                        case CommandSet.OperatingCounter:
                            // The shown counter and TP.OperatingCounter are set together here.
                            // PressingCompleted checks new counters against the first and uses the
                            // second for backups.
                            txtOperatingCounter.Text = packet.data.ToString();
                            TP.OperatingCounter = Convert.ToUInt32(packet.data);
                            break;
                        case CommandSet.ServiceWarning:
                            // Any value above zero sets serviceWarn; zero or less clears it.
                            // akkuWarn below follows the same rule.
                            serviceWarn = (Convert.ToInt32(packet.data) > 0) ? true : false;
                            break;
                        case CommandSet.AkkuWarning:
                            akkuWarn = (Convert.ToInt32(packet.data) > 0) ? true : false;
                            break;
                        case CommandSet.OperatingHours:
                            // The device reports seconds, shown as hours, minutes and seconds:
                            // 3725 gives 0001:02:05, with hours padded to four digits and the
                            // other parts to two.
                            DP.OperatingHours = Convert.ToUInt32(packet.data);
                            txtOperatingTime.Text = ((DP.OperatingHours / 3600)).ToString("D4") + ':' +
                                                        ((DP.OperatingHours % 3600) / 60).ToString("D2") + ':' +
                                                        ((DP.OperatingHours % 3600) % 60).ToString("D2");
                            break;
                        case CommandSet.HardwareError:
                            // Each of the three error frames replaces only its own error field,
                            // and ShowErrors then runs after each one.
                            hardwErr =  (HardwareErrors)Convert.ToInt32(packet.data);
                            ShowErrors();
                            break;
                        case CommandSet.SystemError:
                            systemErr = (SystemErrors)Convert.ToInt32(packet.data);
                            ShowErrors();
                            break;
                        case CommandSet.AkkuError:
                            akkuErr = (AkkuErrors)Convert.ToInt32(packet.data);
                            ShowErrors();
                            break;
                        case CommandSet.BatteryVoltage:
                            // The voltage arrives in tenths, so 124 shows as 12.4.
                            this.gaugeVoltage.Value = Convert.ToSingle(packet.data) / 10;
                            break;
                        case CommandSet.BoardTemperature:
                            // TP.BoardTemperature keeps the raw value in both modes. Only the
                            // gauge value is converted with CalcDegFar, after truncation to an
                            // int, when FarToolStripMenuItem is checked.
                            TP.BoardTemperature = Convert.ToInt32(packet.data);
                            if (FarToolStripMenuItem.Checked == true)
                            {
                                gaugeTemp.Value = CalcDegFar((int)Convert.ToSingle(packet.data));
                                gaugeTemp.DialText = "[°F]";
                            }
                            else
                            {
                                gaugeTemp.Value = Convert.ToSingle(packet.data);
                                gaugeTemp.DialText = "[°C]";
                            }
                            break;
                        case CommandSet.Time:
                            // Bytes 0 to 3 are seconds since midnight, added to the date part of
                            // SystemDate: 47100 seconds give 13:05. A Date frame rebuilds
                            // SystemDate from its date bytes alone, so the time of day survives
                            // only when Time arrives after Date.
                            this.SystemDate = new DateTime(SystemDate.Year, SystemDate.Month, SystemDate.Day).AddSeconds((double)BitConverter.ToUInt32(packet.byteData, 0));
                            txtSystemDate.Text = SystemDate.ToShortDateString() + " " + SystemDate.ToShortTimeString();
                            break;
                        case CommandSet.Date:
                            try
                            {
                                // Bytes 0 to 2 are the year offset from 2000, the month and the
                                // day. An impossible date is ignored, and SystemDate keeps its
                                // previous value.
                                this.SystemDate = new DateTime(packet.byteData[0] + 2000, packet.byteData[1], packet.byteData[2]);
                                txtSystemDate.Text = SystemDate.ToShortDateString();
                            }
                            catch { }
                            break;
                        case CommandSet.MaxOperatingTime:
                            // The maximum operating time arrives in thousandths, so 2500 shows as
                            // 2.5.
                            numMaxOperatingTime.Value = Convert.ToDecimal(packet.data) / 1000;
                            break;
                        case CommandSet.WarningVoltage:
                            // Both voltage limits arrive in tenths, like the battery voltage.
                            numWarningVoltage.Value = Convert.ToDecimal(packet.data) / 10;
                            break;
                        case CommandSet.LimitVoltage:
                            numLimitVoltage.Value = Convert.ToDecimal(packet.data) / 10;
                            break;
                        case CommandSet.TemperatureLimitMin:
                            // The shown minimum is one below the received value, so 5 shows as 4.
                            numTemperatureLimitMin.Value = Convert.ToDecimal(packet.data) - 1;
                            break;
                        case CommandSet.TemperatureLimitMax:
                            numTemperatureLimitMax.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.PowerOffTime:
                            // Values below 10 are raised to 10, so 7 shows as 10; larger values
                            // pass unchanged.
                            numPowerOffTime.Value = Convert.ToDecimal(packet.data) < 10 ? 10 : Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.PressureLimitH:
                            numPressureLimitH.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.PressureLimitL:
                            numPressureLimitL.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.PressureDeviationL:
                            numDeriveLow.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.PressureDeviationH:
                            numDeriveHigh.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.DesiredPressure:
                            // DP.DesiredPressure always takes the value. numPressure takes it only
                            // within its Minimum to Maximum range, and numPressure_Service only
                            // from its Minimum up to, but not including, its Maximum; a value
                            // outside leaves that control as it was. With FORCE_DATA,
                            // Tab3_txtPressureN shows numPressure as it is. Otherwise it shows
                            // calc.CalculateForceData for ten times numPressure, the piston
                            // diameter divided by 10 and SPRING_FORCE.
                            DP.DesiredPressure = Convert.ToUInt16(packet.data);
                            if (FORCE_DATA)
                            {
                                this.DES_CLAMPING_FORCE = Convert.ToInt32(packet.data);
                                if (Convert.ToDecimal(packet.data) <= numPressure.Maximum &&
                                            Convert.ToDecimal(packet.data) >= numPressure.Minimum)
                                {
                                    numPressure.Value = Convert.ToDecimal(packet.data);
                                }

                                if (Convert.ToDecimal(packet.data) < numPressure_Service.Maximum &&
                                            Convert.ToDecimal(packet.data) >= numPressure_Service.Minimum)
                                {
                                    numPressure_Service.Value = Convert.ToDecimal(packet.data);
                                }

                                Tab3_txtPressureN.Text = numPressure.Value.ToString();
                            }
                            else
                            {
                                if (Convert.ToDecimal(packet.data) <= numPressure.Maximum &&
                                            Convert.ToDecimal(packet.data) >= numPressure.Minimum)
                                {
                                    numPressure.Value = Convert.ToDecimal(packet.data);
                                }

                                if (Convert.ToDecimal(packet.data) < numPressure_Service.Maximum &&
                                            Convert.ToDecimal(packet.data) >= numPressure_Service.Minimum)
                                {
                                    numPressure_Service.Value = Convert.ToDecimal(packet.data);
                                }

                                Tab3_txtPressureN.Text = calc.CalculateForceData(Convert.ToInt32(numPressure.Value * 10), 1, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString();
                            }
                            // The chained assignment runs right to left. numPressure_Service takes
                            // numPressure's value, even one its own strict check above skipped,
                            // and numDesiredValue gets the same value; a value outside either
                            // control's range ends in the catch after the switch.
                            numDesiredValue.Value = numPressure_Service.Value = numPressure.Value; 
                            break;
                        case CommandSet.ServoOverrunTimeMax:
                            numServoOverrunTimeMax.Value = Convert.ToDecimal(packet.data);
                            DP.ServoOverrunTimeMax = Convert.ToUInt16(packet.data);
                            break;
                        case CommandSet.ServoOverrunTime:
                            // The value is shown on three tabs at once, and DP.ServoOverrunTime is
                            // read back from numServoOverrunTime.
                            numServoOverrunTime.Value = Service_numServoOverrunTime.Value = ToolInf_numServoOverrunTime.Value = Convert.ToDecimal(packet.data);
                            DP.ServoOverrunTime = Convert.ToUInt16(numServoOverrunTime.Value);

                            // SET TRANSFERFLAG FOR SERVOOVERRUNTIME
                            TP.CommFlags = TP.CommFlags | TransferCompleteFlag;

                            if (DP.ServoOverrunTime > 0)
                            {
                                chckRLZ.Checked = true;
                            }
                            else
                            {
                                chckRLZ.Checked = false;
                            }

                            // In this handler ServoOverrunTime is the frame that sets
                            // TransferCompleteFlag in TP.CommFlags and runs CheckDeviceVariant.
                            // CheckDateTime runs here only while the DeviceInit_ParameterDone bit
                            // of DeviceInit is still clear.
                            if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_ParameterDone))
                            {
                                CheckDateTime();
                            }

                            CheckDeviceVariant();
                            break;
                        case CommandSet.DesiredPressureLimitH:
                            // A nonzero upper limit below the current numPressure is raised to it;
                            // for example, limit 80 with pressure 100 becomes 100, while a zero
                            // limit is kept. Both limit controls then show the result, and a value
                            // outside their range ends in the catch after the switch.
                            DP.DesiredPressureLimitH = Convert.ToUInt16(packet.data);

                            if (DP.DesiredPressureLimitH != 0 && numPressure.Value > DP.DesiredPressureLimitH)
                            {
                                DP.DesiredPressureLimitH = Convert.ToUInt16(numPressure.Value);
                            }

                            numPressureCusMax_Service.Value = numPressureCusMax.Value = DP.DesiredPressureLimitH;
                            break;
                        case CommandSet.DesiredPressureLimitL:
                            // Mirror of the upper limit: a nonzero lower limit above the current
                            // numPressure is lowered to it, so 120 with pressure 100 becomes 100.
                            DP.DesiredPressureLimitL = Convert.ToUInt16(packet.data);

                            if (DP.DesiredPressureLimitL != 0 && numPressure.Value < DP.DesiredPressureLimitL)
                            {
                                DP.DesiredPressureLimitL = Convert.ToUInt16(numPressure.Value);
                            }

                            numPressureCusMin_Service.Value = numPressureCusMin.Value = DP.DesiredPressureLimitL;
                            break;
                        case CommandSet.Current_Limit:
                            // The current limit arrives in tenths.
                            numCurrent_Limit.Value = Convert.ToDecimal(packet.data) / 10;
                            break;
                        // Day, month and year arrive separately, and each replaces one part of the
                        // current ServiceDate. An in-between combination can be invalid, such as
                        // day 30 with month 2. The catch then clears the service date display, and
                        // a later part may restore it: a day that the current month lacks is kept
                        // in January until the month arrives. Accepted days are 1 to 31.
                        case CommandSet.ServiceStartDay:
                            if (Convert.ToInt32(packet.data) > 0 && Convert.ToInt32(packet.data) <= 31)
                            {
                                try
                                {
                                    this.ServiceDate = new DateTime(ServiceDate.Year, ServiceDate.Month, Convert.ToInt32(packet.data));
                                    datGuarantee.Value = dtServiceDate.Value = ServiceDate;
                                    checkBox1.Checked = true;
                                    dtServiceDate.Enabled = true;
                                    txtGuarantee.Text = ServiceDate.ToShortDateString();
                                }
                                catch
                                {
                                    this.ServiceDate = new DateTime(ServiceDate.Year, 1, Convert.ToInt32(packet.data));
                                    checkBox1.Checked = false;
                                    dtServiceDate.Enabled = false;
                                    txtGuarantee.Text = "";
                                }
                            }
                            else
                            {
                                // A day outside that range only unchecks the box and disables the
                                // picker; ServiceDate and txtGuarantee keep their values.
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                            }
                            break;
                        case CommandSet.ServiceStartMonth:
                            // Months 1 to 12 are combined with the current day. A month that lacks
                            // that day ends in the catch and leaves ServiceDate as it was. Other
                            // month values only uncheck the box and disable the picker.
                            if (Convert.ToInt32(packet.data) > 0 && Convert.ToInt32(packet.data) <= 12)
                            {
                                try
                                {
                                    this.ServiceDate = new DateTime(ServiceDate.Year, Convert.ToInt32(packet.data), ServiceDate.Day);
                                    datGuarantee.Value = dtServiceDate.Value = ServiceDate;
                                    checkBox1.Checked = true;
                                    dtServiceDate.Enabled = true;
                                    txtGuarantee.Text = ServiceDate.ToShortDateString();
                                }
                                catch
                                {
                                    checkBox1.Checked = false;
                                    dtServiceDate.Enabled = false;
                                    txtGuarantee.Text = "";
                                }
                            }
                            else
                            {
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                            }
                            break;
                        case CommandSet.ServiceStartYear:
                            // Only years above 1900 are tried. The catch covers years DateTime
                            // cannot hold and a 29 February carried into a year that lacks it.
                            if (Convert.ToInt32(packet.data) > 1900)
                            {
                                try
                                {
                                    this.ServiceDate = new DateTime(Convert.ToInt32(packet.data), ServiceDate.Month, ServiceDate.Day);
                                    dtServiceDate.Value = datGuarantee.Value = ServiceDate;
                                    checkBox1.Checked = true;
                                    dtServiceDate.Enabled = true;
                                    txtGuarantee.Text = ServiceDate.ToShortDateString();
                                }
                                catch
                                {
                                    checkBox1.Checked = false;
                                    dtServiceDate.Enabled = false;
                                    txtGuarantee.Text = "";
                                }
                            }
                            else
                            {
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                            }
                            break;
                        case CommandSet.HoldTime:
                            DP.HoldTime = Convert.ToUInt16(packet.data);
                            Tab3_numHoldTime.Value = (decimal)Convert.ToUInt16(packet.data);
                            break;
                        case CommandSet.DeviceOverrunTime:
                            DP.DeviceOverrunTime = Convert.ToUInt16(packet.data);
                            Tab3_numDeviceOverrunTime.Value = (decimal)Convert.ToUInt16(packet.data);
                            break;
                        case CommandSet.CorrelationFactor1:
                            // The received value is divided by CORR_FACTOR_MULTIPLIER and clamped
                            // to the range from CORR_FACTOR_MIN to CORR_FACTOR_MAX, so an
                            // out-of-range factor is stored and shown at the nearest limit.
                            if (Convert.ToDouble(packet.data) / CORR_FACTOR_MULTIPLIER > CORR_FACTOR_MAX) DP.CorrelationFactor1 = CORR_FACTOR_MAX;
                            else if (Convert.ToDouble(packet.data) / CORR_FACTOR_MULTIPLIER < CORR_FACTOR_MIN) DP.CorrelationFactor1 = CORR_FACTOR_MIN;
                            else DP.CorrelationFactor1 = Convert.ToDouble(packet.data) / CORR_FACTOR_MULTIPLIER;
                            PRM_numCorrelationFactor.Value = Convert.ToDecimal(DP.CorrelationFactor1);
                            break;
                        case CommandSet.PistonDiameter:
                            // DP keeps the diameter in tenths as received. The control shows it
                            // divided by 10, and the DesiredPressure case divides it the same way
                            // for the force calculation.
                            DP.PistonDiameter = Convert.ToUInt16(packet.data);
                            Tab3_numPistonDiameter.Value = (Convert.ToDecimal(DP.PistonDiameter) / 10);
                            break;
                        case CommandSet.DeviceType1:
                            // Each half of the type name is six ASCII bytes, and both cases
                            // rebuild DP.DeviceType from the two halves. The type flags are
                            // derived only when DeviceType2 arrives, from whatever DeviceType1
                            // holds at that point.
                            DeviceType1 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            DP.DeviceType = DeviceType1 + DeviceType2;
                            break;
                        case CommandSet.DeviceType2:
                            DeviceType2 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            DP.DeviceType = DeviceType1 + DeviceType2;
                            PRM_txtDevName.Text = DeviceType1 + DeviceType2;

                            // The comparisons need all twelve characters, so each type name here
                            // is padded with eight spaces. The three named types set ForceData in
                            // DP.ConfigFlags and FORCE_DATA. Any other type keeps force mode only
                            // if ForceData is already set in DP.ConfigFlags; without it,
                            // pictureBox1 and pictureBox2 are also shown.
                            if (DP.DeviceType == "CP10        ")
                            {
                                SYDAZO_CP10 = true;
                                SYDAZO_CP20 = false;
                                SYDAZO_CC20 = false;
                                DP.ConfigFlags |= ForceData;
                                FORCE_DATA = true;
                            }
                            else if (DP.DeviceType == "CP20        ")
                            {
                                SYDAZO_CP10 = false;
                                SYDAZO_CP20 = true;
                                SYDAZO_CC20 = false;
                                DP.ConfigFlags |= ForceData;
                                FORCE_DATA = true;
                            }
                            else if (DP.DeviceType == "CC20        ")
                            {
                                SYDAZO_CP10 = false;
                                SYDAZO_CP20 = false;
                                SYDAZO_CC20 = true;
                                DP.ConfigFlags |= ForceData;
                                FORCE_DATA = true;
                            }
                            else if ((DP.ConfigFlags & ForceData) != 0)
                            {
                                SYDAZO_CP10 = false;
                                SYDAZO_CP20 = false;
                                SYDAZO_CC20 = false;
                                FORCE_DATA = true;
                            }
                            else
                            {
                                SYDAZO_CP10 = false;
                                SYDAZO_CP20 = false;
                                SYDAZO_CC20 = false;
                                FORCE_DATA = false;
                                pictureBox1.Visible = true;
                                pictureBox2.Visible = true;
                            }

                            // SetDeviceProperties runs after the flags are set, and it runs again
                            // after the PCB id in the DeviceExtName2 case.
                            this.SetDeviceProperties();
                            break;
                        case CommandSet.DeviceExtName1:
                            DeviceExtName1 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            break;
                        case CommandSet.DeviceExtName2:
                            DeviceExtName2 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            // The PCB id joins both six-byte halves. Spaces, angle brackets,
                            // question marks, double quotes, colons, bars and asterisks are
                            // removed from the end only.
                            PRM_txtPCBNumber.Text = DP.PCB_ID = (DeviceExtName1 + DeviceExtName2).TrimEnd(' ', '<', '>', '?', '"', ':', '|', '*');

                            this.SetDeviceProperties();
                            break;
                        case CommandSet.DeviceExtName11:
                            if (System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6).Length == 6)
                            {
                                DeviceExtNameTxt11 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            }
                            break;
                        case CommandSet.DeviceExtName12:
                            if (System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6).Length == 6)
                            {
                                DeviceExtNameTxt12 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            }
                            break;
                        case CommandSet.DeviceExtName13:
                            if (System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6).Length == 6)
                            {
                                DeviceExtNameTxt13 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            }
                            break;
                        case CommandSet.DeviceExtName14:
                            if (System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 2).Length == 2)
                            {
                                DeviceExtNameTxt14 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 2);
                            }
                            // The name is assembled only when all four parts are non-null, so its
                            // 20 characters (6, 6, 6 and 2) are joined when part 14 arrives after
                            // the others. The same trailing characters as for the PCB id are
                            // trimmed, and for JB types the name also becomes the shown serial
                            // number.
                            if (DeviceExtNameTxt11 != null && DeviceExtNameTxt12 != null && DeviceExtNameTxt13 != null && DeviceExtNameTxt14 != null)
                            {
                                PRM_txtDeviceExtName1.Text = txtDeviceExtName1.Text = (DeviceExtNameTxt11 + DeviceExtNameTxt12 + DeviceExtNameTxt13 + DeviceExtNameTxt14).TrimEnd(' ', '<', '>', '?', '"', ':', '|', '*');
                                DP.DeviceExtName1 = this.txtDeviceExtName1.Text;
                                if (DP.DeviceType.Contains("JB"))
                                {
                                    this.Service_txtSerialNumber.Text = txtSerial.Text = DP.DeviceExtName1;
                                }
                            }
                            break;
                        case CommandSet.DeviceExtNumber1:
                            DeviceExtNumberTxt1 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            break;
                        case CommandSet.DeviceExtNumber2:
                            DeviceExtNumberTxt2 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            break;
                        case CommandSet.DeviceExtNumber3:
                            DeviceExtNumberTxt3 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            break;
                        case CommandSet.DeviceExtNumber4:
                            DeviceExtNumberTxt4 = System.Text.Encoding.ASCII.GetString(packet.byteData, 0, 2);
                            // As with the extended name, the number is built when part 4 arrives
                            // after the other three. It is trimmed at both ends, with square
                            // brackets and ^ added to the set, and trailing spaces are trimmed
                            // again before all three text boxes and DP take it.
                            if (DeviceExtNumberTxt1 != null && DeviceExtNumberTxt2 != null && DeviceExtNumberTxt3 != null && DeviceExtNumberTxt4 != null)
                            {
                                txtDeviceExtNumber1.Text = (DeviceExtNumberTxt1 + DeviceExtNumberTxt2 + DeviceExtNumberTxt3 + DeviceExtNumberTxt4).Trim(' ', '<', '>', '?', '"', ':', '|', '*', '[', ']', '^');
                                ToolInf_txtDeviceExtNumber1.Text = PRM_txtDeviceExtNumber1.Text = txtDeviceExtNumber1.Text = txtDeviceExtNumber1.Text.TrimEnd(' ');
                                DP.DeviceExtNumber1 = this.txtDeviceExtNumber1.Text;
                            }
                            break;
                        case CommandSet.DeviceExtNumber:
                            // A DeviceExtNumber1 of eight question marks is replaced by the
                            // numeric DeviceExtNumber in the text boxes, and DP.DeviceExtNumber is
                            // stored in every case. The check sees the assembled text only if
                            // DeviceExtNumber4 was handled before this frame.
                            if (DP.DeviceExtNumber1 == "????????")
                            {
                                ToolInf_txtDeviceExtNumber1.Text = PRM_txtDeviceExtNumber1.Text = txtDeviceExtNumber1.Text = packet.data.ToString();
                            }
                            DP.DeviceExtNumber = Convert.ToUInt32(packet.data);
                            break;
                        case CommandSet.ForceDeviation:
                            // The tolerance goes into DP and the parameter control in one
                            // expression, and the raw value goes into the text box.
                            PRM_numClampingTolerance.Value = (DP.ForceDeviation = Convert.ToUInt16(packet.data));
                            txtClampingTolerance.Text = Convert.ToString(packet.data);
                            break;
                        case CommandSet.ConfigFlags:
                            // From firmware number 175 on, the flags are taken as received and
                            // mirrored bit by bit into the Tab3 check boxes, so the result depends
                            // on FirmwareVersion being handled before this frame. For lower
                            // numbers the low byte is cleared and CuttDetection is added, so
                            // 0x1234 becomes 0x1200 plus the CuttDetection bit.
                            if (TP.FirmwareVersionNumber >= 175)
                            {
                                DP.ConfigFlags = TP.ConfigFlags = Convert.ToUInt16(packet.data);
                                this.txtDevCharacteristics.Text = String.Format("0x{0:X}", packet.data);

                                // Sensorless control disables the service tab's desired-value
                                // inputs. Without it they are enabled, and ForceData switches the
                                // desired-value label between [bar] and [N] by replacing text
                                // within the label.
                                if ((DP.ConfigFlags & SensorlessControl) > 0)
                                {
                                    Tab3_chkSensorlessControl.Checked = true;
                                    this.btnSetDesiredValues_Service.Enabled = false;
                                    this.numPressure_Service.Enabled = false;
                                    this.numPressureCusMin_Service.Enabled = false;
                                    this.numPressureCusMax_Service.Enabled = false;
                                }
                                else
                                {
                                    Tab3_chkSensorlessControl.Checked = false;
                                    if ((DP.ConfigFlags & ForceData) > 0)
                                    {
                                        Tab3_chkForceControl.Checked = true;
                                        CurveData_Current_lblMaxPerssure.Visible = true;
                                        CurveData_Current_lblPerssure.Visible = true;
                                        lblMaxPerssure.Visible = false;
                                        lblPerssure.Visible = true;

                                        this.ToolInf_lblDesiredValue.Text = this.ToolInf_lblDesiredValue.Text.Replace("[bar]", "[N]");
                                    }
                                    else
                                    {
                                        Tab3_chkForceControl.Checked = false;
                                        this.ToolInf_lblDesiredValue.Text = this.ToolInf_lblDesiredValue.Text.Replace("[N]", "[bar]");
                                    }
                                    this.btnSetDesiredValues_Service.Enabled = true;
                                    this.numPressure_Service.Enabled = true;
                                    this.numPressureCusMin_Service.Enabled = true;
                                    this.numPressureCusMax_Service.Enabled = true;
                                }

                                // Each of the next option boxes mirrors its own bit in
                                // DP.ConfigFlags.
                                if ((DP.ConfigFlags & CuttDetection) > 0)
                                {
                                    Tab3_chkCuttDetection.Checked = true;
                                }
                                else
                                {
                                    Tab3_chkCuttDetection.Checked = false;
                                }

                                if ((DP.ConfigFlags & ExtendedCurveLog) > 0)
                                {
                                    Tab3_chkExtendedCurveLog.Checked = true;
                                }
                                else
                                {
                                    Tab3_chkExtendedCurveLog.Checked = false;
                                }

                                if ((DP.ConfigFlags & SolenoidControl) > 0)
                                {
                                    Tab3_chkSolenoidControl.Checked = true;
                                }
                                else
                                {
                                    Tab3_chkSolenoidControl.Checked = false;
                                }

                                if ((DP.ConfigFlags & AutoPress) > 0)
                                {
                                    Tab3_chkAutoPress.Checked = true;
                                }
                                else
                                {
                                    Tab3_chkAutoPress.Checked = false;
                                }

                                if ((DP.ConfigFlags & BuzzerEnable) > 0)
                                {
                                    Tab3_chkBuzzerControl.Checked = true;
                                }
                                else
                                {
                                    Tab3_chkBuzzerControl.Checked = false;
                                }

                                    if ((DP.ConfigFlags & Akku14V4) > 0)
                                    {
                                        Tab3_chkAkku14V4.Checked = true;
                                    }
                                    else
                                    {
                                        Tab3_chkAkku14V4.Checked = false;
                                    }

                                // CurrentProcessData overrides the force display set above: the
                                // force box is unchecked, the operating sensor box is cleared and
                                // the current-related inputs are enabled. Without it, only the two
                                // process-data boxes change, and the inputs keep their state.
                                if ((DP.ConfigFlags & CurrentProcessData) > 0)
                                {
                                    Tab3_chkCurrentProcessData.Checked = true;
                                    Tab3_chkOperatingSensorProcessData.Checked = false;
                                    Tab3_chkForceControl.Checked = false;

                                    CurveData_Current_lblMaxPerssure.Visible = true;
                                    CurveData_Current_lblPerssure.Visible = true;
                                    lblMaxPerssure.Visible = false;
                                    lblPerssure.Visible = false;

                                    Tab3_numPistonDiameter.Enabled = true;
                                    Tab3_numDesiredValueSlope.Enabled = true;
                                    Tab3_numDesiredCurrentReference.Enabled = true;
                                }
                                else
                                {
                                    Tab3_chkCurrentProcessData.Checked = false;
                                    Tab3_chkOperatingSensorProcessData.Checked = true;
                                }
                            }
                            else
                            {
                                ushort dat = Convert.ToUInt16(packet.data);
                                dat &= 0xFF00;
                                dat |= CuttDetection;

                                DP.ConfigFlags = TP.ConfigFlags = dat;
                                // The text box shows the received value, not the masked one stored
                                // in DP and TP, and every option box below is set to a fixed state
                                // and disabled.
                                this.txtDevCharacteristics.Text = String.Format("0x{0:X}", packet.data);

                                Tab3_chkSensorlessControl.Checked = false;
                                Tab3_chkSensorlessControl.Enabled = false;
                                Tab3_chkForceControl.Checked = false;
                                Tab3_chkForceControl.Enabled = false;
                                Tab3_chkCuttDetection.Checked = true;
                                Tab3_chkCuttDetection.Enabled = false;
                                Tab3_chkExtendedCurveLog.Checked = false;
                                Tab3_chkExtendedCurveLog.Enabled = false;
                                Tab3_chkCurrentProcessData.Checked = false;
                                Tab3_chkCurrentProcessData.Enabled = false;
                                Tab3_chkOperatingSensorProcessData.Checked = true;
                                Tab3_chkOperatingSensorProcessData.Enabled = false;
                                Tab3_numPistonDiameter.Enabled = false;
                                Tab3_numDesiredValueSlope.Enabled = false;
                                Tab3_numDesiredCurrentReference.Enabled = false;
                            }

                            // The three SYDAZO types never allow editing the extended
                            // characteristics.
                            if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20)
                                Tab3_pnlExtCharacteristics.Enabled = false;
                            else
                                Tab3_pnlExtCharacteristics.Enabled = true;
                            break;
                        case CommandSet.DesiredCurrentRef:
                            // DP always takes the new reference. The Tab3 control, which shows it
                            // in tenths, is updated only while
                            // Timer_Tab3_numDesiredCurrentReference is zero, and the service text
                            // copies whatever the Tab3 control then shows.
                            DP.DesiredCurrentRef = Convert.ToUInt16(packet.data);
                            if (Timer_Tab3_numDesiredCurrentReference == 0)
                                Tab3_numDesiredCurrentReference.Value = Convert.ToDecimal(packet.data) / 10;
                            Service_numDesiredCurrentReference.Text = Convert.ToString(Tab3_numDesiredCurrentReference.Value);
                            break;
                        case CommandSet.DesiredValueSlope:
                            DP.DesiredValueSlope = Convert.ToUInt16(packet.data);
                            Tab2_numDesiredValueSlope.Value = Tab3_numDesiredValueSlope.Value = Convert.ToDecimal(packet.data);
                            break;
                        case CommandSet.SERVO_Control:
                            // Any nonzero value sets SERVO_CONTROL in ControlFlags, and zero
                            // clears it; START_CONTROL below follows the same rule.
                            if (Convert.ToUInt16(packet.data) > 0)
                            {
                                ControlFlags |= SERVO_CONTROL;
                            }
                            else
                            {
                                ControlFlags &= ~SERVO_CONTROL;
                            }
                            break;
                        case CommandSet.START_Control:
                            if (Convert.ToUInt16(packet.data) > 0)
                            {
                                ControlFlags |= START_CONTROL;
                            }
                            else
                            {
                                ControlFlags &= ~START_CONTROL;
                            }

                            // While START is set and STOP is clear, a press-complete bit in the
                            // data runs RequestCurveBackup. This only happens if the counter
                            // differs from the shown one.
                            if ((ControlFlags & START) != 0 && (ControlFlags & STOP) == 0)
                            {
                                if ((Convert.ToUInt32(packet.data) & PRESS_COMPLETE_FLAG) != 0 && TP.OperatingCounter != Convert.ToUInt32(txtOperatingCounter.Text))
                                {
                                    RequestCurveBackup(TP.OperatingCounter);
                                }
                            }
                            break;
                        case CommandSet.MotorCurrent:
                            // Motor current, voltage and revolutions are smoothed by averaging
                            // each new value with the previous one in integer math: 40 followed by
                            // 51 gives 45, shown as 4.5. The displays are in tenths.
                            TP.MotorCurrent = (Convert.ToInt32(packet.data) + TP.MotorCurrent) / 2;
                            Service_txtMotorCurrent.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorCurrent) / 10))) + "  [A]";
                            break;
                        case CommandSet.ServoCurrent:
                            // Servo currents of zero or below are stored as 0, and ServoCurrentMax
                            // keeps the highest value seen.
                            if (Convert.ToInt32(packet.data) > 0)
                            {
                                TP.ServoCurrent = Convert.ToUInt32(packet.data);
                            }
                            else
                            {
                                TP.ServoCurrent = 0;
                            }

                            if (TP.ServoCurrent > TP.ServoCurrentMax)
                            {
                                TP.ServoCurrentMax = TP.ServoCurrent;
                            }
                            Service_txtServoCurrent.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.ServoCurrent) / 10))) + "  [mA]";
                            break;
                        case CommandSet.MotorVoltage:
                            TP.MotorVoltage = (Convert.ToInt32(packet.data) + TP.MotorVoltage) / 2;
                            Service_txtMotorVoltage.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorVoltage) / 10))) + "  [V]";
                            break;
                        case CommandSet.MotorRev:
                            TP.MotorRev = (Convert.ToInt32(packet.data) + TP.MotorRev) / 2;
                            Service_txtMotorRev.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorRev) / 10))) + "  [1/s]";
                            break;
                        case CommandSet.Poti_1:
                            // The potentiometer values are averaged the same way, but their text
                            // is only updated while the average is above zero.
                            TP.Poti_1 = (Convert.ToUInt32(packet.data) + TP.Poti_1) / 2;
                            if (TP.Poti_1 > 0) Service_txtPoti_1.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.Poti_1) / 10))) + "  [x]";
                            break;
                        case CommandSet.Poti_2:
                            TP.Poti_2 = (Convert.ToUInt32(packet.data) + TP.Poti_2) / 2;
                            if (TP.Poti_2 > 0) Service_txtPoti_2.Text = (string.Format("{0:0.0}", (Convert.ToDecimal(TP.Poti_2) / 10))) + "  [x]";
                            break;
                        // These commands are accepted without any change, so their frames still
                        // reach the queue pump below.
                        case CommandSet.CommDataEv:
                            break;
                        case CommandSet.DebugDataEv:
                            break;
                        case CommandSet.Pressure:
                            break;
                        case CommandSet.MaxPressure:
                            break;
                        case CommandSet.MaxPressureSlope:
                            break;
                        case CommandSet.PressureTime:
                            break;
                        case CommandSet.CorrelationFactor2:
                            break;
                        case CommandSet.CorrelationFactor3:
                            break;
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // A value rejected by a control or by DateTime is reported with its command in
                    // lblStatus. Returning here skips the queue pump, so no queued frame is sent
                    // in reply to this one.
                    lblStatus.Text = "The received value '" + Convert.ToDecimal(packet.data) + "' for the Command: '" + packet.command + "' was out of range.";
                    Console.WriteLine(ex.ToString());
                    return;
                }
            }

            // Each frame that gets this far sends at most one queued frame: RequestQueue first,
            // and WriteQueue only when RequestQueue is empty. A request is preceded by a 10 ms
            // DoEvents wait that lets pending messages run.
            if (RequestQueue.Count > 0)
            {
                // WriteForm
                DateTime WriteForm = DateTime.Now.AddMilliseconds(10);
                while (DateTime.Now < WriteForm) System.Windows.Forms.Application.DoEvents();

                // The head is removed only after sending, and only if the list still has an entry
                // at that point.
                comm.SendFrame(RequestQueue[0], false);
                if (RequestQueue.Count > 0)
                    RequestQueue.RemoveAt(0);
            }
            else if (WriteQueue.Count > 0)
            {
                // Writes wait 10 ms only when the next entry is an OperatingCurveDay request;
                // other writes are sent at once.
                if (this.WriteQueue[0].set == CommandSet.OperatingCurveDay)
                {
                    // WriteForm
                    DateTime NextTime = DateTime.Now.AddMilliseconds(10);
                    while (DateTime.Now < NextTime) System.Windows.Forms.Application.DoEvents();
                }
                comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
                if (WriteQueue.Count > 0)
                    WriteQueue.RemoveAt(0);
            }

            // During a calendar load outside printing, progress follows CalDataRequestCount. Each
            // curve, month or day reply lowers it by one, and progress is 100 minus the open share
            // in integer percent: 20 initial requests with 5 open give 75. The branch needs more
            // than one open request, so the count stops at 1 here, and the reset to 0 happens
            // below once both queues are empty.
            if (CalDataRequestCount > 1 && printDialog == null)
            {
                if (packet.command == CommandSet.OperatingCurveMonth ||
                    packet.command == CommandSet.OperatingCurveDay ||
                    packet.command == CommandSet.OperatingCurve)
                {
                    CalDataRequestCount--;
                }
                try
                {
                    // ProgressBar.Value throws for a value outside its Minimum to Maximum range.
                    // The catch then sets Maximum for a value above it and Minimum otherwise.
                    progressBar.Value = 100 - (100 * CalDataRequestCount / CalDataRequestInitCount);
                }
                catch
                {
                    if((100 - (100 * CalDataRequestCount / CalDataRequestInitCount)) > progressBar.Maximum)
                        progressBar.Value = progressBar.Maximum;
                    else
                        progressBar.Value = progressBar.Minimum;
                }
                // lblStatus shows hintReadData for every frame during the calendar load.
                lblStatus.Text = hintReadData;

                if (CalDataRequestCount == 0)
                {
                    CalDataRequestInitCount = 0;
                }
            }
            else
            {
                // Outside the calendar load, progress compares the queue length against
                // initialQueueCount, measured after this frame's send: 10 initial entries with 4
                // left give 60. Reads show hintReadData and writes hintStoreData, and nothing
                // changes while initialQueueCount is 0.
                if (RequestQueue.Count > 0)
                {
                    if (initialQueueCount > 0)
                    {
                        try
                        {
                            progressBar.Value = 100 - (100 * RequestQueue.Count / initialQueueCount);
                        }
                        catch
                        {
                            if((100 - (100 * RequestQueue.Count / initialQueueCount)) > progressBar.Maximum)
                                progressBar.Value = progressBar.Maximum;
                            else
                                progressBar.Value = progressBar.Minimum;
                        }
                        lblStatus.Text = hintReadData;
                    }
                }
                else
                {
                    if (WriteQueue.Count > 0)
                    {
                        if (initialQueueCount > 0)
                        {
                            try
                            {
                                progressBar.Value = 100 - (100 * WriteQueue.Count / initialQueueCount);
                            }
                            catch
                            {
                                if((100 - (100 * WriteQueue.Count / initialQueueCount)) > progressBar.Maximum)
                                    progressBar.Value = progressBar.Maximum;
                                else
                                    progressBar.Value = progressBar.Minimum;
                            }
                            lblStatus.Text = hintStoreData;
                        }
                    }
                    else
                    {
                        // With both queues empty the transfer is finished. The status tells
                        // whether the last reply confirmed a write, and the progress bar and both
                        // counters go back to zero.
                        if (packet.mode == CommandMode.WRITE_SUCCESS) lblStatus.Text = hintWriteSuccess;
                        else lblStatus.Text = hintReadSuccess;

                        try
                        {
                            progressBar.Value = 0;
                            initialQueueCount = 0;
                            CalDataRequestCount = 0;
                        }
                        catch { }
                        return;
                    }
                }
            }
            packet = null;
        }
    }
}
