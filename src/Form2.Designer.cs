namespace CompactPumpe
{
    partial class Form2
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.calReport = new System.Windows.Forms.MonthCalendar();
            this.lblPressungen = new System.Windows.Forms.Label();
            this.lstPressungen = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // calReport
            // 
            this.calReport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calReport.Location = new System.Drawing.Point(12, 12);
            this.calReport.MaxSelectionCount = 1;
            this.calReport.Name = "calReport";
            this.calReport.TabIndex = 0;
            this.calReport.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calReport_DateChanged);
            this.calReport.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calReport_DateSelected);
            // 
            // lblPressungen
            // 
            this.lblPressungen.AutoSize = true;
            this.lblPressungen.Location = new System.Drawing.Point(260, 12);
            this.lblPressungen.Name = "lblPressungen";
            this.lblPressungen.Size = new System.Drawing.Size(94, 13);
            this.lblPressungen.TabIndex = 1;
            this.lblPressungen.Text = "Select pressings";
            // 
            // lstPressungen
            // 
            this.lstPressungen.CheckOnClick = true;
            this.lstPressungen.FormattingEnabled = true;
            this.lstPressungen.Location = new System.Drawing.Point(260, 30);
            this.lstPressungen.Name = "lstPressungen";
            this.lstPressungen.Size = new System.Drawing.Size(150, 139);
            this.lstPressungen.TabIndex = 2;
            this.lstPressungen.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstPressungen_ItemCheck);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(254, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Form2
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 225);
            this.Controls.Add(this.calReport);
            this.Controls.Add(this.lblPressungen);
            this.Controls.Add(this.lstPressungen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MonthCalendar calReport;
        private System.Windows.Forms.Label lblPressungen;
        private System.Windows.Forms.CheckedListBox lstPressungen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
