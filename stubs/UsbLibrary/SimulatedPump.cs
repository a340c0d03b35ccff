// Stand-in for the pump behind the USB HID library: a plain simulated device answering Communication's frames from its own state.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using CompactPumpe;

namespace UsbLibrary
{
    /// <summary>
    /// Simulierte Pumpe mit Registern, Uhr, Live-Werten und gespeicherten Pressungen.
    /// Anfrage: [1] Befehl, [2] Schreibflag, [3..4] Länge, [5..] Nutzdaten; die Antwort trägt in [2] den Modus.
    /// Ein Lesebefehl liefert den Wert in seiner Länge (1, 2 oder 4 Bytes, Texte 6 bzw. 2 Bytes), ein Schreibbefehl
    /// speichert ihn und wird mit WRITE_SUCCESS ohne Nutzdaten beantwortet; unbekannte Befehle bekommen 22, 0, 0.
    /// Die Uhr läuft mit der PC-Uhr, verschoben um COMPACTPUMPE_CLOCK_OFFSET Sekunden.
    /// </summary>
    public class SimulatedPump
    {
        public const int ReportLength = 65;

        public int VendorId = 0x04D8;
        public int ProductId = 0x003F;

        /// <summary>
        /// Unaufgeforderte Meldungen (PressingCompleted).
        /// </summary>
        public event Action<byte[]> Report;

        static readonly CommandSet[] OneByte = { CommandSet.ServiceStartDay, CommandSet.ServiceStartMonth, CommandSet.StartSwitch };
        static readonly CommandSet[] FourBytes = { CommandSet.SerialNumber, CommandSet.OperatingCounter, CommandSet.OperatingHours,
            CommandSet.ServiceLimit, CommandSet.DeviceExtNumber, CommandSet.CorrelationFactor1 };
        static readonly CommandSet[] Signed = { CommandSet.BoardTemperature, CommandSet.TemperatureLimitMin, CommandSet.TemperatureLimitMax,
            CommandSet.CorrelationFactor1 };

        readonly object sync = new object();
        readonly Dictionary<CommandSet, long> reg = new Dictionary<CommandSet, long>();
        readonly Dictionary<CommandSet, byte[]> text = new Dictionary<CommandSet, byte[]>();
        readonly SortedDictionary<uint, byte[]> curves = new SortedDictionary<uint, byte[]>();
        readonly Random rnd = new Random();
        TimeSpan offset;
        DateTime lastPress = DateTime.MinValue;
        long lastMax;

