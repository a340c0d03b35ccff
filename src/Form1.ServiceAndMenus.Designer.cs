#pragma warning disable 1591

namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
private void InitializeComponentPart3()
{
    // 
    // Form1
    // 
    this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
    // 
    // Tab3_chkValveAdjust
    // 
    this.Tab3_chkValveAdjust.CheckedChanged += new System.EventHandler(this.Tab3_chkValveAdjust_CheckedChanged);
    // 
    // checkBox1
    // 
    this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
    // 
    // numMaxOperatingTime
    // 
    this.numMaxOperatingTime.Leave += new System.EventHandler(this.numMaxOperatingTime_Leave);
    // 
    // btnMachineState
    // 
    this.btnMachineState.Text = "Machine state";
    // 
    // btnPowerGraph
    // 
    this.btnPowerGraph.Text = "Power graph";
    // 
    // btnDiary
    // 
    this.btnDiary.Text = "Maintenance diary";
    // 
    // btnFirmwareTab
    // 
    this.btnFirmwareTab.Text = "Firmware";
    // 
    // btnInfo
    // 
    this.btnInfo.Text = "Information";
    // 
    // btnParameter
    // 
    this.btnParameter.Text = "Parameter";
    // 
    // btnService
    // 
    this.btnService.Text = "Service";
    // 
    // Service_pnlMeasurement
    // 
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorCurrent);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorCurrent);
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorVoltage);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorVoltage);
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblMotorRev);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtMotorRev);
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblServoCurrent);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtServoCurrent);
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblPoti_1);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtPoti_1);
    this.Service_pnlMeasurement.Controls.Add(this.Service_lblPoti_2);
    this.Service_pnlMeasurement.Controls.Add(this.Service_txtPoti_2);
    this.Service_pnlMeasurement.Location = new System.Drawing.Point(432, 306);
    this.Service_pnlMeasurement.Name = "Service_pnlMeasurement";
    this.Service_pnlMeasurement.Size = new System.Drawing.Size(415, 104);
    this.Service_pnlMeasurement.TabIndex = 3;
    this.Service_pnlMeasurement.TabStop = false;
    this.Service_pnlMeasurement.Text = "Measured values";
    // 
    // Service_lblMotorCurrent
    // 
    this.Service_lblMotorCurrent.Location = new System.Drawing.Point(8, 23);
    this.Service_lblMotorCurrent.Name = "Service_lblMotorCurrent";
    this.Service_lblMotorCurrent.Size = new System.Drawing.Size(100, 14);
    this.Service_lblMotorCurrent.TabIndex = 0;
    this.Service_lblMotorCurrent.Text = "Motor current:";
    // 
    // Service_txtMotorCurrent
    // 
    this.Service_txtMotorCurrent.Location = new System.Drawing.Point(108, 20);
    this.Service_txtMotorCurrent.Name = "Service_txtMotorCurrent";
    this.Service_txtMotorCurrent.ReadOnly = true;
    this.Service_txtMotorCurrent.Size = new System.Drawing.Size(92, 20);
    this.Service_txtMotorCurrent.TabIndex = 1;
    // 
    // Service_lblMotorVoltage
    // 
    this.Service_lblMotorVoltage.Location = new System.Drawing.Point(8, 49);
    this.Service_lblMotorVoltage.Name = "Service_lblMotorVoltage";
    this.Service_lblMotorVoltage.Size = new System.Drawing.Size(100, 14);
    this.Service_lblMotorVoltage.TabIndex = 2;
    this.Service_lblMotorVoltage.Text = "Motor voltage:";
    // 
    // Service_txtMotorVoltage
    // 
    this.Service_txtMotorVoltage.Location = new System.Drawing.Point(108, 46);
    this.Service_txtMotorVoltage.Name = "Service_txtMotorVoltage";
    this.Service_txtMotorVoltage.ReadOnly = true;
    this.Service_txtMotorVoltage.Size = new System.Drawing.Size(92, 20);
    this.Service_txtMotorVoltage.TabIndex = 3;
    // 
    // Service_lblMotorRev
    // 
    this.Service_lblMotorRev.Location = new System.Drawing.Point(8, 75);
    this.Service_lblMotorRev.Name = "Service_lblMotorRev";
    this.Service_lblMotorRev.Size = new System.Drawing.Size(100, 14);
    this.Service_lblMotorRev.TabIndex = 4;
    this.Service_lblMotorRev.Text = "Motor speed:";
    // 
    // Service_txtMotorRev
    // 
    this.Service_txtMotorRev.Location = new System.Drawing.Point(108, 72);
    this.Service_txtMotorRev.Name = "Service_txtMotorRev";
    this.Service_txtMotorRev.ReadOnly = true;
    this.Service_txtMotorRev.Size = new System.Drawing.Size(92, 20);
    this.Service_txtMotorRev.TabIndex = 5;
    // 
    // Service_lblServoCurrent
    // 
    this.Service_lblServoCurrent.Location = new System.Drawing.Point(212, 23);
    this.Service_lblServoCurrent.Name = "Service_lblServoCurrent";
    this.Service_lblServoCurrent.Size = new System.Drawing.Size(100, 14);
    this.Service_lblServoCurrent.TabIndex = 6;
    this.Service_lblServoCurrent.Text = "Servo current:";
    // 
    // Service_txtServoCurrent
    // 
    this.Service_txtServoCurrent.Location = new System.Drawing.Point(312, 20);
    this.Service_txtServoCurrent.Name = "Service_txtServoCurrent";
    this.Service_txtServoCurrent.ReadOnly = true;
    this.Service_txtServoCurrent.Size = new System.Drawing.Size(92, 20);
    this.Service_txtServoCurrent.TabIndex = 7;
    // 
    // Service_lblPoti_1
    // 
    this.Service_lblPoti_1.Location = new System.Drawing.Point(212, 49);
    this.Service_lblPoti_1.Name = "Service_lblPoti_1";
    this.Service_lblPoti_1.Size = new System.Drawing.Size(100, 14);
    this.Service_lblPoti_1.TabIndex = 8;
    this.Service_lblPoti_1.Text = "Potentiometer 1:";
    // 
    // Service_txtPoti_1
    // 
    this.Service_txtPoti_1.Location = new System.Drawing.Point(312, 46);
    this.Service_txtPoti_1.Name = "Service_txtPoti_1";
    this.Service_txtPoti_1.ReadOnly = true;
    this.Service_txtPoti_1.Size = new System.Drawing.Size(92, 20);
    this.Service_txtPoti_1.TabIndex = 9;
    // 
    // Service_lblPoti_2
    // 
    this.Service_lblPoti_2.Location = new System.Drawing.Point(212, 75);
    this.Service_lblPoti_2.Name = "Service_lblPoti_2";
    this.Service_lblPoti_2.Size = new System.Drawing.Size(100, 14);
    this.Service_lblPoti_2.TabIndex = 10;
    this.Service_lblPoti_2.Text = "Potentiometer 2:";
    // 
    // Service_txtPoti_2
    // 
    this.Service_txtPoti_2.Location = new System.Drawing.Point(312, 72);
    this.Service_txtPoti_2.Name = "Service_txtPoti_2";
    this.Service_txtPoti_2.ReadOnly = true;
    this.Service_txtPoti_2.Size = new System.Drawing.Size(92, 20);
    this.Service_txtPoti_2.TabIndex = 11;
    // 
    // pnlService2
    // 
    this.pnlService2.Controls.Add(this.lblDesiredPressure_Service);
    this.pnlService2.Controls.Add(this.numPressure_Service);
    this.pnlService2.Controls.Add(this.lblCusPressureMin_Service);
    this.pnlService2.Controls.Add(this.numPressureCusMin_Service);
    this.pnlService2.Controls.Add(this.lblCusPressureMax_Service);
    this.pnlService2.Controls.Add(this.numPressureCusMax_Service);
    this.pnlService2.Controls.Add(this.btnSetDesiredValues_Service);
    this.pnlService2.Controls.Add(this.Service_lblDesiredValueSlope);
    this.pnlService2.Controls.Add(this.Tab2_numDesiredValueSlope);
    this.pnlService2.Controls.Add(this.Service_lblServoOverrunTime);
    this.pnlService2.Controls.Add(this.Service_numServoOverrunTime);
    this.pnlService2.Controls.Add(this.Service_lblDesiredCurrentReference);
    this.pnlService2.Controls.Add(this.Service_numDesiredCurrentReference);
    this.pnlService2.Controls.Add(this.Service_chkResetCurrentReference);
    this.pnlService2.Controls.Add(this.btnSetParameter_Service);
    this.pnlService2.Location = new System.Drawing.Point(6, 236);
    this.pnlService2.Name = "pnlService2";
    this.pnlService2.Size = new System.Drawing.Size(420, 214);
    this.pnlService2.TabIndex = 2;
    this.pnlService2.TabStop = false;
    this.pnlService2.Text = "Desired values";
    // 
    // lblDesiredPressure_Service
    // 
    this.lblDesiredPressure_Service.Location = new System.Drawing.Point(8, 23);
    this.lblDesiredPressure_Service.Name = "lblDesiredPressure_Service";
    this.lblDesiredPressure_Service.Size = new System.Drawing.Size(190, 14);
    this.lblDesiredPressure_Service.TabIndex = 0;
    this.lblDesiredPressure_Service.Text = "Desired value [bar]:";
    // 
    // numPressure_Service
    // 
    this.numPressure_Service.Location = new System.Drawing.Point(200, 20);
    this.numPressure_Service.Maximum = new decimal(new int[] { 80000, 0, 0, 0 });
    this.numPressure_Service.Name = "numPressure_Service";
    this.numPressure_Service.Size = new System.Drawing.Size(80, 20);
    this.numPressure_Service.TabIndex = 1;
    // 
    // lblCusPressureMin_Service
    // 
    this.lblCusPressureMin_Service.Location = new System.Drawing.Point(8, 49);
    this.lblCusPressureMin_Service.Name = "lblCusPressureMin_Service";
    this.lblCusPressureMin_Service.Size = new System.Drawing.Size(190, 14);
    this.lblCusPressureMin_Service.TabIndex = 2;
    this.lblCusPressureMin_Service.Text = "Adjusting threshold min. [bar]:";
    // 
    // numPressureCusMin_Service
    // 
    this.numPressureCusMin_Service.Location = new System.Drawing.Point(200, 46);
    this.numPressureCusMin_Service.Maximum = new decimal(new int[] { 80000, 0, 0, 0 });
    this.numPressureCusMin_Service.Name = "numPressureCusMin_Service";
    this.numPressureCusMin_Service.Size = new System.Drawing.Size(80, 20);
    this.numPressureCusMin_Service.TabIndex = 3;
    // 
    // lblCusPressureMax_Service
    // 
    this.lblCusPressureMax_Service.Location = new System.Drawing.Point(8, 75);
    this.lblCusPressureMax_Service.Name = "lblCusPressureMax_Service";
    this.lblCusPressureMax_Service.Size = new System.Drawing.Size(190, 14);
    this.lblCusPressureMax_Service.TabIndex = 4;
    this.lblCusPressureMax_Service.Text = "Adjusting threshold max. [bar]:";
    // 
    // numPressureCusMax_Service
    // 
    this.numPressureCusMax_Service.Location = new System.Drawing.Point(200, 72);
    this.numPressureCusMax_Service.Maximum = new decimal(new int[] { 80000, 0, 0, 0 });
    this.numPressureCusMax_Service.Name = "numPressureCusMax_Service";
    this.numPressureCusMax_Service.Size = new System.Drawing.Size(80, 20);
    this.numPressureCusMax_Service.TabIndex = 5;
    // 
    // btnSetDesiredValues_Service
    // 
    this.btnSetDesiredValues_Service.Location = new System.Drawing.Point(290, 18);
    this.btnSetDesiredValues_Service.Name = "btnSetDesiredValues_Service";
    this.btnSetDesiredValues_Service.Size = new System.Drawing.Size(122, 23);
    this.btnSetDesiredValues_Service.TabIndex = 6;
    this.btnSetDesiredValues_Service.Text = "Set desired values";
    this.btnSetDesiredValues_Service.UseVisualStyleBackColor = true;
    this.btnSetDesiredValues_Service.Click += new System.EventHandler(this.btnSetDesiredValues_Service_Click);
    // 
    // Service_lblDesiredValueSlope
    // 
    this.Service_lblDesiredValueSlope.Location = new System.Drawing.Point(8, 107);
    this.Service_lblDesiredValueSlope.Name = "Service_lblDesiredValueSlope";
    this.Service_lblDesiredValueSlope.Size = new System.Drawing.Size(190, 14);
    this.Service_lblDesiredValueSlope.TabIndex = 7;
    this.Service_lblDesiredValueSlope.Text = "Desired value slope [cnt.]:";
    // 
    // Tab2_numDesiredValueSlope
    // 
    this.Tab2_numDesiredValueSlope.Location = new System.Drawing.Point(200, 104);
    this.Tab2_numDesiredValueSlope.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
    this.Tab2_numDesiredValueSlope.Name = "Tab2_numDesiredValueSlope";
    this.Tab2_numDesiredValueSlope.Size = new System.Drawing.Size(80, 20);
    this.Tab2_numDesiredValueSlope.TabIndex = 8;
    // 
    // Service_lblServoOverrunTime
    // 
    this.Service_lblServoOverrunTime.Location = new System.Drawing.Point(8, 133);
    this.Service_lblServoOverrunTime.Name = "Service_lblServoOverrunTime";
    this.Service_lblServoOverrunTime.Size = new System.Drawing.Size(190, 14);
    this.Service_lblServoOverrunTime.TabIndex = 9;
    this.Service_lblServoOverrunTime.Text = "Runback time [ms]:";
    // 
    // Service_numServoOverrunTime
    // 
    this.Service_numServoOverrunTime.Location = new System.Drawing.Point(200, 130);
    this.Service_numServoOverrunTime.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
    this.Service_numServoOverrunTime.Name = "Service_numServoOverrunTime";
    this.Service_numServoOverrunTime.Size = new System.Drawing.Size(80, 20);
    this.Service_numServoOverrunTime.TabIndex = 10;
    // 
    // Service_lblDesiredCurrentReference
    // 
    this.Service_lblDesiredCurrentReference.Location = new System.Drawing.Point(8, 159);
    this.Service_lblDesiredCurrentReference.Name = "Service_lblDesiredCurrentReference";
    this.Service_lblDesiredCurrentReference.Size = new System.Drawing.Size(190, 14);
    this.Service_lblDesiredCurrentReference.TabIndex = 11;
    this.Service_lblDesiredCurrentReference.Text = "Desired current reference [A]:";
    // 
    // Service_numDesiredCurrentReference
    // 
    this.Service_numDesiredCurrentReference.Location = new System.Drawing.Point(200, 156);
    this.Service_numDesiredCurrentReference.Name = "Service_numDesiredCurrentReference";
    this.Service_numDesiredCurrentReference.ReadOnly = true;
    this.Service_numDesiredCurrentReference.Size = new System.Drawing.Size(80, 20);
    this.Service_numDesiredCurrentReference.TabIndex = 12;
    // 
    // Service_chkResetCurrentReference
    // 
    this.Service_chkResetCurrentReference.Location = new System.Drawing.Point(8, 184);
    this.Service_chkResetCurrentReference.Name = "Service_chkResetCurrentReference";
    this.Service_chkResetCurrentReference.Size = new System.Drawing.Size(270, 17);
    this.Service_chkResetCurrentReference.TabIndex = 13;
    this.Service_chkResetCurrentReference.Text = "Reset current reference";
    this.Service_chkResetCurrentReference.UseVisualStyleBackColor = true;
    // 
    // btnSetParameter_Service
    // 
    this.btnSetParameter_Service.Location = new System.Drawing.Point(290, 180);
    this.btnSetParameter_Service.Name = "btnSetParameter_Service";
    this.btnSetParameter_Service.Size = new System.Drawing.Size(122, 23);
    this.btnSetParameter_Service.TabIndex = 14;
    this.btnSetParameter_Service.Text = "Set parameters";
    this.btnSetParameter_Service.UseVisualStyleBackColor = true;
    this.btnSetParameter_Service.Click += new System.EventHandler(this.btnSetParameter_Service_Click);
    // 
    // pnlProducer
    // 
    this.pnlProducer.Controls.Add(this.Service_lblSerialNumber);
    this.pnlProducer.Controls.Add(this.Service_txtSerialNumber);
    this.pnlProducer.Controls.Add(this.btnSetSerial);
    this.pnlProducer.Controls.Add(this.Service_lblParameterFile);
    this.pnlProducer.Controls.Add(this.txtParameterFile);
    this.pnlProducer.Controls.Add(this.btnOpenParameterData);
    this.pnlProducer.Controls.Add(this.chkDateTime);
    this.pnlProducer.Controls.Add(this.chkDelPressingCycles);
    this.pnlProducer.Controls.Add(this.chkDelOpHours);
    this.pnlProducer.Controls.Add(this.chkDelServiceCounter);
    this.pnlProducer.Controls.Add(this.chkDelGuarantee);
    this.pnlProducer.Controls.Add(this.Service_btnTransferParam);
    this.pnlProducer.Controls.Add(this.Service_btnReadStoreParameter);
    this.pnlProducer.Controls.Add(this.btnTestCurve);
    this.pnlProducer.Controls.Add(this.btnTestReport);
    this.pnlProducer.Controls.Add(this.btnCsvWrite);
    this.pnlProducer.Controls.Add(this.PRM_txtInternalErrorMessage);
    this.pnlProducer.Controls.Add(this.txtDeviceExtName1);
    this.pnlProducer.Controls.Add(this.txtDeviceExtNumber1);
    this.pnlProducer.Location = new System.Drawing.Point(432, 3);
    this.pnlProducer.Name = "pnlProducer";
    this.pnlProducer.Size = new System.Drawing.Size(415, 300);
    this.pnlProducer.TabIndex = 1;
    this.pnlProducer.TabStop = false;
    this.pnlProducer.Text = "Production";
    // 
    // Service_lblSerialNumber
    // 
    this.Service_lblSerialNumber.Location = new System.Drawing.Point(8, 23);
    this.Service_lblSerialNumber.Name = "Service_lblSerialNumber";
    this.Service_lblSerialNumber.Size = new System.Drawing.Size(100, 14);
    this.Service_lblSerialNumber.TabIndex = 0;
    this.Service_lblSerialNumber.Text = "Serial number:";
    // 
    // Service_txtSerialNumber
    // 
    this.Service_txtSerialNumber.Location = new System.Drawing.Point(110, 20);
    this.Service_txtSerialNumber.Name = "Service_txtSerialNumber";
    this.Service_txtSerialNumber.Size = new System.Drawing.Size(150, 20);
    this.Service_txtSerialNumber.TabIndex = 1;
    // 
    // btnSetSerial
    // 
    this.btnSetSerial.Location = new System.Drawing.Point(266, 18);
    this.btnSetSerial.Name = "btnSetSerial";
    this.btnSetSerial.Size = new System.Drawing.Size(140, 23);
    this.btnSetSerial.TabIndex = 2;
    this.btnSetSerial.Text = "Set serial number";
    this.btnSetSerial.UseVisualStyleBackColor = true;
    this.btnSetSerial.Click += new System.EventHandler(this.btnSetSerialNumber_Click);
    // 
    // Service_lblParameterFile
    // 
    this.Service_lblParameterFile.Location = new System.Drawing.Point(8, 51);
    this.Service_lblParameterFile.Name = "Service_lblParameterFile";
    this.Service_lblParameterFile.Size = new System.Drawing.Size(100, 14);
    this.Service_lblParameterFile.TabIndex = 3;
    this.Service_lblParameterFile.Text = "Parameter file:";
    // 
    // txtParameterFile
    // 
    this.txtParameterFile.Location = new System.Drawing.Point(110, 48);
    this.txtParameterFile.Name = "txtParameterFile";
    this.txtParameterFile.ReadOnly = true;
    this.txtParameterFile.Size = new System.Drawing.Size(250, 20);
    this.txtParameterFile.TabIndex = 4;
    // 
    // btnOpenParameterData
    // 
    this.btnOpenParameterData.Location = new System.Drawing.Point(366, 46);
    this.btnOpenParameterData.Name = "btnOpenParameterData";
    this.btnOpenParameterData.Size = new System.Drawing.Size(40, 23);
    this.btnOpenParameterData.TabIndex = 5;
    this.btnOpenParameterData.Text = "...";
    this.btnOpenParameterData.UseVisualStyleBackColor = true;
    this.btnOpenParameterData.Click += new System.EventHandler(this.btnOpenParameterData_Click);
    // 
    // chkDateTime
    // 
    this.chkDateTime.Location = new System.Drawing.Point(8, 78);
    this.chkDateTime.Name = "chkDateTime";
    this.chkDateTime.Size = new System.Drawing.Size(190, 17);
    this.chkDateTime.TabIndex = 6;
    this.chkDateTime.Text = "Set date/time";
    this.chkDateTime.UseVisualStyleBackColor = true;
    // 
    // chkDelPressingCycles
    // 
    this.chkDelPressingCycles.Location = new System.Drawing.Point(206, 78);
    this.chkDelPressingCycles.Name = "chkDelPressingCycles";
    this.chkDelPressingCycles.Size = new System.Drawing.Size(200, 17);
    this.chkDelPressingCycles.TabIndex = 7;
    this.chkDelPressingCycles.Text = "Reset pressing cycles";
    this.chkDelPressingCycles.UseVisualStyleBackColor = true;
    // 
    // chkDelOpHours
    // 
    this.chkDelOpHours.Location = new System.Drawing.Point(8, 100);
    this.chkDelOpHours.Name = "chkDelOpHours";
    this.chkDelOpHours.Size = new System.Drawing.Size(190, 17);
    this.chkDelOpHours.TabIndex = 8;
    this.chkDelOpHours.Text = "Reset operating hours";
    this.chkDelOpHours.UseVisualStyleBackColor = true;
    // 
    // chkDelServiceCounter
    // 
    this.chkDelServiceCounter.Location = new System.Drawing.Point(206, 100);
    this.chkDelServiceCounter.Name = "chkDelServiceCounter";
    this.chkDelServiceCounter.Size = new System.Drawing.Size(200, 17);
    this.chkDelServiceCounter.TabIndex = 9;
    this.chkDelServiceCounter.Text = "Reset service counter";
    this.chkDelServiceCounter.UseVisualStyleBackColor = true;
    // 
    // chkDelGuarantee
    // 
    this.chkDelGuarantee.Location = new System.Drawing.Point(8, 122);
    this.chkDelGuarantee.Name = "chkDelGuarantee";
    this.chkDelGuarantee.Size = new System.Drawing.Size(190, 17);
    this.chkDelGuarantee.TabIndex = 10;
    this.chkDelGuarantee.Text = "Reset guarantee";
    this.chkDelGuarantee.UseVisualStyleBackColor = true;
    // 
    // Service_btnTransferParam
    // 
    this.Service_btnTransferParam.Location = new System.Drawing.Point(8, 146);
    this.Service_btnTransferParam.Name = "Service_btnTransferParam";
    this.Service_btnTransferParam.Size = new System.Drawing.Size(196, 23);
    this.Service_btnTransferParam.TabIndex = 11;
    this.Service_btnTransferParam.Text = "Transfer parameter file";
    this.Service_btnTransferParam.UseVisualStyleBackColor = true;
    this.Service_btnTransferParam.Click += new System.EventHandler(this.btnTransferParam_Click);
    // 
    // Service_btnReadStoreParameter
    // 
    this.Service_btnReadStoreParameter.Location = new System.Drawing.Point(210, 146);
    this.Service_btnReadStoreParameter.Name = "Service_btnReadStoreParameter";
    this.Service_btnReadStoreParameter.Size = new System.Drawing.Size(196, 23);
    this.Service_btnReadStoreParameter.TabIndex = 12;
    this.Service_btnReadStoreParameter.Text = "Read and save parameters";
    this.Service_btnReadStoreParameter.UseVisualStyleBackColor = true;
    this.Service_btnReadStoreParameter.Click += new System.EventHandler(this.btnParameterBackup_Click);
    // 
    // btnTestCurve
    // 
    this.btnTestCurve.Location = new System.Drawing.Point(8, 176);
    this.btnTestCurve.Name = "btnTestCurve";
    this.btnTestCurve.Size = new System.Drawing.Size(128, 23);
    this.btnTestCurve.TabIndex = 13;
    this.btnTestCurve.Text = "Test curve";
    this.btnTestCurve.UseVisualStyleBackColor = true;
    this.btnTestCurve.Click += new System.EventHandler(this.button1_Click_1);
    // 
    // btnTestReport
    // 
    this.btnTestReport.Location = new System.Drawing.Point(142, 176);
    this.btnTestReport.Name = "btnTestReport";
    this.btnTestReport.Size = new System.Drawing.Size(128, 23);
    this.btnTestReport.TabIndex = 14;
    this.btnTestReport.Text = "Test report";
    this.btnTestReport.UseVisualStyleBackColor = true;
    this.btnTestReport.Click += new System.EventHandler(this.button1_Click_2);
    // 
    // btnCsvWrite
    // 
    this.btnCsvWrite.Location = new System.Drawing.Point(276, 176);
    this.btnCsvWrite.Name = "btnCsvWrite";
    this.btnCsvWrite.Size = new System.Drawing.Size(130, 23);
    this.btnCsvWrite.TabIndex = 15;
    this.btnCsvWrite.Text = "CSV export";
    this.btnCsvWrite.UseVisualStyleBackColor = true;
    this.btnCsvWrite.Click += new System.EventHandler(this.btnCsvWrite_Click);
    // 
    // PRM_txtInternalErrorMessage
    // 
    this.PRM_txtInternalErrorMessage.Location = new System.Drawing.Point(8, 206);
    this.PRM_txtInternalErrorMessage.Multiline = true;
    this.PRM_txtInternalErrorMessage.Name = "PRM_txtInternalErrorMessage";
    this.PRM_txtInternalErrorMessage.ReadOnly = true;
    this.PRM_txtInternalErrorMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.PRM_txtInternalErrorMessage.Size = new System.Drawing.Size(398, 86);
    this.PRM_txtInternalErrorMessage.TabIndex = 16;
    // 
    // txtDeviceExtName1
    // 
    this.txtDeviceExtName1.Location = new System.Drawing.Point(8, 206);
    this.txtDeviceExtName1.Name = "txtDeviceExtName1";
    this.txtDeviceExtName1.Size = new System.Drawing.Size(100, 20);
    this.txtDeviceExtName1.TabIndex = 17;
    this.txtDeviceExtName1.Visible = false;
    // 
    // txtDeviceExtNumber1
    // 
    this.txtDeviceExtNumber1.Location = new System.Drawing.Point(110, 206);
    this.txtDeviceExtNumber1.Name = "txtDeviceExtNumber1";
    this.txtDeviceExtNumber1.Size = new System.Drawing.Size(100, 20);
    this.txtDeviceExtNumber1.TabIndex = 18;
    this.txtDeviceExtNumber1.Visible = false;
    // 
    // pnlService
    // 
    this.pnlService.Controls.Add(this.Service_lblOperatingCounter);
    this.pnlService.Controls.Add(this.Service_txtOperatingCounter);
    this.pnlService.Controls.Add(this.btnDelPressingCycles);
    this.pnlService.Controls.Add(this.Service_lblOperatingTime);
    this.pnlService.Controls.Add(this.Service_txtOperatingTime);
    this.pnlService.Controls.Add(this.btnDelOpHours);
    this.pnlService.Controls.Add(this.Service_lblServiceCounter);
    this.pnlService.Controls.Add(this.Service_txtServiceCounter);
    this.pnlService.Controls.Add(this.btnSetServiceCounter);
    this.pnlService.Controls.Add(this.button8);
    this.pnlService.Controls.Add(this.Service_lblGuarantee);
    this.pnlService.Controls.Add(this.datGuarantee);
    this.pnlService.Controls.Add(this.btnSetGuarantee);
    this.pnlService.Controls.Add(this.btnResetGuarantee);
    this.pnlService.Controls.Add(this.pnlTime_Service);
    this.pnlService.Location = new System.Drawing.Point(6, 3);
    this.pnlService.Name = "pnlService";
    this.pnlService.Size = new System.Drawing.Size(420, 230);
    this.pnlService.TabIndex = 0;
    this.pnlService.TabStop = false;
    this.pnlService.Text = "Service";
    // 
    // Service_lblOperatingCounter
    // 
    this.Service_lblOperatingCounter.Location = new System.Drawing.Point(8, 23);
    this.Service_lblOperatingCounter.Name = "Service_lblOperatingCounter";
    this.Service_lblOperatingCounter.Size = new System.Drawing.Size(120, 14);
    this.Service_lblOperatingCounter.TabIndex = 0;
    this.Service_lblOperatingCounter.Text = "Pressing cycles:";
    // 
    // Service_txtOperatingCounter
    // 
    this.Service_txtOperatingCounter.Location = new System.Drawing.Point(130, 20);
    this.Service_txtOperatingCounter.Name = "Service_txtOperatingCounter";
    this.Service_txtOperatingCounter.Size = new System.Drawing.Size(100, 20);
    this.Service_txtOperatingCounter.TabIndex = 1;
    this.Service_txtOperatingCounter.TextChanged += new System.EventHandler(this.Service_txtOperatingCounter_TextChanged);
    // 
    // btnDelPressingCycles
    // 
    this.btnDelPressingCycles.Location = new System.Drawing.Point(236, 18);
    this.btnDelPressingCycles.Name = "btnDelPressingCycles";
    this.btnDelPressingCycles.Size = new System.Drawing.Size(176, 23);
    this.btnDelPressingCycles.TabIndex = 2;
    this.btnDelPressingCycles.Text = "Set pressing cycles";
    this.btnDelPressingCycles.UseVisualStyleBackColor = true;
    this.btnDelPressingCycles.Click += new System.EventHandler(this.btnDelPressingCycles_Click);
    // 
    // Service_lblOperatingTime
    // 
    this.Service_lblOperatingTime.Location = new System.Drawing.Point(8, 51);
    this.Service_lblOperatingTime.Name = "Service_lblOperatingTime";
    this.Service_lblOperatingTime.Size = new System.Drawing.Size(120, 14);
    this.Service_lblOperatingTime.TabIndex = 3;
    this.Service_lblOperatingTime.Text = "Running time [h:m:s]:";
    // 
    // Service_txtOperatingTime
    // 
    this.Service_txtOperatingTime.Location = new System.Drawing.Point(130, 48);
    this.Service_txtOperatingTime.Name = "Service_txtOperatingTime";
    this.Service_txtOperatingTime.Size = new System.Drawing.Size(100, 20);
    this.Service_txtOperatingTime.TabIndex = 4;
    this.Service_txtOperatingTime.TextChanged += new System.EventHandler(this.Service_txtOperatingTime_TextChanged);
    // 
    // btnDelOpHours
    // 
    this.btnDelOpHours.Location = new System.Drawing.Point(236, 46);
    this.btnDelOpHours.Name = "btnDelOpHours";
    this.btnDelOpHours.Size = new System.Drawing.Size(176, 23);
    this.btnDelOpHours.TabIndex = 5;
    this.btnDelOpHours.Text = "Set running time";
    this.btnDelOpHours.UseVisualStyleBackColor = true;
    this.btnDelOpHours.Click += new System.EventHandler(this.btnDelOpHours_Click);
    // 
    // Service_lblServiceCounter
    // 
    this.Service_lblServiceCounter.Location = new System.Drawing.Point(8, 79);
    this.Service_lblServiceCounter.Name = "Service_lblServiceCounter";
    this.Service_lblServiceCounter.Size = new System.Drawing.Size(120, 14);
    this.Service_lblServiceCounter.TabIndex = 6;
    this.Service_lblServiceCounter.Text = "Service counter:";
    // 
    // Service_txtServiceCounter
    // 
    this.Service_txtServiceCounter.Location = new System.Drawing.Point(130, 76);
    this.Service_txtServiceCounter.Name = "Service_txtServiceCounter";
    this.Service_txtServiceCounter.Size = new System.Drawing.Size(100, 20);
    this.Service_txtServiceCounter.TabIndex = 7;
    // 
    // btnSetServiceCounter
    // 
    this.btnSetServiceCounter.Location = new System.Drawing.Point(236, 74);
    this.btnSetServiceCounter.Name = "btnSetServiceCounter";
    this.btnSetServiceCounter.Size = new System.Drawing.Size(176, 23);
    this.btnSetServiceCounter.TabIndex = 8;
    this.btnSetServiceCounter.Text = "Set service interval";
    this.btnSetServiceCounter.UseVisualStyleBackColor = true;
    this.btnSetServiceCounter.Click += new System.EventHandler(this.btnSetServiceCounter_Click);
    // 
    // button8
    // 
    this.button8.Location = new System.Drawing.Point(236, 102);
    this.button8.Name = "button8";
    this.button8.Size = new System.Drawing.Size(176, 23);
    this.button8.TabIndex = 9;
    this.button8.Text = "Write as pressing cycles";
    this.button8.UseVisualStyleBackColor = true;
    this.button8.Click += new System.EventHandler(this.button8_Click);
    // 
    // Service_lblGuarantee
    // 
    this.Service_lblGuarantee.Location = new System.Drawing.Point(8, 135);
    this.Service_lblGuarantee.Name = "Service_lblGuarantee";
    this.Service_lblGuarantee.Size = new System.Drawing.Size(120, 14);
    this.Service_lblGuarantee.TabIndex = 10;
    this.Service_lblGuarantee.Text = "Start guarantee time:";
    // 
    // datGuarantee
    // 
    this.datGuarantee.CustomFormat = "dd.MM.yyyy";
    this.datGuarantee.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
    this.datGuarantee.Location = new System.Drawing.Point(130, 132);
    this.datGuarantee.Name = "datGuarantee";
    this.datGuarantee.Size = new System.Drawing.Size(100, 20);
    this.datGuarantee.TabIndex = 11;
    // 
    // btnSetGuarantee
    // 
    this.btnSetGuarantee.Location = new System.Drawing.Point(236, 130);
    this.btnSetGuarantee.Name = "btnSetGuarantee";
    this.btnSetGuarantee.Size = new System.Drawing.Size(86, 23);
    this.btnSetGuarantee.TabIndex = 12;
    this.btnSetGuarantee.Text = "Set";
    this.btnSetGuarantee.UseVisualStyleBackColor = true;
    this.btnSetGuarantee.Click += new System.EventHandler(this.btnSetGuarantee_Click);
    // 
    // btnResetGuarantee
    // 
    this.btnResetGuarantee.Location = new System.Drawing.Point(326, 130);
    this.btnResetGuarantee.Name = "btnResetGuarantee";
    this.btnResetGuarantee.Size = new System.Drawing.Size(86, 23);
    this.btnResetGuarantee.TabIndex = 13;
    this.btnResetGuarantee.Text = "Reset";
    this.btnResetGuarantee.UseVisualStyleBackColor = true;
    this.btnResetGuarantee.Click += new System.EventHandler(this.btnResetGuarantee_Click);
    // 
    // pnlTime_Service
    // 
    this.pnlTime_Service.Controls.Add(this.btnSetDateTime);
    this.pnlTime_Service.Controls.Add(this.Tab2_dateTimePicker);
    this.pnlTime_Service.Controls.Add(this.btnDateTime);
    this.pnlTime_Service.Location = new System.Drawing.Point(6, 160);
    this.pnlTime_Service.Name = "pnlTime_Service";
    this.pnlTime_Service.Size = new System.Drawing.Size(408, 62);
    this.pnlTime_Service.TabIndex = 14;
    this.pnlTime_Service.TabStop = false;
    this.pnlTime_Service.Text = "Date/Time";
    // 
    // btnDateTime
    // 
    this.btnDateTime.Location = new System.Drawing.Point(6, 22);
    this.btnDateTime.Name = "btnDateTime";
    this.btnDateTime.Size = new System.Drawing.Size(130, 23);
    this.btnDateTime.TabIndex = 0;
    this.btnDateTime.Text = "Set PC date/time";
    this.btnDateTime.UseVisualStyleBackColor = true;
    this.btnDateTime.Click += new System.EventHandler(this.button1_Click);
    // 
    // Tab2_dateTimePicker
    // 
    this.Tab2_dateTimePicker.CustomFormat = "dd.MM.yyyy HH:mm";
    this.Tab2_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
    this.Tab2_dateTimePicker.Location = new System.Drawing.Point(142, 23);
    this.Tab2_dateTimePicker.Name = "Tab2_dateTimePicker";
    this.Tab2_dateTimePicker.Size = new System.Drawing.Size(140, 20);
    this.Tab2_dateTimePicker.TabIndex = 1;
    // 
    // btnSetDateTime
    // 
    this.btnSetDateTime.Location = new System.Drawing.Point(288, 22);
    this.btnSetDateTime.Name = "btnSetDateTime";
    this.btnSetDateTime.Size = new System.Drawing.Size(112, 23);
    this.btnSetDateTime.TabIndex = 2;
    this.btnSetDateTime.Text = "Set date/time";
    this.btnSetDateTime.UseVisualStyleBackColor = true;
    this.btnSetDateTime.Click += new System.EventHandler(this.btnSetDateTime_Click);
    // 
    // tabMaintenanceDiary
    // 
    this.tabMaintenanceDiary.Controls.Add(this.pnlServiceRecords);
    this.tabMaintenanceDiary.Controls.Add(this.pnlCustomerRecords);
    this.tabMaintenanceDiary.Location = new System.Drawing.Point(4, 25);
    this.tabMaintenanceDiary.Name = "tabMaintenanceDiary";
    this.tabMaintenanceDiary.Size = new System.Drawing.Size(855, 461);
    this.tabMaintenanceDiary.TabIndex = 3;
    this.tabMaintenanceDiary.Text = "Maintenance diary";
    this.tabMaintenanceDiary.UseVisualStyleBackColor = true;
    // 
    // pnlServiceRecords
    // 
    this.pnlServiceRecords.Controls.Add(this.textBoxSD);
    this.pnlServiceRecords.Location = new System.Drawing.Point(430, 3);
    this.pnlServiceRecords.Name = "pnlServiceRecords";
    this.pnlServiceRecords.Size = new System.Drawing.Size(418, 455);
    this.pnlServiceRecords.TabIndex = 1;
    this.pnlServiceRecords.TabStop = false;
    this.pnlServiceRecords.Text = "Service records";
    // 
    // textBoxSD
    // 
    this.textBoxSD.Location = new System.Drawing.Point(6, 19);
    this.textBoxSD.Multiline = true;
    this.textBoxSD.Name = "textBoxSD";
    this.textBoxSD.ReadOnly = true;
    this.textBoxSD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.textBoxSD.Size = new System.Drawing.Size(406, 430);
    this.textBoxSD.TabIndex = 0;
    // 
    // pnlCustomerRecords
    // 
    this.pnlCustomerRecords.Controls.Add(this.textBoxCD);
    this.pnlCustomerRecords.Location = new System.Drawing.Point(6, 3);
    this.pnlCustomerRecords.Name = "pnlCustomerRecords";
    this.pnlCustomerRecords.Size = new System.Drawing.Size(418, 455);
    this.pnlCustomerRecords.TabIndex = 0;
    this.pnlCustomerRecords.TabStop = false;
    this.pnlCustomerRecords.Text = "Customer records";
    // 
    // textBoxCD
    // 
    this.textBoxCD.Location = new System.Drawing.Point(6, 19);
    this.textBoxCD.Multiline = true;
    this.textBoxCD.Name = "textBoxCD";
    this.textBoxCD.ReadOnly = true;
    this.textBoxCD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.textBoxCD.Size = new System.Drawing.Size(406, 430);
    this.textBoxCD.TabIndex = 0;
    // 
    // tabFirmware
    // 
    this.tabFirmware.Controls.Add(this.pnlFirmware);
    this.tabFirmware.Location = new System.Drawing.Point(4, 25);
    this.tabFirmware.Name = "tabFirmware";
    this.tabFirmware.Size = new System.Drawing.Size(855, 461);
    this.tabFirmware.TabIndex = 4;
    this.tabFirmware.Text = "Firmware";
    this.tabFirmware.UseVisualStyleBackColor = true;
    // 
    // pnlFirmware
    // 
    this.pnlFirmware.Controls.Add(this.txtFirmware2);
    this.pnlFirmware.Controls.Add(this.btnFWUpdate);
    this.pnlFirmware.Controls.Add(this.txtFirmware);
    this.pnlFirmware.Controls.Add(this.lblFirmware);
    this.pnlFirmware.Location = new System.Drawing.Point(6, 3);
    this.pnlFirmware.Name = "pnlFirmware";
    this.pnlFirmware.Size = new System.Drawing.Size(842, 60);
    this.pnlFirmware.TabIndex = 0;
    this.pnlFirmware.TabStop = false;
    this.pnlFirmware.Text = "Firmware update";
    // 
    // lblFirmware
    // 
    this.lblFirmware.Location = new System.Drawing.Point(8, 27);
    this.lblFirmware.Name = "lblFirmware";
    this.lblFirmware.Size = new System.Drawing.Size(100, 14);
    this.lblFirmware.TabIndex = 0;
    this.lblFirmware.Text = "Firmware file:";
    // 
    // txtFirmware
    // 
    this.txtFirmware.Location = new System.Drawing.Point(110, 24);
    this.txtFirmware.Name = "txtFirmware";
    this.txtFirmware.ReadOnly = true;
    this.txtFirmware.Size = new System.Drawing.Size(560, 20);
    this.txtFirmware.TabIndex = 1;
    // 
    // btnFWUpdate
    // 
    this.btnFWUpdate.Location = new System.Drawing.Point(676, 22);
    this.btnFWUpdate.Name = "btnFWUpdate";
    this.btnFWUpdate.Size = new System.Drawing.Size(156, 23);
    this.btnFWUpdate.TabIndex = 2;
    this.btnFWUpdate.Text = "Update firmware ...";
    this.btnFWUpdate.UseVisualStyleBackColor = true;
    this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
    // 
    // txtFirmware2
    // 
    this.txtFirmware2.Location = new System.Drawing.Point(110, 24);
    this.txtFirmware2.Name = "txtFirmware2";
    this.txtFirmware2.ReadOnly = true;
    this.txtFirmware2.Size = new System.Drawing.Size(560, 20);
    this.txtFirmware2.TabIndex = 3;
    this.txtFirmware2.Visible = false;
    // 
    // tabInformation
    // 
    this.tabInformation.Controls.Add(this.panel6);
    this.tabInformation.Location = new System.Drawing.Point(4, 25);
    this.tabInformation.Name = "tabInformation";
    this.tabInformation.Size = new System.Drawing.Size(855, 461);
    this.tabInformation.TabIndex = 5;
    this.tabInformation.Text = "Information";
    this.tabInformation.UseVisualStyleBackColor = true;
    // 
    // panel6
    // 
    this.panel6.Controls.Add(this.Inf_linkLabel2);
    this.panel6.Controls.Add(this.Inf_linkLabel1);
    this.panel6.Location = new System.Drawing.Point(6, 6);
    this.panel6.Name = "panel6";
    this.panel6.Size = new System.Drawing.Size(842, 449);
    this.panel6.TabIndex = 0;
    // 
    // Inf_linkLabel1
    // 
    this.Inf_linkLabel1.Location = new System.Drawing.Point(10, 12);
    this.Inf_linkLabel1.Name = "Inf_linkLabel1";
    this.Inf_linkLabel1.Size = new System.Drawing.Size(200, 17);
    this.Inf_linkLabel1.TabIndex = 0;
    this.Inf_linkLabel1.Text = "Software manual (PDF)";
    this.Inf_linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Inf_linkLabel1_LinkClicked);
    // 
    // Inf_linkLabel2
    // 
    this.Inf_linkLabel2.Location = new System.Drawing.Point(10, 38);
    this.Inf_linkLabel2.Name = "Inf_linkLabel2";
    this.Inf_linkLabel2.Size = new System.Drawing.Size(200, 17);
    this.Inf_linkLabel2.TabIndex = 1;
    this.Inf_linkLabel2.Text = "Device manual (PDF)";
    this.Inf_linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Inf_linkLabel2_LinkClicked);
    // 
    // tabPage1
    // 
    this.tabPage1.Controls.Add(this.groupBox3);
    this.tabPage1.Controls.Add(this.pictureBox2);
    this.tabPage1.Location = new System.Drawing.Point(4, 25);
    this.tabPage1.Name = "tabPage1";
    this.tabPage1.Size = new System.Drawing.Size(855, 461);
    this.tabPage1.TabIndex = 6;
    this.tabPage1.Text = "Overview";
    this.tabPage1.UseVisualStyleBackColor = true;
    // 
    // groupBox3
    // 
    this.groupBox3.Controls.Add(this.txtClampingTolerance);
    this.groupBox3.Controls.Add(this.lblClampingTolerance);
    this.groupBox3.Controls.Add(this.btnStoreDesiredValue);
    this.groupBox3.Controls.Add(this.chckRLZ);
    this.groupBox3.Controls.Add(this.ToolInf_numServoOverrunTime);
    this.groupBox3.Controls.Add(this.ToolInf_lblRunbackTime);
    this.groupBox3.Controls.Add(this.numDesiredValue);
    this.groupBox3.Controls.Add(this.ToolInf_lblDesiredValue);
    this.groupBox3.Location = new System.Drawing.Point(6, 6);
    this.groupBox3.Name = "groupBox3";
    this.groupBox3.Size = new System.Drawing.Size(273, 170);
    this.groupBox3.TabIndex = 1;
    this.groupBox3.TabStop = false;
    this.groupBox3.Text = "Desired value";
    // 
    // ToolInf_lblDesiredValue
    // 
    this.ToolInf_lblDesiredValue.Location = new System.Drawing.Point(8, 23);
    this.ToolInf_lblDesiredValue.Name = "ToolInf_lblDesiredValue";
    this.ToolInf_lblDesiredValue.Size = new System.Drawing.Size(160, 14);
    this.ToolInf_lblDesiredValue.TabIndex = 0;
    this.ToolInf_lblDesiredValue.Text = "Desired value [bar]:";
    // 
    // numDesiredValue
    // 
    this.numDesiredValue.Location = new System.Drawing.Point(170, 20);
    this.numDesiredValue.Maximum = new decimal(new int[] { 80000, 0, 0, 0 });
    this.numDesiredValue.Name = "numDesiredValue";
    this.numDesiredValue.Size = new System.Drawing.Size(90, 20);
    this.numDesiredValue.TabIndex = 1;
    // 
    // ToolInf_lblRunbackTime
    // 
    this.ToolInf_lblRunbackTime.Location = new System.Drawing.Point(8, 49);
    this.ToolInf_lblRunbackTime.Name = "ToolInf_lblRunbackTime";
    this.ToolInf_lblRunbackTime.Size = new System.Drawing.Size(160, 14);
    this.ToolInf_lblRunbackTime.TabIndex = 2;
    this.ToolInf_lblRunbackTime.Text = "Runback time [ms]:";
    // 
    // ToolInf_numServoOverrunTime
    // 
    this.ToolInf_numServoOverrunTime.Location = new System.Drawing.Point(170, 46);
    this.ToolInf_numServoOverrunTime.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
    this.ToolInf_numServoOverrunTime.Name = "ToolInf_numServoOverrunTime";
    this.ToolInf_numServoOverrunTime.Size = new System.Drawing.Size(90, 20);
    this.ToolInf_numServoOverrunTime.TabIndex = 3;
    // 
    // chckRLZ
    // 
    this.chckRLZ.Location = new System.Drawing.Point(8, 74);
    this.chckRLZ.Name = "chckRLZ";
    this.chckRLZ.Size = new System.Drawing.Size(252, 17);
    this.chckRLZ.TabIndex = 4;
    this.chckRLZ.Text = "Runback";
    this.chckRLZ.UseVisualStyleBackColor = true;
    // 
    // lblClampingTolerance
    // 
    this.lblClampingTolerance.Location = new System.Drawing.Point(8, 101);
    this.lblClampingTolerance.Name = "lblClampingTolerance";
    this.lblClampingTolerance.Size = new System.Drawing.Size(160, 14);
    this.lblClampingTolerance.TabIndex = 5;
    this.lblClampingTolerance.Text = "Clamping tolerance [N]:";
    // 
    // txtClampingTolerance
    // 
    this.txtClampingTolerance.Location = new System.Drawing.Point(170, 98);
    this.txtClampingTolerance.Name = "txtClampingTolerance";
    this.txtClampingTolerance.ReadOnly = true;
    this.txtClampingTolerance.Size = new System.Drawing.Size(90, 20);
    this.txtClampingTolerance.TabIndex = 6;
    // 
    // btnStoreDesiredValue
    // 
    this.btnStoreDesiredValue.Location = new System.Drawing.Point(170, 132);
    this.btnStoreDesiredValue.Name = "btnStoreDesiredValue";
    this.btnStoreDesiredValue.Size = new System.Drawing.Size(90, 23);
    this.btnStoreDesiredValue.TabIndex = 7;
    this.btnStoreDesiredValue.Text = "Store";
    this.btnStoreDesiredValue.UseVisualStyleBackColor = true;
    this.btnStoreDesiredValue.Click += new System.EventHandler(this.btnStoreDesiredValue_Click);
    // 
    // pictureBox2
    // 
    this.pictureBox2.Location = new System.Drawing.Point(285, 6);
    this.pictureBox2.Name = "pictureBox2";
    this.pictureBox2.Size = new System.Drawing.Size(560, 449);
    this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.pictureBox2.TabIndex = 0;
    this.pictureBox2.TabStop = false;
    // 
    // pnlToolInfo
    // 
    this.pnlToolInfo.Controls.Add(this.ToolInf_txtDeviceExtNumber1);
    this.pnlToolInfo.Controls.Add(this.ToolInf_lblDevName);
    this.pnlToolInfo.Controls.Add(this.txtFWVersion);
    this.pnlToolInfo.Controls.Add(this.lblFWVersion);
    this.pnlToolInfo.Controls.Add(this.lblSerial);
    this.pnlToolInfo.Controls.Add(this.txtSerial);
    this.pnlToolInfo.Controls.Add(this.lblGuarantee);
    this.pnlToolInfo.Controls.Add(this.txtGuarantee);
    this.pnlToolInfo.Controls.Add(this.lblService);
    this.pnlToolInfo.Controls.Add(this.txtOperatingTime);
    this.pnlToolInfo.Controls.Add(this.txtService);
    this.pnlToolInfo.Controls.Add(this.lblRunningTime);
    this.pnlToolInfo.Controls.Add(this.lblDate);
    this.pnlToolInfo.Controls.Add(this.txtOperatingCounter);
    this.pnlToolInfo.Controls.Add(this.txtSystemDate);
    this.pnlToolInfo.Controls.Add(this.lblPressingCycles);
    this.pnlToolInfo.Location = new System.Drawing.Point(3, 523);
    this.pnlToolInfo.Name = "pnlToolInfo";
    this.pnlToolInfo.Size = new System.Drawing.Size(563, 128);
    this.pnlToolInfo.TabIndex = 13;
    this.pnlToolInfo.TabStop = false;
    this.pnlToolInfo.Text = "Tool information";
    // 
    // ToolInf_txtDeviceExtNumber1
    // 
    this.ToolInf_txtDeviceExtNumber1.Location = new System.Drawing.Point(146, 98);
}

