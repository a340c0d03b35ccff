/*
 * Sets up the application's main window for a USB HID device: it holds the display texts, bit
 * masks, parameter structs and queues used across the form, and the constructor prepares them in a
 * fixed order. The constructor first creates the designer controls. It then fills the
 * parameter-name table, sets the Calculations and Functions helpers and the default device values,
 * and wires the USB port events before the Communication object is built on that port. After that
 * it picks a UI language from the current culture and starts a background sweep of the two gauges.
 * Last, it loads optional images from the startup folder and resizes the window if needed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using UsbLibrary;
using System.Diagnostics;
using CompactPumpe.Properties;
using System.Security.Cryptography;
using System.Globalization;
using System.Xml.XPath;
using System.Security.Principal;
using System.Threading;
using AquaControls;
using ZedGraph;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        #region Variablen

        /// <summary>
        /// Texts are instance fields, not constants, so the English values here are only what the
        /// form starts with.
        /// </summary>
        string ProtocolName = "Protocol of Pressing or Cutting Process";
        string ProtocolStatusInformation = "Status information:";
        string ProtocolNameX1 = "Process-Protocol";
        string ProcessData = "Process data";

        string warningNoProgrammingDeviceFound = "No device found.";
        string warningNoProgrammingDeviceFoundDesc = "Please connect your device and restart it with the trigger pressed to enter Programming mode.";

        string hintStartingFirmwareUpdate = "Starting Firmware Update";
        string hintSuccessFirmwareUpdate = "Firmware update successful.";
        string hintErrorFirmwareUpdate = "Updating Failed, Error:";
        string hintProgrammingFirmwareUpdate = "Firmware Update (Programming Device):";
        string hintErasingFirmwareUpdate = "Firmware Update: (Erasing Device)";

        string warningWrongSerial = "Please enter a numeric value only.";
        string hintFoundDevice = "Device found. Loading Data...";
        string hintLostDevice = "Device disconnected.";
        string hintWriteSuccess = "Write success.";
        string hintReadSuccess = "Read success.";
        string hintReadData = "Read data ...";
        string hintStoreData = "Store data ...";

        /// <summary>
        /// Error names fall into three groups by prefix: system, battery ("Akku") and hardware
        /// errors.
        /// </summary>
        string SystemErrControl_time_overrun = "Contol time overrun";
        string SystemErrPressure_error = "Pressure error";
        string SystemErrPressure_warn = "Pressure warning";
        string AkkuErrAkku_siganl_error = "Akku signal error";
        string AkkuErrVoltage_underrun = "Voltage underrun";
        string HardwareErrADC_Error = "ADC-Error";
        string HardwareErrConnection_loss = "Connection loss";
        string HardwareErrCurrent_overrun = "Current overrunn";
        string HardwareErrMain_supply_transistor = "Main-Supply transistor";
        string HardwareErrOverheat = "Overheat";
        string HardwareErrPower_stage_error = "Power stage error";
        string HardwareErrPressure_sensor_error = "Pressure sensor error";
        string HardwareErrValveControl = "Valve control";

        //Tab2
        public string HintSaveParameter = "Save tool parameter";
        public string HintNoValidDeviceParameter = "No valid device parameter";
        public List<DateTime> OperatingDates = new List<DateTime>();
        /// <summary>
        /// Each array has 32 slots. The constructor fills every slot of OpDateList with an empty
        /// DateItem, so none is null, while OpDateList1 keeps null entries.
        /// </summary>
        public Pabo.Calendar.DateItem[] OpDateList = new Pabo.Calendar.DateItem[32];
        public Pabo.Calendar.DateItem[] OpDateList1 = new Pabo.Calendar.DateItem[32];
        List<CommandSet> RequestQueue = new List<CommandSet>();
        List<WriteValue> WriteQueue = new List<WriteValue>();

        /// <summary>
        /// Each mask is one bit of a 16-bit word, so masks can be OR'd together and tested with
        /// AND. For example, SensorlessControl | BuzzerEnable is 0x0081. Bits 8 to 11 have no name
        /// here.
        /// </summary>
        public ushort SensorlessControl = (ushort)(1 << 0);
        public ushort ForceData = (ushort)(1 << 1);
        public ushort CuttDetection = (ushort)(1 << 2);
        public ushort ExtendedCurveLog = (ushort)(1 << 3);
        public ushort CurrentProcessData = (ushort)(1 << 4);
        public ushort SolenoidControl = (ushort)(1 << 5);
        public ushort AutoPress = (ushort)(1 << 6);
        public ushort BuzzerEnable = (ushort)(1 << 7);

        /// <summary>
        /// Bits 12 to 14 give 0x1000, 0x2000 and 0x4000.
        /// </summary>
        public ushort Akku14V4 = (ushort)(1 << 12);
        public ushort PCB_Test = (ushort)(1 << 13);
        public ushort OvenTest = (ushort)(1 << 14);

        /// <summary>
        /// Bit 15 is 0x8000, which is still in ushort range, so the cast keeps the value unchanged.
        /// </summary>
        public ushort InitFlag = (ushort)(1 << 15);
        //-------------------------------------

        public ushort SCOPE_START = (ushort)(1 << 0);

        /// <summary>
        /// These masks are uint, the same width as TestParameters.CommFlags, so they can be tested
        /// against it without a cast.
        /// </summary>
        public uint CounterUpdateFlag = (uint)(1 << 0);
        public uint MaxValueUpdateFlag = (uint)(1 << 1);
        public uint TransferCompleteFlag = (uint)(1 << 2);

        //-------------------------------------

        public ushort DeviceInit_Start = (ushort)(1 << 0);
        /// <summary>
        /// Each init step has its own bit (0 to 4, with Done on bit 12), so several steps can be
        /// marked at once in one ushort.
        /// </summary>
        public ushort DeviceInit_Parameter = (ushort)(1 << 1);
        public ushort DeviceInit_ParameterDone = (ushort)(1 << 2);
        public ushort DeviceInit_Curve = (ushort)(1 << 3);
        public ushort DeviceInit_CurveDone = (ushort)(1 << 4);
        public ushort DeviceInit_Done = (ushort)(1 << 12);

        //-------------------------------------
        public string[,] PrmList = new string[2, 24];

        /// <summary>
        /// DeviceParameter is a struct, so assigning it to another variable copies every field, and
        /// edits to that copy do not change the original.
        /// </summary>
        public struct DeviceParameter
        {
            public string DeviceExtName;
            public string DeviceExtName1;
            public string DeviceExtNumber1;
            public int ConfigFlags;
            public string DeviceType;
            public string PCB_ID;
            public uint OperatingHours;
            public uint DeviceExtNumber;
            public double CorrelationFactor1;
            public ushort DesiredPressure;
            public ushort PistonDiameter;       // 0,1 mm
            public ushort HoldTime;
            public ushort DeviceOverrunTime;
            public ushort DesiredCurrentRef;
            public ushort DesiredValueSlope;
            public ushort ServoOverrunTime;
            public ushort ServoOverrunTimeMax;
            public ushort DesiredPressureLimitH;
            public ushort DesiredPressureLimitL;
            public ushort ForceDeviation;
        }

        /// <summary>
        /// TestParameters is also a value type, so the same copying rule holds as for
        /// DeviceParameter.
        /// </summary>
        public struct TestParameters
        {
            public ushort FirmwareVersionNumber;
            public string Language;
            public uint OperatingCounter;
            public uint CommFlags;
            public ushort ConfigFlags;
            public int MotorCurrent;
            public int MotorVoltage;
            public int MotorRev;
            public uint ServoCurrent;
            public uint ServoCurrentMax;
            public uint Poti_1;
            public uint Poti_2;
            public int BoardTemperature;
        }

        /// <summary>
        /// Both dates start as the moment the form is created.
        /// </summary>
        private DateTime SystemDate = DateTime.Now;
        private DateTime ServiceDate = DateTime.Now;
        private byte[] packetPressung = new byte[256];

        /// <summary>
        /// Month and year are taken once, at construction, and nothing here updates them.
        /// </summary>
        int currentMonth = DateTime.Now.Month;
        int currentYear = DateTime.Now.Year;
        DateTime selected = DateTime.MinValue;

        private List<int> repCurveIds = new List<int>();
        private List<DataCurve> repCurves = new List<DataCurve>();
        string firmwareVendor = "";
        string firmwareVersion = "";
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because every later step reads or sets designer
        /// controls.
        /// </summary>
        public Form1()
        {
            int i;
            InitializeComponent();
            this.OpDateList.Initialize();
            // Filling all 32 slots keeps later code from hitting null entries in OpDateList.
            for (i = 0; i < 32; i++)
            {
                OpDateList[i] = new Pabo.Calendar.DateItem();
            }
            // Each index maps to a control name. For example, index 7 is
            // "PRM_numCorrelationFactor" and index 23 is "numServiceLimit".
            PrmList[0, 0] = "numPressure";
            PrmList[0, 1] = "numPressureCusMin";
            PrmList[0, 2] = "numPressureCusMax";
            PrmList[0, 3] = "numPressureLimitL";
            PrmList[0, 4] = "numPressureLimitH";
            PrmList[0, 5] = "numDeriveLow";
            PrmList[0, 6] = "numDeriveHigh";
            PrmList[0, 7] = "PRM_numCorrelationFactor";
            PrmList[0, 8] = "PRM_numClampingTolerance";
            PrmList[0, 9] = "Tab3_numDesiredCurrentReference";
            PrmList[0, 10] = "Tab3_numDesiredValueSlope";
            PrmList[0, 11] = "Tab3_numPistonDiameter";
            PrmList[0, 12] = "numMaxOperatingTime";
            PrmList[0, 13] = "numPowerOffTime";
            PrmList[0, 14] = "numServoOverrunTimeMax";
            PrmList[0, 15] = "numServoOverrunTime";
            PrmList[0, 16] = "Tab3_numHoldTime";
            PrmList[0, 17] = "Tab3_numDeviceOverrunTime";
            PrmList[0, 18] = "numWarningVoltage";
            PrmList[0, 19] = "numLimitVoltage";
            PrmList[0, 20] = "numCurrent_Limit";
            PrmList[0, 21] = "numTemperatureLimitMin"; PrmList[0, 22] = "numTemperatureLimitMax"; PrmList[0, 23] = "numServiceLimit";

            // Both helpers get this form, so they can reach its fields and controls.
            calc = new Calculations(this);
            func = new Functions(this);


            // The client width is read before any resize and reused below for the window size and
            // the status label width.
            int width = this.ClientSize.Width;
            DP.DeviceExtName = "";
            // DP starts with an empty name, INIT_STRING for the second name and number, and no
            // config flags.
            DP.DeviceExtName1 = INIT_STRING;
            DP.DeviceExtNumber1 = INIT_STRING;
            DP.ConfigFlags = 0;
            // Polling starts with timerPolling2 on, timerPolling off and DataPolling false.
            TP.FirmwareVersionNumber = 0; DataPolling = false; timerPolling2.Enabled = true;
            timerPolling.Enabled = false;
            Icon = Resources.Icon_AS1_8;
            pictureBox1.Visible = false;
            textBoxCD.Text = "";

            zedGraphControl1.GraphPane.IsFontsScaled = true;
            zedGraphControl1.GraphPane.Border.IsVisible = false;

            // Handlers are attached and ProductId/VendorId set before the port is used. This lets
            // the "specified device" events refer to the device with those IDs.
            usbHid = new UsbHidPort();
            usbHid.OnDeviceArrived += new EventHandler(usbHid_OnDeviceArrived);
            usbHid.OnDeviceRemoved += new EventHandler(usbHid_OnDeviceRemoved);
            usbHid.OnSpecifiedDeviceArrived += new EventHandler(usbHid_OnSpecifiedDeviceArrived);
            usbHid.OnSpecifiedDeviceRemoved += new EventHandler(usbHid_OnSpecifiedDeviceRemoved);
            usbHid.OnDataRecieved += new DataRecievedEventHandler(usbHid_OnDataRecieved);
            usbHid.ProductId = DevProduct;
            usbHid.VendorId = DevVendor;

            // Communication is built on the same port instance, after the events are wired.
            comm = new Communication(usbHid);


            // A System.Timers.Timer with AutoReset false fires once, 1000 ms after creation. Its
            // handler runs on a thread-pool thread, not the UI thread.
            startup = new System.Timers.Timer();
            startup.Elapsed += new System.Timers.ElapsedEventHandler(startup_Elapsed);
            startup.Interval = 1000;
            startup.AutoReset = false;
            startup.Enabled = true;

            // Report, list, calendar, parameter and service controls start disabled or hidden.
            lblPrintSingle.Enabled = false;
            lblReport.Enabled = false;
            lstPressungen.Enabled = false;
            this.monthCalendar2.Enabled = false;
            numDesiredValue.Visible = false;
            numDesiredValue.Enabled = false;
            ToolInf_lblDesiredValue.Visible = true;
            ToolInf_numServoOverrunTime.Visible = true;
            ToolInf_numServoOverrunTime.Enabled = false;
            ToolInf_lblRunbackTime.Visible = true;
            btnStoreDesiredValue.Visible = true;
            chckRLZ.Visible = false;
            this.ToolInf_lblDevName.Visible = false;
            this.ToolInf_txtDeviceExtNumber1.Visible = false;

            btnParameter.Active = false;
            btnParameter.Enabled = false;
            btnParameter.Visible = false;
            btnService.Active = false;
            btnService.Enabled = false;
            btnService.Visible = false;
            BarToolStripMenuItem.Checked = false;
            PsiToolStripMenuItem.Checked = false;
            ForceToolStripMenuItem.Checked = false;
            // Celsius is the default: the degree item is checked, DEG_MODE is true, and only the
            // Celsius temperature label is visible.
            DegToolStripMenuItem.Checked = true;
            FarToolStripMenuItem.Checked = false;
            lblChipTemperature2.Visible = true;
            lblChipTemperatureFar.Visible = false;
            DEG_MODE = true;

            // The culture name must match exactly, so a culture such as "de-AT" falls through to
            // English. "zh-CN" maps to the code "cn", not "zh".
            Console.WriteLine("## Spracheinstellung: {0}.", CultureInfo.CurrentUICulture.Name);
            if (CultureInfo.CurrentUICulture.Name == "de-DE")
            {
                SetLanguage("de", this.monthCalendar2);
                TP.Language = "de";
            }
            else if (CultureInfo.CurrentUICulture.Name == "en-GB")
            {
                SetLanguage("en", this.monthCalendar2);
                TP.Language = "en";
            }
            else if (CultureInfo.CurrentUICulture.Name == "fr-FR")
            {
                SetLanguage("fr", this.monthCalendar2);
                TP.Language = "fr";
            }
            else if (CultureInfo.CurrentUICulture.Name == "it-IT")
            {
                SetLanguage("it", this.monthCalendar2);
                TP.Language = "it";
            }
            else if (CultureInfo.CurrentUICulture.Name == "sv-SE")
            {
                SetLanguage("sv", this.monthCalendar2);
                TP.Language = "sv";
            }
            else if (CultureInfo.CurrentUICulture.Name == "es-ES")
            {
                SetLanguage("es", this.monthCalendar2);
                TP.Language = "es";
            }
            else if (CultureInfo.CurrentUICulture.Name == "nl-NL")
            {
                SetLanguage("nl", this.monthCalendar2);
                TP.Language = "nl";
            }
            else if (CultureInfo.CurrentUICulture.Name == "ru-RU")
            {
                SetLanguage("ru", this.monthCalendar2);
                TP.Language = "ru";
            }
            else if (CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                SetLanguage("cn", this.monthCalendar2);
                TP.Language = "cn";
            }
            else if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                SetLanguage("ja", this.monthCalendar2);
                TP.Language = "ja";
            }
            else
            {
                SetLanguage("en", this.monthCalendar2);
                TP.Language = "en";
            }
            tabControl1.SelectedTab = this.tabPage1;
            // The gauges are animated on a worker thread. Each gauge goes up in 20 steps of
            // MaxValue/20, then back down. With MaxValue 100, the step is 5: values go 5 to 100 at
            // 25 ms each, then 95 down to 0. The downward waits grow from 27 to 65 ms, for 920 ms
            // in all.
            ThreadStart ts = new ThreadStart(delegate()
            {
                Thread.Sleep(200);
                float div1 = gaugeTemp.MaxValue / 20;
                float div2 = gaugeVoltage.MaxValue / 20;
                SetVal setval = new SetVal(SetValue);
                try
                {
                    for (int x = 1; x <= 20; x++)
                    {
                        // Invoke runs SetValue on the UI thread, because the gauge properties must
                        // not be set from this worker thread.
                        gaugeTemp.Invoke(setval, gaugeTemp, gaugeVoltage, div1 * x, div2 * x);
                        Thread.Sleep(25);
                    }
                    Thread.Sleep(100);
                    for (int x = 1; x <= 20; x++)
                    {
                        gaugeTemp.Invoke(setval, gaugeTemp, gaugeVoltage, gaugeTemp.MaxValue - (div1 * x), gaugeVoltage.MaxValue - (div2 * x));
                        Thread.Sleep(25 + x * 2);
                    }
                }
                catch { }
                try
                {
                    // The final zero is set in its own try, so the gauges end at 0 even if the
                    // sweep was cut short.
                    gaugeTemp.Invoke(setval, gaugeTemp, gaugeVoltage, 0f, 0f);
                }
                catch { }
            });
            Thread th = new Thread(ts);
            // As a background thread, it does not keep the process alive after the form closes.
            th.IsBackground = true;
            th.Start();

            // Image.FromStream needs its stream open for the image's lifetime. Copying into a new
            // Bitmap detaches the image, so the stream can be closed right after.
            if (File.Exists(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Logo.png")))
            {
                Stream reader = File.OpenRead(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Logo.png"));
                using (Image image = Image.FromStream(reader))
                    pictureBox1.Image = new Bitmap(image);
                reader.Close();
                reader.Dispose();
            }
            if (File.Exists(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DeviceImage.png")))
            {
                Stream reader = File.OpenRead(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DeviceImage.png"));
                using (Image image = Image.FromStream(reader))
                    pictureBox2.Image = new Bitmap(image);
                reader.Close();
                reader.Dispose();
            }

            // Both picture boxes are shown even when the image files are missing; they are then
            // simply empty.
            pictureBox1.Visible = true;
            pictureBox2.Visible = true;

            // If the panel's bottom edge lies within 20 px of the client area's bottom, the window
            // height is set to that edge plus 60. For example, a panel ending at 600 gives a
            // height of 660.
            if (this.ClientSize.Height - 20 < pnlToolInfo.Location.Y + pnlToolInfo.Height)
            {
                this.Size = new Size(width, pnlToolInfo.Location.Y + pnlToolInfo.Height + 60);
                this.Refresh();
                this.Invalidate();
            }
            this.txtIndicator.Image = Resources.point_rt;
            this.txtIndicator.Visible = true;
            // The status label takes the client width minus the progress bar and a 40 px margin.
            this.lblStatus.Width = width - this.progressBar.Width - 40;


        }

        /// <summary>
        /// Elapsed handler for the one-shot startup timer; it runs on a thread-pool thread and does
        /// nothing.
        /// </summary>
        private void startup_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// SetValue is the target of the SetVal delegate and sets both gauges in one UI-thread
        /// call.
        /// </summary>
        private void SetValue(AquaGauge ctrl, AquaGauge ctrl2, float val, float val2)
        {
            ctrl.Value = val;
            ctrl2.Value = val2;
        }
        public void ShowTabs()
        {
        }
        public void HideTabs()
        {
        }
    }
}