        public SimulatedPump()
        {
            int seconds;
            if (int.TryParse(Environment.GetEnvironmentVariable("COMPACTPUMPE_CLOCK_OFFSET"), out seconds))
                offset = TimeSpan.FromSeconds(seconds);

            Text(CommandSet.FirmwareVendor, "SIMFW ");
            Text(CommandSet.FirmwareVersion, "V1.75 ");
            Text(CommandSet.DeviceType1, "STILO ");
            Text(CommandSet.DeviceType2, "300   ");
            Text(CommandSet.DeviceExtName1, "PCB-40");
            Text(CommandSet.DeviceExtName2, "17-B  ");
            Text(CommandSet.DeviceExtName11, "Press ");
            Text(CommandSet.DeviceExtName12, "tool 3");
            Text(CommandSet.DeviceExtName13, "00    ");
            Text(CommandSet.DeviceExtName14, "  ");
            Text(CommandSet.DeviceExtNumber1, "ART-30");
            Text(CommandSet.DeviceExtNumber2, "0-0042");
            Text(CommandSet.DeviceExtNumber3, "      ");
            Text(CommandSet.DeviceExtNumber4, "  ");

            DateTime service = Now.Date.AddMonths(-8);
            reg[CommandSet.SerialNumber] = 210345;
            reg[CommandSet.OperatingCounter] = 1480;
            reg[CommandSet.OperatingHours] = 4500;          // s
            reg[CommandSet.ServiceLimit] = 3520;            // Pressungen bis zur Wartung
            reg[CommandSet.ServiceStartDay] = Math.Min(service.Day, 28);
            reg[CommandSet.ServiceStartMonth] = service.Month;
            reg[CommandSet.ServiceStartYear] = service.Year;
            reg[CommandSet.ConfigFlags] = 0;
            reg[CommandSet.CorrelationFactor1] = 1000;
            reg[CommandSet.PistonDiameter] = 220;           // 0,1 mm
            reg[CommandSet.ForceDeviation] = 150;
            reg[CommandSet.DeviceExtNumber] = 0;
            reg[CommandSet.WarningVoltage] = 165;           // 0,1 V
            reg[CommandSet.LimitVoltage] = 150;             // 0,1 V
            reg[CommandSet.TemperatureLimitMin] = -9;       // °C, angezeigt um 1 kleiner
            reg[CommandSet.TemperatureLimitMax] = 70;       // °C
            reg[CommandSet.Current_Limit] = 650;            // 0,1 A
            reg[CommandSet.MaxOperatingTime] = 15000;       // ms
            reg[CommandSet.PowerOffTime] = 300;             // s
            reg[CommandSet.PressureLimitL] = 50;            // bar
            reg[CommandSet.PressureLimitH] = 600;           // bar
            reg[CommandSet.DesiredPressure] = 450;          // bar
            reg[CommandSet.DesiredPressureLimitL] = 350;    // bar
            reg[CommandSet.DesiredPressureLimitH] = 500;    // bar
            reg[CommandSet.PressureDeviationL] = 5;         // %
            reg[CommandSet.PressureDeviationH] = 5;         // %
            reg[CommandSet.HoldTime] = 500;                 // ms
            reg[CommandSet.DeviceOverrunTime] = 200;        // ms
            reg[CommandSet.ServoOverrunTime] = 300;         // ms
            reg[CommandSet.ServoOverrunTimeMax] = 2000;     // ms
            reg[CommandSet.DesiredCurrentRef] = 450;        // 0,1 A
            reg[CommandSet.DesiredValueSlope] = 10;
            reg[CommandSet.StartSwitch] = 0;

            // Verlauf: jeder vierte Tag des Vor- und des laufenden Monats 2 bis 4 Pressungen, heute 3.
            DateTime now = Now;
            for (DateTime day = new DateTime(now.Year, now.Month, 1).AddMonths(-1); day < now.Date; day = day.AddDays(1))
                if (day.Day % 4 == 2)
                    for (int k = 0; k < 2 + day.Day % 3; k++)
                        Store(day.AddHours(8).AddMinutes(k * 47 + day.Day));
            for (int k = 1; k <= 3; k++)
                Store(now.Date.AddTicks(now.TimeOfDay.Ticks * k / 4));
        }

        DateTime Now { get { return DateTime.Now + offset; } }

        void Text(CommandSet c, string s)
        {
            text[c] = Encoding.ASCII.GetBytes(s);
        }

        /// <summary>
        /// Eine Pressung jetzt: Zähler, Betriebszeit und Wartungszähler laufen weiter, der Datensatz wird
        /// gespeichert und PressingCompleted mit dem neuen Zähler gesendet.
        /// </summary>
        public void Press()
        {
            byte[] frame;
            lock (sync)
            {
                Store(Now);
                lastPress = DateTime.Now;
                frame = Frame(CommandSet.PressingCompleted, CommandMode.READ, BitConverter.GetBytes((uint)reg[CommandSet.OperatingCounter]));
            }
            Action<byte[]> r = Report;
            if (r != null) r(frame);
        }

