// The jobs that run through the program's dialogs: protocol, report, CSV export, parameter file, firmware update, diary.
// Mono shows a CommonDialog (file, folder) as a form whose field "owner" is the dialog; it is answered through the
// dialog's own fields (file name box and Open/Save button, selected path and OK button).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Programmer;
using Xunit;

namespace CompactPumpe.Tests
{
    public class DialogJobTests
    {
        [Fact]
        public void Single_protocol_previews_the_shown_curve()
        {
            using (App app = new App())
            {
                List<Bitmap> pages = null, changed = null;
                string counter = null;
                app.Answer(Preview(p =>
                {
                    pages = p;
                    counter = app.Get<TextBox>("txtCurveCounter").Text;
                    app.Get<TextBox>("txtCurveCounter").Text = "";
                }));
                app.Get<ToolStripMenuItem>("singleToolStripMenuItem").PerformClick();
                app.Answer(Preview(p => changed = p));
                app.Get<ToolStripMenuItem>("singleToolStripMenuItem").PerformClick();

                // one page, drawing the shown pressing's counter (without it the page differs)
                Assert.Single(pages);
                Assert.Equal(app.Get<ListBox>("lstPressungen").SelectedItem.ToString(), counter);
                Assert.NotEqual(Png(pages[0]), Png(changed[0]));
            }
        }

        [Fact]
        public void Report_previews_three_pressings_of_two_days()
        {
            using (App app = new App())
            {
                List<long> chosen = new List<long>();
                List<bool> okEnabled = new List<bool>();
                List<DataCurve> fetched = null;
                List<Bitmap> pages = null;
                app.Answer(ChoosePressings(chosen, okEnabled));
                app.Answer(Preview(p =>
                {
                    fetched = new List<DataCurve>(app.Get<List<DataCurve>>("repCurves"));
                    pages = p;
                }));
                app.Get<ToolStripMenuItem>("reportToolStripMenuItem").PerformClick();

                Assert.Equal(chosen, fetched.Select(c => (long)c.OperatingCounter));
                // two of the pump's last day but one, one of its last day
                DateTime[] days = app.Port.Pump.Get<SortedDictionary<uint, byte[]>>("curves").Keys.Select(c => Day(app.Record(c))).Distinct().Reverse().Take(2).ToArray();
                Assert.Equal(new[] { days[1], days[1], days[0] }, fetched.Select(Day));
                Assert.Equal(chosen.Select(c => app.Record(c).MaxPressure), fetched.Select(c => c.MaxPressure));
                Assert.Single(pages);
                // OK only while a pressing is ticked: none before the first day's, then those of the other day count
                Assert.Equal(new[] { false, true }, okEnabled);

                // Printed in percent: the curve in view, and with a target of 0 (100 %) as well.
                DataCurve percent = fetched[0];
                Form1.CurrentProcessDataCurve = true;
                using (Bitmap chart = (Bitmap)app.Call("GetCurveImage", percent, 300, 90, 96))
                    Assert.Contains(Enumerable.Range(0, 300 * 90).Select(k => chart.GetPixel(k % 300, k / 300)), c => c.B > 200 && c.R < 100 && c.G < 100);
                percent.DesiredPressure = 0;
                app.Form.Set("repCurves", new List<DataCurve> { percent });
                app.Form.Set("repCurveIds", new List<int> { (int)percent.OperatingCounter });
                using (Bitmap page = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(page))
                    app.Call("printRep_PrintPage", null, new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null));
                Form1.CurrentProcessDataCurve = false;

                // Asked for offline, the report leaves nothing behind: plugged in again, the pump's curve is shown.
                app.Port.Unplug();
                App.WaitFor(() => !app.Get<bool>("deviceOnline"));
                app.Get<ToolStripMenuItem>("reportToolStripMenuItem").PerformClick();
                app.Get<TextBox>("txtCurveDate").Text = "";
                app.Port.Plug();
                App.WaitFor(() => app.Get<TextBox>("txtCurveDate").Text != "" && app.Idle, 60000);
            }
        }

