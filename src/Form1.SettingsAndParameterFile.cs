/*
 * Handles the settings side of the main window: switching the UI language, unlocking producer and
 * service modes, choosing pressure and temperature units, and exchanging parameter sets with the
 * device and with XML backup files. Most values sent to the device are queued in WriteQueue and
 * sent by StartWriteQueue, while date, time and a numeric serial number go straight out through
 * comm.SendFrame. Several handlers busy-wait with Application.DoEvents until WriteQueue or
 * RequestQueue is empty, so a read-back or a file export runs only after the queued exchange has
 * drained. The static mode flags set by TabEnable, and DataPolling, are shared with the rest of
 * the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;
using System.IO.Ports;
using Microsoft.VisualBasic.PowerPacks;
using Microsoft.Win32;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Used for frames that bypass the write queue: date, time and the numeric serial number
        /// are sent through it directly.
        /// </summary>
        private Communication comm;
        private Form4 EditServicePassword;

        /// <summary>
        /// Reset to 0 together with deviceOnline when the application is closed from the menu.
        /// </summary>
        public ushort DeviceInit = 0;
        /// <summary>
        /// Snapshot of WriteQueue.Count taken just before every StartWriteQueue call, so it holds
        /// the size of the batch as it was when sending began.
        /// </summary>
        private int initialQueueCount = 0;
        public static Form1.DeviceParameter DP;
        public static Form1.TestParameters TP;
        /// <summary>
        /// Gates most UI updates here: without a connection the date texts are not re-formatted,
        /// gauge values are not refreshed and the read and save buttons stay disabled.
        /// </summary>
        public bool deviceOnline = false;
        public static string DeviceExtName1;


        public static string ParameterVersion;
        public static bool PRODUCER_MODE;

        public static bool SERVICE_MODE;
        public static bool EXTENDED_SERVICE;
        public static bool DEG_MODE;
        /// <summary>
        /// Compared with DP.DeviceExtName1 and DP.DeviceExtNumber1 to choose which write path
        /// WriteClampingParameterData takes for the supplier name and the number.
        /// </summary>
        public static string INIT_STRING;
        /// <summary>
        /// Cleared before the service password dialog opens and before a parameter backup. Nothing
        /// in these handlers sets it back to true.
        /// </summary>
        public static bool DataPolling = false;

        /// <summary>
        /// Stamped with the current time whenever producer mode (1) or service mode (2) is unlocked
        /// in TabEnable.
        /// </summary>
        private DateTime ParameterEnableTime = new DateTime();
        /// <summary>
        /// The correlation factor is sent as an integer scaled by this value, for example 1.25
        /// becomes 1250 in WriteClampingParameterData.
        /// </summary>
        public static double CORR_FACTOR_MULTIPLIER = 1000;
        public static double CORR_FACTOR_MIN = 0.5;
        public static double CORR_FACTOR_MAX = 2.0;
        /// <summary>
        /// Three seconds expressed in ticks: 3 × 10,000,000 = 30,000,000, because
        /// TimeSpan.TicksPerSecond is 10^7.
        /// </summary>
        public static long EDIT_DELAY_TIME = 3 * TimeSpan.TicksPerSecond;
        public static uint TimeStamp = 0;
        public static uint TimeScale = 50;        // ms
        public static bool CalDataRequest = false;
        public static int CalDataRequestCount = 0;
        public static int CalDataRequestInitCount = 0;

        /// <summary>
        /// Bit set built from the flags below. The flags are combined with | and tested with &amp;.
        /// </summary>
        public static uint ControlFlags = 0;
        /// <summary>
        /// The six flags are distinct single bits with the values 1, 2, 4, 8, 16 and 32, so any
        /// combination of them fits in ControlFlags without clashing.
        /// </summary>
        public const uint SERVO_CONTROL = 1 << 0;
        public const uint START_CONTROL = 1 << 1;
        public const uint START_FLAG = 1 << 2;
        public const uint STOP = 1 << 3;
        public const uint START = 1 << 4;
        public const uint PRESS_COMPLETE_FLAG = 1 << 5;

        public delegate void ProgressCallback(int percent);
        /// <summary>
        /// The new modifier hides the Update method that Form inherits from Control. Inside Form1,
        /// the name Update refers to this delegate type.
        /// </summary>
        public new delegate void Update(int percent, bool NewStatus, bool success);
        public delegate void SetVal(AquaControls.AquaGauge ctrl, AquaControls.AquaGauge ctrl2, float val, float val2);
        public delegate void OnDataRecieved(object sender, UsbLibrary.DataRecievedEventArgs args);

        private Functions func;
        private Form2 printDialog;
        private System.Windows.Forms.PrintDialog printerDialog;
        private System.Windows.Forms.PrintPreviewDialog previewDialog;
        private System.Timers.Timer startup;
        private UsbLibrary.UsbHidPort usbHid;
        private StyleButton lastbutton;
        private int DevVendor = 0x04D8;
        private int DevProduct = 0x003F;

        private bool CSV_Export = false;
        private bool CalMonthRefresh = false;
        private bool SYDAZO_CP10 = false;
        private bool SYDAZO_CP20 = false;
        private bool SYDAZO_CC20 = false;
        private bool akkuWarn = false;
        private bool serviceWarn = false;
        private bool getNewestCurve = false;
        private bool reload = false;
        private bool repCurvesFinished = false;
        private int InitSteps = 0;
        private int PollingCounter = 0;
        private int PollingCounter2 = 0;
        private int RequestCounter = 0;
        private int StoreButtonEnableTime = 0;
        private int currentRecvRepCurve = 0;
        private int data_step1 = 0;
        private int data_step2 = 0;
        private int data_step_count1 = 0;
        private int packetPressungCounter = 0;
        private int pagenumber = 0;
        private int pollingInterval1 = 0;
        private int pollingInterval2 = 0;
        private int saveNextCurve = 0;
        private int tickCounter = 0;
        private int DayCycleCount = 0;
        private int DayCycleNumber = 0;
        private int DES_CLAMPING_FORCE = 0;

        private string DeviceType1;
        private string DeviceType2;
        private string DeviceExtName2;
        private string DeviceExtNameTxt11;
        private string DeviceExtNameTxt12;
        private string DeviceExtNameTxt13;
        private string DeviceExtNameTxt14;
        private string DeviceExtNumberTxt1;
        private string DeviceExtNumberTxt2;
        private string DeviceExtNumberTxt3;
        private string DeviceExtNumberTxt4;

        private SystemErrors systemErr;
        private AkkuErrors akkuErr;
        private HardwareErrors hardwErr;

        // Eingabesperre: Start der letzten Eingabe und verbleibende Ticks
        private DateTime TimerStart_DesiredValue;
        private DateTime TimerStart_Service_txtOperatingTime;
        private DateTime TimerStart_Service_txtOperatingCounter;
        private DateTime TimerStart_Service_txtServiceCounter;
        private DateTime TimerStart_Tab3_numDesiredCurrentReference;
        private long Timer_DesiredValue = 0;
        private long Timer_Service_txtOperatingTime = 0;
        private long Timer_Service_txtOperatingCounter = 0;
        private long Timer_Service_txtServiceCounter = 0;
        private long Timer_Tab3_numDesiredCurrentReference = 0;

        public void SetLanguage(string lang, Pabo.Calendar.MonthCalendar cal)
        {
            DateTime dtGuarantee;
            Font fcalFont;
            DateTime dtCalibDate;
            if (this.txtGuarantee.Text != "")
            {
                // Convert.ToDateTime parses with the current culture, so the dates are read before
                // the language switch below can change how they are displayed. Text that cannot be
                // parsed throws FormatException out of this method.
                dtGuarantee = Convert.ToDateTime(this.txtGuarantee.Text);
            }
            else
            {
                // An empty field falls back to a fixed placeholder date. Only the parse depends on
                // it, because the field is re-formatted further down only when it was not empty.
                dtGuarantee = Convert.ToDateTime("01.01.2000");
            }
            if (this.txtCurveDate.Text != "")
            {
                dtCalibDate = Convert.ToDateTime(this.txtCurveDate.Text);
            }
            else
            {
                dtCalibDate = Convert.ToDateTime("01.01.2000");
            }


            // Each branch does the same five steps: apply SelectLanguage, store the code in
            // TP.Language and the user settings, save the settings, swap the flag image, and set
            // the calendar culture and weekday font. Any unknown code falls through to the final
            // else and is treated as "en".
            if (lang == "en")
            {
                //change all tooltips
                SelectLanguage("en");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "en";
                // Saving immediately makes the choice persist even if the application later ends
                // without a normal shutdown.
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.us_gb;

                cal.Culture = new System.Globalization.CultureInfo("en-GB");
                fcalFont = cal.Weekdays.Font;
                // Weekday names are drawn at a fixed 6 pt. Only French (5.8 pt) and German (the
                // form's default font size) differ.
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "fr")
            {
                //change all tooltips
                SelectLanguage("fr");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "fr";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.fr_1;

                cal.Culture = new System.Globalization.CultureInfo("fr-FR");
                fcalFont = cal.Weekdays.Font;
                // French weekday abbreviations get a slightly smaller size than the usual 6 pt, as
                // the trailing remark notes.
                cal.Weekdays.Font = new Font(fcalFont.Name, 5.8f);//5.8 < 6 
            }
            else if (lang == "it")
            {
                //change all tooltips
                SelectLanguage("it");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "it";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.it_1;

                cal.Culture = new System.Globalization.CultureInfo("it-IT");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "de")
            {
                //change all tooltips
                SelectLanguage("de");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "de";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.de_1;

                cal.Culture = new System.Globalization.CultureInfo("de-DE");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, Form1.DefaultFont.Size);
            }
            else if (lang == "sv")
            {
                //change all tooltips
                SelectLanguage("sv");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "sv";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.se;

                cal.Culture = new System.Globalization.CultureInfo("sv-SE");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "es")
            {
                //change all tooltips
                SelectLanguage("es");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "es";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.es;

                cal.Culture = new System.Globalization.CultureInfo("es-ES");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "nl")
            {
                //change all tooltips
                SelectLanguage("nl");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "nl";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.nl;

                cal.Culture = new System.Globalization.CultureInfo("nl-NL");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "ru")
            {
                //change all tooltips
                SelectLanguage("ru");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "ru";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.ru;

                cal.Culture = new System.Globalization.CultureInfo("ru-RU");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "cn")
            {
                //change all tooltips
                SelectLanguage("cn");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "cn";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.cn;

                // The code "cn" is mapped to the .NET culture name zh-CN. Every other branch uses
                // a culture that starts with its own two-letter code.
                cal.Culture = new System.Globalization.CultureInfo("zh-CN");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else if (lang == "ja")
            {
                //change all tooltips
                SelectLanguage("ja");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "ja";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.ja;

                cal.Culture = new System.Globalization.CultureInfo("ja-JP");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            else
            {
                //change all tooltips
                SelectLanguage("en");
                //save language to t
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "en";
                CompactPumpe.Properties.Settings.Default.Save();
                //change flag
                this.selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.us_gb;

                cal.Culture = new System.Globalization.CultureInfo("en-GB");
                fcalFont = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(fcalFont.Name, 6);
            }
            // Runs only when a device is connected, because only then do the two fields hold
            // device data that needs re-formatting.
            if (deviceOnline)
            {
                if (this.txtGuarantee.Text != "")
                {
                    // ToShortDateString follows the thread's current culture, not cal.Culture. The
                    // field is rewritten only if it was non-empty before, so the 2000 placeholder
                    // never appears here.
                    this.txtGuarantee.Text = dtGuarantee.ToShortDateString();
                }
                if (this.txtCurveDate.Text != "")
                {
                    this.txtCurveDate.Text = dtCalibDate.ToShortDateString() + " " + dtCalibDate.ToLongTimeString();
                }

                // Refreshes the unit labels of the curve display once the language has changed.
                SetCurveUnitTexts();
            }

        }

        private void Tab3_chkValveAdjust_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void numMaxOperatingTime_Leave(object sender, EventArgs e)
        {

        }

        // Reads all parameter (EEMEM) from device
        private void btnReadVal_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled so a second read or a write cannot be started while this
            // request runs.
            btnReadVal.Enabled = false;
            btnSaveVal.Enabled = false;
            RequestParameterData();
        }

        // Writes all parameter (EEMEM) to device
        private void btnSaveVal_Click(object sender, EventArgs e)
        {
            this.btnReadVal.Enabled = false;
            this.btnSaveVal.Enabled = false;
            // Queues every parameter, then pumps window messages until the queue is empty and
            // reads all values back, so the fields show what the device actually stored.
            WriteParameterData();
            while (WriteQueue.Count != 0)
            {
                // DoEvents lets pending messages, such as timer ticks, run while this loop waits,
                // and it keeps the window responsive.
                Application.DoEvents();
            }
            RequestParameterData();
        }

        private void btnSaveValFile_Click(object sender, EventArgs e)
        {
            this.WriteParameterXML();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Polling is stopped before the modal password dialog opens, and this method does not
            // restart it.
            DataPolling = false;
            this.EditServicePassword = new Form4();
            this.EditServicePassword.Owner = this;
            this.EditServicePassword.txtEditServicePassword.PasswordChar = '*';
            // Input is masked and limited to 10 characters.
            this.EditServicePassword.txtEditServicePassword.MaxLength = 10;
            this.EditServicePassword.init();

            if (this.EditServicePassword.ShowDialog(this) == DialogResult.OK)
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                try
                {
                    // The two accepted inputs are built from the current clock. The first uses
                    // "ic" followed by hour plus minute as a plain sum (14:05 gives "ic19") and
                    // unlocks mode 1. The second uses "ic" followed by minute and hour as two
                    // digits each (14:05 gives "ic0514") and unlocks mode 2. The sum has at most
                    // two digits (23 + 59 = 82), while the second form always has four, so the two
                    // can never match the same input.
                    if (this.EditServicePassword.txtEditServicePassword.Text == ("ic" + Convert.ToString(DateTime.Now.Hour + DateTime.Now.Minute)))
                    {
                        EditServicePassword.txtEditServicePassword.Text += "         ";
                        TabEnable(1);
                    }
                    else if (this.EditServicePassword.txtEditServicePassword.Text == ("ic" + DateTime.Now.Minute.ToString("00") + DateTime.Now.Hour.ToString("00")))
                    {
                        EditServicePassword.txtEditServicePassword.Text += "         ";
                        TabEnable(2);
                    }
                    else
                    {
                        // Any other input drops back to mode 0, which hides both protected tabs,
                        // and discards the dialog reference.
                        EditServicePassword.txtEditServicePassword.Text += "         ";
                        TabEnable(0);
                        this.EditServicePassword = null; 
                    }
                }
                catch
                {
                    // Shown only when an exception is raised while checking the input. An ordinary
                    // mismatch is handled silently by the else branch above.
                    MessageBox.Show(this, "Wrong password");
                }
            }
        }
        // Enables selective tabs (Produce/Service)
        private void TabEnable(int modus)
        {
            // Modus values: 1 sets all three mode flags, 2 sets service only, 0 clears everything,
            // and 3 hides the protected tabs but keeps SERVICE_MODE set. Any other value changes
            // nothing in this chain.
            if (modus == 1)
            {
                PRODUCER_MODE = true;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = true;
                // The protected buttons and tabs appear only when a device is connected. Offline,
                // the mode flags are still set, but reading and saving stay disabled.
                if (deviceOnline)
                {
                    btnParameter.Active = true;
                    btnParameter.Enabled = true;
                    btnParameter.Visible = true;
                    btnReadVal.Enabled = true;
                    btnSaveVal.Enabled = true;
                    btnService.Active = true;
                    btnService.Enabled = true;
                    btnService.Visible = true;
                    pnlProducer.Visible = true;
                    // Jumps straight to the unlocked tab so the user lands on the parameter page
                    // after entering the password.
                    tabControl1.SelectedTab = tabParameter;
                }
                else
                {
                    btnReadVal.Enabled = false;
                    btnSaveVal.Enabled = false;
                }
                ParameterEnableTime = DateTime.Now;
            }
            else if (modus == 2)
            {
                PRODUCER_MODE = false;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = false;
                // Service mode hides the parameter button whether or not a device is connected.
                // Only the service controls depend on the connection.
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;
                pnlProducer.Visible = false;
                if (deviceOnline)
                {
                    btnReadVal.Enabled = true;
                    btnSaveVal.Enabled = true;
                    btnService.Active = true;
                    btnService.Enabled = true;
                    btnService.Visible = true;
                    tabControl1.SelectedTab = tabService;
                }
                else
                {
                    btnReadVal.Enabled = false;
                    btnSaveVal.Enabled = false;
                }
                ParameterEnableTime = DateTime.Now;
            }
            else if (modus == 0)
            {
                // disable all tabs
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;
                btnService.Active = false;
                btnService.Enabled = false;
                btnService.Visible = false;
                btnReadVal.Enabled = false;
                btnSaveVal.Enabled = false;
                tabControl1.SelectedTab = tabPage1;
                pnlProducer.Visible = false;
                pnlService2.Visible = false;
                Service_pnlMeasurement.Visible = false;
                PRODUCER_MODE = false;
                SERVICE_MODE = false;
                EXTENDED_SERVICE = false;
            }
            else if (modus == 3)
            {
                // Same control states as modus 0, but SERVICE_MODE stays true afterwards.
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;
                btnService.Active = false;
                btnService.Enabled = false;
                btnService.Visible = false;
                btnReadVal.Enabled = false;
                btnSaveVal.Enabled = false;
                tabControl1.SelectedTab = tabPage1;
                pnlProducer.Visible = false;
                pnlService2.Visible = false;
                Service_pnlMeasurement.Visible = false;
                PRODUCER_MODE = false;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = false;
            }
            // This block runs for every modus and sets the three panels' visibility last,
            // overriding what the branches above set. pnlProducer follows EXTENDED_SERVICE, so it
            // ends up visible only after modus 1, while pnlService2 and Service_pnlMeasurement
            // always end up visible.
            if (EXTENDED_SERVICE == true)
            {
                pnlProducer.Visible = true;
                pnlService2.Visible = true;
                Service_pnlMeasurement.Visible = true;
            }
            else
            {
                pnlProducer.Visible = false;
                pnlService2.Visible = true;
                Service_pnlMeasurement.Visible = true;
            }
        }

        private void BarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three pressure units behave like a radio group. A checked item clears the other
            // two, and an item that arrives here unchecked is checked again, so one unit always
            // stays selected.
            if (BarToolStripMenuItem.Checked == true)
            {
                BarToolStripMenuItem.Checked = true;
                PsiToolStripMenuItem.Checked = false;
                ForceToolStripMenuItem.Checked = false;
            }
            else
            {
                BarToolStripMenuItem.Checked = true;
            }
        }

        private void PsiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same radio-style handling as BarToolStripMenuItem_Click, with psi as the selected
            // unit.
            if (PsiToolStripMenuItem.Checked == true)
            {
                BarToolStripMenuItem.Checked = false;
                PsiToolStripMenuItem.Checked = true;
                ForceToolStripMenuItem.Checked = false;
            }
            else
            {
                PsiToolStripMenuItem.Checked = true;
            }
        }

        private void ForceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same radio-style handling as BarToolStripMenuItem_Click, with force as the selected
            // unit.
            if (ForceToolStripMenuItem.Checked == true)
            {
                BarToolStripMenuItem.Checked = false;
                PsiToolStripMenuItem.Checked = false;
                ForceToolStripMenuItem.Checked = true;
            }
            else
            {
                ForceToolStripMenuItem.Checked = true;
            }
        }

        private void DegToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DegToolStripMenuItem.Checked == true)
            {
                DegToolStripMenuItem.Checked = true;
                FarToolStripMenuItem.Checked = false;
                lblChipTemperature2.Visible = true;
                lblChipTemperatureFar.Visible = false;
                this.gaugeTemp.DialText = "[°C]";
                // The Celsius dial spans -20 to 100. The range is set before the value is
                // assigned.
                this.gaugeTemp.MinValue = -20;
                this.gaugeTemp.MaxValue = 100;

                if (deviceOnline)
                {
                    gaugeTemp.Value = System.Convert.ToSingle(TP.BoardTemperature);
                }
                // DEG_MODE false means the chip temperature text currently holds Fahrenheit. It is
                // converted only on a real switch, so clicking Celsius twice does not convert
                // twice.
                if (DEG_MODE == false)
                {
                    if (deviceOnline)
                    {
                        // Example: 212 °F becomes (212 − 32) / 1.8 = 100 °C. Text that is not an
                        // integer, including an empty field, makes Convert.ToInt32 throw
                        // FormatException.
                        txtCurveChipTemp.Text = System.Convert.ToString(this.CalcFarDeg(System.Convert.ToInt32(txtCurveChipTemp.Text)));
                    }
                    else
                    {
                        // With no device there is no measured value to convert, so the field is
                        // reset to "0".
                        txtCurveChipTemp.Text = "0";
                    }
                    DEG_MODE = true;
                }
            }
            else
            {
                DegToolStripMenuItem.Checked = true;
            }
        }

        private void FarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FarToolStripMenuItem.Checked == true)
            {
                DegToolStripMenuItem.Checked = false;
                FarToolStripMenuItem.Checked = true;
                lblChipTemperature2.Visible = false;
                lblChipTemperatureFar.Visible = true;

                if (deviceOnline)
                {
                    // The gauge value is converted from Celsius, for example 25 °C gives 77 °F.
                    // Here the value is assigned before the dial range is changed to -10..220
                    // below.
                    gaugeTemp.Value = this.CalcDegFar((int)System.Convert.ToSingle(TP.BoardTemperature));
                }
                // Converts the chip temperature text only when it still holds Celsius. DEG_MODE
                // becomes false even when offline, and then the text is left unchanged.
                if (DEG_MODE == true)
                {
                    if (deviceOnline)
                    {
                        txtCurveChipTemp.Text = System.Convert.ToString(this.CalcDegFar(System.Convert.ToInt32(txtCurveChipTemp.Text)));
                    }
                    DEG_MODE = false;
                }
                this.gaugeTemp.DialText = "[°F]";
                this.gaugeTemp.MinValue = -10;
                this.gaugeTemp.MaxValue = 220;
            }
            else
            {
                FarToolStripMenuItem.Checked = true;
            }
        }

        private int CalcDegFar(int deg)
        {
            // The cast truncates toward zero: 21 °C gives 37.8 + 32 = 69.8, which becomes 69, and
            // -20 °C gives -4.
            return (int)(deg * 1.8 + 32);
        }

        private int CalcFarDeg(int far)
        {
            // Rounds instead of truncating, using Math.Round's default round-half-to-even.
            // Example: 69 °F gives 37 / 1.8 = 20.56, which becomes 21, so a whole Celsius value
            // survives a round trip through CalcDegFar.
            return (int)Math.Round((far - 32) / 1.8);
        }

        private void btnSetDateTime_Click(object sender, EventArgs e)
        {
            byte[] arrTemp = new byte[3];
            DateTime dtTemp;
            // The date goes out as three bytes: year minus 2000, month and day, for example 15
            // March 2024 becomes {24, 3, 15}. A year outside 2000–2255 makes Convert.ToByte throw
            // OverflowException before anything is sent.
            arrTemp[0] = System.Convert.ToByte(this.Tab2_dateTimePicker.Value.Date.Year - 2000);
            arrTemp[1] = System.Convert.ToByte(this.Tab2_dateTimePicker.Value.Date.Month);
            arrTemp[2] = System.Convert.ToByte(this.Tab2_dateTimePicker.Value.Date.Day);
            comm.SendFrame(CommandSet.Date, true, arrTemp);
            // Spaces the date frame and the time frame about 100 ms apart while DoEvents keeps the
            // UI responsive.
            dtTemp = DateTime.Now.AddMilliseconds(100);
            while (DateTime.Now < dtTemp)
            {
                Application.DoEvents();
            }
            try
            {
                // The time is sent as seconds since midnight, for example 13:30:15 gives 48615.
                // Convert.ToInt32 rounds any fractional second. Failures of this second frame are
                // ignored, so the date may already be set even when the time is not.
                comm.SendFrame(CommandSet.Time, true, System.Convert.ToInt32(this.Tab2_dateTimePicker.Value.TimeOfDay.TotalSeconds));
            }
            catch
            { }
        }

        private void btnSetServiceCounter_Click(object sender, EventArgs e)
        {
            // Set new value
            Service_txtServiceCounter.Text = Service_txtServiceCounter.Text;
            // Waits until any running batch has drained, so the service limit is not mixed into
            // another batch and initialQueueCount describes only this write.
            while (this.WriteQueue.Count != 0)
            {
                Application.DoEvents();
            }
            try
            {
                // Non-numeric or out-of-range text is rejected with the serial-number warning
                // before anything is queued.
                WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, Convert.ToInt32(Service_txtServiceCounter.Text), true));
            }
            catch
            {
                MessageBox.Show(this, warningWrongSerial);
                return;
            }
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
        }

        private void btnSetSerialNumber_Click(object sender, EventArgs e)
        {
            int serialNumber = 0;
            char[] arrTemp = new char[6];
            ASCIIEncoding encoding = new ASCIIEncoding();
            // For device types containing "JB", the serial is text that goes into the four
            // extended-name slots. For every other type it is parsed as an integer and sent in a
            // single frame.
            if (DP.DeviceType.Contains("JB"))
            {
                // Padded to 20 characters, as the clamping parameter write does.
                this.Service_txtSerialNumber.Text = this.Service_txtSerialNumber.Text.PadRight(20);
                // The padded text is cut into chunks of 6, 6, 6 and 2 characters, one per slot.
                // Text longer than 20 characters is not shortened by PadRight, and only its first
                // 20 characters are sent.
                this.Service_txtSerialNumber.Text.CopyTo(0, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(arrTemp), true));
                this.Service_txtSerialNumber.Text.CopyTo(6, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(arrTemp), true));
                this.Service_txtSerialNumber.Text.CopyTo(12, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(arrTemp), true));
                this.Service_txtSerialNumber.Text.CopyTo(18, arrTemp, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(arrTemp), true));

                initialQueueCount = WriteQueue.Count;
                StartWriteQueue();
            }
            else
            {
                try
                {
                    serialNumber = System.Convert.ToInt32(this.Service_txtSerialNumber.Text);
                }
                catch
                {
                    MessageBox.Show(this, warningWrongSerial);
                    return;
                }
                // Sent directly rather than queued, so there is no queue wait and
                // initialQueueCount is not updated.
                comm.SendFrame(CommandSet.SerialNumber, true, serialNumber);
            }
        }


        private void btnOpenParameterData_Click(object sender, EventArgs e)
        {
            if (this.xmlOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtParameterFile.Text = this.xmlOpenDialog.FileName;
                // The transfer button is enabled only for a file that exists. Cancelling the
                // dialog leaves both the path and the button unchanged.
                if (this.txtParameterFile.Text != null && File.Exists(this.txtParameterFile.Text))
                {
                    this.Service_btnTransferParam.Enabled = true;
                }
                else
                {
                    this.Service_btnTransferParam.Enabled = false;
                }
            }
        }

        private void btnStoreParameterData_Click(object sender, EventArgs e)
        {

        }

        private void btnParameterBackup_Click(object sender, EventArgs e)
        {
            // Disables both buttons and stops polling so the backup reads a stable parameter set
            // without competing requests.
            Service_btnReadStoreParameter.Enabled = false;
            Service_btnTransferParam.Enabled = false;
            DataPolling = false;
            RequestParameterData();
            // WriteParameterXML first waits for RequestQueue to empty, so the file receives the
            // values just requested rather than stale ones.
            this.WriteParameterXML();
        }
        // Writes parameter data into an xml file
        private void WriteParameterXML()
        {
            string strTemp;
            UInt16 checksum = 0xffff;

            // Blocks, while pumping messages, until all pending reads have been answered.
            while (this.RequestQueue.Count != 0)
            {
                Application.DoEvents();
            }

            if (xmlSaveDialog.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Default is the system's ANSI code page, so the file's byte encoding
                // depends on the machine that writes it. Cancelling the dialog writes nothing.
                XmlTextWriter xml = new XmlTextWriter(xmlSaveDialog.FileName, System.Text.Encoding.Default);
                xml.WriteStartDocument();
                // The layout is flat: a DeviceParameters root holding Parameter elements, each
                // with name and value attributes. The final Service element also carries an
                // enabled attribute.
                xml.WriteStartElement("DeviceParameters");
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "Version:");
                xml.WriteAttributeString("value", ParameterVersion);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtSystemDate");
                xml.WriteAttributeString("value", txtSystemDate.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtSerial");
                xml.WriteAttributeString("value", this.txtSerial.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtFWVersion");
                xml.WriteAttributeString("value", this.txtFWVersion.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "PRM_txtDevName");
                xml.WriteAttributeString("value", PRM_txtDevName.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "DevCharacteristics");
                xml.WriteAttributeString("value", System.Convert.ToString(DP.ConfigFlags));
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "PRM_txtPCBNumber");
                xml.WriteAttributeString("value", this.PRM_txtPCBNumber.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtOperatingCounter");
                xml.WriteAttributeString("value", txtOperatingCounter.Text);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtOperatingTime");
                xml.WriteAttributeString("value", System.Convert.ToString(DP.OperatingHours));
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "txtService");
                xml.WriteAttributeString("value", this.txtService.Text);
                xml.WriteEndElement();

                // Only direct children of pnlSingleParam whose exact type is NumericUpDown are
                // exported, named after the control. Controls nested in inner containers, or
                // subclasses of NumericUpDown, are skipped.
                foreach (Control c in pnlSingleParam.Controls)
                {
                    if (c.GetType() == typeof(NumericUpDown))
                    {
                        xml.WriteStartElement("Parameter");
                        xml.WriteAttributeString("name", c.Name);
                        // A fractional step is written with one decimal, for example 1.25 becomes
                        // "1.3". String.Format uses the current culture, so under German settings
                        // the same value is written as "1,3".
                        if (((NumericUpDown)c).Increment < 1)
                        {
                            strTemp = String.Format("{0:0.0}", ((NumericUpDown)c).Value);
                            xml.WriteAttributeString("value", strTemp);
                        }
                        else
                        {
                            strTemp = ((NumericUpDown)c).Value.ToString();
                            xml.WriteAttributeString("value", strTemp);
                        }

                        // Copies the exported text into the value row of PrmList at the entry
                        // whose name row matches. Only the first 24 entries are searched, and
                        // entries with no matching control keep their previous value.
                        for (int i = 0; i < 24; i++)
                        {
                            if (PrmList[0, i] == c.Name)
                            {
                                PrmList[1, i] = strTemp;
                            }
                        }

                        xml.WriteEndElement();
                    }
                }

                //calculate checksum
                for (int i = 0; i < (PrmList.Length / 2); i++)
                {
                    checksum += Crc16Ccitt(PrmList[1, i], checksum, 0xA001);
                    checksum &= 0xffff;
                }
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "BackupValue");
                // The checksum is written as a decimal string. It covers only the PrmList values,
                // not the header fields or the entries that follow.
                xml.WriteAttributeString("value", checksum.ToString());
                xml.WriteEndElement();

                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "PRM_txtDeviceExtName1");
                xml.WriteAttributeString("value", DP.DeviceExtName1);
                xml.WriteEndElement();

                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "PRM_txtDeviceExtNumber1");
                xml.WriteAttributeString("value", DP.DeviceExtNumber1);
                xml.WriteEndElement();
                xml.WriteStartElement("Parameter");
                xml.WriteAttributeString("name", "Service");
                // The service date is stored as a UTC file-time tick count, and the check box
                // state is stored as "1" or "0".
                xml.WriteAttributeString("value", dtServiceDate.Value.ToFileTimeUtc().ToString());
                xml.WriteAttributeString("enabled", (checkBox1.Checked == true) ? "1" : "0");
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndDocument();
                xml.Flush();
                xml.Close();

            }
        }

        // ------------------------------------------------------------------------------------------
        private UInt16 Crc16Ccitt(string strInput, UInt16 initialValue, UInt16 poly)
        {
            // Encoding.ASCII replaces every non-ASCII character with '?', so such characters do
            // not change the CRC. An empty string returns initialValue unchanged.
            Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strInput);
            UInt16 uiChecksum;
            UInt16 uiTemp;
            UInt16[] arrTable = new UInt16[256]; // crc table
            UInt16 uiInitialValue = initialValue;

            // calculate checksum
            for (int i = 0; i < arrTable.Length; i++)
            {
                uiChecksum = 0;
                uiTemp = (UInt16)(i << 8);
                for (int j = 0; j < 8; j++)
                {
                    if (((uiChecksum ^ uiTemp) & 0x8000) != 0)
                        uiChecksum = (UInt16)((uiChecksum << 1) ^ poly);
                    else
                        uiChecksum <<= 1;
                    uiTemp <<= 1;
                }
                arrTable[i] = uiChecksum;
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                // Processes one byte at a time, most significant byte first: the high byte of the
                // running value XOR the input byte selects the table entry, which is XOR-ed with
                // the running value shifted left by 8. The cast keeps only the low 16 bits.
                uiInitialValue = (UInt16)((uiInitialValue << 8) ^ arrTable[(uiInitialValue >> 8) ^ (0xff & bytes[i])]);
            }
            return uiInitialValue;
        }

        // reads the clamping specific parameter set and adds it to Write Queue
        private void WriteClampingParameterData()
        {
            UInt16 uiTemp;
            char[] arrTemp = new char[6];
            ASCIIEncoding encoding = new ASCIIEncoding();

            // save supplier designation
            if (DP.DeviceExtName1 != INIT_STRING)
            {
                // Any length other than 20 gets 20 spaces appended. That guarantees the 20
                // characters the chunk copies below need, and text longer than 20 is cut at 20.
                // The padding stays in the text box.
                if (this.txtDeviceExtName1.Text.Length != 20)
                {
                    this.txtDeviceExtName1.Text += "                    ";
                }

                this.txtDeviceExtName1.Text.CopyTo(0, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(arrTemp), true));
                this.txtDeviceExtName1.Text.CopyTo(6, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(arrTemp), true));
                this.txtDeviceExtName1.Text.CopyTo(12, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(arrTemp), true));
                this.txtDeviceExtName1.Text.CopyTo(18, arrTemp, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(arrTemp), true));
            }
            DP.CorrelationFactor1 = Convert.ToDouble(this.PRM_numCorrelationFactor.Value);
            // Example: a factor of 1.25 is sent as 1.25 × 1000 = 1250. Convert.ToInt32 rounds any
            // remaining fraction.
            WriteQueue.Add(new WriteValue(CommandSet.CorrelationFactor1, Convert.ToInt32(DP.CorrelationFactor1 * CORR_FACTOR_MULTIPLIER), true));
            uiTemp = 0;
            // The desired pressure is always written as 0 by this method.
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, uiTemp, true));
            WriteQueue.Add(new WriteValue(CommandSet.HoldTime, Convert.ToUInt16(Tab3_numHoldTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DeviceOverrunTime, Convert.ToUInt16(Tab3_numDeviceOverrunTime.Value), true));
            // The extended number is written as one unsigned integer when the device reports
            // INIT_STRING. Otherwise it is written as text, split into the 6, 6, 6 and 2-character
            // slots.
            if (DP.DeviceExtNumber1 == Form1.INIT_STRING)
            {
                try
                {
                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber, Convert.ToUInt32(this.txtDeviceExtNumber1.Text), true));
                }
                catch
                {
                    // Clearing the queue discards everything queued so far, including the entries
                    // added above and anything already waiting, and the method returns before
                    // StartWriteQueue runs.
                    WriteQueue.Clear();
                    MessageBox.Show(this, warningWrongSerial);
                    return;
                }
            }
            else
            {
                if (this.txtDeviceExtNumber1.Text.Length != 20)
                {
                    this.txtDeviceExtNumber1.Text += "                    ";
                }
                txtDeviceExtNumber1.Text.CopyTo(0, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber1, encoding.GetBytes(arrTemp), true));
                txtDeviceExtNumber1.Text.CopyTo(6, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber2, encoding.GetBytes(arrTemp), true));
                txtDeviceExtNumber1.Text.CopyTo(12, arrTemp, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber3, encoding.GetBytes(arrTemp), true));
                txtDeviceExtNumber1.Text.CopyTo(18, arrTemp, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber4, encoding.GetBytes(arrTemp), true));
            }

            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
            // The force deviation request is queued only after the write batch has started, so it
            // follows the new settings.
            this.RequestQueue.Add(CommandSet.ForceDeviation);


        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deviceOnline = false;
            DeviceInit = 0;
            txtIndicator.Visible = false;
            // The polling timer is stopped before Application.Exit so no further poll tick runs
            // while the forms close.
            timerPolling.Enabled = false;
            Application.Exit();
        }

        private int GetTime(string t)
        {
            string[] arrTemp;
            int iTemp;
            // Parses "h:m:s" into seconds, for example "01:02:03" gives 3723. Each part is parsed
            // on its own: a missing or invalid part adds 0, so "5" gives 18000 and "12:xx:30"
            // gives 43230.
            arrTemp = t.Split(':');
            iTemp = 0;
            try
            {
                iTemp += 3600 * Convert.ToInt32(arrTemp[0]);
            }
            catch { }
            try
            {
                iTemp += 60 * Convert.ToInt32(arrTemp[1]);
            }
            catch { }
            try
            {
                iTemp += Convert.ToInt32(arrTemp[2]);
            }
            catch { }
            return iTemp;
        }

        #region UI Designer generated Fields

        private TabControl tabControl1;
        private TextBox txtCurveChipTemp;
        private Label lblChipTemperature2;
        private TextBox txtCurveDate;
        private TabPage tabService;
        private TabPage tabParameter;
        private SaveFileDialog xmlSaveDialog;
        private OpenFileDialog xmlOpenDialog;
        private System.Windows.Forms.Timer timerPolling;
        private ToolStripStatusLabel txtIndicator;
        private TabPage tabPage1;
        private AquaControls.AquaGauge gaugeTemp;
        private TextBox txtFWVersion;
        private TextBox txtSerial;
        private TextBox txtGuarantee;
        private TextBox txtOperatingTime;
        private TextBox txtService;
        private TextBox txtOperatingCounter;
        private TextBox txtSystemDate;
        private ToolStripMenuItem BarToolStripMenuItem;
        private ToolStripMenuItem PsiToolStripMenuItem;
        private ToolStripMenuItem ForceToolStripMenuItem;
        private ToolStripMenuItem DegToolStripMenuItem;
        private ToolStripMenuItem FarToolStripMenuItem;
        private Button btnReadVal;
        private Button btnSaveVal;
        private GroupBox pnlService2;
        private Button Service_btnReadStoreParameter;
        private TextBox txtParameterFile;
        private Button Service_btnTransferParam;
        private GroupBox pnlProducer;
        private TextBox Service_txtSerialNumber;
        private TextBox Service_txtServiceCounter;
        private GroupBox Service_pnlMeasurement;
        private StyleButton btnParameter;
        private StyleButton btnService;
        private TextBox txtDeviceExtName1;
        private TextBox txtDeviceExtNumber1;
        private Label lblChipTemperatureFar;
        private DateTimePicker Tab2_dateTimePicker;
        private ToolStripMenuItem selectLLanguageToolStripMenuItem;
        /// <summary>
        /// Its direct NumericUpDown children are what WriteParameterXML exports by control name and
        /// matches against PrmList.
        /// </summary>
        private GroupBox pnlSingleParam;
        private NumericUpDown PRM_numCorrelationFactor;
        private TextBox PRM_txtDeviceExtName1;
        private TextBox PRM_txtDeviceExtNumber1;
        private TextBox PRM_txtDevName;
        private NumericUpDown Tab3_numDeviceOverrunTime;
        private NumericUpDown Tab3_numHoldTime;
        private CheckBox checkBox1;
        private DateTimePicker dtServiceDate;
        private TextBox PRM_txtPCBNumber;

        #endregion
    }
}
