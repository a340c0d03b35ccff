/*
 * Prints a report of stored pump curves across as many pages as needed, and renders each curve's
 * chart into a bitmap with ZedGraph. The print document calls printRep_PrintPage once per page. It
 * draws a header from ProcessData, then lays out one text-and-chart block per curve from
 * repCurves, continuing from where the previous page stopped, and sets HasMorePages until the list
 * is exhausted. The fields currentRepCurve and pages carry that position between calls and are
 * reset after the last page. The static flags FORCE_DATA, then CurrentProcessDataCurve, choose
 * whether values appear as force, as percent of desired pressure or as raw pressure, in the text
 * and in GetCurveImage alike.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using ZedGraph;
using System.Xml.Serialization;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        // Deklarationen //
        #region "Variablen"

        private System.Windows.Forms.Label lblMaxPerssure;
        private System.Windows.Forms.Label lblPerssure;
        private System.Windows.Forms.Label lblBatteryVoltage2;
        private System.Windows.Forms.Label lbltotalRunningTime;
        private System.Windows.Forms.Label CurveData_Current_lblMaxPerssure;
        private System.Windows.Forms.Label CurveData_Current_lblPerssure;
        private System.Windows.Forms.NumericUpDown numDeriveLow;
        private System.Windows.Forms.NumericUpDown numDeriveHigh;

        /// <summary>
        /// Converts raw pressure readings into force through CalculateForceData; it is only used
        /// when FORCE_DATA is set, and must be assigned by then or those calls throw.
        /// </summary>
        private Calculations calc;
        /// <summary>
        /// Index into both repCurves and repCurveIds; it survives between PrintPage calls so a new
        /// page resumes at the first curve not yet printed, and it returns to 0 after the last
        /// page.
        /// </summary>
        private int currentRepCurve = 0; // Aktuelle Kurvennummer (Zählt die Kurven hoch, die gedruckt werden sollen)
        /// <summary>
        /// Zero-based page counter; the footer prints pages + 1, so the first page shows 1.
        /// </summary>
        private int pages = 0;
        /// <summary>
        /// Held as a field, so in FORCE_DATA mode, where no pressure label is measured, the line
        /// advance reuses the size from an earlier measurement, or an empty size if none was taken
        /// yet.
        /// </summary>
        private SizeF labelSize;

        public static uint StartCount;
        /// <summary>
        /// When true, pressures are shown as force and this flag wins over CurrentProcessDataCurve
        /// in every branch.
        /// </summary>
        public static bool FORCE_DATA;
        /// <summary>
        /// When true and FORCE_DATA is false, pressures are shown as percent of the curve's
        /// DesiredPressure.
        /// </summary>
        public static bool CurrentProcessDataCurve;
        /// <summary>
        /// Spring force passed as the last argument to every CalculateForceData call.
        /// </summary>
        public static int SPRING_FORCE;

        #endregion

        #region "Drucken"
        /// <summary>
        /// Fills one printed page per call; the loop adds curve blocks until the next one might not
        /// fit, and the end of the method decides whether the print system calls again.
        /// </summary>
        private void printRep_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font HeaderFont = new Font("Arial", 14, FontStyle.Bold);
            Font LineFont;
            Font LineFont2;
            SizeF HeaderHeight;
            int yLinePos; // Positionierung für Druck
            // A block is started only if this much space remains above a 20-unit bottom reserve,
            // so a curve is never begun near the bottom edge.
            const int LineHeight = 170; // Höhe einer Zeile

            int[] pos = new int[5]; // Position Tabellenfelder

            DataCurve repCurve;
            int repCurveHeight;
            string total;
            SizeF totalSize;

            int totalSeconds;

            string lineStr;
            SizeF lineSize;

            Font PageNumberFont = new Font("Arial", 9, FontStyle.Bold);
            // Only the height of this measurement places the footer line; the width right-aligns
            // the page number.
            SizeF PageNumberSize = g.MeasureString(pages.ToString(), PageNumberFont);

            HeaderHeight = g.MeasureString(ProcessData, HeaderFont);

            // The grey band is exactly as tall as the measured header text, and the body starts 10
            // units below it.
            g.FillRectangle(Brushes.LightGray, e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, HeaderHeight.Height);
            g.DrawString(ProcessData, HeaderFont, Brushes.Black, e.MarginBounds.X, e.MarginBounds.Y);

            yLinePos = e.MarginBounds.Y + System.Convert.ToInt32(HeaderHeight.Height) + 10; // Position unter dem Header (Überschrift)

            // Five columns, each a fifth of the margin width, columns 1 to 4 shifted right by 10;
            // margin X 100 and width 650 give 100, 240, 370, 500 and 630.
            pos[0] = e.MarginBounds.X;
            pos[1] = e.MarginBounds.X + (e.MarginBounds.Width / 5) + 10;
            pos[2] = e.MarginBounds.X + (e.MarginBounds.Width / 5) * 2 + 10;
            pos[3] = e.MarginBounds.X + (e.MarginBounds.Width / 5) * 3 + 10;
            pos[4] = e.MarginBounds.X + (e.MarginBounds.Width / 5) * 4 + 10;

            // Both limits matter: the first stops after the last curve, the second pushes the
            // remaining curves to the next page.
            while (currentRepCurve < this.repCurves.Count && yLinePos + LineHeight < e.MarginBounds.Y + e.MarginBounds.Height - 20)// Gesamthöhe einer Kurve
            {
                repCurve = this.repCurves[currentRepCurve];

                LineFont = new Font("Arial", 12, FontStyle.Bold);
                LineFont2 = new Font("Arial", 11, FontStyle.Regular);

                // The ID is zero-padded to six digits, so 42 prints as "#000042", and its measured
                // height sets how far the first row advances.
                SizeF fontSize = g.MeasureString("#" + String.Format("{0:D6}", repCurveIds[currentRepCurve]), LineFont);
                repCurveHeight = (int)fontSize.Height;

                // Ausgabe der lCurveID 
                g.DrawString("#" + String.Format("{0:D6}", repCurveIds[currentRepCurve]), LineFont, Brushes.Black, pos[0], yLinePos);

                // Ausgabe des Datums und Zeit
                if (repCurve.Date[0] == 0)
                    repCurve.Date[0] = 1;

                // Zero day, month or year fields are overwritten with 1 in the curve's own Date
                // array, because DateTime rejects month or day 0.
                if (repCurve.Date[1] == 0)
                    repCurve.Date[1] = 1;

                if (repCurve.Date[2] == 0)
                    repCurve.Date[2] = 1;

                // Date[0] counts years after 2000; Date {24, 3, 5} with Time {14, 7} gives 5 March
                // 2024 at 14:07, formatted with the current culture's short "g" pattern.
                g.DrawString(new DateTime(repCurve.Date[0] + 2000, repCurve.Date[1], repCurve.Date[2], repCurve.Time[0], repCurve.Time[1], 0).ToString("g"), LineFont, Brushes.Black, pos[1], yLinePos);

                // Plot einer Druckkurve
                Bitmap mCurveBitmap = GetCurveImage(repCurve, (e.MarginBounds.X + e.MarginBounds.Width) - pos[4] + (pos[4] - pos[3]) / 2, 90, Convert.ToInt32(g.DpiX));
                // The chart is placed from half-way between columns 3 and 4, 5 units further left;
                // with columns at 500 and 630 and right margin 750 it starts at x 560 and is 185
                // wide and 90 high, rendered at the printer's horizontal DPI.
                g.DrawImage(mCurveBitmap, new Point(pos[4] - (pos[4] - pos[3]) / 2 - 5, yLinePos));
                mCurveBitmap.Dispose();

                // Text rows start below the ID line; the chart beside them keeps its own 90-unit
                // height.
                yLinePos += repCurveHeight + 5;

                // The label is wrapped to the width of column 0, so a long translation grows
                // downwards instead of overlapping column 1.
                totalSize = g.MeasureString(lbltotalRunningTime.Text, LineFont2, pos[1] - pos[0]);
                g.DrawString(lbltotalRunningTime.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[0], yLinePos), totalSize));

                // Gesamtlaufzeit Ausgabe
                totalSeconds = Convert.ToInt32(repCurve.OperatingHours);
                // OperatingHours is taken as seconds and shown as HHHH:MM:SS; 3725 seconds gives
                // 0001:02:05.
                total = (totalSeconds / 3600).ToString("D4") + ":" + (totalSeconds % 3600 / 60).ToString("D2") + ":" + (totalSeconds % 60).ToString("D2");
                g.DrawString(total, LineFont2, Brushes.Black, pos[1], yLinePos);

                // Ausgabe Designdruck (Force / Pressure)
                if (FORCE_DATA)
                {
                    // Force mode prints only the value, without a label and without updating
                    // labelSize.
                    g.DrawString(repCurve.DesiredPressure.ToString(), LineFont2, Brushes.Black, pos[3], yLinePos);
                }
                else if (CurrentProcessDataCurve)
                {
                    // The label starts 30 units left of column 2 and wraps at the column width
                    // plus those 30 units.
                    labelSize = g.MeasureString(CurveData_Current_lblPerssure.Text, LineFont2, pos[3] - pos[2] + 30);
                    g.DrawString(CurveData_Current_lblPerssure.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[2] - 30, yLinePos), labelSize));
                    // In percent mode the desired value is by definition 100 %, so a constant is
                    // printed.
                    g.DrawString(Convert.ToString(100), LineFont2, Brushes.Black, pos[3], yLinePos);
                }
                else
                {
                    // Raw mode prints the label with the stored DesiredPressure unchanged.
                    labelSize = g.MeasureString(lblPerssure.Text, LineFont2, pos[3] - pos[2] + 30);
                    g.DrawString(lblPerssure.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[2] - 30, yLinePos), labelSize));
                    g.DrawString(repCurve.DesiredPressure.ToString(), LineFont2, Brushes.Black, pos[3], yLinePos);
                }

                // Werte neu definieren
                yLinePos += ((totalSize.Height > labelSize.Height) ? Convert.ToInt32(totalSize.Height) : Convert.ToInt32(labelSize.Height)) + 5;
                // The previous row advanced by the taller of the left label and the pressure label
                // plus 5; the battery row repeats the same layout.
                totalSize = g.MeasureString(lblBatteryVoltage2.Text, LineFont2, pos[1] - pos[0]);
                g.DrawString(lblBatteryVoltage2.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[0], yLinePos), totalSize));

                // Ausgabe Batterie Spannung
                g.DrawString(Convert.ToString(repCurve.BatteryVoltage / 10.0), LineFont2, Brushes.Black, pos[1], yLinePos);

                // Ausgabe Max Druck
                if (FORCE_DATA)
                {
                    // Bit 0x1000 of Warnings decides whether MaxPressure goes in as stored or,
                    // up to 500, times 10. The chart's hold phase uses the same rule.
                    if ((repCurve.Warnings & 0x1000) > 0)
                        g.DrawString(calc.CalculateForceData((repCurve.MaxPressure), Convert.ToDouble(repCurve.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : repCurve.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE).ToString(), LineFont2, Brushes.Black, pos[3], yLinePos);
                    else
                        g.DrawString(calc.CalculateForceData((repCurve.MaxPressure > 500 ? repCurve.MaxPressure : repCurve.MaxPressure * 10), Convert.ToDouble(repCurve.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : repCurve.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, SPRING_FORCE).ToString(), LineFont2, Brushes.Black, pos[3], yLinePos);
                }
                else if (CurrentProcessDataCurve)
                {
                    labelSize = g.MeasureString(CurveData_Current_lblMaxPerssure.Text, LineFont2, pos[3] - pos[2] + 30);
                    g.DrawString(CurveData_Current_lblMaxPerssure.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[2] - 30, yLinePos), labelSize));
                    // Peak as percent of target: MaxPressure 210 with DesiredPressure 200 prints
                    // 105; a zero target prints 100 so there is no division by zero.
                    g.DrawString(Convert.ToString(repCurve.DesiredPressure > 0 ? repCurve.MaxPressure * 100 / repCurve.DesiredPressure : 100), LineFont2, Brushes.Black, pos[3], yLinePos);
                }
                else
                {
                    labelSize = g.MeasureString(lblMaxPerssure.Text, LineFont2, pos[3] - pos[2] + 30);
                  
                    g.DrawString(lblMaxPerssure.Text, LineFont2, Brushes.Black, new RectangleF(new PointF(pos[2] - 30, yLinePos), labelSize));
                    // Raw mode prints MaxPressure exactly as stored.
                    g.DrawString(repCurve.MaxPressure.ToString(), LineFont2, Brushes.Black, pos[3], yLinePos);
                }

                // Same advance rule as before: the taller of the two wrapped labels plus 5.
                yLinePos += ((totalSize.Height > labelSize.Height) ? Convert.ToInt32(totalSize.Height) : Convert.ToInt32(labelSize.Height)) + 5;

                // Ausgabe Warnings
                lineStr = "";
                // Bits from 13 up select the warning category and the low 13 bits (mask 0x1FFF)
                // hold its detail; text appears only when the detail is non-zero, and an unknown
                // category leaves the line empty.
                switch (repCurve.Warnings >> 13)
                {
                    case ((int)WarningType.TYPE_SYSTEM >> 13):
                        lineStr = ((repCurve.Warnings & 0x1FFF) != 0) ? SystemErrPressure_warn : "";
                        break;
                    case ((int)WarningType.TYPE_SERVICE >> 13):
                        lineStr = ((repCurve.Warnings & 0x1FFF) != 0) ? "Service" : "";
                        break;
                    case ((int)WarningType.TYPE_AKKU >> 13):
                        lineStr = ((repCurve.Warnings & 0x1FFF) != 0) ? "Akku" : "";
                        break;
                }

                // Warnings wrap between column 0 and 40 units before column 2 and are drawn in
                // orange.
                lineSize = g.MeasureString(lineStr, LineFont, pos[2] - pos[0] - 40);

                g.DrawString(lineStr, LineFont, Brushes.Orange, new RectangleF(new PointF(pos[0], yLinePos), lineSize));

                // Ausgabe Errors
                lineStr = "";
                // Errors use the same split; the detail is cast to the enum of its category and
                // passed to GetErrors in that category's slot, with the other two slots 0.
                switch (repCurve.Errors >> 13)
                {
                    case ((int)ErrorType.TYPE_AKKU >> 13):
                        // Fehlerwert, -enum (akku), -szenario (kurvenart) --> daraus Fehlertext (String) zusammenbauen
                        lineStr = GetErrors(0, (AkkuErrors)(repCurve.Errors & 0x1FFF), 0);
                        break;
                    case ((int)ErrorType.TYPE_HARDWARE >> 13):
                        lineStr = GetErrors(0, 0, (HardwareErrors)(repCurve.Errors & 0x1FFF));
                        break;
                    case ((int)ErrorType.TYPE_SYSTEM >> 13):
                        // Fehlerwert, -enum (system), -szenario (kurvenart) --> daraus Fehlertext (String) zusammenbauen
                        lineStr = GetErrors((SystemErrors)(repCurve.Errors & 0x1FFF), 0, 0);
                        break;
                }

                // The error box runs from 30 left of column 2 up to the chart's left edge, so red
                // text never runs under the chart.
                SizeF totalSize2 = g.MeasureString(lineStr, LineFont, pos[4] - (pos[4] - pos[3]) / 2 - 5 - (pos[2] - 30));
                g.DrawString(lineStr, LineFont, Brushes.Red, new RectangleF(new PointF(pos[2] - 30, yLinePos), totalSize2));

                // Zur nächsten Kurve springen
                currentRepCurve++;
                // The block ends below the taller of the warning and error texts; currentRepCurve
                // was already advanced, so an early page break starts with the next curve.
                yLinePos += ((lineSize.Height > totalSize2.Height) ? Convert.ToInt32(lineSize.Height) : Convert.ToInt32(totalSize2.Height)) + 5;

                // Trennlinie zur nächsten Kurve
                if (currentRepCurve < repCurves.Count)
                {
                    // A separator is drawn only when another full block will fit; otherwise the
                    // loop condition ends the page anyway.
                    if (yLinePos + LineHeight + 10 < e.MarginBounds.Y + e.MarginBounds.Height - 20)
                    {
                        g.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, yLinePos), new PointF(e.MarginBounds.X + e.MarginBounds.Width, yLinePos));
                        yLinePos += 10;
                    }
                }
                // Both fonts are created anew for each curve and released at the end of its block.
                LineFont.Dispose();
                LineFont2.Dispose();
            }

            // Seitenumbruch 
            g.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y + e.MarginBounds.Height - PageNumberSize.Height), new PointF(e.MarginBounds.X + e.MarginBounds.Width, e.MarginBounds.Y + e.MarginBounds.Height - PageNumberSize.Height));

            // Seitennummernausgabe
            g.DrawString((pages + 1).ToString(), PageNumberFont, Brushes.Black, (e.MarginBounds.X + e.MarginBounds.Width - PageNumberSize.Width), (e.MarginBounds.Y + e.MarginBounds.Height - PageNumberSize.Height));

            // Seitenumbruch wenn die Kurven noch nicht fertig sind
            if (currentRepCurve < repCurves.Count)
            {
                // Asks for another PrintPage call, which resumes at currentRepCurve with the next
                // page number.
                e.HasMorePages = true;
                pages++;
            }
            else
            {
                // Resetting here lets the next print job start again at the first curve and page
                // 1.
                pages = 0;
                currentRepCurve = 0;
            }
        }
        #endregion

        #region "Kommunikation"
        /// <summary>
        /// Sendet eine Anfrage an den Briefkasten
        /// </summary>
        /// <param name="commandSet">Anfrage</param>
        /// <param name="write">Paramter hinzufügen?</param>
        /// <param name="data">Parameter</param>
        internal void SendFrame(CommandSet commandSet, bool write, byte[] data)
        {
            // Hands the request straight to comm; no framing or checks happen here.
            comm.SendFrame(commandSet, write, data);
        }
        #endregion

        /// <summary>
        /// Builds an off-screen ZedGraph chart of one curve and returns it as a bitmap of the given
        /// pixel size and DPI; the caller must dispose it. One plotted point is made per sample, 50
        /// time units apart, followed by a closing drop to zero and a shaded box behind the grid.
        /// </summary>
        private Bitmap GetCurveImage(DataCurve msg, int width, int height, int dpi)
        {
            ZedGraph.ZedGraphControl zedGraphControl = new ZedGraphControl();
            double maxAxis = 0;
            double minAxis = 0;
            int maxPressure = 0;
            // maxIndex marks which sample gets replaced by the stored peak value when it is
            // plotted.
            int maxIndex = 0;
            int i = 0;
            // endingPoint is the last sample plotted; if no sample drops to zero it stays 0 and
            // only index 0 is drawn.
            int endingPoint = 0;
            // Alle Meßwerte durchgehen und Max.Wert ermitteln
            if (Form1.FORCE_DATA == true)
            {
                // The scan runs downwards from the last index to 1, so the final assignment wins:
                // Data {5, 8, 0, 3, 0} first sets endingPoint 3, then 1, and plotting stops at the
                // first drop to zero; index 0 is only read as a neighbour.
                for (i = msg.Data.Length - 1; i > 0; i--)
                {
                    // Samples are doubled and scaled by 10 before conversion; a CorrFactor of 0 is
                    // replaced by the multiplier, giving a factor of exactly 1.0, and the piston
                    // diameter is divided by 10.
                    int force = calc.CalculateForceData((msg.Data[i] * 2 * 10), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE);
                    if (force > maxPressure)
                    {
                        maxPressure = force;
                        maxIndex = i;
                    }
                    if (msg.Data[i] == 0 && msg.Data[i - 1] > 0)
                        endingPoint = i - 1;
                }
            }
            else if (Form1.CurrentProcessDataCurve == true)
            {
                // Same scan on raw samples; afterwards the peak becomes a percentage, so a peak
                // sample of 105 with DesiredPressure 200 gives 105 * 2 * 100 / 200 = 105.
                for (i = msg.Data.Length - 1; i > 0; i--)
                {
                    if (msg.Data[i] > maxPressure)
                    {
                        maxPressure = msg.Data[i];
                        maxIndex = i;
                    }
                    if (msg.Data[i] == 0 && msg.Data[i - 1] > 0)
                        endingPoint = i - 1;
                }

                if (msg.DesiredPressure > 0)
                    maxPressure = maxPressure * 2 * 100 / msg.DesiredPressure;
                else
                    maxPressure = 100;
            }
            else
            {
                // Raw mode keeps the undoubled peak here; it is doubled when the axis is sized.
                for (i = msg.Data.Length - 1; i > 0; i--)
                {
                    if (msg.Data[i] > maxPressure)
                    {
                        maxPressure = msg.Data[i];
                        maxIndex = i;
                    }
                    if (msg.Data[i] == 0 && msg.Data[i - 1] > 0)
                        endingPoint = i - 1;
                }
            }
            // ------------------------------------------------------------

            zedGraphControl.GraphPane.CurveList.Clear();

            PointPairList PressureList = new PointPairList();

            // Time starts at StartCount * 50, so StartCount 4 puts the first sample at 200, while
            // the list already begins with a point at the origin.
            double time = msg.StartCount * 50;

            //Min und Max Wert für Graph definieren
            

        

            PressureList.Add(new PointPair(0, 0));

            if (Form1.FORCE_DATA == true)
            {
                // The band is DesiredPressure plus or minus ForceDeviation in force units; the
                // axis top is 100 above the larger of the peak and the band top, and the bottom is
                // 2 below the band.
                decimal MinForce = msg.DesiredPressure - Convert.ToInt32(Form1.DP.ForceDeviation);
                decimal MaxForce = msg.DesiredPressure + Convert.ToInt32(Form1.DP.ForceDeviation);

                maxAxis = (maxPressure > Convert.ToDouble(MaxForce)) ? (maxPressure + 100) : Convert.ToDouble(MaxForce + 100);
                minAxis = Convert.ToDouble(MinForce - 2);

                for (i = 0; i <= endingPoint; i++)
                {
                    // At the peak index the stored MaxPressure replaces the sample when it exceeds
                    // the doubled sample; above 500 it is converted as stored, otherwise times 10
                    // to match the x10 scaling of the samples.
                    if (i == maxIndex)
                    {
                        if (msg.MaxPressure > 500)
                        {
                            if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                                PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.MaxPressure), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                            else
                                PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.Data[maxIndex] * 2), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                        }
                        else if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                            PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.MaxPressure * 10), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                        else
                            PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.Data[maxIndex] * 2 * 10), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                    }
                    else
                        PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.Data[i] * 2 * 10), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                    time += 50.0;
                }

                // The hold phase adds HoldTime / 50 + 1 points at the peak force, so a HoldTime of
                // 1000 gives 21 points.
                for (i = 0; i <= msg.HoldTime / 50; i++)
                {
                    if ((msg.Warnings & 0x1000) > 0)
                        PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.MaxPressure), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                    else
                        PressureList.Add(new PointPair(time, calc.CalculateForceData((msg.MaxPressure > 500 ? msg.MaxPressure : msg.MaxPressure * 10), Convert.ToDouble(msg.CorrFactor == 0 ? Form1.CORR_FACTOR_MULTIPLIER : msg.CorrFactor) / Form1.CORR_FACTOR_MULTIPLIER, Convert.ToDouble(Form1.DP.PistonDiameter) / 10, Form1.SPRING_FORCE)));
                    time += 50.0;
                }
                // The extra point 1 unit later drops the line to zero at the end of the curve.
                PressureList.Add(new PointPair(time + 1, 0));
            }
            else if (Form1.CurrentProcessDataCurve == true)
            {
                // The band lies around 100 %, from the two percent controls as on screen.
                decimal MinForce = 100 - this.numDeriveLow.Value;
                // The percent band is 100 minus the low control up to 100 plus the high control.
                decimal MaxForce = 100 + this.numDeriveHigh.Value;

                // The axis top is the peak plus 5 if the peak exceeds the band, otherwise the band
                // top plus 2.
                maxAxis = (maxPressure > Convert.ToDouble(MaxForce)) ? (maxPressure + 5) : Convert.ToDouble(MaxForce + 2);
                minAxis = Convert.ToDouble(MinForce - 2);

                for (i = 0; i <= endingPoint; i++)
                {
                    // With DesiredPressure 0 no points are added, but time still advances, so the
                    // x axis still covers the whole duration.
                    if (msg.DesiredPressure > 0)
                    {
                        if (i == maxIndex)
                        {
                            if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                                PressureList.Add(new PointPair(time, msg.MaxPressure * 100 / msg.DesiredPressure));
                            else
                                PressureList.Add(new PointPair(time, (msg.Data[i] * 2 * 100) / msg.DesiredPressure));
                        }
                        else
                            PressureList.Add(new PointPair(time, (msg.Data[i] * 2 * 100) / msg.DesiredPressure));
                    }
                    time += 50;
                }
                PressureList.Add(new PointPair(time + 1, 0));
            }
            else
            {
                // The band comes from the two percent controls. DesiredPressure 200 with low 10
                // and high 5 gives 180..210. A doubled peak of 215 gives maxAxis 220, otherwise
                // 212, and minAxis is 178.
                decimal MinForce = msg.DesiredPressure - msg.DesiredPressure * this.numDeriveLow.Value / 100;
                decimal MaxForce = msg.DesiredPressure + msg.DesiredPressure * this.numDeriveHigh.Value / 100;

                maxAxis = (maxPressure * 2 > Convert.ToDouble(MaxForce)) ? (maxPressure * 2 + 5) : Convert.ToDouble(MaxForce + 2);
                minAxis = Convert.ToDouble(MinForce - 2);

                for (i = 0; i <= endingPoint; i++)
                {
                    if (i == maxIndex)
                    {
                        // Raw mode plots doubled samples; at the peak index the stored MaxPressure
                        // is used when it is larger.
                        if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                            PressureList.Add(new PointPair(time, msg.MaxPressure));
                        else
                            PressureList.Add(new PointPair(time, msg.Data[i] * 2));
                    }
                    else
                        PressureList.Add(new PointPair(time, msg.Data[i] * 2));
                    time += 50.0;
                }

                
                PressureList.Add(new PointPair(time + 1, 0));
            }

            LineItem curve = zedGraphControl.GraphPane.AddCurve("Curve", PressureList, Color.Black, SymbolType.None);
            curve.Line.Color = Color.Blue;
            curve.Line.Width = 2;
            // The x axis ends 50 past the closing point and the y axis leaves 5 % headroom above
            // maxAxis; the y minimum is not set here.
            zedGraphControl.GraphPane.XAxis.Scale.Max = time + 50;
            zedGraphControl.GraphPane.YAxis.Scale.Max = maxAxis*1.05;



            zedGraphControl.GraphPane.Title.IsVisible = false;
            zedGraphControl.GraphPane.Legend.IsVisible = false;


            // Recomputes the remaining automatic scale values after the maxima have been fixed.
            zedGraphControl.AxisChange();

            // Location and size apply only to the control; the bitmap size comes from the GetImage
            // arguments.
            zedGraphControl.Location = new Point(10, 19);
            zedGraphControl.Size = new Size(680, 187);
            zedGraphControl.Invalidate();
            zedGraphControl.GraphPane.GraphObjList.Clear();

            //Für die Max Grenze

            BoxObj box1 = new BoxObj(0, maxAxis, Math.Round(zedGraphControl.GraphPane.XAxis.Scale.Max, 2) - 1.0 / 1000.0, maxAxis - minAxis, Color.Yellow, Color.LightGreen);
            // Set the Location to a specific x and y data value on the XAxis and YAxis
            box1.Location.CoordinateFrame = CoordType.AxisXYScale;
            // The box is anchored at its top-left corner (0, maxAxis) in axis units and is maxAxis
            // - minAxis tall, so it shades from minAxis up to maxAxis across almost the full x
            // range, with a yellow border, a light green fill and a place behind the grid.
            box1.Location.AlignH = AlignH.Left;
            box1.Location.AlignV = AlignV.Top;
            box1.ZOrder = ZOrder.F_BehindGrid;

            zedGraphControl.GraphPane.GraphObjList.Add(box1);

            Bitmap ImageBitmap;

            // Renders the pane alone at the requested width, height and DPI; the control is
            // disposed afterwards and the bitmap belongs to the caller.
            ImageBitmap = zedGraphControl.GraphPane.GetImage(width, height, dpi);

            zedGraphControl.Dispose();

            return ImageBitmap;
        }

        #region "Editor"

        /// <summary>
        /// The service date picker can be edited only while the checkbox is ticked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            dtServiceDate.Enabled = checkBox1.Checked;
        }

        #endregion

        // Hauptanwendung starten?
        private void Form1_Load(object sender, EventArgs e)
        {
            
            // Tabs Ausblenden -
            if (deviceOnline == false)
                this.HideTabs();

            

        }

        /// <summary>
        /// Copies the chosen XML file path into the text box; cancelling the dialog leaves the
        /// previous text unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.xmlOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK){
                this.txtParameterFile.Text = this.xmlOpenDialog.FileName;
            }
        }
    }
}
