// Rules the jobs rest on: calculations, frame layout, DataCurve layout, CSV, error texts, parameter file CRC.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using UsbLibrary;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Tests for the pump program's core rules: force and pressure conversion, the frames sent and
    /// received, the DataCurve record layout, CSV round trips, error texts and the parameter CRC.
    /// Each frame test opens a Link, which attaches a UsbHidPort to the simulated pump and builds
    /// the program's Communication object by reflection. Send captures the console trace of
    /// SendFrame to recover the bytes sent, and Answer waits for the pump's reply. Tests change
    /// static Form1 request state, and Link snapshots that state on creation and puts it back on
    /// Dispose, so one test's flags do not leak into the next.
    /// </summary>
    public class RulesTests
    {
        // Druck in Zehntel bar, Durchmesser in mm: Kraft = p * A * 10^5 / 10, minus Offset, durch cf.
        [Theory]
        [InlineData(100, 1.0, 100.0, 0, 7854)]      // A = 0,007854 m², 7853,98 gerundet (nicht abgeschnitten)
        [InlineData(4500, 1.0, 22.0, 0, 17106)]     // 450 bar auf 22 mm: 17105,97
        [InlineData(100, 2.0, 100.0, 54, 3900)]     // erst Offset ab, dann durch cf: (7853,98 - 54) / 2
        [InlineData(1, 1.0, 100.0, 200, 0)]         // Offset über der Kraft: 0 (nicht 121)
        [InlineData(1, 8.0, 100.0, 0, 0)]           // 9,82 unter 10: 0
        [InlineData(1, 7.0, 100.0, 0, 11)]          // 11,22
        public void CalculateForceData_FollowsTheFormula(int pressure, double cf, double diameter, int corr, int force)
        {
            // Worked row one: 100 tenths is 10 bar; A = π·0.05² = 0.007854 m²;
            // 100·0.007854·10^5/10 = 7853.98, which rounds to 7854. In row three, 54 comes off
            // first, then the halving gives 3899.99, which rounds to 3900.
            Assert.Equal(force, new Calculations(null).CalculateForceData(pressure, cf, diameter, corr));
        }

        // Umkehrung in ganzen bar: p = (F * cf + Offset) / (A * 10^5).
        [Theory]
        [InlineData(17106, 1.0, 22.0, 0, 450)]      // zurück zu 450 bar
        [InlineData(978, 2.0, 100.0, 400, 3)]       // die Kraft zu 30 Zehntel bar: 978 * 2 + 400, nicht (978 + 400) * 2 (4)
        public void CalculatePressureData_InvertsTheForce(int force, double cf, double diameter, int corr, int pressure)
        {
            // Worked: 17106·1 / (π·0.011²·10^5 = 38.013) = 450.0. Row two: (978·2 + 400) / 785.4 =
            // 3.0. The other order gives 2756 / 785.4 = 3.51, which rounds to 4, so the expected 3
            // pins the order of the steps.
            Assert.Equal(pressure, new Calculations(null).CalculatePressureData(force, cf, diameter, corr));
        }

        // Die Bytes 0..10 des gesendeten Rahmens (aus der OUT-Zeile) und der Modus der Antwort der Pumpe.
        [Theory]
        [InlineData(CommandSet.BatteryVoltage, false, new byte[0], "00-10-00-00-00-00-00-00-00-00-00", CommandMode.READ)]
        [InlineData(CommandSet.DesiredPressure, true, (ushort)450, "00-48-01-02-00-c2-01-00-00-00-00", CommandMode.WRITE_SUCCESS)]
        [InlineData(CommandSet.StartSwitch, true, (byte)7, "00-82-01-02-00-07-00-00-00-00-00", CommandMode.WRITE_SUCCESS)]
        [InlineData(CommandSet.TemperatureLimitMin, true, (short)-9, "00-51-01-02-00-f7-ff-00-00-00-00", CommandMode.WRITE_SUCCESS)]
        [InlineData(CommandSet.SerialNumber, true, (uint)0x04030201, "00-40-01-04-00-01-02-03-04-00-00", CommandMode.WRITE_SUCCESS)]
        [InlineData(CommandSet.CorrelationFactor1, true, -2, "00-69-01-04-00-fe-ff-ff-ff-00-00", CommandMode.WRITE_SUCCESS)]
        [InlineData(CommandSet.Date, true, new byte[] { 24, 5, 17 }, "00-43-01-03-00-18-05-11-00-00-00", CommandMode.WRITE_SUCCESS)]
        public void SendFrame_PutsCommandFlagLengthAndPayloadInPlace(CommandSet command, bool write, object value, string frame, CommandMode answer)
        {
            // A fresh Link per case means no reply or static flag carries over from an earlier
            // row.
            using (Link link = new Link())
            {
                // Byte 1 carries the command, byte 2 the write flag, byte 3 the length and bytes 5
                // onward the little-endian payload. Worked: 450 = 0x01C2 goes out as c2-01 with
                // length 2, and the date 24, 5, 17 goes out as 18-05-11 with length 3.
                Assert.Equal(frame, link.Send(command, write, value));
                // Byte 2 of the reply is the mode. The pump answers a write with WRITE_SUCCESS and
                // a plain read with READ.
                Assert.Equal(answer, (CommandMode)link.Answer(command)[2]);
            }
        }

        [Fact]
        public void SendFrame_CurveRequestsReadAndStartTheirCountOnce()
        {
            using (Link link = new Link())
            {
                // Cleared first, so the assertion below proves this send set it.
                Form1.CalDataRequest = false;
                // Although write is true, the curve request goes out with flag 00, as a read, and
                // still carries its two payload bytes.
                Assert.Equal("00-18-00-02-00-18-05-00-00-00-00", link.Send(CommandSet.OperatingCurveMonth, true, new byte[] { 24, 5 }));
                Assert.Equal(CommandMode.READ, (CommandMode)link.Answer(CommandSet.OperatingCurveMonth)[2]);
                Assert.True(Form1.CalDataRequest);
                // The send starts both the running count and its initial value at 64.
                Assert.Equal(64, Form1.CalDataRequestCount);
                Assert.Equal(64, Form1.CalDataRequestInitCount);

                // Während die Anfrage läuft, beginnt die Zählung nicht neu.
                Form1.CalDataRequestCount = 10;
                // Element 2 of the split string is the write flag. The day and full-curve requests
                // also go out as reads.
                Assert.Equal("00", link.Send(CommandSet.OperatingCurveDay, true, new byte[] { 24, 5, 17 }).Split('-')[2]);
                Assert.Equal("00", link.Send(CommandSet.OperatingCurve, true, new byte[6]).Split('-')[2]);
                // The count was not reset to 64 because a request was already running.
                Assert.Equal(10, Form1.CalDataRequestCount);

                // A long value is rejected. Send rethrows the inner exception, so the
                // ArgumentException reaches Assert.Throws unwrapped.
                Assert.Throws<ArgumentException>(() => link.Send(CommandSet.SerialNumber, true, 5L));
            }
        }

        /// <summary>
        /// The same bytes decode differently by command and length. DesiredPressure and
        /// OperatingCounter read unsigned, while BoardTemperature, CorrelationFactor1 and the
        /// temperature limits read signed. A one-byte BoardTemperature gives 255, not -1.
        /// FirmwareVersion's text bytes leave data at 0.
        /// </summary>
        [Theory]
        [InlineData(CommandSet.DesiredPressure, 2, "FF-FF", 65535L)]
        [InlineData(CommandSet.OperatingCounter, 4, "FF-FF-FF-FF", 4294967295L)]
        [InlineData(CommandSet.StartSwitch, 1, "FF", 255L)]
        [InlineData(CommandSet.BoardTemperature, 2, "FF-FF", -1L)]
        [InlineData(CommandSet.CorrelationFactor1, 4, "FE-FF-FF-FF", -2L)]
        [InlineData(CommandSet.TemperatureLimitMax, 2, "F7-FF", -9L)]
        [InlineData(CommandSet.TemperatureLimitMin, 2, "FF-FF", -1L)]
        [InlineData(CommandSet.BoardTemperature, 1, "FF", 255L)]
        [InlineData(CommandSet.FirmwareVersion, 6, "56-31-2E-37-35-20", 0L)]
        public void ReceiveFrame_DecodesByCommandAndLength(CommandSet command, int length, string payload, long value)
        {
            byte[] p = payload.Split('-').Select(h => Convert.ToByte(h, 16)).ToArray();
            // The test builds the frame in the layout SendFrame writes: command at 1, mode at 2,
            // length at 3 and payload from 5.
            byte[] frame = new byte[SimulatedPump.ReportLength];
            frame[1] = (byte)command;
            frame[2] = (byte)CommandMode.WRITE_SUCCESS;
            frame[3] = (byte)length;
            p.CopyTo(frame, 5);
            frame[11] = 0x5A;       // siebtes Nutzbyte: wird nicht übernommen

            using (Link link = new Link())
            {
                // ReceiveFrame is reached by name on the reflected Communication object.
                Packet packet = (Packet)link.Comm.Call("ReceiveFrame", frame);
                Assert.Equal(command, packet.command);
                Assert.Equal(CommandMode.WRITE_SUCCESS, packet.mode);
                Assert.Equal(length, packet.DataLength);
                Assert.Equal(value, packet.data);
                // byteData holds the payload in its first six bytes, zero-padded after a short
                // payload. Worked: "FF-FF" gives FF FF 00 00 00 00.
                Assert.Equal(p.Concat(new byte[6 - p.Length]), packet.byteData.Take(6));
                // Byte 11 lies past the six payload bytes, so 0x5A must not appear anywhere in
                // byteData.
                Assert.DoesNotContain((byte)0x5A, packet.byteData);
            }
        }

        [Fact]
        public void DataCurve_ReadsEachFieldFromItsOffset()
        {
            // Byte i trägt i + 1, so zeigt jedes Feld, ab welchem Offset es gelesen wurde.
            byte[] record = Enumerable.Range(1, 256).Select(i => (byte)i).ToArray();
            // (byte)256 would wrap to 0, so the last byte is set to a distinct marker to make the
            // final Data element identifiable.
            record[255] = 0xEE;

            // The struct must marshal to exactly 256 bytes: a 35-byte header and 221 data bytes.
            Assert.Equal(256, Marshal.SizeOf(typeof(DataCurve)));
            // Pinning keeps the array's address fixed while PtrToStructure copies from it, and the
            // handle is freed once the copy exists.
            GCHandle wrap = GCHandle.Alloc(record, GCHandleType.Pinned);
            DataCurve curve = (DataCurve)Marshal.PtrToStructure(wrap.AddrOfPinnedObject(), typeof(DataCurve));
            wrap.Free();

            // Fields are little-endian. The field at offset 0 reads bytes 1,2,3,4 as 0x04030201,
            // and each trailing comment gives the field's start offset.
            Assert.Equal(0x04030201u, curve.OperatingCounter);          // 0
            Assert.Equal(new byte[] { 5, 6, 7 }, curve.Date);           // 4
            Assert.Equal(new byte[] { 8, 9 }, curve.Time);              // 7
            Assert.Equal(0x0B0A, curve.BatteryVoltage);                 // 9
            Assert.Equal(0x0F0E0D0C, curve.BoardTemperature);           // 11
            Assert.Equal(0x13121110u, curve.OperatingHours);            // 15
            Assert.Equal(0x17161514u, curve.CorrFactor);                // 19
            Assert.Equal(0x1918, curve.DesiredPressure);                // 23
            Assert.Equal(0x1B1A, curve.MaxPressure);                    // 25
            Assert.Equal(0x1D1C, curve.Warnings);                       // 27
            Assert.Equal(0x1F1E, curve.Errors);                         // 29
            Assert.Equal(0x2120, curve.StartCount);                     // 31
            Assert.Equal(0x2322, curve.HoldTime);                       // 33
            // 256 − 35 = 221, so Data[0] is byte 35 (value 0x24) and Data[220] is the marker.
            Assert.Equal(221, curve.Data.Length);                       // 35 bis 255
            Assert.Equal(0x24, curve.Data[0]);
            Assert.Equal(0xEE, curve.Data[220]);

            // Zeroing the copy's arrays must leave the original unchanged, so Copy has to
            // duplicate Date, Time and Data, not share them.
            DataCurve copy = curve.Copy();
            copy.Date[0] = copy.Time[0] = copy.Data[0] = 0;
            Assert.Equal(new byte[] { 5, 6, 7 }, curve.Date);
            Assert.Equal(8, curve.Time[0]);
            Assert.Equal(0x24, curve.Data[0]);
            Assert.Equal(curve.OperatingCounter, copy.OperatingCounter);
            Assert.Equal(0xEE, copy.Data[220]);
        }

        [Fact]
        public void Csv_RowWithCommaQuoteAndEmptyFieldReadsBack()
        {
            // A temporary file is used, and the finally block deletes it even when an assertion
            // fails.
            string file = Path.GetTempFileName();
            try
            {
                CsvRow row = new CsvRow { "12,5 bar", "Typ \"B\"", "", "Pressung" };
                using (CsvFileWriter writer = new CsvFileWriter(file))
                    writer.WriteRow(row);
                // The field with a comma is quoted, inner quotes are doubled, the empty field is
                // written as nothing between commas, and the plain field stays unquoted.
                Assert.Equal(new[] { "\"12,5 bar\",\"Typ \"\"B\"\"\",,Pressung" }, File.ReadAllLines(file));

                CsvRow read = new CsvRow();
                using (CsvFileReader reader = new CsvFileReader(file))
                {
                    // One ReadRow returns the same four fields, and a second ReadRow at end of
                    // file returns false.
                    Assert.True(reader.ReadRow(read));
                    Assert.Equal(row, read);
                    Assert.False(reader.ReadRow(read));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GetErrorsAndShowErrors_ListTextsInEnumOrder()
        {
            using (App app = new App(false))
            {
                Form1 form = app.Form;
                // Jeder Text heißt wie sein Feld, so zeigt das Ergebnis, welcher Fall welchen Text nahm.
                foreach (string name in new[] { "SystemErrControl_time_overrun", "SystemErrPressure_error",
                    "AkkuErrAkku_siganl_error", "AkkuErrVoltage_underrun", "HardwareErrADC_Error", "HardwareErrConnection_loss",
                    "HardwareErrCurrent_overrun", "HardwareErrMain_supply_transistor", "HardwareErrOverheat",
                    "HardwareErrPower_stage_error", "HardwareErrPressure_sensor_error", "HardwareErrValveControl" })
                    form.Set(name, name);

                // Bit 2 der Systemfehler hat keinen Eintrag und fügt nichts hinzu.
                Assert.Equal("SystemErrPressure_error, AkkuErrAkku_siganl_error, AkkuErrVoltage_underrun, " +
                    "HardwareErrADC_Error, HardwareErrOverheat, HardwareErrValveControl",
                    form.Call("GetErrors", SystemErrors.Pressure_error | (SystemErrors)4,
                        AkkuErrors.Voltage_underrun | AkkuErrors.Akku_siganl_error,
                        HardwareErrors.ValveControl | HardwareErrors.Overheat | HardwareErrors.ADC_Error));

                // ShowErrors reads the systemErr, akkuErr and hardwErr fields and writes to these
                // two controls.
                Control report = app.Get<Control>("txtErrorReport"), picture = app.Get<Control>("picError");
                form.Set("systemErr", SystemErrors.Control_time_overrun);
                form.Set("akkuErr", (AkkuErrors)0);
                form.Set("hardwErr", HardwareErrors.Connection_loss | HardwareErrors.Current_overrun |
                    HardwareErrors.Main_supply_transistor | HardwareErrors.Power_stage_error | HardwareErrors.Pressure_sensor_error);
                // Texts come out system first, then akku, then hardware, each group in enum order
                // regardless of the order the flags were combined.
                form.Call("ShowErrors");
                Assert.Equal("SystemErrControl_time_overrun, HardwareErrConnection_loss, HardwareErrCurrent_overrun, " +
                    "HardwareErrMain_supply_transistor, HardwareErrPower_stage_error, HardwareErrPressure_sensor_error", report.Text);
                // The picture is shown while any error text is listed.
                Assert.True(picture.Visible);

                // akkuErr is still 0 from above, so after this all three sources are clear.
                form.Set("systemErr", (SystemErrors)0);
                form.Set("hardwErr", (HardwareErrors)0);
                form.Call("ShowErrors");
                // With no errors the report becomes empty and the picture is hidden.
                Assert.Equal("", report.Text);
                Assert.False(picture.Visible);
            }
        }

        [Fact]
        public void Crc16Ccitt_MatchesTheBitwiseCrcAndSeesOneCharacter()
        {
            // Crc16Ccitt braucht keinen Zustand des Formulars.
            object form = FormatterServices.GetUninitializedObject(typeof(Form1));
            // No constructor ran on this object, so its finalizer is suppressed to keep it from
            // running on unset state.
            GC.SuppressFinalize(form);
            // 0xA001 is passed as the polynomial argument. The result is cast back from the boxed
            // return value.
            Func<string, ushort, ushort> crc = (s, seed) => (ushort)form.Call("Crc16Ccitt", s, seed, (ushort)0xA001);

            // A fixed reference value for the standard nine-digit check string under seed 0xFFFF.
            Assert.Equal(53042, crc("123456789", 0xFFFF));
            // The program's result must match the bitwise version for the empty string, short
            // numbers, a comma and a control name, and for zero, all-ones and mixed seeds.
            foreach (string s in new[] { "", "450", "12,5", "Tab3_numHoldTime" })
                foreach (ushort seed in new ushort[] { 0, 0xFFFF, 0x1234 })
                    Assert.Equal(Bitwise(s, seed), crc(s, seed));
            // Changing a single character changes the CRC.
            Assert.NotEqual(crc("450", 0xFFFF), crc("451", 0xFFFF));
        }

        // CRC-16 bitweise, höchstes Bit zuerst, Polynom 0xA001: was die Tabelle des Programms vorberechnet.
        static ushort Bitwise(string s, ushort crc)
        {
            // Only ASCII bytes enter the CRC. An empty string returns the seed unchanged.
            foreach (byte b in Encoding.ASCII.GetBytes(s))
            {
                // Each byte is XORed into the high byte, then shifted out over eight steps, XORing
                // the polynomial whenever the top bit falls off.
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                    crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0xA001 : crc << 1);
            }
            return crc;
        }

        /// <summary>
        /// Communication des Programms an einem eingesteckten UsbHidPort mit der simulierten Pumpe.
        /// </summary>
        sealed class Link : IDisposable
        {
            readonly UsbHidPort port = new UsbHidPort();
            /// <summary>
            /// Typed as object because the Communication type is loaded by name from the program's
            /// assembly.
            /// </summary>
            public readonly object Comm;
            /// <summary>
            /// Incoming reports land here from the port's event, in arrival order, for Answer to
            /// take.
            /// </summary>
            readonly BlockingCollection<byte[]> answers = new BlockingCollection<byte[]>();
            /// <summary>
            /// A plain Control supplies the window handle the port registers for device
            /// notifications.
            /// </summary>
            readonly Control owner = new Control();
            /// <summary>
            /// The environment variable and the static Form1 values below are captured on creation
            /// so Dispose can restore them.
            /// </summary>
            readonly string unplugged = Environment.GetEnvironmentVariable("COMPACTPUMPE_UNPLUGGED");
            readonly bool polling = Form1.DataPolling, request = Form1.CalDataRequest;
            readonly int count = Form1.CalDataRequestCount, initCount = Form1.CalDataRequestInitCount;

            public Link()
            {
                // The variable is cleared for the Link's lifetime and restored in Dispose.
                Environment.SetEnvironmentVariable("COMPACTPUMPE_UNPLUGGED", null);
                port.VendorId = port.Pump.VendorId;
                port.ProductId = port.Pump.ProductId;
                port.OnDataRecieved += (s, e) => answers.Add(e.data);
                port.RegisterHandle(owner.Handle);
                // Windows messages are pumped for up to 10 s so the port can find the device. The
                // loop stops as soon as SpecifiedDevice is set.
                for (DateTime end = DateTime.Now.AddSeconds(10); port.SpecifiedDevice == null && DateTime.Now < end; )
                    Application.DoEvents();
                // The test fails here if the simulated pump never appeared within that time.
                Assert.NotNull(port.SpecifiedDevice);
                // Communication is constructed around the connected port.
                Comm = Activator.CreateInstance(typeof(Form1).Assembly.GetType("CompactPumpe.Communication"), port);
            }

            /// <summary>
            /// Sendet über SendFrame(CommandSet, bool, object) und gibt die Bytes 0..10 aus dessen OUT-Zeile zurück.
            /// </summary>
            public string Send(CommandSet command, bool write, object value)
            {
                // Console output is redirected to capture SendFrame's trace, and the finally block
                // restores it even if the send throws.
                TextWriter stdout = Console.Out;
                StringWriter trace = new StringWriter();
                Console.SetOut(trace);
                try
                {
                    // The overload is picked by its exact parameter types.
                    MethodInfo send = Comm.GetType().GetMethod("SendFrame", new[] { typeof(CommandSet), typeof(bool), typeof(object) });
                    try
                    {
                        send.Invoke(Comm, new object[] { command, write, value });
                    }
                    catch (TargetInvocationException e)
                    {
                        // The reflection wrapper is stripped and the original exception is
                        // rethrown with its stack trace kept.
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
                finally
                {
                    Console.SetOut(stdout);
                }
                // The last trace line containing " <command> -> " is taken, and the text after "->
                // " is the frame. Last throws if no such line was written.
                string line = trace.ToString().Split('\n').Last(l => l.Contains(" " + command + " -> "));
                return line.Substring(line.IndexOf("-> ") + 3).Trim();
            }

            public byte[] Answer(CommandSet command)
            {
                byte[] frame;
                // Each wait lasts up to 5 s. Replies to other commands are taken and discarded
                // until one matches byte 1.
                while (answers.TryTake(out frame, 5000))
                    if (frame[1] == (byte)command)
                        return frame;
                throw new TimeoutException("no answer to " + command);
            }

            /// <summary>
            /// Restores the environment variable and the four static Form1 values captured when the
            /// Link was created.
            /// </summary>
            public void Dispose()
            {
                owner.Dispose();
                Environment.SetEnvironmentVariable("COMPACTPUMPE_UNPLUGGED", unplugged);
                Form1.DataPolling = polling;
                Form1.CalDataRequest = request;
                Form1.CalDataRequestCount = count;
                Form1.CalDataRequestInitCount = initCount;
            }
        }
    }
}