        void Store(DateTime at)
        {
            uint counter = (uint)++reg[CommandSet.OperatingCounter];
            reg[CommandSet.OperatingHours] += 2 + reg[CommandSet.HoldTime] / 1000;
            if (reg[CommandSet.ServiceLimit] > 0) reg[CommandSet.ServiceLimit]--;

            int v = Battery(), t = Temperature();
            int desired = (int)reg[CommandSet.DesiredPressure];
            lastMax = desired + rnd.Next(1, 9);
            long akku = Value(CommandSet.AkkuError, v, t).Value, hw = Value(CommandSet.HardwareError, v, t).Value;
            long sys = Value(CommandSet.SystemError, v, t).Value;

            DataCurve c = new DataCurve();
            c.OperatingCounter = counter;
            c.Date = new byte[] { (byte)(at.Year - 2000), (byte)at.Month, (byte)at.Day };
            c.Time = new byte[] { (byte)at.Hour, (byte)at.Minute };
            c.BatteryVoltage = (ushort)v;
            c.BoardTemperature = t;
            c.OperatingHours = (uint)reg[CommandSet.OperatingHours];
            c.CorrFactor = (uint)reg[CommandSet.CorrelationFactor1] | ((reg[CommandSet.ConfigFlags] & 0x10) != 0 ? 0x80000000u : 0);
            c.DesiredPressure = (ushort)desired;
            c.MaxPressure = (ushort)lastMax;
            c.Warnings = (ushort)(Value(CommandSet.AkkuWarning, v, t) != 0 ? 0x8001 : Value(CommandSet.ServiceWarning, v, t) != 0 ? 0x4001 : 0);
            c.Errors = (ushort)(akku != 0 ? 0x2000 | akku : hw != 0 ? 0x4000 | hw : sys != 0 ? 0x8000 | sys : 0);
            c.StartCount = 4;
            c.HoldTime = (ushort)reg[CommandSet.HoldTime];

            // Halbe Skala, 0,05 s je Wert: Anstieg bis zum Maximum, Halten für HoldTime, Abfall auf 0.
            c.Data = new byte[221];
            int rise = 30, hold = Math.Min(c.HoldTime / 50, 221 - rise - 4), i;
            for (i = 0; i < rise; i++) c.Data[i] = Half(lastMax * Math.Sin((i + 1) * Math.PI / 2 / rise));
            for (; i < rise + hold; i++) c.Data[i] = Half(desired);
            for (int k = 3; k > 0; k--, i++) c.Data[i] = Half(desired * k / 4);

            byte[] record = new byte[256];
            IntPtr p = Marshal.AllocHGlobal(256);
            Marshal.StructureToPtr(c, p, false);
            Marshal.Copy(p, record, 0, 256);
            Marshal.FreeHGlobal(p);
            curves[counter] = record;
        }

        static byte Half(double bar)
        {
            return (byte)Math.Max(1, Math.Min(255, bar / 2));
        }

        int Battery() { return 180 + rnd.Next(-1, 2); }         // 0,1 V
        int Temperature() { return 31 + rnd.Next(0, 3); }       // °C

        /// <summary>
        /// Wert eines Zahlenregisters; Live-Werte und Fehler werden aus dem Zustand berechnet. null: kein solches Register.
        /// </summary>
        long? Value(CommandSet c, int v, int t)
        {
            bool run = (DateTime.Now - lastPress).TotalSeconds < 3;
            long desired = reg[CommandSet.DesiredPressure];
            switch (c)
            {
                case CommandSet.BatteryVoltage: return v;
                case CommandSet.BoardTemperature: return t;
                case CommandSet.MotorCurrent: return run ? 150 + rnd.Next(-5, 6) : rnd.Next(0, 3);      // 0,1 A
                case CommandSet.MotorVoltage: return run ? v - 12 + rnd.Next(-2, 3) : 0;                // 0,1 V
                case CommandSet.MotorRev: return run ? 850 + rnd.Next(-10, 11) : 0;                     // 0,1 1/s
                case CommandSet.ServoCurrent: return (run ? 180 : 120) + rnd.Next(-3, 4);               // 0,1 mA
                case CommandSet.Poti_1: return 512 + rnd.Next(-2, 3);
                case CommandSet.Poti_2: return 300 + rnd.Next(-2, 3);
                case CommandSet.Pressure: return run ? desired + rnd.Next(-3, 4) : 0;
                case CommandSet.MaxPressure: return lastMax;
                case CommandSet.SystemError:        // Pressure_error
                    return desired > reg[CommandSet.PressureLimitH] || desired < reg[CommandSet.PressureLimitL] ? 2 : 0;
                case CommandSet.HardwareError:      // Overheat
                    return t > reg[CommandSet.TemperatureLimitMax] ? 16 : 0;
                case CommandSet.AkkuError:          // Voltage_underrun
                    return v < reg[CommandSet.LimitVoltage] ? 2 : 0;
                case CommandSet.AkkuWarning: return v < reg[CommandSet.WarningVoltage] ? 1 : 0;
                case CommandSet.ServiceWarning: return reg[CommandSet.ServiceLimit] == 0 ? 1 : 0;
            }
            long r;
            return reg.TryGetValue(c, out r) ? r : (long?)null;
        }

