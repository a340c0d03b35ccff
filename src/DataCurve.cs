using System;
using System.Runtime.InteropServices;

namespace CompactPumpe
{
    /// <summary>
    /// Datensatz einer Pressung, wie ihn die Pumpe in 64 Blöcken zu 4 Bytes sendet (256 Bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataCurve
    {
        public uint OperatingCounter;
        // Jahr - 2000, Monat, Tag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Date;
        // Stunde, Minute
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Time;
        // Zehntel Volt
        public ushort BatteryVoltage;
        // Grad Celsius
        public int BoardTemperature;
        // Sekunden
        public uint OperatingHours;
        // Bit 31: Kurve mit Strom-Prozessdaten
        public uint CorrFactor;
        public ushort DesiredPressure;
        public ushort MaxPressure;
        // Bits 13-15 Kategorie, Bits 0-12 Detail, Bit 12 MaxPressure unskaliert
        public ushort Warnings;
        public ushort Errors;
        // Messpunkte zu 0,05 s vor dem ersten Wert
        public ushort StartCount;
        // Millisekunden
        public ushort HoldTime;
        // Messwerte in halber Skala, alle 0,05 s
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 221)]
        public byte[] Data;

        public DataCurve Copy()
        {
            DataCurve copy = this;
            copy.Date = (byte[])Date.Clone();
            copy.Time = (byte[])Time.Clone();
            copy.Data = (byte[])Data.Clone();
            return copy;
        }
    }
}
