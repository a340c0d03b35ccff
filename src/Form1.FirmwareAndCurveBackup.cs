using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CompactPumpe.Properties;
using Programmer;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        #region Firmware

        /// <summary>
        /// Anzahl der Geräte im Programmiermodus.
        /// </summary>
        private int GetDeviceCount()
        {
            return ProgrammingDevice.Find().Length;
        }

        /// <summary>
        /// Löscht das Gerät (Fortschritt 0..100) und programmiert die Datei (Fortschritt 100 + Prozent).
        /// Rückgabe 0 bei Erfolg, 1 Datei nicht lesbar, 2 Datei leer, 3 kein Gerät, 4 Gerät meldet Fehler.
        /// </summary>
        private int TransmitProgramm(ProgressCallback cb, string file)
        {
            byte[] image;
            try
            {
                image = File.ReadAllBytes(file);
            }
            catch
            {
                return 1;
            }
            if (image.Length == 0)
                return 2;

            ProgrammingDevice[] devices = ProgrammingDevice.Find();
            if (devices.Length == 0)
                return 3;
            ProgrammingDevice device = devices[0];

            int pages = (image.Length + ProgrammingDevice.PageSize - 1) / ProgrammingDevice.PageSize;
            try
            {
                for (int page = 0; page < pages; page++)
                {
                    device.ErasePage(page);
                    cb((page + 1) * 100 / pages);
                }
                for (int page = 0; page < pages; page++)
                {
                    int address = page * ProgrammingDevice.PageSize;
                    device.Write(address, image, address, Math.Min(ProgrammingDevice.PageSize, image.Length - address));
                    cb(100 + (page + 1) * 100 / pages);
                }
            }
            catch
            {
                return 4;
            }
            return 0;
        }

        #endregion

        #region Kurvensicherung

        /// <summary>
        /// Fordert die Kurve mit dem Zähler an; die fertige Kurve geht an SaveCurveBackup.
        /// </summary>
        private void RequestCurveBackup(uint counter)
        {
            byte[] requestValue = new byte[6];
            Array.Copy(BitConverter.GetBytes(counter), 0, requestValue, 0, 4);

            saveNextCurve = 1;
            // Folgeblöcke werden mit txtOperatingCounter angefordert
            getNewestCurve = true;
            comm.SendFrame(CommandSet.OperatingCurve, false, requestValue);
        }

        /// <summary>
        /// Speichert den 256-Byte-Datensatz der Pressung als &lt;Seriennummer&gt;_&lt;Zähler&gt;.crv in folder oder, wenn null,
        /// im Ordner von Settings.Default.Diary.
        /// </summary>
        private void SaveCurveBackup(DataCurve curve, string folder)
        {
            if (folder == null)
                folder = Settings.Default.Diary;

            if (folder != null && folder != "" && Directory.Exists(folder))
            {
                byte[] record = new byte[Marshal.SizeOf(typeof(DataCurve))];
                GCHandle recordWrap = GCHandle.Alloc(record, GCHandleType.Pinned);
                Marshal.StructureToPtr(curve, recordWrap.AddrOfPinnedObject(), false);
                recordWrap.Free();

                File.WriteAllBytes(Path.Combine(folder, txtSerial.Text + "_" + curve.OperatingCounter.ToString("D6") + ".crv"), record);
            }
            saveNextCurve = 0;
        }

        #endregion
    }
}
