#pragma warning disable 1591

namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
/// <summary>
/// This is the local initialization block of the form. 
/// </summary>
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
    // xmlSafeDialog
    // 
    this.xmlSafeDialog.Filter = "Tool Parameter-File|*.intc";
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
