/*
 * Assigns numeric codes to pump commands in blocks starting at 16, 64, 96, 128, 170 and 240. Each
 * member without an explicit value takes the previous value plus one, so inserting or reordering a
 * member shifts every later code up to the next explicit value.
 */
namespace CompactPumpe
{
    public enum CommandSet
    {
        /// <summary>
        /// Implicit numbering runs this block from 16 to 36, where ServiceWarning is 16 plus 20.
        /// </summary>
        BatteryVoltage = 16,
        MotorCurrent,
        BoardTemperature,
        Pressure,
        ServoCurrent,
        OperatingCurve,
        MaxPressure,
        OperatingCurveDay,
        OperatingCurveMonth,
        FirmwareVendor,
        FirmwareVersion,
        MotorVoltage,
        MotorRev,
        MaxPressureSlope,
        PressureTime,
        HoldTime,
        SystemError,
        HardwareError,
        AkkuError,
        AkkuWarning,
        ServiceWarning,

        SerialNumber = 64,
        OperatingCounter,
        OperatingHours,
        Date,
        /// <summary>
        /// Time is fixed at 70, so 68 and 69 have no member, since Date is 67.
        /// </summary>
        Time = 70,
        Current_Limit,
        DesiredPressure,
        PressureLimitL,
        PressureLimitH,
        MaxOperatingTime,
        WarningVoltage,
        LimitVoltage,
        ServiceLimit,
        PowerOffTime,
        TemperatureLimitMax,
        TemperatureLimitMin,
        ServiceStartDay,
        ServiceStartMonth,
        ServiceStartYear,
        ServoOverrunTime,
        PressureDeviationL,
        PressureDeviationH,
        DesiredPressureLimitH,
        DesiredPressureLimitL,

        /// <summary>
        /// This block runs up to 121 at ServoOverrunTimeMax.
        /// </summary>
        PressingCompleted = 96,
        CommDataEv,
        DebugDataEv,
        ConfigFlags,
        DeviceType1,
        DeviceType2,
        DeviceExtName1,
        DeviceExtName2,
        DeviceExtNumber,
        CorrelationFactor1,
        CorrelationFactor2,
        CorrelationFactor3,
        ForceDeviation,
        PistonDiameter,
        DeviceExtName11,
        DeviceExtName12,
        DeviceExtName13,
        DeviceExtName14,
        DeviceExtNumber1,
        DeviceExtNumber2,
        DeviceExtNumber3,
        DeviceExtNumber4,
        DeviceOverrunTime,
        DesiredCurrentRef,
        DesiredValueSlope,
        ServoOverrunTimeMax,

        Poti_1 = 128,
        Poti_2,
        StartSwitch,


        SystemReset = 170,
        FirmwareUpdate,
        
        START_Control = 240,
        SERVO_Control,
        VALVE_Test,
        SL_HOLD_VALUE,
        LED_Light,
        BuzzerControl,
        /// <summary>
        /// BuzzerControl is 245, so 246 to 249 go unused; LED4_Control ends at 254.
        /// </summary>
        Debug_Control = 250,
        LED1_Control,
        LED2_Control,
        LED3_Control,
        LED4_Control
    }
}
