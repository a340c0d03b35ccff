/*
 * Drives the CompactPumpe main form end to end against a SimulatedPump, one xUnit fact per job:
 * connecting, live readings, the calendar and curve view, new pressings and their backup,
 * parameter and service writes, units, languages and unplugging. Each test builds an App, acts
 * through named form fields and handler methods, and checks the outcome both on the form and in
 * the pump's private state (reg, text, curves, offset). The tests also edit that state to set up
 * cases. Many expected values are derived from the pump's seeded registers and history, so they
 * follow the pump's clock and its random readings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// One test a job, through Form1 as Program starts it, against the stand-in pump.
    /// The Parameter and Service jobs begin behind the password gate: they call TabEnable as the gate does.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Collects the pump's stored counters whose record carries the given day. The record date
        /// holds the year minus 2000, so 2000 is added back. The keys come from a SortedDictionary,
        /// so the list is in ascending counter order, which lets tests compare it with the list box
        /// by SequenceEqual.
        /// </summary>
        static List<uint> CountersOf(App app, DateTime day)
        {
            return app.Port.Pump.Get<SortedDictionary<uint, byte[]>>("curves").Keys
                .Where(c => { DataCurve r = app.Record(c); return new DateTime(2000 + r.Date[0], r.Date[1], r.Date[2]) == day; }).ToList();
        }

        static List<uint> Listed(App app)
        {
            // Reads the pressing list box as counters, converting each item with Convert.ToUInt32,
            // so every item must be numeric or the conversion throws.
            return app.Get<ListBox>("lstPressungen").Items.Cast<object>().Select(Convert.ToUInt32).ToList();
        }

        // The Y values of the shown curve.
        static double[] Shown(App app)
        {
            // Only the first curve in the pane's curve list is read.
            ZedGraph.IPointList points = app.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.CurveList[0].Points;
            return Enumerable.Range(0, points.Count).Select(k => points[k].Y).ToArray();
        }

        static void Save(App app)
        {
            // Passes a null sender and then waits for the app to go idle, so the writes have
            // finished before a test reads the pump registers.
            app.Call("btnSaveVal_Click", null, EventArgs.Empty);
            App.WaitFor(() => app.Idle);
        }

        [Fact]
        public void Start_opens_offline_with_the_tabs_locked()
        {
            // With plugged false the form starts without a device, so the offline state and the
            // locked tabs are checked before anything connects.
            using (App app = new App(plugged: false))
            {
                App.Wait(1500);
                Assert.False(app.Get<bool>("deviceOnline"));
                Assert.False(app.Get<StyleButton>("btnParameter").Visible);
                Assert.False(app.Get<StyleButton>("btnService").Visible);
                Assert.False(app.Get<Pabo.Calendar.MonthCalendar>("monthCalendar2").Enabled);

                // a new tool, no pressing yet, connects and polls its readings
                app.Port.Pump.Get<Dictionary<CommandSet, long>>("reg")[CommandSet.OperatingCounter] = 0;
                // The counter is set to 0 in the pump's registers before plugging, so the expected
                // "0" must come from the four-byte OperatingCounter read on connection.
                app.Port.Plug();
                // A filled motor-voltage box marks that live polling has begun. The pump answers
                // MotorVoltage with 0 when no press ran in the last three seconds, so the box is
                // only tested for being non-empty.
                App.WaitFor(() => app.Get<TextBox>("Service_txtMotorVoltage").Text != "");
                Assert.Equal("0", app.Get<TextBox>("txtOperatingCounter").Text);
            }
        }

        [Fact]
        public void Connection_reads_and_shows_the_tool_data()
        {
            using (App app = new App())
            {
                // 210345 is the pump's seeded SerialNumber. The firmware text is expected as the
                // vendor text "SIMFW " followed by the version "V1.75 " without its trailing
                // blank. The device name keeps the six plus six bytes of DeviceType1 and
                // DeviceType2, trailing blanks included.
                Assert.Equal("210345", app.Get<TextBox>("txtSerial").Text);
                Assert.Equal("SIMFW V1.75", app.Get<TextBox>("txtFWVersion").Text);
                Assert.Equal("STILO 300   ", app.Get<TextBox>("PRM_txtDevName").Text);
                Assert.Equal(app.Register(CommandSet.OperatingCounter).ToString(), app.Get<TextBox>("txtOperatingCounter").Text);
                Assert.Equal(app.Register(CommandSet.ServiceLimit).ToString(), app.Get<TextBox>("txtService").Text);
                // The pump's constructor stores three pressings for today after the older history,
                // each raising the counter. The current counter is therefore the newest record and
                // must end the list.
                Assert.Equal(app.Register(CommandSet.OperatingCounter), Listed(app).Last());
            }
        }

        [Fact]
        public void Live_readings_show_and_a_written_limit_raises_and_clears_its_error()
        {
            using (App app = new App())
            {
                // The pump reports BatteryVoltage as 179 to 181 in 0.1 V, so a gauge value above
                // 17 shows that the reading arrived and was scaled to volts.
                App.WaitFor(() => app.Get<AquaControls.AquaGauge>("gaugeVoltage").Value > 17);
                App.WaitFor(() => app.Get<TextBox>("Service_txtMotorVoltage").Text != "");
                // Opens the parameter tab as the password gate would; the voltage limit box used
                // below lives there.
                app.Call("TabEnable", 1);
                App.WaitFor(() => app.Idle);
                string underrun = app.Get<string>("AkkuErrVoltage_underrun");

                // Scaled like numWarningVoltage (17.2 is written as 172), 25 becomes 250. That is
                // above the battery's 179 to 181, so the pump's AkkuError answers 2 and the
                // underrun text must appear.
                app.Get<NumericUpDown>("numLimitVoltage").Value = 25;
                Save(app);
                App.WaitFor(() => app.Get<System.Windows.Forms.Label>("txtErrorReport").Text.Contains(underrun));
                Assert.True(app.Get<PictureBox>("picError").Visible);

                // 15 becomes 150, below the battery reading, so AkkuError returns to 0 and both
                // the report and the error picture must clear.
                app.Get<NumericUpDown>("numLimitVoltage").Value = 15;
                Save(app);
                App.WaitFor(() => app.Get<System.Windows.Forms.Label>("txtErrorReport").Text == "");
                Assert.False(app.Get<PictureBox>("picError").Visible);
            }
        }

        [Fact]
        public void Calendar_bolds_the_days_lists_a_day_and_shows_a_curve_in_bar_and_in_N()
        {
            using (App app = new App())
            {
                Pabo.Calendar.MonthCalendar cal = app.Get<Pabo.Calendar.MonthCalendar>("monthCalendar2");
                // After the footer click the calendar is expected to show the current month.
                // Exactly one MonthChanged subscriber is required, so the handler must not have
                // been attached twice.
                app.Call("monthCalendar2_FooterClick", cal, new Pabo.Calendar.ClickEventArgs());
                App.WaitFor(() => app.Get<List<DateTime>>("OperatingDates").Count > 0 && app.Idle);
                Assert.Single(cal.Get<Pabo.Calendar.MonthChangedEventHandler>("MonthChanged").GetInvocationList());
                // The bold days are derived from the pump's records. Its history holds a few
                // pressings on each day numbered 2, 6, 10 and so on (Day % 4 == 2) before today,
                // plus three today. On the 15th, for example, the current month bolds the 2nd,
                // 6th, 10th, 14th and 15th.
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                List<DateTime> days = Enumerable.Range(0, DateTime.DaysInMonth(first.Year, first.Month))
                    .Select(d => first.AddDays(d)).Where(d => CountersOf(app, d).Count > 0).ToList();
                Assert.Equal(days, cal.GetDateInfo().Where(i => i.BoldedDate).Select(i => i.Date).OrderBy(d => d).ToList());

                // The earliest bold day is selected. Its list must equal the pump's counters for
                // that day in ascending order, and the newest of them must be the one shown.
                DateTime day = days[0];
                cal.SelectDate(day);
                App.WaitFor(() => Listed(app).SequenceEqual(CountersOf(app, day)) && app.Get<TextBox>("txtCurveCounter").Text == Listed(app).Last().ToString() && app.Idle);
                DataCurve record = app.Record(Listed(app).Last());
                // The record is decoded from the pump's own bytes, so the desired pressure (seeded
                // 450) and the maximum (desired plus 1 to 8) are compared exactly.
                Assert.Equal(record.DesiredPressure.ToString(), app.Get<TextBox>("txtCurvePressure").Text);
                Assert.Equal(record.MaxPressure.ToString(), app.Get<TextBox>("txtCurveMaxPressure").Text);
                Assert.Equal("[bar]", app.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.YAxis.Title.Text);

                // A peak above the band stays in view; a percent curve with target 0 shows 100 as its maximum.
                ZedGraph.Scale y = app.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.YAxis.Scale;
                // With the target at 300, the stored peak of 451 to 458 lies well above it, and
                // the y-axis maximum must still reach the highest plotted value.
                record.DesiredPressure = 300;
                app.Call("ShowCurve", record);
                Assert.True(y.Max >= Shown(app).Max());
                // The top bit of CorrFactor is the one the pump sets from ConfigFlags bit 0x10;
                // setting it by hand turns the same record into a percent curve.
                record.CorrFactor |= 0x80000000;
                record.DesiredPressure = 0;
                app.Call("ShowCurve", record);
                Assert.Equal("100", app.Get<TextBox>("txtCurveMaxPressure").Text);

                // A force device shows the same record in N.
                Dictionary<CommandSet, byte[]> text = app.Port.Pump.Get<Dictionary<CommandSet, byte[]>>("text");
                // The device type is changed inside the pump and then read again by unplugging and
                // plugging the device.
                text[CommandSet.DeviceType1] = Encoding.ASCII.GetBytes("CP10  ");
                text[CommandSet.DeviceType2] = Encoding.ASCII.GetBytes("      ");
                app.Port.Unplug();
                App.WaitFor(() => !app.Get<bool>("deviceOnline"));
                app.Get<TextBox>("txtCurveCounter").Text = "";
                app.Port.Plug();
                // Waits up to 60 seconds, longer than the other waits, for a curve to be shown
                // again after the reconnect.
                App.WaitFor(() => app.Get<TextBox>("txtCurveDate").Text != "" && app.Idle, 60000);
                record = app.Record((uint)app.Register(CommandSet.OperatingCounter));
                // The expected force uses MaxPressure times 10 and a diameter of 22.0, which
                // matches the pump's PistonDiameter register of 220 in 0.1 mm.
                int force = new Calculations(app.Form).CalculateForceData(record.MaxPressure * 10, 1, 22.0, 0);
                Assert.Equal(force.ToString(), app.Get<TextBox>("txtCurveMaxPressure").Text);
                Assert.Equal("[N]", app.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.YAxis.Title.Text);

                // No correction factor (1.0) and a maximum above 500 (taken as stored): the peak sample in view, the
                // maximum plotted after it and held at that force.
                record.CorrFactor = 0;
                record.MaxPressure = 510;
                app.Call("ShowCurve", record);
                Assert.True(y.Max >= Shown(app).Max());
                int held = new Calculations(app.Form).CalculateForceData(510, 1, 22.0, 0);
                // The held force must appear on HoldTime / 50 + 2 points. With the seeded HoldTime
                // of 500 ms and 0.05 s per sample, that is 10 + 2 = 12.
                Assert.Equal(record.HoldTime / 50 + 2, Shown(app).Count(v => v == held));
            }
        }

        [Fact]
        public void A_new_pressing_is_listed_counted_and_backed_up()
        {
            // Each run backs up into its own new temporary folder named with a GUID. The finally
            // block resets the setting and deletes the folder even when an assertion fails.
            string diary = Path.Combine(Path.GetTempPath(), "cp-diary-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(diary);
            App.Settings["Diary"] = diary;
            try
            {
                using (App app = new App())
                {
                    int service = Convert.ToInt32(app.Get<TextBox>("txtService").Text);
                    // Press stores a record, advances OperatingCounter, lowers ServiceLimit by one
                    // while it is above zero, and raises PressingCompleted carrying the new
                    // counter.
                    app.Port.Pump.Press();
                    uint counter = (uint)app.Register(CommandSet.OperatingCounter);
                    // The backup name is the serial, an underscore and the counter padded to six
                    // digits; counter 1523, for example, gives 210345_001523.crv.
                    string file = Path.Combine(diary, "210345_" + counter.ToString("D6") + ".crv");
                    App.WaitFor(() => File.Exists(file) && app.Idle);

                    // The day's counters, each once, end with the new one, which is selected.
                    Assert.Equal(CountersOf(app, DateTime.Today), Listed(app));
                    Assert.Equal(counter, Listed(app).Last());
                    Assert.Equal(counter, Convert.ToUInt32(app.Get<ListBox>("lstPressungen").SelectedItem));
                    Assert.Equal(counter.ToString(), app.Get<TextBox>("txtOperatingCounter").Text);
                    // ServiceLimit was above zero, so the pressing lowered the shown service count
                    // by exactly one.
                    Assert.Equal((service - 1).ToString(), app.Get<TextBox>("txtService").Text);
                    byte[] saved = File.ReadAllBytes(file);
                    // The backup must match, byte for byte, the 256-byte record the pump
                    // marshalled from its DataCurve.
                    Assert.Equal(app.Port.Pump.Get<SortedDictionary<uint, byte[]>>("curves")[counter], saved);

                    // A counter that jumps ahead makes the program fetch and save the curve as well.
                    app.Port.Pump.Get<Dictionary<CommandSet, long>>("reg")[CommandSet.OperatingCounter] += 5;
                    // Raising the counter by 5 before Press puts the reported counter six above
                    // the last one, so five counters have no record in the pump. Only the file for
                    // the new counter is checked.
                    app.Port.Pump.Press();
                    counter = (uint)app.Register(CommandSet.OperatingCounter);
                    file = Path.Combine(diary, "210345_" + counter.ToString("D6") + ".crv");
                    App.WaitFor(() => File.Exists(file) && app.Idle);
                    Assert.Equal(app.Port.Pump.Get<SortedDictionary<uint, byte[]>>("curves")[counter], File.ReadAllBytes(file));
                }
            }
            finally
            {
                // The setting is reset before the folder is deleted, so later tests do not back up
                // into a removed folder.
                App.Settings["Diary"] = "";
                Directory.Delete(diary, true);
            }
        }

        [Fact]
        public void A_wrong_service_password_keeps_the_tabs_locked()
        {
            using (App app = new App())
            {
                // The handler fills in only the Form4 password dialog and returns false for any
                // other form.
                app.Answer(f =>
                {
                    Form4 password = f as Form4;
                    if (password == null) return false;
                    password.txtEditServicePassword.Text = "wrong";
                    password.DialogResult = DialogResult.OK;
                    return true;
                });
                app.Get<ToolStripMenuItem>("toolStripMenuItem3").PerformClick();
                Assert.False(app.Get<StyleButton>("btnParameter").Visible);
                Assert.False(app.Get<StyleButton>("btnService").Visible);
                // Both mode flags are static on Form1, so besides the hidden buttons their state
                // is checked directly.
                Assert.False(Form1.PRODUCER_MODE || Form1.SERVICE_MODE);
            }
        }

        [Fact]
        public void Parameters_are_written_to_and_read_from_the_pump()
        {
            using (App app = new App())
            {
                app.Call("TabEnable", 1);
                App.WaitFor(() => app.Idle);
                // The boxes use the units shown to the user: 17.2 V is written as 172 tenths, and
                // the hold time stays in ms.
                app.Get<NumericUpDown>("numWarningVoltage").Value = 17.2m;
                app.Get<NumericUpDown>("Tab3_numHoldTime").Value = 800;
                // TemperatureLimitMin is in the pump's Signed list, so its two bytes are stored as
                // an Int16 and -5 survives the write and the read back.
                app.Get<NumericUpDown>("numTemperatureLimitMin").Value = -5;
                Save(app);
                Assert.Equal(172, app.Register(CommandSet.WarningVoltage));
                Assert.Equal(800, app.Register(CommandSet.HoldTime));
                Assert.Equal(-5m, app.Get<NumericUpDown>("numTemperatureLimitMin").Value);

                // a desired value below the box's minimum does not stop the reading
                app.Port.Pump.Get<Dictionary<CommandSet, long>>("reg")[CommandSet.WarningVoltage] = 158;
                // The desired value is set to 10, the case the comment above describes. The later
                // check on 15.8 (158 tenths) shows that the other values were still read.
                app.Port.Pump.Get<Dictionary<CommandSet, long>>("reg")[CommandSet.DesiredPressure] = 10;
                app.Call("btnReadVal_Click", null, EventArgs.Empty);
                App.WaitFor(() => app.Idle);
                Assert.Equal(15.8m, app.Get<NumericUpDown>("numWarningVoltage").Value);

                // a device number that is no number: warned, nothing written
                Form1.DP.DeviceExtNumber1 = Form1.INIT_STRING;
                app.Get<TextBox>("txtDeviceExtNumber1").Text = "";
                app.Get<NumericUpDown>("numWarningVoltage").Value = 17.4m;
                List<string> texts = new List<string>();
                app.Answer(App.Message(texts));
                Save(app);
                Assert.Equal(app.Get<string>("warningWrongSerial"), Assert.Single(texts));
                // WarningVoltage is still 158, which shows the save stopped before writing the
                // 17.4 V.
                Assert.Equal(158, app.Register(CommandSet.WarningVoltage));
            }
        }

        [Fact]
        public void Service_actions_write_to_the_pump()
        {
            using (App app = new App())
            {
                app.Call("TabEnable", 2);
                App.WaitFor(() => app.Idle);

                // A serial containing a letter is refused with the wrong-serial warning, and the
                // register keeps 210345.
                app.Get<TextBox>("Service_txtSerialNumber").Text = "12a";
                List<string> texts = new List<string>();
                app.Answer(App.Message(texts));
                app.Call("btnSetSerialNumber_Click", null, EventArgs.Empty);
                Assert.Equal(app.Get<string>("warningWrongSerial"), Assert.Single(texts));
                Assert.Equal(210345, app.Register(CommandSet.SerialNumber));
                // Each of these three actions is tried with both counter boxes empty and must
                // answer with that same single warning.
                foreach (string button in new[] { "btnSetServiceCounter_Click", "button8_Click", "btnDelPressingCycles_Click" })
                {
                    texts.Clear();
                    app.Get<TextBox>("Service_txtServiceCounter").Text = app.Get<TextBox>("Service_txtOperatingCounter").Text = "";
                    app.Answer(App.Message(texts));
                    app.Call(button, null, EventArgs.Empty);
                    Assert.Equal(app.Get<string>("warningWrongSerial"), Assert.Single(texts));
                }

                // a JB tool takes the serial as a text of 20 characters, a shorter one padded
                Form1.DP.DeviceType = "JB10        ";
                app.Get<TextBox>("Service_txtSerialNumber").Text = "JB-4711";
                app.Call("btnSetSerialNumber_Click", null, EventArgs.Empty);
                App.WaitFor(() => app.Idle);
                App.Wait(300);
                Dictionary<CommandSet, byte[]> text = app.Port.Pump.Get<Dictionary<CommandSet, byte[]>>("text");
                Assert.Equal("JB-4711             ", string.Concat(new[] { CommandSet.DeviceExtName11, CommandSet.DeviceExtName12, CommandSet.DeviceExtName13, CommandSet.DeviceExtName14 }.Select(c => Encoding.ASCII.GetString(text[c]))));
                Form1.DP.DeviceType = "STILO 300   ";

                app.Get<TextBox>("Service_txtSerialNumber").Text = "123456";
                app.Call("btnSetSerialNumber_Click", null, EventArgs.Empty);
                app.Get<TextBox>("Service_txtServiceCounter").Text = "777";
                app.Call("btnSetServiceCounter_Click", null, EventArgs.Empty);
                // The guarantee date is written to ServiceStartDay, ServiceStartMonth and
                // ServiceStartYear; day 31 fits the pump's one-byte day register.
                app.Get<DateTimePicker>("datGuarantee").Value = new DateTime(2026, 5, 31);
                app.Call("btnSetGuarantee_Click", null, EventArgs.Empty);
                // Setting the date and time moves the pump's clock offset. The check below adds
                // that offset to the PC clock and expects 1 July 2025.
                app.Get<DateTimePicker>("Tab2_dateTimePicker").Value = new DateTime(2025, 7, 1, 10, 0, 0);
                app.Call("btnSetDateTime_Click", null, EventArgs.Empty);
                app.Get<NumericUpDown>("numPressureCusMax_Service").Value = 480;
                app.Get<NumericUpDown>("numPressureCusMin_Service").Value = 380;
                app.Get<NumericUpDown>("numPressure_Service").Value = 420;
                app.Call("btnSetDesiredValues_Service_Click", null, EventArgs.Empty);
                App.WaitFor(() => app.Idle);
                App.Wait(300);

                Assert.Equal(123456, app.Register(CommandSet.SerialNumber));
                Assert.Equal(777, app.Register(CommandSet.ServiceLimit));
                Assert.Equal(new long[] { 31, 5, 2026 }, new[] { app.Register(CommandSet.ServiceStartDay), app.Register(CommandSet.ServiceStartMonth), app.Register(CommandSet.ServiceStartYear) });
                DateTime clock = DateTime.Now + app.Port.Pump.Get<TimeSpan>("offset");
                Assert.Equal(new DateTime(2025, 7, 1), clock.Date);
                Assert.Equal(new long[] { 480, 380, 420 }, new[] { app.Register(CommandSet.DesiredPressureLimitH), app.Register(CommandSet.DesiredPressureLimitL), app.Register(CommandSet.DesiredPressure) });
                // read back: the 31st shows as such, whatever month the date read before lay in
                app.Call("btnReadVal_Click", null, EventArgs.Empty);
                App.WaitFor(() => app.Idle);
                Assert.Equal("31.05.2026", app.Get<TextBox>("txtGuarantee").Text);

                // The guarantee reset clears ServiceStartYear to 0. The operating time and the
                // counter are reset by writing zero texts.
                app.Call("btnResetGuarantee_Click", null, EventArgs.Empty);
                app.Get<TextBox>("Service_txtOperatingTime").Text = "0:00:00";
                app.Call("btnDelOpHours_Click", null, EventArgs.Empty);
                app.Get<TextBox>("Service_txtOperatingCounter").Text = "0";
                app.Call("btnDelPressingCycles_Click", null, EventArgs.Empty);
                App.WaitFor(() => app.Idle);
                App.Wait(300);
                Assert.Equal(0, app.Register(CommandSet.ServiceStartYear));
                Assert.Equal(0, app.Register(CommandSet.OperatingHours));
                Assert.Equal(0, app.Register(CommandSet.OperatingCounter));
                // With the counter at 0, the list of pressings is expected to be empty.
                Assert.Empty(Listed(app));
            }
        }

        [Fact]
        public void Units_switch_the_gauge_the_curve_data_and_the_pressure_menu()
        {
            using (App app = new App())
            {
                // The pump's board temperature is 31 to 33 °C, so a gauge value above 20 shows
                // that the reading arrived.
                App.WaitFor(() => app.Get<AquaControls.AquaGauge>("gaugeTemp").Value > 20);
                TextBox chip = app.Get<TextBox>("txtCurveChipTemp");
                int celsius = Convert.ToInt32(chip.Text);

                // Fahrenheit is the Celsius value times 1.8 plus 32, truncated by the int cast.
                // For example, 32 °C gives 89.6, shown as 89, on both the gauge and the curve's
                // chip temperature.
                app.Get<ToolStripMenuItem>("FarToolStripMenuItem").PerformClick();
                AquaControls.AquaGauge gauge = app.Get<AquaControls.AquaGauge>("gaugeTemp");
                Assert.Equal("[°F]", gauge.DialText);
                Assert.Equal((int)(Form1.TP.BoardTemperature * 1.8 + 32), gauge.Value);
                Assert.Equal(((int)(celsius * 1.8 + 32)).ToString(), chip.Text);

                // Switching back must show the original Celsius text rather than a value converted
                // twice.
                app.Get<ToolStripMenuItem>("DegToolStripMenuItem").PerformClick();
                Assert.Equal("[°C]", gauge.DialText);
                Assert.Equal(celsius.ToString(), chip.Text);

                // The pressure units are disabled in the menu; their handlers run as its CheckOnClick would run them.
                app.Get<ToolStripMenuItem>("PsiToolStripMenuItem").Checked = true;
                // Psi is chosen first and Force second. Afterwards only Force may be checked, so
                // choosing one pressure unit must uncheck the others.
                app.Call("PsiToolStripMenuItem_Click", null, EventArgs.Empty);
                app.Get<ToolStripMenuItem>("ForceToolStripMenuItem").Checked = true;
                app.Call("ForceToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(app.Get<ToolStripMenuItem>("ForceToolStripMenuItem").Checked);
                Assert.False(app.Get<ToolStripMenuItem>("PsiToolStripMenuItem").Checked);
                Assert.False(app.Get<ToolStripMenuItem>("BarToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void Languages_change_the_texts()
        {
            using (App app = new App(plugged: false))
            {
                // toolStripMenuItem4 selects English, as the expected text shows. The English tab
                // text is kept to compare with Swedish later.
                app.Get<ToolStripMenuItem>("toolStripMenuItem4").PerformClick();
                Assert.Equal("Device disconnected.", app.Get<string>("hintLostDevice"));
                string english = app.Get<TabPage>("tabParameter").Text;

                app.Get<ToolStripMenuItem>("toolStripMenuItem2").PerformClick();
                // The choice is saved in the settings as a two-letter code.
                Assert.Equal("de", App.Settings["Language"]);
                Assert.NotEqual("Device disconnected.", app.Get<string>("hintLostDevice"));
                Assert.Equal(app.Get<TabPage>("tabService").Text, app.Get<StyleButton>("btnService").Text);

                app.Get<ToolStripMenuItem>("toolStripMenuItem8").PerformClick();
                Assert.Equal("sv", App.Settings["Language"]);
                Assert.NotEqual(english, app.Get<TabPage>("tabParameter").Text);
                // The calendar's culture follows the language, with sv giving sv-SE.
                Assert.Equal("sv-SE", app.Get<Pabo.Calendar.MonthCalendar>("monthCalendar2").Culture.Name);
            }
        }

        [Fact]
        public void Unplugging_clears_the_display()
        {
            using (App app = new App())
            {
                App.Wait(3000);     // the gauges' start-up sweep
                // Waits for a real battery reading, so the 0 after unplugging shows a cleared
                // gauge rather than one that was never filled.
                App.WaitFor(() => app.Get<AquaControls.AquaGauge>("gaugeVoltage").Value > 17);
                app.Port.Unplug();
                App.WaitFor(() => !app.Get<bool>("deviceOnline"));
                Assert.Empty(Listed(app));
                Assert.Equal("", app.Get<TextBox>("txtSerial").Text);
                Assert.Equal("", app.Get<TextBox>("txtCurveCounter").Text);
                Assert.Equal(app.Get<string>("hintLostDevice"), app.Get<ToolStripStatusLabel>("lblStatus").Text);
                Assert.Equal(0f, app.Get<AquaControls.AquaGauge>("gaugeVoltage").Value);
            }
        }
    }
}
