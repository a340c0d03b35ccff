using System;

namespace CompactPumpe
{
    /// <summary>
    /// Fehlerbits, wie sie die Pumpe in SystemError, AkkuError und HardwareError meldet: ein Bit je Eintrag.
    /// </summary>
    [Flags]
    public enum SystemErrors : int
    {
        Control_time_overrun = 1 << 0,
        Pressure_error = 1 << 1
    }

    [Flags]
    public enum AkkuErrors : int
    {
        Akku_siganl_error = 1 << 0,
        Voltage_underrun = 1 << 1
    }

    [Flags]
    public enum HardwareErrors : int
    {
        ADC_Error = 1 << 0,
        Connection_loss = 1 << 1,
        Current_overrun = 1 << 2,
        Main_supply_transistor = 1 << 3,
        Overheat = 1 << 4,
        Power_stage_error = 1 << 5,
        Pressure_sensor_error = 1 << 6,
        ValveControl = 1 << 7
    }

    /// <summary>
    /// Kategorie einer Warnung bzw. eines Fehlers in den Bits 13 bis 15 eines Kurvendatensatzes.
    /// </summary>
    public enum WarningType
    {
        TYPE_SYSTEM = 0x2000,
        TYPE_SERVICE = 0x4000,
        TYPE_AKKU = 0x8000
    }

    public enum ErrorType
    {
        TYPE_AKKU = 0x2000,
        TYPE_HARDWARE = 0x4000,
        TYPE_SYSTEM = 0x8000
    }

    /// <summary>
    /// Bits der ConfigFlags, gleiche Werte wie die Masken in Form1.
    /// </summary>
    public enum ConfigFlags
    {
        SensorlessControl = 1 << 0,
        CurrentProcessData = 1 << 4
    }
}
