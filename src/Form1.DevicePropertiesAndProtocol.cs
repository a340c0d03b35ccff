/*
 * Handles part of the main form's work with the connected device. SetDeviceProperties tints the
 * parameter controls by the device type string and the SensorlessControl bit in DP.ConfigFlags, so
 * the user sees which settings apply to that device. The USB HID helper gets the window handle
 * once it exists and sees every window message before the form does. Button handlers send date,
 * time and serial number frames through comm. A firmware update runs on a background thread and
 * reports progress back to the UI thread through UpdateStatus. Printing opens a preview with a
 * swapped print button and draws a one-page protocol; two handlers react to clicks on the
 * calendar.
 */
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.PowerPacks;
using Pabo.Calendar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Schema;
using ZedGraph;
using CompactPumpe;
namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets colours that mark which parameters apply to the connected device: LightGreen marks
        /// a used field and LightGray an unused one. Matching uses substring Contains and the first
        /// matching branch wins, in this order: STILO, JB, then CP10/CP20/CC20. A type string
        /// containing both "JB" and "CP20" therefore gets the JB scheme. Any other type falls to
        /// the reset branch.
        /// </summary>
        public void SetDeviceProperties()
        {
            // Contains is case-sensitive, so both spellings are tested; a type such as "stilo" in
            // all lowercase would not match here.
            if( DP.DeviceType.Contains("STILO") || DP.DeviceType.Contains("Stilo"))
            {
                numWarningVoltage.BackColor = Color.LightGreen;
                numLimitVoltage.BackColor = Color.LightGreen;
                numCurrent_Limit.BackColor = Color.LightGreen;
                numTemperatureLimitMin.BackColor = Color.LightGreen;
                numTemperatureLimitMax.BackColor = Color.LightGreen;
                numServiceLimit.BackColor = Color.LightGreen;
                // The AND with the SensorlessControl mask gives a nonzero result when that bit is
                // set. In sensorless mode the pressure fields are greyed and the current reference
                // and slope fields are marked as used.
                if((DP.ConfigFlags & (UInt16)CompactPumpe.ConfigFlags.SensorlessControl) > 0)
                {
                    numPressure.BackColor = Color.LightGray;
                    numPressureCusMin.BackColor = Color.LightGray;
                    numPressureCusMax.BackColor = Color.LightGray;
                    numPressureLimitL.BackColor = Color.LightGray;
                    numPressureLimitH.BackColor = Color.LightGray;
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGreen;
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGreen;
                }
                else
                {
                    numPressure.BackColor = Color.LightGreen;
                    numPressureCusMin.BackColor = Color.LightGreen;
                    numPressureCusMax.BackColor = Color.LightGreen;
                    numPressureLimitL.BackColor = Color.LightGray;
                    numPressureLimitH.BackColor = Color.LightGray;
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGray;
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGray;
                }
                // The settings from here on do not depend on the sensorless bit.
                numDeriveLow.BackColor = Color.LightGreen;
                numDeriveHigh.BackColor = Color.LightGreen;
                PRM_numCorrelationFactor.BackColor = Color.LightGray;
                PRM_numClampingTolerance.BackColor = Color.LightGray;
                Tab3_numPistonDiameter.BackColor = Color.LightGreen;
                numMaxOperatingTime.BackColor = Color.LightGreen;
                numPowerOffTime.BackColor = Color.LightGreen;
                numServoOverrunTimeMax.BackColor = Color.LightGray;
                numServoOverrunTime.BackColor = Color.LightGreen;
                Tab3_numHoldTime.BackColor = Color.LightGreen;
                Tab3_numDeviceOverrunTime.BackColor = Color.LightGreen;
                Tab3_chkSensorlessControl.BackColor = Color.LightGreen;
                Tab3_chkForceControl.BackColor = Color.LightGray;
                Tab3_chkCuttDetection.BackColor = Color.LightGreen;
                Tab3_chkExtendedCurveLog.BackColor = Color.LightGreen;
                Tab3_chkCurrentProcessData.BackColor = Color.LightGreen;
                Tab3_chkOperatingSensorProcessData.BackColor = Color.LightGreen;
                Tab3_chkSolenoidControl.BackColor = Color.LightGreen;
                Tab3_chkAutoPress.BackColor = Color.LightGray;
                Tab3_chkBuzzerControl.BackColor = Color.LightGray;
                Tab3_chkAkku14V4.BackColor = Color.LightGray;
            }
            else if( DP.DeviceType.Contains("JB"))
            {
                numWarningVoltage.BackColor = Color.LightGreen;
                numLimitVoltage.BackColor = Color.LightGreen;
                numCurrent_Limit.BackColor = Color.LightGreen;
                numTemperatureLimitMin.BackColor = Color.LightGreen;
                numTemperatureLimitMax.BackColor = Color.LightGreen;
                numServiceLimit.BackColor = Color.LightGreen;
                // Unlike the STILO branch, both outcomes keep the current reference and slope
                // fields grey for JB devices; only the pressure set-point fields change with the
                // flag.
                if((DP.ConfigFlags & (UInt16)CompactPumpe.ConfigFlags.SensorlessControl) > 0)
                {
                    numPressure.BackColor = Color.LightGray;
                    numPressureCusMin.BackColor = Color.LightGray;
                    numPressureCusMax.BackColor = Color.LightGray;
                    numPressureLimitL.BackColor = Color.LightGray;
                    numPressureLimitH.BackColor = Color.LightGray;
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGray;
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGray;
                }
                else
                {
                    numPressure.BackColor = Color.LightGreen;
                    numPressureCusMin.BackColor = Color.LightGreen;
                    numPressureCusMax.BackColor = Color.LightGreen;
                    numPressureLimitL.BackColor = Color.LightGray;
                    numPressureLimitH.BackColor = Color.LightGray;
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGray;
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGray;
                }
                numDeriveLow.BackColor = Color.LightGreen;
                numDeriveHigh.BackColor = Color.LightGreen;
                PRM_numCorrelationFactor.BackColor = Color.LightGray;
                PRM_numClampingTolerance.BackColor = Color.LightGray;
                Tab3_numPistonDiameter.BackColor = Color.LightGreen;
                numMaxOperatingTime.BackColor = Color.LightGreen;
                numPowerOffTime.BackColor = Color.LightGreen;
                numServoOverrunTimeMax.BackColor = Color.LightGray;
                numServoOverrunTime.BackColor = Color.LightGreen;
                Tab3_numHoldTime.BackColor = Color.LightGreen;
                Tab3_numDeviceOverrunTime.BackColor = Color.LightGreen;
                Tab3_chkSensorlessControl.BackColor = Color.LightGreen;
                Tab3_chkForceControl.BackColor = Color.LightGray;
                Tab3_chkCuttDetection.BackColor = Color.LightGreen;
                Tab3_chkExtendedCurveLog.BackColor = Color.LightGreen;
                Tab3_chkCurrentProcessData.BackColor = Color.LightGreen;
                Tab3_chkOperatingSensorProcessData.BackColor = Color.LightGreen;
                // These last four checkboxes are where JB differs from STILO: solenoid control is
                // greyed, while auto press, buzzer and the 14.4 V battery option are marked as
                // used.
                Tab3_chkSolenoidControl.BackColor = Color.LightGray;
                Tab3_chkAutoPress.BackColor = Color.LightGreen;
                Tab3_chkBuzzerControl.BackColor = Color.LightGreen;
                Tab3_chkAkku14V4.BackColor = Color.LightGreen;
            }
            else if( DP.DeviceType.Contains("CP10") || DP.DeviceType.Contains("CP20") || DP.DeviceType.Contains("CC20"))
            {
                // This branch does not look at the sensorless bit, so the pressure set-point
                // fields are always marked as used. It is the only branch that marks the
                // correlation factor and clamping tolerance as used, and it greys the drive
                // limits, sensorless control and the extended logging options.
                numWarningVoltage.BackColor = Color.LightGreen;
                numLimitVoltage.BackColor = Color.LightGreen;
                numCurrent_Limit.BackColor = Color.LightGreen;
                numTemperatureLimitMin.BackColor = Color.LightGreen;
                numTemperatureLimitMax.BackColor = Color.LightGreen;
                numServiceLimit.BackColor = Color.LightGreen;
                numPressure.BackColor = Color.LightGreen;
                numPressureCusMin.BackColor = Color.LightGreen;
                numPressureCusMax.BackColor = Color.LightGreen;
                numPressureLimitL.BackColor = Color.LightGray;
                numPressureLimitH.BackColor = Color.LightGray;
                numDeriveLow.BackColor = Color.LightGray;
                numDeriveHigh.BackColor = Color.LightGray;
                PRM_numCorrelationFactor.BackColor = Color.LightGreen;
                PRM_numClampingTolerance.BackColor = Color.LightGreen;
                Tab3_numDesiredCurrentReference.BackColor = Color.LightGray;
                Tab3_numDesiredValueSlope.BackColor = Color.LightGray;
                Tab3_numPistonDiameter.BackColor = Color.LightGreen;
                numMaxOperatingTime.BackColor = Color.LightGreen;
                numPowerOffTime.BackColor = Color.LightGreen;
                numServoOverrunTimeMax.BackColor = Color.LightGray;
                numServoOverrunTime.BackColor = Color.LightGreen;
                Tab3_numHoldTime.BackColor = Color.LightGreen;
                Tab3_numDeviceOverrunTime.BackColor = Color.LightGray;
                Tab3_chkSensorlessControl.BackColor = Color.LightGray;
                Tab3_chkForceControl.BackColor = Color.LightGreen;
                Tab3_chkCuttDetection.BackColor = Color.LightGray;
                Tab3_chkExtendedCurveLog.BackColor = Color.LightGray;
                Tab3_chkCurrentProcessData.BackColor = Color.LightGray;
                Tab3_chkOperatingSensorProcessData.BackColor = Color.LightGreen;
                Tab3_chkSolenoidControl.BackColor = Color.LightGreen;
                Tab3_chkAutoPress.BackColor = Color.LightGray;
                Tab3_chkBuzzerControl.BackColor = Color.LightGray;
                Tab3_chkAkku14V4.BackColor = Color.LightGray;
            }
            else // Invalid device type
            {
                // For an unrecognised type, most fields go back to the default window colour and
                // checkboxes to transparent. The pressure and current-reference group still gets
                // the sensorless-dependent colouring below, and the correlation factor and
                // clamping tolerance stay grey.
                numWarningVoltage.BackColor      = SystemColors.Window;          // 0.1V
                numLimitVoltage.BackColor        = SystemColors.Window;          // 0.1V
                numCurrent_Limit.BackColor       = SystemColors.Window;          // 0.1A
                numTemperatureLimitMin.BackColor = SystemColors.Window;          // Deg C 
                numTemperatureLimitMax.BackColor = SystemColors.Window;          // Deg C
                numServiceLimit.BackColor        = SystemColors.Window;          // m³
                if((DP.ConfigFlags & (UInt16)CompactPumpe.ConfigFlags.SensorlessControl) > 0)
                {
                    numPressure.BackColor                            = Color.LightGray;                                  // bar
                    numPressureCusMin.BackColor                      = Color.LightGray;                                  // bar
                    numPressureCusMax.BackColor                      = Color.LightGray;                                  // bar
                    numPressureLimitL.BackColor                      = Color.LightGray;                                  // bar
                    numPressureLimitH.BackColor                      = Color.LightGray;                                  // bar
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGreen;                                 // A 
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGreen;                                 // Slope
                }
                else
                {
                    numPressure.BackColor                            = Color.LightGreen;                                      // bar
                    numPressureCusMin.BackColor                      = Color.LightGreen;                                      // bar
                    numPressureCusMax.BackColor                      = Color.LightGreen;                                      // bar
                    numPressureLimitL.BackColor                      = Color.LightGray;                                      // bar
                    numPressureLimitH.BackColor                      = Color.LightGray;                                      // bar
                    Tab3_numDesiredCurrentReference.BackColor = Color.LightGray;                                     // A 
                    Tab3_numDesiredValueSlope.BackColor = Color.LightGray;                                     // Slope
                }
                numDeriveLow.BackColor                           = SystemColors.Window;                         // bar/s
                numDeriveHigh.BackColor                          = SystemColors.Window;                         // bar/s
                PRM_numCorrelationFactor.BackColor               = Color.LightGray;                     // Faktor
                PRM_numClampingTolerance.BackColor               = Color.LightGray;                     // %
                Tab3_numPistonDiameter.BackColor                 = SystemColors.Window;                        // mm
                numMaxOperatingTime.BackColor                    = SystemColors.Window;                        // Min.
                numPowerOffTime.BackColor                        = SystemColors.Window;                        // Min.
                numServoOverrunTimeMax.BackColor                 = SystemColors.Window;                         // Sek.
                numServoOverrunTime.BackColor                    = SystemColors.Window;                         // Sek.
                Tab3_numHoldTime.BackColor                       = SystemColors.Window;                        // Sek.
                Tab3_numDeviceOverrunTime.BackColor              = SystemColors.Window;                        // Min.
                Tab3_chkSensorlessControl.BackColor              = Color.Transparent;                        // Ein / Aus
                Tab3_chkForceControl.BackColor                   = Color.Transparent;                        // Ein / Aus
                Tab3_chkCuttDetection.BackColor                  = Color.Transparent;                        // Ein / Aus
                Tab3_chkExtendedCurveLog.BackColor               = Color.Transparent;                        // Ein / Aus
                Tab3_chkCurrentProcessData.BackColor             = Color.Transparent;                        // Ein / Aus
                Tab3_chkOperatingSensorProcessData.BackColor     = Color.Transparent;                        // Ein / Aus
                Tab3_chkSolenoidControl.BackColor                = Color.Transparent;                        // Ein / Aus
                Tab3_chkAutoPress.BackColor                      = Color.Transparent;                        // Ein / Aus
                Tab3_chkBuzzerControl.BackColor                  = Color.Transparent;                        // Ein / Aus
                Tab3_chkAkku14V4.BackColor                       = Color.Transparent;                        // Ein / Aus
            }
        }
        /// <summary>
        /// The handle only exists once the base class has created it, so registration with usbHid
        /// has to come after base.OnHandleCreated. If the form's handle is ever recreated, this
        /// runs again with the new handle.
        /// </summary>
        protected override void OnHandleCreated(  System.EventArgs e)
        {
            base.OnHandleCreated(e);
            usbHid.RegisterHandle(Handle);
        }
        /// <summary>
        /// Every window message goes to usbHid first, so it can pick up device notifications. The
        /// message then still goes through normal form processing.
        /// </summary>
        protected override void WndProc(  ref Message m)
        {
            usbHid.ParseMessages(ref m);
            base.WndProc(ref m);
        }
        private void button1_Click(  object sender,  EventArgs e)
        {
            // The date is sent as three bytes: year minus 2000, month and day. A year of 2030
            // would go out as 30. Convert.ToByte throws OverflowException for a year outside
            // 2000–2255, and this first send is not inside a try block.
            comm.SendFrame(CommandSet.Date, true, new byte[]{System.Convert.ToByte(DateTime.Now.Year-2000),System.Convert.ToByte(DateTime.Now.Month),System.Convert.ToByte(DateTime.Now.Day)});
            // +++ Änderung wegen fehlerhafter Zeit nach Blitzvorgang +++
            {
				// Waits about 100 ms while keeping the UI responsive, so the time frame does not
				// follow the date frame immediately.
				DateTime time = DateTime.Now.AddMilliseconds(100);
				while(time>DateTime.Now){Application.DoEvents();}
				try
				{
					// The time goes out as whole seconds since midnight, read after the wait. For
					// example, 13:30:15 gives 13*3600 + 30*60 + 15 = 48615, and the value always
					// falls in 0–86399. Any exception from this send is swallowed without a
					// message.
					comm.SendFrame(CommandSet.Time, true, System.Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds));
				}
				catch
				{
				}
			}
        }
        private void btnSetSerial_Click(  object sender,  EventArgs e)
        {
            // Convert.ToInt32 throws for empty text, non-numeric text or values outside the int
            // range. In those cases the user sees warningWrongSerial and no frame is sent.
            int serial = 0;
            try
            {
                serial = Convert.ToInt32(Service_txtSerialNumber.Text);
            }
            catch
            {
                MessageBox.Show(this,warningWrongSerial);
                return;
            }
            comm.SendFrame(CommandSet.SerialNumber, true, serial);
        }
        /// <summary>
        /// Shows firmware update progress and must run on the UI thread. NewStatus takes priority
        /// over success, and success over percent. Percent values up to 100 mean erasing. Values
        /// above 100 mean programming, with 100 added. So 45 shows "erasing 45%", and 145 sets the
        /// bar to 45 and shows "programming 45%".
        /// </summary>
        private void UpdateStatus(  int percent,  bool NewStatus,  bool success)
        {
            if( NewStatus)
            {
                lblStatus.Text = hintStartingFirmwareUpdate;
                progressBar.Value = 0;
            }
            else if( success) // already erased and programmed successfully
            {
                lblStatus.Text = hintSuccessFirmwareUpdate;
                progressBar.Value = 0;
            }
            else if( percent > 100) // programmed percentage + 100
            {
                progressBar.Value = percent - 100;
                lblStatus.Text = hintProgrammingFirmwareUpdate + (percent - 100) + "%";
            }
            else // erased percentage
            {
                progressBar.Value = percent;
                lblStatus.Text = hintErasingFirmwareUpdate + percent + "%";
            }
        }
        /// <summary>
        /// Runs on the background thread started by btnFWUpdate_Click; the parameter is the full
        /// firmware file path passed as an object. The callback given to TransmitProgramm passes
        /// each raw progress value (erase 0–100, programming offset by 100) to UpdateStatus.
        /// Control.Invoke is synchronous, so the transfer waits until each UI update has finished.
        /// </summary>
        private void DoUpdate(  object firmwareFile)
        {
            Form1.ProgressCallback cb = new  Form1.ProgressCallback(( int value) =>
                {
                    if( this.InvokeRequired)
                    {
                        this.Invoke(new  Form1.Update(UpdateStatus), new object[]
                            {
                                value,
                                false,
                                false
                            });
                    }
                    else
                    {
                        UpdateStatus(value, false, false);
                    }
                });
            // Sets the starting status before the transfer begins. The else branch does the same
            // as UpdateStatus(0, true, false) directly, for when this method is already on the UI
            // thread.
            if( this.InvokeRequired)
            {
                this.Invoke(new  Form1.Update(UpdateStatus), new object[]
                    {
                        0,
                        true,
                        false
                    });
            }
            else
            {
                progressBar.Value = 0;
                lblStatus.Text = hintStartingFirmwareUpdate;
            }
            // A return value of 0 means success. Any other value is added to the end of the error
            // text so the user sees the code.
            int status = TransmitProgramm(cb, (string)firmwareFile);
            if( status == 0)
            {
                if( this.InvokeRequired)
                {
                    this.Invoke(new  Form1.Update(UpdateStatus), new object[]
                        {
                            0,
                            false,
                            true
                        });
                }
                else
                {
                    progressBar.Value = 0;
                    lblStatus.Text = hintSuccessFirmwareUpdate;
                }
            }
            else
            {
                // This message box has no owner window and is shown from whichever thread runs
                // DoUpdate.
                MessageBox.Show(hintErrorFirmwareUpdate + status);
            }
        }
        private void btnFWUpdate_Click(  object sender, EventArgs e)
        {
            if( dfuDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the file name is shown in both text boxes; the full path from the dialog
                // goes to the worker thread.
                txtFirmware.Text = txtFirmware2.Text = Path.GetFileName(dfuDialog.FileName);
                // The update thread only starts if at least one programming device is found;
                // otherwise the user gets a two-line warning and nothing is sent.
                if( GetDeviceCount() > 0)
                {
                    Thread t = new Thread(  DoUpdate);
                    // As a background thread, it does not keep the process alive if the form is
                    // closed during an update.
                    t.IsBackground = true;
                    t.Start(dfuDialog.FileName);
                }
                else
                {
                    MessageBox.Show(this,warningNoProgrammingDeviceFound + Environment.NewLine +
                                    warningNoProgrammingDeviceFoundDesc);
                }
            }
        }
        private void printToolStripMenuItem_Click(  object sender, EventArgs e)
        {
            // Resets the page counter, then quits without a preview when there is no list entry or
            // no device online.
            pagenumber = 0;
            if( lstPressungen.Items.Count == 0 ||  deviceOnline == false)
            {
                return;
            }
            // printerDialog and previewDialog are fields, not locals, because Print_Click uses
            // them while the preview is open. pd takes the printer dialog's settings object, so
            // both start with the same printer.
            printerDialog = new PrintDialog();
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings = printerDialog.PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            previewDialog = new PrintPreviewDialog();
            previewDialog.Width = Width;
            previewDialog.Height = Height;
            previewDialog.Document = pd;
            ToolStrip ts = new ToolStrip();
            ts.Name = "wrongToolStrip";
            // Looks for the preview dialog's built-in tool strip by its control name. If none is
            // found, ts stays the new, detached strip named "wrongToolStrip", and the button
            // changes below affect a strip that is never shown.
            foreach( Control c in previewDialog.Controls)
            { 
            	if(c.Name.Equals("toolStrip1")){ ts = c as System.Windows.Forms.ToolStrip;break;}
            }
            ToolStripButton printButton = new ToolStripButton();
            // Finds the built-in print and export buttons by item name. If a name is not found,
            // the placeholder button created just above is used instead.
            foreach(ToolStripItem item in ts.Items)
            {
				if(item.Name.Equals("printToolStripButton")){printButton = item as ToolStripButton;}
			}
			ToolStripButton exportButton = new ToolStripButton();
			foreach(ToolStripItem item in ts.Items)
            {
				if(item.Name.Equals("exportToolStripButton")){exportButton = item as ToolStripButton;}
			}
			// The built-in print button prints straight away. It is swapped for a button with the
			// same image index whose Click goes to Print_Click, so the user must choose a printer
			// first. The export button is removed. The blank button is inserted at index 0 after
			// the new print button, so it ends up in front of it.
			ts.Items.Remove(printButton);
			ToolStripButton newPrintButton = new ToolStripButton();
			newPrintButton.ImageIndex = printButton.ImageIndex;
			newPrintButton.Visible = true;
        	ts.Items.Insert(0,newPrintButton);
        	newPrintButton.Click += new EventHandler(Print_Click);
			ts.Items.Remove(exportButton);
			ToolStripButton blankButton = new ToolStripButton();
			blankButton.Text=" ";
			blankButton.Visible=true;
        	ts.Items.Insert(0,blankButton);
        	// ShowDialog blocks until the preview closes; only then are the dialogs and document
        	// disposed.
        	previewDialog.ShowDialog();
        	previewDialog.Dispose();
        	pd.Dispose();
        	printerDialog.Dispose();
        }
        private void Print_Click(  object sender, EventArgs e)
        {
            // Only the printer name and copy count are copied into the document's settings before
            // Print. Print then calls printDoc_PrintPage again to draw the page for the printer.
            if(printerDialog.ShowDialog()==DialogResult.OK)
        	{
        		previewDialog.Document.PrinterSettings.PrinterName = printerDialog.PrinterSettings.PrinterName;
        		previewDialog.Document.PrinterSettings.Copies = printerDialog.PrinterSettings.Copies;
                previewDialog.Document.Print();
            }
        }
        private void printDoc_PrintPage(  object sender, PrintPageEventArgs e)
        {
            // Draws the whole protocol on one page, working from top to bottom with starty as the
            // vertical position. There are two columns: the left one starts at MarginBounds.X and
            // the right one at startx, the middle plus 10. For example, with X = 100 and Width =
            // 650, startx = 100 + 325 + 10 = 435. The wrapped right-column text is then 435 - 100
            // - 20 = 315 wide.
            Graphics gp = e.Graphics;
            gp.DrawRectangle(Pens.Gray, e.MarginBounds);
            Font ffont = new Font("Arial", 14, FontStyle.Bold);
            // The title's measured height sets the height of the grey header band and the position
            // of the line under it.
            SizeF sf = gp.MeasureString(ProtocolName , ffont);
            gp.FillRectangle(Brushes.LightGray, e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, sf.Height);
            gp.DrawString(ProtocolName, ffont, Brushes.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y));
            gp.DrawLine(Pens.Black, e.MarginBounds.X, (e.MarginBounds.Y + sf.Height), (e.MarginBounds.X + e.MarginBounds.Width), (e.MarginBounds.Y + sf.Height));
            int starty = e.MarginBounds.Y + (int) sf.Height + 20;
            int startx = e.MarginBounds.X + e.MarginBounds.Width / 2 + 10;
            Font labelfont = new Font("Arial", 12, FontStyle.Bold);
            // The height of "Date:" in the 12 pt bold font is the row height for every later row,
            // with 20 more units added between rows.
            SizeF lf = gp.MeasureString("Date:", labelfont);
            int valuelineheight = (int) lf.Height;
            gp.DrawString(lblDate2.Text + " " + txtCurveDate.Text, labelfont, Brushes.Black, new PointF(startx, starty));
            gp.DrawString(lblSerialNumber2.Text + " " + txtSerial.Text, labelfont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            starty += valuelineheight + 20;
            // The chart is drawn as a bitmap at the printer's horizontal DPI. It is 30 units
            // narrower than the margins and a third of their height, and it is disposed once
            // drawn.
            Bitmap bmp = zedGraphControl1.GraphPane.GetImage(e.MarginBounds.Width - 30, e.MarginBounds.Height / 3, gp.DpiX);
            gp.DrawImage(bmp, e.MarginBounds.X + 1, starty);
            starty += bmp.Height + 20;
            bmp.Dispose();
            gp.DrawString(ProcessData, labelfont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            Font valuefont = new Font("Arial", 12);
            starty += valuelineheight + 20;
            gp.DrawString(lblCounter.Text + "  " + txtCurveCounter.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            starty += valuelineheight + 20;
            gp.DrawString(lbltotalRunningTime.Text + " " + txtCurveRunningTime.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            starty += valuelineheight + 20;
            gp.DrawString(lblBatteryVoltage2.Text + " " + txtCurveBatVoltage.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            starty += valuelineheight + 20;
            gp.DrawString("", valuefont, Brushes.Black, new PointF(startx, starty));
            // Both branches draw the same text, so DEG_MODE has no effect on the printed
            // temperature row.
            if(DEG_MODE)
            {
            	gp.DrawString(lblChipTemperature2.Text + " " + txtCurveChipTemp.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            }
            else
            {
            	gp.DrawString(lblChipTemperature2.Text + " " + txtCurveChipTemp.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            }
            starty += valuelineheight + 20;
            // With FORCE_DATA set, the pressure row is left out but starty still moves on, so a
            // blank row remains. The CurrentProcessData bit picks which label is printed before
            // the same pressure value.
            if(FORCE_DATA == false)
            {
	            if(func.CheckBitSetUInt16(DP.ConfigFlags, (UInt16)CompactPumpe.ConfigFlags.CurrentProcessData))
	            {
	                gp.DrawString(CurveData_Current_lblPerssure.Text + "  " + txtCurvePressure.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
	            }
	            else
	            {
	                gp.DrawString(lblPerssure.Text + "  " + txtCurvePressure.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
	            }
	        }
            starty += valuelineheight + 20;
            if(FORCE_DATA == false)
            {
	            if(func.CheckBitSetUInt16(DP.ConfigFlags, (UInt16)CompactPumpe.ConfigFlags.CurrentProcessData))
	            {
	                gp.DrawString(CurveData_Current_lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
	            }
	            else
	            {
	                gp.DrawString(lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
	            }
	        }
            starty += valuelineheight + 20;
            // The error text wraps within the right column, and its measured height sets how far
            // starty moves. Empty text measures as 0, so the step falls back to one standard row
            // plus 20.
            float textHeight = gp.MeasureString(txtCurveError.Text, valuefont, startx - e.MarginBounds.X - 20).Height;
            gp.DrawString(txtCurveError.Text, valuefont, Brushes.Black, new RectangleF(new PointF(startx, starty), new SizeF(startx - e.MarginBounds.X - 20, textHeight)));
            gp.DrawString(lblError2.Text + " ", valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            starty += ((int) textHeight == 0) ? valuelineheight + 20 : (int) textHeight + 20;
            textHeight = gp.MeasureString(txtCurveWarning.Text, valuefont, startx - e.MarginBounds.X - 20).Height;
            gp.DrawString(txtCurveWarning.Text, valuefont, Brushes.Black, new RectangleF(new PointF(startx, starty), new SizeF(startx - e.MarginBounds.X - 20, textHeight)));
            gp.DrawString(lblWarning2.Text + " ", valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            // HasMorePages is always false, so the protocol is one page and anything past the
            // bottom is not carried onto another page.
            e.HasMorePages = false;
            starty += ((int) textHeight == 0) ? valuelineheight + 20 : (int) textHeight + 20;
            // The comment is given a box eight rows high in the right column, with its label on
            // the left.
            gp.DrawString(txtComment.Text, valuefont, Brushes.Black, new RectangleF(new PointF(startx, starty), new SizeF(startx - e.MarginBounds.X - 20, 8 * valuelineheight)));
            gp.DrawString(lblComment.Text, valuefont, Brushes.Black, new PointF(e.MarginBounds.X, starty));
            e.HasMorePages = false;
            // The three fonts are created on each page call and are disposed here.
            ffont.Dispose();
            labelfont.Dispose();
            valuefont.Dispose();
         }
        private void monthCalendar2_FooterClick(  object sender, ClickEventArgs e)
        {
                // Keeps processing messages for about 200 ms before handling the footer click.
                DateTime end = DateTime.Now.AddMilliseconds (200.0);
                while (end > DateTime.Now)
                {
                    Application.DoEvents ();
                }
                 
            Console.WriteLine ("## Event-Footer: {0}.", 0);
            // MonthChanged is taken off while Year is set, so that change does not reach
            // monthCalendar2_MonthChanged. It is put back before Month is set, so only the month
            // change can run that handler. CalMonthRefresh is set first, so it is already true
            // when the handler runs.
            CalMonthRefresh = true;
            monthCalendar2.MonthChanged -= new Pabo.Calendar.MonthChangedEventHandler(monthCalendar2_MonthChanged);
            monthCalendar2.ActiveMonth.Year = System.DateTime.Now.Year;
            monthCalendar2.MonthChanged += new Pabo.Calendar.MonthChangedEventHandler(monthCalendar2_MonthChanged);
            monthCalendar2.ActiveMonth.Month = System.DateTime.Now.Month;
        }
        private void monthCalendar2_DayClick(  object sender, DayClickEventArgs e)
        {
            // Processes pending messages for about 20 ms before acting on the clicked day.
            DateTime end = System.DateTime.Now.AddMilliseconds(20);
            // empfehlenswerte loop im kopf behalten um event bearbeitungen sauber abarbeiten zu können
            while (end > System.DateTime.Now)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            // The clicked day is converted with Convert.ToDateTime, logged to the console, then
            // marked as selected in the calendar.
            Console.WriteLine ("## Click-Event-Day: {0}.", System.Convert.ToDateTime(e.Date));
            // Datum im Calendar setzen
            monthCalendar2.SelectDate(System.Convert.ToDateTime(e.Date));
        }
    }
}