        [Fact]
        public void Csv_export_writes_the_pump_records_and_keeps_an_existing_file()
        {
            using (App app = new App())
            {
                string dir = TempDir();
                try
                {
                    List<long> chosen = new List<long>();
                    app.Answer(ChoosePressings(chosen));
                    app.Answer(f => Choose(f, dir));
                    app.Get<ToolStripMenuItem>("toolStripExportCSV").PerformClick();

                    string file = Path.Combine(dir, app.Get<TextBox>("txtSerial").Text + " " + chosen[0].ToString("000000") + "-" + chosen[2].ToString("000000") + ".csv");
                    List<CsvRow> rows = Rows(file);
                    Func<string, IEnumerable<string>> values = name => rows.Where(r => r[0] == name).Select(r => r[1]);
                    Assert.Equal(chosen.Select(c => c.ToString("000000")), values("Cycle:"));
                    Assert.Equal(chosen.Select(c => app.Record(c).DesiredPressure.ToString()), values("Target-value:"));
                    Assert.Equal(chosen.Select(c => app.Record(c).MaxPressure.ToString()), values("Max-value:"));

                    // the same choice again: the message names the file, which stays as it was
                    byte[] before = File.ReadAllBytes(file);
                    List<string> texts = new List<string>();
                    app.Answer(ChoosePressings(new List<long>()));
                    app.Answer(f => Choose(f, dir));
                    app.Answer(App.Message(texts));
                    App.Wait(1100);     // a rewritten file would differ in its export time
                    app.Get<ToolStripMenuItem>("toolStripExportCSV").PerformClick();
                    Assert.Contains("already exists", Assert.Single(texts));
                    Assert.Equal(before, File.ReadAllBytes(file));

                    // In N the stored maximum follows the peak sample; a percent curve with target 0 has 100 %; a curve
                    // without a drop to 0 comes out as when exported alone.
                    DataCurve curve = app.Record(chosen[0]), percent = app.Record(chosen[1]), full = app.Record(chosen[2]);
                    curve.MaxPressure = (ushort)(curve.Data.Max() * 2 + 1);
                    Form1.FORCE_DATA = true;
                    List<double> y = Export(app, dir, curve).SkipWhile(r => r[0] != "x-time[s]").Skip(1).TakeWhile(r => r[0] != "***").Select(r => double.Parse(r[1])).ToList();
                    Form1.FORCE_DATA = false;
                    int at = y.IndexOf(new Calculations(app.Form).CalculateForceData(curve.MaxPressure * 10, 1, 22.0, 0));
                    Assert.Equal(y.Take(at).Max(), y[at - 1]);
                    percent.CorrFactor |= 0x80000000;
                    percent.DesiredPressure = 0;
                    full.Data = Enumerable.Repeat((byte)100, full.Data.Length).ToArray();
                    rows = Export(app, dir, percent, curve, full);
                    Assert.Equal("100", values("Max-value:").First());
                    Func<List<CsvRow>, IEnumerable<string>> last = r => r.Skip(r.FindLastIndex(c => c[0] == "Cycle:")).Select(c => string.Join(";", c));
                    Assert.Equal(last(Export(app, dir, full)), last(rows));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Parameter_file_is_transferred_and_a_changed_one_rejected()
        {
            using (App app = new App())
            {
                string dir = TempDir(), file = Path.Combine(dir, "parameter.xml");
                try
                {
                    app.Call("TabEnable", 1);
                    App.WaitFor(() => app.Idle);
                    app.Answer(f => Choose(f, file));
                    app.Get<Button>("btnSaveValFile").PerformClick();

                    // the pump's hold time changed since; the transfer writes the file's back
                    Dictionary<CommandSet, long> reg = app.Port.Pump.Get<Dictionary<CommandSet, long>>("reg");
                    reg[CommandSet.HoldTime] = 800;
                    List<string> texts = Transfer(app, file);
                    Assert.Equal(new[] { app.Get<string>("HintSaveParameter") + "?" }, texts);
                    Assert.Equal(500, app.Register(CommandSet.HoldTime));

                    // a value changed by hand fails the checksum; OK writes nothing
                    File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "(\"Tab3_numHoldTime\" value=\")500", "${1}700"));
                    reg[CommandSet.HoldTime] = 800;
                    texts = Transfer(app, file);
                    Assert.Equal(new[] { app.Get<string>("HintNoValidDeviceParameter") }, texts);
                    Assert.Equal(800, app.Register(CommandSet.HoldTime));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Firmware_update_programs_the_file_or_tells_why_not()
        {
            using (App app = new App())
            {
                string dir = TempDir(), firmware = Path.Combine(dir, "firmware.dfu"), empty = Path.Combine(dir, "empty.dfu");
                byte[] image = new byte[1000];
                new Random(1).NextBytes(image);     // four pages
                File.WriteAllBytes(firmware, image);
                File.WriteAllBytes(empty, new byte[0]);
                ToolStripStatusLabel status = app.Get<ToolStripStatusLabel>("lblStatus");
                ProgrammingDevice device = ProgrammingDevice.Find()[0];
                app.Call("btnFirmwareTab_Click", app.Get<StyleButton>("btnFirmwareTab"), EventArgs.Empty);
                try
                {
                    List<string> seen = new List<string>();
                    status.TextChanged += (s, e) => seen.Add(status.Text);
                    Update(app, firmware, () => status.Text == app.Get<string>("hintSuccessFirmwareUpdate"));
                    Assert.Contains(app.Get<string>("hintErasingFirmwareUpdate") + "100%", seen);
                    Assert.Contains(app.Get<string>("hintProgrammingFirmwareUpdate") + "100%", seen);
                    Assert.Equal(image, device.Memory);

                    Assert.Matches("^" + Regex.Escape(app.Get<string>("hintErrorFirmwareUpdate")) + "[1-9][0-9]*$", Update(app, empty));

                    Environment.SetEnvironmentVariable("COMPACTPUMPE_NO_PROGRAMMER", "1");
                    File.WriteAllBytes(firmware, new byte[] { 1, 2, 3 });
                    Assert.StartsWith(app.Get<string>("warningNoProgrammingDeviceFound"), Update(app, firmware));
                    Assert.Equal(image, device.Memory);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("COMPACTPUMPE_NO_PROGRAMMER", null);
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Maintenance_diary_shows_the_two_files_of_the_serial()
        {
            using (App app = new App())
            {
                string dir = TempDir(), serial = app.Get<TextBox>("txtSerial").Text;
                File.WriteAllText(Path.Combine(dir, serial + "_CR.txt"), "Schlauch getauscht");
                File.WriteAllText(Path.Combine(dir, serial + "_SR.txt"), "Dichtungen erneuert");
                object old = App.Settings["Diary"];
                try
                {
                    App.Settings["Diary"] = dir;
                    app.Call("btnDiary_Click", app.Get<StyleButton>("btnDiary"), EventArgs.Empty);
                    Assert.Equal("Schlauch getauscht", app.Get<TextBox>("textBoxCD").Text);
                    Assert.Equal("Dichtungen erneuert", app.Get<TextBox>("textBoxSD").Text);
                }
                finally
                {
                    App.Settings["Diary"] = old;
                    Directory.Delete(dir, true);
                }
            }
        }

        // Form2: of the last two days with pressings, checks two pressings of the first and one of the second (noted in
        // chosen), then OK. okEnabled notes whether OK could be clicked before each day's ticks.
        static Func<Form, bool> ChoosePressings(List<long> chosen, List<bool> okEnabled = null)
        {
            int step = 0;
            DateTime[] days = null;
            return f =>
            {
                Form2 dialog = f as Form2;
                if (dialog == null) return false;
                MonthCalendar calendar = dialog.Get<MonthCalendar>("calReport");
                CheckedListBox list = dialog.Get<CheckedListBox>("lstPressungen");
                if (step == 0 && dialog.BoldedDates.Length < 2)
                    calendar.SetDate(DateTime.Today.AddMonths(-1));     // early in a month: the month before, too
                else if (step == 0)
                    days = dialog.BoldedDates.OrderBy(d => d).Skip(dialog.BoldedDates.Length - 2).ToArray();
                if (step == 0 ? days == null : list.Items.Count == 0)
                    return false;
                if (step > 0 && okEnabled != null)
                    okEnabled.Add(dialog.Get<Button>("btnOK").Enabled);
                if (step > 0)
                    for (int i = 0; i < (step == 1 ? 2 : 1); i++)
                    {
                        list.SetItemChecked(i, true);
                        chosen.Add((long)list.Items[i]);
                    }
                if (step == 2)
                {
                    dialog.Get<Button>("btnOK").PerformClick();
                    return true;
                }
                // a day picked on the calendar
                calendar.SetDate(days[step]);
                calendar.Call("OnDateSelected", new DateRangeEventArgs(days[step], days[step]));
                step++;
                return false;
            };
        }

        // A folder dialog: the folder, OK. A file dialog: goes to the file's folder (Mono's would stop at a remembered
        // folder that is gone), the name typed, Open/Save.
        static bool Choose(Form f, string path)
        {
            CommonDialog dialog = f.GetType().Name == "DialogForm" ? f.Get<CommonDialog>("owner") : null;
            if (dialog is FolderBrowserDialog)
            {
                ((FolderBrowserDialog)dialog).SelectedPath = path;
                dialog.Get<Button>("okButton").PerformClick();
                return true;
            }
            if (!(dialog is FileDialog))
                return false;
            object view = dialog.Get<object>("mwfFileView");
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            dialog.Get<ComboBox>("fileNameComboBox").Text = Path.GetFileName(path);
            dialog.Get<Button>("openSaveButton").PerformClick();
            return true;
        }

        // Parameter tab, "load file": the file, then a message box answered; its text.
        static List<string> Transfer(App app, string file)
        {
            List<string> texts = new List<string>();
            app.Answer(f => Choose(f, file));
            app.Answer(App.Message(texts));
            app.Get<Button>("btnReadValFile").PerformClick();
            App.WaitFor(() => app.Idle);
            return texts;
        }

        // Firmware tab, "update" with the file; waits until done or, without it, for a message box: its text.
        static string Update(App app, string file, Func<bool> done = null)
        {
            List<string> texts = new List<string>();
            app.Answer(f => Choose(f, file));
            if (done == null)
                app.Answer(App.Message(texts));
            app.Get<Button>("btnFWUpdate").PerformClick();
            App.WaitFor(done ?? (() => texts.Count > 0));
            return texts.FirstOrDefault();
        }

        // Answers the print preview: check(its pages, null if drawing failed), then closed. Mono renders a print
        // document only with an installed printer (its preview shows "No printers are installed.", answered here), so
        // the pages are drawn by the document's own PrintPage (the program's handler) on Bitmaps, as the preview would
        // draw them.
        static Func<Form, bool> Preview(Action<List<Bitmap>> check)
        {
            return f =>
            {
                PrintPreviewDialog preview = f as PrintPreviewDialog;
                if (f.GetType().Name == "MessageBoxForm")      // closed after the answering loop over the open forms
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                if (preview == null || Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm"))
                    return false;
                List<Bitmap> pages = new List<Bitmap>();
                try
                {
                    PrintPageEventArgs e;
                    do
                    {
                        pages.Add(new Bitmap(827, 1169));
                        using (Graphics g = Graphics.FromImage(pages.Last()))
                        {
                            e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                            preview.Document.Call("OnPrintPage", e);
                        }
                    } while (e.HasMorePages && pages.Count < 10);
                }
                catch (Exception x)
                {
                    Console.WriteLine(x);
                    pages = null;
                }
                check(pages);
                preview.Close();
                return true;
            };
        }

        // CSV_DataExport of the given curves into a new folder in dir: the file's rows.
        static List<CsvRow> Export(App app, string dir, params DataCurve[] curves)
        {
            string folder = Directory.CreateDirectory(Path.Combine(dir, Path.GetRandomFileName())).FullName;
            app.Form.Set("repCurves", curves.ToList());
            app.Form.Set("repCurveIds", curves.Select(c => (int)c.OperatingCounter).ToList());
            app.Answer(f => Choose(f, folder));
            app.Call("CSV_DataExport");
            return Rows(Directory.GetFiles(folder).Single());
        }

        static List<CsvRow> Rows(string file)
        {
            List<CsvRow> rows = new List<CsvRow>();
            using (CsvFileReader reader = new CsvFileReader(file))
                for (CsvRow row = new CsvRow(); reader.ReadRow(row); row = new CsvRow())
                    rows.Add(row);
            return rows;
        }

        static DateTime Day(DataCurve curve) => new DateTime(2000 + curve.Date[0], curve.Date[1], curve.Date[2]);

        static byte[] Png(Bitmap page) => (byte[])new ImageConverter().ConvertTo(page, typeof(byte[]));

        static string TempDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    }
}