        /// <summary>
        /// Beantwortet einen Report; liefert den Antwort-Report.
        /// </summary>
        internal byte[] Answer(byte[] request)
        {
            CommandSet c = (CommandSet)request[1];
            bool write = request[2] == 1;
            int length = BitConverter.ToUInt16(request, 3);
            byte[] p = new byte[ReportLength];
            Array.Copy(request, 5, p, 0, Math.Min(p.Length, request.Length - 5));
            lock (sync)
            {
                byte[] a = Query(c, p);
                if (a == null)
                {
                    try { a = write ? Write(c, p, length) : Read(c); }
                    catch (ArgumentException) { a = null; }
                    if (a != null && write) return Frame(c, CommandMode.WRITE_SUCCESS, new byte[0]);
                }
                return Frame(c, write ? CommandMode.WRITE : CommandMode.READ, a ?? new byte[] { 22, 0, 0 });
            }
        }

        /// <summary>
        /// Abfragen der gespeicherten Pressungen, gleich welches Schreibflag.
        /// </summary>
        byte[] Query(CommandSet c, byte[] p)
        {
            byte[] a = new byte[6];
            switch (c)
            {
                case CommandSet.OperatingCurveMonth:       // {yy, mm} -> {yy, mm, Tagesmaske}
                    uint mask = 0;
                    foreach (byte[] r in curves.Values)
                        if (r[4] == p[0] && r[5] == p[1]) mask |= 1u << r[6];
                    a[0] = p[0];
                    a[1] = p[1];
                    BitConverter.GetBytes(mask).CopyTo(a, 2);
                    return a;
                case CommandSet.OperatingCurveDay:         // {yy, mm, dd} -> {erster Zähler, Anzahl}
                    uint first = 0;
                    ushort count = 0;
                    foreach (KeyValuePair<uint, byte[]> r in curves)
                        if (r.Value[4] == p[0] && r.Value[5] == p[1] && r.Value[6] == p[2] && count++ == 0) first = r.Key;
                    BitConverter.GetBytes(first).CopyTo(a, 0);
                    BitConverter.GetBytes(count).CopyTo(a, 4);
                    return a;
                case CommandSet.OperatingCurve:            // {Zähler, Index} -> {4 Bytes ab Index * 4, Index}
                    byte[] record;
                    ushort index = BitConverter.ToUInt16(p, 4);
                    if (curves.TryGetValue(BitConverter.ToUInt32(p, 0), out record) && index < 64)
                        Array.Copy(record, index * 4, a, 0, 4);
                    BitConverter.GetBytes(index).CopyTo(a, 4);
                    return a;
            }
            return null;
        }

        byte[] Read(CommandSet c)
        {
            byte[] t;
            if (text.TryGetValue(c, out t)) return (byte[])t.Clone();
            DateTime now = Now;
            if (c == CommandSet.Date) return new byte[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day };
            if (c == CommandSet.Time) return BitConverter.GetBytes((uint)now.TimeOfDay.TotalSeconds);
            long? v = Value(c, Battery(), Temperature());
            if (v == null) return null;
            byte[] b = BitConverter.GetBytes(v.Value);
            Array.Resize(ref b, Array.IndexOf(OneByte, c) >= 0 ? 1 : Array.IndexOf(FourBytes, c) >= 0 ? 4 : 2);
            return b;
        }

        byte[] Write(CommandSet c, byte[] p, int length)
        {
            byte[] t;
            if (c == CommandSet.Date)
                offset = new DateTime(2000 + p[0], p[1], p[2]) + Now.TimeOfDay - DateTime.Now;
            else if (c == CommandSet.Time)
                offset = Now.Date.AddSeconds(BitConverter.ToUInt32(p, 0)) - DateTime.Now;
            else if (text.TryGetValue(c, out t))
                Array.Copy(p, t, t.Length);
            else if (reg.ContainsKey(c) && (length == 1 || length == 2 || length == 4))
            {
                bool signed = Array.IndexOf(Signed, c) >= 0;
                reg[c] = length == 1 ? p[0] : length == 2 ? (signed ? BitConverter.ToInt16(p, 0) : (long)BitConverter.ToUInt16(p, 0))
                                                          : (signed ? BitConverter.ToInt32(p, 0) : (long)BitConverter.ToUInt32(p, 0));
            }
            else
                return null;
            return Read(c);
        }

        static byte[] Frame(CommandSet c, CommandMode mode, byte[] payload)
        {
            byte[] f = new byte[ReportLength];
            f[1] = (byte)c;
            f[2] = (byte)mode;
            BitConverter.GetBytes((ushort)payload.Length).CopyTo(f, 3);
            payload.CopyTo(f, 5);
            return f;
        }
    }
}