private void InitializeComponentPart4()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
    this.ToolInf_txtDeviceExtNumber1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.ToolInf_txtDeviceExtNumber1.MaxLength = 12;
    this.ToolInf_txtDeviceExtNumber1.Name = "ToolInf_txtDeviceExtNumber1";
    this.ToolInf_txtDeviceExtNumber1.ReadOnly = true;
    this.ToolInf_txtDeviceExtNumber1.Size = new System.Drawing.Size(120, 20);
    this.ToolInf_txtDeviceExtNumber1.TabIndex = 75;
    // 
    // ToolInf_lblDevName
    // 
    this.ToolInf_lblDevName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
    this.ToolInf_lblDevName.Location = new System.Drawing.Point(7, 101);
    this.ToolInf_lblDevName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.ToolInf_lblDevName.Name = "ToolInf_lblDevName";
    this.ToolInf_lblDevName.Size = new System.Drawing.Size(134, 19);
    this.ToolInf_lblDevName.TabIndex = 74;
    this.ToolInf_lblDevName.Text = "Tool-Name:";
    // 
    // txtFWVersion
    // 
    this.txtFWVersion.Location = new System.Drawing.Point(430, 100);
    this.txtFWVersion.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtFWVersion.Name = "txtFWVersion";
    this.txtFWVersion.ReadOnly = true;
    this.txtFWVersion.Size = new System.Drawing.Size(120, 20);
    this.txtFWVersion.TabIndex = 34;
    // 
    // lblFWVersion
    // 
    this.lblFWVersion.Location = new System.Drawing.Point(278, 103);
    this.lblFWVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblFWVersion.Name = "lblFWVersion";
    this.lblFWVersion.Size = new System.Drawing.Size(146, 17);
    this.lblFWVersion.TabIndex = 33;
    this.lblFWVersion.Text = "Firmware version:";
    // 
    // lblSerial
    // 
    this.lblSerial.Location = new System.Drawing.Point(7, 23);
    this.lblSerial.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblSerial.Name = "lblSerial";
    this.lblSerial.Size = new System.Drawing.Size(130, 17);
    this.lblSerial.TabIndex = 21;
    this.lblSerial.Text = "Serial number:";
    // 
    // txtSerial
    // 
    this.txtSerial.Location = new System.Drawing.Point(146, 20);
    this.txtSerial.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtSerial.Name = "txtSerial";
    this.txtSerial.ReadOnly = true;
    this.txtSerial.Size = new System.Drawing.Size(120, 20);
    this.txtSerial.TabIndex = 22;
    // 
    // lblGuarantee
    // 
    this.lblGuarantee.Location = new System.Drawing.Point(278, 49);
    this.lblGuarantee.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblGuarantee.Name = "lblGuarantee";
    this.lblGuarantee.Size = new System.Drawing.Size(146, 17);
    this.lblGuarantee.TabIndex = 23;
    this.lblGuarantee.Text = "Start guarantee time:";
    // 
    // txtGuarantee
    // 
    this.txtGuarantee.Location = new System.Drawing.Point(431, 46);
    this.txtGuarantee.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtGuarantee.Name = "txtGuarantee";
    this.txtGuarantee.ReadOnly = true;
    this.txtGuarantee.Size = new System.Drawing.Size(120, 20);
    this.txtGuarantee.TabIndex = 24;
    // 
    // lblService
    // 
    this.lblService.Location = new System.Drawing.Point(278, 23);
    this.lblService.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblService.Name = "lblService";
    this.lblService.Size = new System.Drawing.Size(146, 17);
    this.lblService.TabIndex = 25;
    this.lblService.Text = "Service in:";
    // 
    // txtOperatingTime
    // 
    this.txtOperatingTime.Location = new System.Drawing.Point(146, 46);
    this.txtOperatingTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtOperatingTime.Name = "txtOperatingTime";
    this.txtOperatingTime.ReadOnly = true;
    this.txtOperatingTime.Size = new System.Drawing.Size(120, 20);
    this.txtOperatingTime.TabIndex = 32;
    // 
    // txtService
    // 
    this.txtService.Location = new System.Drawing.Point(431, 20);
    this.txtService.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtService.Name = "txtService";
    this.txtService.ReadOnly = true;
    this.txtService.Size = new System.Drawing.Size(120, 20);
    this.txtService.TabIndex = 26;
    // 
    // lblRunningTime
    // 
    this.lblRunningTime.Location = new System.Drawing.Point(7, 49);
    this.lblRunningTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblRunningTime.Name = "lblRunningTime";
    this.lblRunningTime.Size = new System.Drawing.Size(130, 17);
    this.lblRunningTime.TabIndex = 31;
    this.lblRunningTime.Text = "Total running time:";
    // 
    // lblDate
    // 
    this.lblDate.Location = new System.Drawing.Point(278, 75);
    this.lblDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblDate.Name = "lblDate";
    this.lblDate.Size = new System.Drawing.Size(146, 17);
    this.lblDate.TabIndex = 27;
    this.lblDate.Text = "Date:";
    // 
    // txtOperatingCounter
    // 
    this.txtOperatingCounter.Location = new System.Drawing.Point(146, 72);
    this.txtOperatingCounter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtOperatingCounter.Name = "txtOperatingCounter";
    this.txtOperatingCounter.ReadOnly = true;
    this.txtOperatingCounter.Size = new System.Drawing.Size(120, 20);
    this.txtOperatingCounter.TabIndex = 30;
    // 
    // txtSystemDate
    // 
    this.txtSystemDate.Location = new System.Drawing.Point(431, 72);
    this.txtSystemDate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.txtSystemDate.Name = "txtSystemDate";
    this.txtSystemDate.ReadOnly = true;
    this.txtSystemDate.Size = new System.Drawing.Size(120, 20);
    this.txtSystemDate.TabIndex = 28;
    // 
    // lblPressingCycles
    // 
    this.lblPressingCycles.Location = new System.Drawing.Point(7, 75);
    this.lblPressingCycles.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblPressingCycles.Name = "lblPressingCycles";
    this.lblPressingCycles.Size = new System.Drawing.Size(130, 17);
    this.lblPressingCycles.TabIndex = 29;
    this.lblPressingCycles.Text = "Total pressing cycles:";
    // 
    // dfuDialog
    // 
    this.dfuDialog.Filter = "DFU-Firmware|*.dfu";
    // 
    // xmlSaveDialog
    // 
    this.xmlSaveDialog.Filter = "Tool Parameter-File|*.intc";
    // 
    // xmlOpenDialog
    // 
    this.xmlOpenDialog.Filter = "Tool Parameter-File|*.intc";
    // 
    // timerPolling
    // 
    this.timerPolling.Interval = 10;
    this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
    // 
    // panel2
    // 
    this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
    this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.panel2.Controls.Add(this.btnService);
    this.panel2.Controls.Add(this.btnParameter);
    this.panel2.Controls.Add(this.pictureBox1);
    this.panel2.Controls.Add(this.picError);
    this.panel2.Controls.Add(this.pnlFrance);
    this.panel2.Controls.Add(this.txtErrorReport);
    this.panel2.Controls.Add(this.btnit);
    this.panel2.Controls.Add(this.btngb);
    this.panel2.Controls.Add(this.btnde);
    this.panel2.Controls.Add(this.btnInfo);
    this.panel2.Controls.Add(this.btnFirmwareTab);
    this.panel2.Controls.Add(this.btnDiary);
    this.panel2.Controls.Add(this.btnPowerGraph);
    this.panel2.Controls.Add(this.btnMachineState);
    this.panel2.Controls.Add(this.menuStrip1);
    this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
    this.panel2.Location = new System.Drawing.Point(0, 0);
    this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.panel2.Name = "panel2";
    this.panel2.Size = new System.Drawing.Size(851, 63);
    this.panel2.TabIndex = 3;
    // 
    // pictureBox1
    // 
    this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
    this.pictureBox1.Location = new System.Drawing.Point(646, 3);
    this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.pictureBox1.Name = "pictureBox1";
    this.pictureBox1.Size = new System.Drawing.Size(202, 30);
    this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pictureBox1.TabIndex = 11;
    this.pictureBox1.TabStop = false;
    // 
    // picError
    // 
    this.picError.BackColor = System.Drawing.Color.Transparent;
    this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
    this.picError.Location = new System.Drawing.Point(266, 0);
    this.picError.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.picError.Name = "picError";
    this.picError.Size = new System.Drawing.Size(26, 25);
    this.picError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.picError.TabIndex = 10;
    this.picError.TabStop = false;
    this.picError.Visible = false;
    // 
    // pnlFrance
    // 
    this.pnlFrance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.pnlFrance.Image = global::CompactPumpe.Properties.Resources.fr_1;
    this.pnlFrance.Location = new System.Drawing.Point(106, 23);
    this.pnlFrance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.pnlFrance.Name = "pnlFrance";
    this.pnlFrance.Size = new System.Drawing.Size(20, 11);
    this.pnlFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.pnlFrance.TabIndex = 9;
    this.pnlFrance.TabStop = false;
    this.pnlFrance.Visible = false;
    this.pnlFrance.Click += new System.EventHandler(this.pnlFrance_Click);
    // 
    // txtErrorReport
    // 
    this.txtErrorReport.BackColor = System.Drawing.Color.Transparent;
    this.txtErrorReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.txtErrorReport.ForeColor = System.Drawing.Color.Red;
    this.txtErrorReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.txtErrorReport.Location = new System.Drawing.Point(298, 4);
    this.txtErrorReport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.txtErrorReport.Name = "txtErrorReport";
    this.txtErrorReport.Size = new System.Drawing.Size(350, 27);
    this.txtErrorReport.TabIndex = 8;
    // 
    // btnit
    // 
    this.btnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.btnit.Image = global::CompactPumpe.Properties.Resources.it_1;
    this.btnit.Location = new System.Drawing.Point(76, 23);
    this.btnit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.btnit.Name = "btnit";
    this.btnit.Size = new System.Drawing.Size(20, 11);
    this.btnit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.btnit.TabIndex = 7;
    this.btnit.TabStop = false;
    this.btnit.Visible = false;
    this.btnit.Click += new System.EventHandler(this.btnit_Click);
    // 
    // btngb
    // 
    this.btngb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.btngb.Image = global::CompactPumpe.Properties.Resources.gb_1;
    this.btngb.Location = new System.Drawing.Point(50, 23);
    this.btngb.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.btngb.Name = "btngb";
    this.btngb.Size = new System.Drawing.Size(20, 11);
    this.btngb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.btngb.TabIndex = 6;
    this.btngb.TabStop = false;
    this.btngb.Visible = false;
    this.btngb.Click += new System.EventHandler(this.btngb_Click);
    // 
    // btnde
    // 
    this.btnde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.btnde.Image = global::CompactPumpe.Properties.Resources.de_1;
    this.btnde.Location = new System.Drawing.Point(24, 23);
    this.btnde.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.btnde.Name = "btnde";
    this.btnde.Size = new System.Drawing.Size(20, 11);
    this.btnde.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    this.btnde.TabIndex = 5;
    this.btnde.TabStop = false;
    this.btnde.Visible = false;
    this.btnde.Click += new System.EventHandler(this.btnde_Click);
    // 
    // menuStrip1
    // 
    this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
    this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
    this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.selectLLanguageToolStripMenuItem,
            this.SettingsToolStripMenuItem});
    this.menuStrip1.Location = new System.Drawing.Point(0, 0);
    this.menuStrip1.Name = "menuStrip1";
    this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 1, 0, 1);
    this.menuStrip1.Size = new System.Drawing.Size(851, 24);
    this.menuStrip1.TabIndex = 12;
    this.menuStrip1.Text = "menuStrip1";
    // 
    // fileToolStripMenuItem
    // 
    this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportImageToolStripMenuItem,
            this.toolStripExportCSV,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.closeToolStripMenuItem});
    this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
    this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 22);
    this.fileToolStripMenuItem.Text = "File";
    // 
    // exportImageToolStripMenuItem
    // 
    this.exportImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportToolStripMenuItem,
            this.singleToolStripMenuItem});
    this.exportImageToolStripMenuItem.Name = "exportImageToolStripMenuItem";
    this.exportImageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
    this.exportImageToolStripMenuItem.Text = "Export Image";
    // 
    // reportToolStripMenuItem
    // 
    this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
    this.reportToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
    this.reportToolStripMenuItem.Text = "Report";
    this.reportToolStripMenuItem.Click += new System.EventHandler(this.lblReport_Click);
    // 
    // singleToolStripMenuItem
    // 
    this.singleToolStripMenuItem.Name = "singleToolStripMenuItem";
    this.singleToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
    this.singleToolStripMenuItem.Text = "Single";
    this.singleToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
    // 
    // toolStripExportCSV
    // 
    this.toolStripExportCSV.Name = "toolStripExportCSV";
    this.toolStripExportCSV.Size = new System.Drawing.Size(160, 22);
    this.toolStripExportCSV.Text = "Export CSV-Data";
    this.toolStripExportCSV.Click += new System.EventHandler(this.lblReport_Click);
    // 
    // toolStripMenuItem1
    // 
    this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
    // 
    // toolStripMenuItem3
    // 
    this.toolStripMenuItem3.Name = "toolStripMenuItem3";
    this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
    this.toolStripMenuItem3.Text = "...";
    this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
    // 
    // closeToolStripMenuItem
    // 
    this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
    this.closeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
    this.closeToolStripMenuItem.Text = "Close";
    this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
    // 
    // selectLLanguageToolStripMenuItem
    // 
    this.selectLLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem11,
            this.русскийToolStripMenuItem,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
    this.selectLLanguageToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.us_gb;
    this.selectLLanguageToolStripMenuItem.Name = "selectLLanguageToolStripMenuItem";
    this.selectLLanguageToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
    this.selectLLanguageToolStripMenuItem.Text = "Select Language";
    // 
    // toolStripMenuItem2
    // 
    this.toolStripMenuItem2.Image = global::CompactPumpe.Properties.Resources.de;
    this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem2.Name = "toolStripMenuItem2";
    this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem2.Text = "Deutsch";
    this.toolStripMenuItem2.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
    // 
    // toolStripMenuItem4
    // 
    this.toolStripMenuItem4.Image = global::CompactPumpe.Properties.Resources.us_gb;
    this.toolStripMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem4.Name = "toolStripMenuItem4";
    this.toolStripMenuItem4.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem4.Text = "English";
    this.toolStripMenuItem4.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
    // 
    // toolStripMenuItem5
    // 
    this.toolStripMenuItem5.Image = global::CompactPumpe.Properties.Resources.es;
    this.toolStripMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem5.Name = "toolStripMenuItem5";
    this.toolStripMenuItem5.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem5.Text = "Español";
    this.toolStripMenuItem5.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
    // 
    // toolStripMenuItem6
    // 
    this.toolStripMenuItem6.Image = global::CompactPumpe.Properties.Resources.fr;
    this.toolStripMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem6.Name = "toolStripMenuItem6";
    this.toolStripMenuItem6.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem6.Text = "Francais";
    this.toolStripMenuItem6.Click += new System.EventHandler(this.francaisToolStripMenuItem_Click);
    // 
    // toolStripMenuItem7
    // 
    this.toolStripMenuItem7.Image = global::CompactPumpe.Properties.Resources.it;
    this.toolStripMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem7.Name = "toolStripMenuItem7";
    this.toolStripMenuItem7.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem7.Text = "Italiano";
    this.toolStripMenuItem7.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
    // 
    // toolStripMenuItem8
    // 
    this.toolStripMenuItem8.Image = global::CompactPumpe.Properties.Resources.se;
    this.toolStripMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.toolStripMenuItem8.Name = "toolStripMenuItem8";
    this.toolStripMenuItem8.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem8.Text = "Svenska";
    this.toolStripMenuItem8.Visible = false;
    this.toolStripMenuItem8.Click += new System.EventHandler(this.svenskaToolStripMenuItem_Click);
    // 
    // toolStripMenuItem11
    // 
    this.toolStripMenuItem11.Image = global::CompactPumpe.Properties.Resources.nl;
    this.toolStripMenuItem11.Name = "toolStripMenuItem11";
    this.toolStripMenuItem11.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem11.Text = "Dutch-NL";
    this.toolStripMenuItem11.Click += new System.EventHandler(this.dutchToolStripMenuItem_Click);
    // 
    // русскийToolStripMenuItem
    // 
    this.русскийToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.ru;
    this.русскийToolStripMenuItem.Name = "русскийToolStripMenuItem";
    this.русскийToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
    this.русскийToolStripMenuItem.Text = "Русский";
    this.русскийToolStripMenuItem.Click += new System.EventHandler(this.русскийToolStripMenuItem_Click);
    // 
    // toolStripMenuItem9
    // 
    this.toolStripMenuItem9.Image = global::CompactPumpe.Properties.Resources.cn;
    this.toolStripMenuItem9.Name = "toolStripMenuItem9";
    this.toolStripMenuItem9.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem9.Text = "汉语 中文";
    this.toolStripMenuItem9.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
    // 
    // toolStripMenuItem10
    // 
    this.toolStripMenuItem10.Image = global::CompactPumpe.Properties.Resources.ja;
    this.toolStripMenuItem10.Name = "toolStripMenuItem10";
    this.toolStripMenuItem10.Size = new System.Drawing.Size(127, 22);
    this.toolStripMenuItem10.Text = "日本語";
    this.toolStripMenuItem10.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
    // 
    // SettingsToolStripMenuItem
    // 
    this.SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BarToolStripMenuItem,
            this.PsiToolStripMenuItem,
            this.ForceToolStripMenuItem,
            this.DegToolStripMenuItem,
            this.FarToolStripMenuItem});
    this.SettingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
    this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
    this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
    this.SettingsToolStripMenuItem.Text = "Settings";
    // 
    // BarToolStripMenuItem
    // 
    this.BarToolStripMenuItem.Checked = true;
    this.BarToolStripMenuItem.CheckOnClick = true;
    this.BarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
    this.BarToolStripMenuItem.Enabled = false;
    this.BarToolStripMenuItem.Name = "BarToolStripMenuItem";
    this.BarToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
    this.BarToolStripMenuItem.Text = "bar";
    this.BarToolStripMenuItem.Click += new System.EventHandler(this.BarToolStripMenuItem_Click);
    // 
    // PsiToolStripMenuItem
    // 
    this.PsiToolStripMenuItem.CheckOnClick = true;
    this.PsiToolStripMenuItem.Enabled = false;
    this.PsiToolStripMenuItem.Name = "PsiToolStripMenuItem";
    this.PsiToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
    this.PsiToolStripMenuItem.Text = "psi";
    this.PsiToolStripMenuItem.Click += new System.EventHandler(this.PsiToolStripMenuItem_Click);
    // 
    // ForceToolStripMenuItem
    // 
    this.ForceToolStripMenuItem.CheckOnClick = true;
    this.ForceToolStripMenuItem.Enabled = false;
    this.ForceToolStripMenuItem.Name = "ForceToolStripMenuItem";
    this.ForceToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
    this.ForceToolStripMenuItem.Text = "F";
    this.ForceToolStripMenuItem.Click += new System.EventHandler(this.ForceToolStripMenuItem_Click);
    // 
    // DegToolStripMenuItem
    // 
    this.DegToolStripMenuItem.Checked = true;
    this.DegToolStripMenuItem.CheckOnClick = true;
    this.DegToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
    this.DegToolStripMenuItem.Name = "DegToolStripMenuItem";
    this.DegToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
    this.DegToolStripMenuItem.Text = "°C";
    this.DegToolStripMenuItem.Click += new System.EventHandler(this.DegToolStripMenuItem_Click);
    // 
    // FarToolStripMenuItem
    // 
    this.FarToolStripMenuItem.CheckOnClick = true;
    this.FarToolStripMenuItem.Name = "FarToolStripMenuItem";
    this.FarToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
    this.FarToolStripMenuItem.Text = "°F";
    this.FarToolStripMenuItem.Click += new System.EventHandler(this.FarToolStripMenuItem_Click);
    // 
    // deutschToolStripMenuItem
    // 
    this.deutschToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.de;
    this.deutschToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
    this.deutschToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.deutschToolStripMenuItem.Text = "Deutsch";
    this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
    // 
    // englishToolStripMenuItem
    // 
    this.englishToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.us_gb;
    this.englishToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
    this.englishToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.englishToolStripMenuItem.Text = "English";
    this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
    // 
    // españolToolStripMenuItem
    // 
    this.españolToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("españolToolStripMenuItem.Image")));
    this.españolToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
    this.españolToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.españolToolStripMenuItem.Text = "Español";
    this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
    // 
    // francaisToolStripMenuItem
    // 
    this.francaisToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.fr;
    this.francaisToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.francaisToolStripMenuItem.Name = "francaisToolStripMenuItem";
    this.francaisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.francaisToolStripMenuItem.Text = "Francais";
    this.francaisToolStripMenuItem.Click += new System.EventHandler(this.francaisToolStripMenuItem_Click);
    // 
    // italianoToolStripMenuItem
    // 
    this.italianoToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.it;
    this.italianoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
    this.italianoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.italianoToolStripMenuItem.Text = "Italiano";
    this.italianoToolStripMenuItem.Visible = false;
    this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
    // 
    // svenskaToolStripMenuItem
    // 
    this.svenskaToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.se;
    this.svenskaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
    this.svenskaToolStripMenuItem.Name = "svenskaToolStripMenuItem";
    this.svenskaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.svenskaToolStripMenuItem.Text = "Svenska";
    this.svenskaToolStripMenuItem.Visible = false;
    this.svenskaToolStripMenuItem.Click += new System.EventHandler(this.svenskaToolStripMenuItem_Click);
    // 
    // chineseToolStripMenuItem
    // 
    this.chineseToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.cn;
    this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
    this.chineseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.chineseToolStripMenuItem.Text = "汉语 中文";
    this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
    // 
    // japaneseToolStripMenuItem
    // 
    this.japaneseToolStripMenuItem.Image = global::CompactPumpe.Properties.Resources.ja;
    this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
    this.japaneseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
    this.japaneseToolStripMenuItem.Text = "日本語";
    this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
    // 
    // diarySafeDialog
    // 
    this.diarySafeDialog.Filter = "TXT-Files|*.txt";
    // 
    // groupBox1
    // 
    this.groupBox1.Controls.Add(this.gaugeVoltage);
    this.groupBox1.Controls.Add(this.gaugeTemp);
    this.groupBox1.Location = new System.Drawing.Point(570, 523);
    this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
    this.groupBox1.Size = new System.Drawing.Size(276, 126);
    this.groupBox1.TabIndex = 14;
    this.groupBox1.TabStop = false;
    // 
    // timerPolling2
    // 
    this.timerPolling2.Interval = 200;
    this.timerPolling2.Tick += new System.EventHandler(this.timerPolling2_Tick);
    // 
    // diaryOpenDialog
    // 
    this.diaryOpenDialog.Filter = "TXT-Files|*.txt";
    // 
    // gaugeVoltage
    // 
    this.gaugeVoltage.BackColor = System.Drawing.Color.Transparent;
    this.gaugeVoltage.DialColor = System.Drawing.Color.Black;
    this.gaugeVoltage.DialText = "[V]";
    this.gaugeVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.gaugeVoltage.ForeColor = System.Drawing.Color.White;
    this.gaugeVoltage.Glossiness = 80F;
    this.gaugeVoltage.Location = new System.Drawing.Point(151, 2);
    this.gaugeVoltage.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
    this.gaugeVoltage.MaxValue = 30F;
    this.gaugeVoltage.MinValue = 0F;
    this.gaugeVoltage.Name = "gaugeVoltage";
    this.gaugeVoltage.NoOfSubDivisions = 1;
    this.gaugeVoltage.RecommendedValue = 18.5F;
    this.gaugeVoltage.Size = new System.Drawing.Size(125, 125);
    this.gaugeVoltage.TabIndex = 13;
    this.gaugeVoltage.ThresholdPercent = 15F;
    this.gaugeVoltage.Value = 10F;
    // 
    // gaugeTemp
    // 
    this.gaugeTemp.BackColor = System.Drawing.Color.Transparent;
    this.gaugeTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.gaugeTemp.DialColor = System.Drawing.Color.Black;
    this.gaugeTemp.DialText = "[°C]";
    this.gaugeTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.gaugeTemp.ForeColor = System.Drawing.Color.White;
    this.gaugeTemp.Glossiness = 80F;
    this.gaugeTemp.Location = new System.Drawing.Point(14, 2);
    this.gaugeTemp.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
    this.gaugeTemp.MaxValue = 90F;
    this.gaugeTemp.MinValue = -20F;
    this.gaugeTemp.Name = "gaugeTemp";
    this.gaugeTemp.NoOfSubDivisions = 1;
    this.gaugeTemp.RecommendedValue = 28F;
    this.gaugeTemp.Size = new System.Drawing.Size(125, 125);
    this.gaugeTemp.TabIndex = 12;
    this.gaugeTemp.ThresholdPercent = 85F;
    this.gaugeTemp.Value = 0F;
    // 
    // btnService
    // 
    this.btnService.Active = false;
    this.btnService.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnService.BackgroundImage")));
    this.btnService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnService.Location = new System.Drawing.Point(600, 39);
    this.btnService.Margin = new System.Windows.Forms.Padding(4);
    this.btnService.Name = "btnService";
    this.btnService.Size = new System.Drawing.Size(118, 26);
    this.btnService.TabIndex = 14;
    this.btnService.Click += new System.EventHandler(this.btnService_Click);
    // 
    // btnParameter
    // 
    this.btnParameter.Active = false;
    this.btnParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnParameter.BackgroundImage")));
    this.btnParameter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnParameter.Location = new System.Drawing.Point(719, 39);
    this.btnParameter.Margin = new System.Windows.Forms.Padding(4);
    this.btnParameter.Name = "btnParameter";
    this.btnParameter.Size = new System.Drawing.Size(118, 26);
    this.btnParameter.TabIndex = 13;
    this.btnParameter.Click += new System.EventHandler(this.btnParameter_Click);
    // 
    // btnInfo
    // 
    this.btnInfo.Active = false;
    this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
    this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnInfo.Location = new System.Drawing.Point(480, 39);
    this.btnInfo.Margin = new System.Windows.Forms.Padding(4);
    this.btnInfo.Name = "btnInfo";
    this.btnInfo.Size = new System.Drawing.Size(118, 26);
    this.btnInfo.TabIndex = 5;
    this.btnInfo.Load += new System.EventHandler(this.btnInfo_Load);
    this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
    // 
    // btnFirmwareTab
    // 
    this.btnFirmwareTab.Active = false;
    this.btnFirmwareTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFirmwareTab.BackgroundImage")));
    this.btnFirmwareTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnFirmwareTab.Location = new System.Drawing.Point(360, 39);
    this.btnFirmwareTab.Margin = new System.Windows.Forms.Padding(4);
    this.btnFirmwareTab.Name = "btnFirmwareTab";
    this.btnFirmwareTab.Size = new System.Drawing.Size(118, 26);
    this.btnFirmwareTab.TabIndex = 4;
    this.btnFirmwareTab.Click += new System.EventHandler(this.btnFirmwareTab_Click);
    // 
    // btnDiary
    // 
    this.btnDiary.Active = false;
    this.btnDiary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiary.BackgroundImage")));
    this.btnDiary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnDiary.Location = new System.Drawing.Point(240, 39);
    this.btnDiary.Margin = new System.Windows.Forms.Padding(4);
    this.btnDiary.Name = "btnDiary";
    this.btnDiary.Size = new System.Drawing.Size(118, 26);
    this.btnDiary.TabIndex = 3;
    this.btnDiary.Click += new System.EventHandler(this.btnDiary_Click);
    // 
    // btnPowerGraph
    // 
    this.btnPowerGraph.Active = false;
    this.btnPowerGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPowerGraph.BackgroundImage")));
    this.btnPowerGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnPowerGraph.Location = new System.Drawing.Point(120, 39);
    this.btnPowerGraph.Margin = new System.Windows.Forms.Padding(4);
    this.btnPowerGraph.Name = "btnPowerGraph";
    this.btnPowerGraph.Size = new System.Drawing.Size(118, 26);
    this.btnPowerGraph.TabIndex = 2;
    this.btnPowerGraph.Click += new System.EventHandler(this.btnPowerGraph_Click);
    // 
    // btnMachineState
    // 
    this.btnMachineState.Active = false;
    this.btnMachineState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMachineState.BackgroundImage")));
    this.btnMachineState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnMachineState.Location = new System.Drawing.Point(1, 39);
    this.btnMachineState.Margin = new System.Windows.Forms.Padding(4);
    this.btnMachineState.Name = "btnMachineState";
    this.btnMachineState.Size = new System.Drawing.Size(118, 26);
    this.btnMachineState.TabIndex = 1;
    this.btnMachineState.Load += new System.EventHandler(this.btnMachineState_Load_1);
    this.btnMachineState.Click += new System.EventHandler(this.btnMachineState_Click);
    // 
    // zedGraphControl1
    // 
    this.zedGraphControl1.BackColor = System.Drawing.Color.Transparent;
    this.zedGraphControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.zedGraphControl1.IsAntiAlias = true;
    this.zedGraphControl1.IsEnableHPan = false;
    this.zedGraphControl1.IsEnableHZoom = false;
    this.zedGraphControl1.IsEnableVPan = false;
    this.zedGraphControl1.IsEnableVZoom = false;
    this.zedGraphControl1.IsShowContextMenu = false;
    this.zedGraphControl1.Location = new System.Drawing.Point(0, 0);
    this.zedGraphControl1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
    this.zedGraphControl1.Name = "zedGraphControl1";
    this.zedGraphControl1.ScrollGrace = 0D;
    this.zedGraphControl1.ScrollMaxX = 0D;
    this.zedGraphControl1.ScrollMaxY = 0D;
    this.zedGraphControl1.ScrollMaxY2 = 0D;
    this.zedGraphControl1.ScrollMinX = 0D;
    this.zedGraphControl1.ScrollMinY = 0D;
    this.zedGraphControl1.ScrollMinY2 = 0D;
    this.zedGraphControl1.Size = new System.Drawing.Size(560, 311);
    this.zedGraphControl1.TabIndex = 5;
    this.zedGraphControl1.Visible = false;
    // 
    // Form1
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(851, 675);
    this.Controls.Add(this.groupBox1);
    this.Controls.Add(this.pnlToolInfo);
    this.Controls.Add(this.panel2);
    this.Controls.Add(this.tabControl1);
    this.Controls.Add(this.statusStrip1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
    this.MaximizeBox = false;
    this.Name = "Form1";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "Tool software";
    this.Load += new System.EventHandler(this.Form1_Load);
    this.Shown += new System.EventHandler(this.Form1_Shown);
    this.statusStrip1.ResumeLayout(false);
    this.statusStrip1.PerformLayout();
    this.tabControl1.ResumeLayout(false);
    this.tabMachineState.ResumeLayout(false);
    this.groupBox3.ResumeLayout(false);
    this.groupBox3.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.ToolInf_numServoOverrunTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numDesiredValue)).EndInit();
    this.groupBox2.ResumeLayout(false);
    this.groupBox2.PerformLayout();
    this.panel1.ResumeLayout(false);
    this.pnlOperatingGraphs.ResumeLayout(false);
    this.pnlPressure.ResumeLayout(false);
    this.pnlPressure.PerformLayout();
    this.tabParameter.ResumeLayout(false);
    this.Tab3_pnlExtCharacteristics.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numSolenoidHoldValue)).EndInit();
    this.pnlControl.ResumeLayout(false);
    this.pnlControl.PerformLayout();
    this.pnlSingleParam.ResumeLayout(false);
    this.pnlSingleParam.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.PRM_numClampingTolerance)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.PRM_numCorrelationFactor)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numServoOverrunTimeMax)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numDesiredValueSlope)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numPistonDiameter)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numDesiredCurrentReference)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numDeviceOverrunTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab3_numHoldTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureCusMax)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureCusMin)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numDeriveLow)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numDeriveHigh)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numServoOverrunTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numCurrent_Limit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressure)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numServiceLimit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown16)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitH)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitL)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPowerOffTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMaxAWY)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMaxAWG)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMinAWG)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMinAWY)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMinAW)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMax)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMin)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numLimitVoltage)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numWarningVoltage)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numMaxOperatingTime)).EndInit();
    this.tabService.ResumeLayout(false);
    this.Service_pnlMeasurement.ResumeLayout(false);
    this.Service_pnlMeasurement.PerformLayout();
    this.pnlService2.ResumeLayout(false);
    this.pnlService2.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.Service_numServoOverrunTime)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Tab2_numDesiredValueSlope)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureCusMin_Service)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressure_Service)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.numPressureCusMax_Service)).EndInit();
    this.pnlProducer.ResumeLayout(false);
    this.pnlProducer.PerformLayout();
    this.pnlService.ResumeLayout(false);
    this.pnlService.PerformLayout();
    this.tabMaintenanceDiary.ResumeLayout(false);
    this.pnlServiceRecords.ResumeLayout(false);
    this.pnlServiceRecords.PerformLayout();
    this.pnlCustomerRecords.ResumeLayout(false);
    this.pnlCustomerRecords.PerformLayout();
    this.tabFirmware.ResumeLayout(false);
    this.pnlFirmware.ResumeLayout(false);
    this.pnlFirmware.PerformLayout();
    this.tabInformation.ResumeLayout(false);
    this.panel6.ResumeLayout(false);
    this.panel6.PerformLayout();
    this.tabPage1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
    this.pnlToolInfo.ResumeLayout(false);
    this.pnlToolInfo.PerformLayout();
    this.panel2.ResumeLayout(false);
    this.panel2.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.pnlFrance)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.btnit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.btngb)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.btnde)).EndInit();
    this.menuStrip1.ResumeLayout(false);
    this.menuStrip1.PerformLayout();
    this.groupBox1.ResumeLayout(false);
    this.ResumeLayout(false);
}
}
}

#pragma warning restore 1591
