using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Report-Dialog: Pressungen eines oder mehrerer Tage auswählen.
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>
        /// Alle angehakten Zähler, auch die anderer Tage als des gezeigten.
        /// </summary>
        public List<int> selectedCurves = new List<int>();

        // zuletzt angefragter Monat (Jahr * 12 + Monat)
        private int requestedMonth;

        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tage mit Pressungen, im Kalender fett.
        /// </summary>
        public DateTime[] BoldedDates
        {
            get { return calReport.BoldedDates; }
            set
            {
                calReport.BoldedDates = value;
                calReport.UpdateBoldedDates();
            }
        }

        public void init()
        {
            selectedCurves.Clear();
            lstPressungen.Items.Clear();
            calReport.RemoveAllBoldedDates();
            // vor SetDate, damit offline nichts gesendet wird; angefragt wird in Form2_Shown
            requestedMonth = DateTime.Today.Year * 12 + DateTime.Today.Month;
            calReport.SetDate(DateTime.Today);
        }

        /// <summary>
        /// Eine Pressung des gewählten Tages in die Liste aufnehmen.
        /// </summary>
        public void AddPressung(long counter)
        {
            if (lstPressungen.Items.Contains(counter))
                return;
            lstPressungen.Items.Add(counter, selectedCurves.Contains((int)counter));
        }

        private void Form2_Shown(object sender, EventArgs e)
        {
            RequestMonth(calReport.SelectionStart);
        }

        private void calReport_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (e.Start.Year * 12 + e.Start.Month != requestedMonth)
                RequestMonth(e.Start);
        }

        private void calReport_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime day = e.Start;
            lstPressungen.Items.Clear();
            ((Form1)Owner).SendFrame(CommandSet.OperatingCurveDay, false, new byte[] { (byte)(day.Year - 2000), (byte)day.Month, (byte)day.Day });
        }

        private void RequestMonth(DateTime month)
        {
            requestedMonth = month.Year * 12 + month.Month;
            ((Form1)Owner).SendFrame(CommandSet.OperatingCurveMonth, false, new byte[] { (byte)(month.Year - 2000), (byte)month.Month });
        }

        private void lstPressungen_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int counter = (int)(long)lstPressungen.Items[e.Index];
            selectedCurves.Remove(counter);
            if (e.NewValue == CheckState.Checked)
                selectedCurves.Add(counter);
            // OK nur mit mindestens einer angehakten Pressung (lblReport_Click setzt sie voraus)
            btnOK.Enabled = selectedCurves.Count > 0;
        }
    }
}
