// Stand-in for the USB HID library UsbLibrary (UsbHidPort, SpecifiedDevice, DataRecievedEventArgs); behind it sits SimulatedPump.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    /// <summary>
    /// Das angeschlossene Gerät mit VendorId/ProductId des Ports: 64-Byte-HID-Report plus Report-ID-Byte.
    /// </summary>
    public class SpecifiedDevice
    {
        UsbHidPort port;

        internal SpecifiedDevice(UsbHidPort port)
        {
            this.port = port;
        }

        public int OutputReportLength { get { return SimulatedPump.ReportLength; } }
        public int InputReportLength { get { return SimulatedPump.ReportLength; } }

        public void SendData(byte[] data)
        {
            port.Send(data);
        }
    }

    /// <summary>
    /// Port zur simulierten Pumpe. Ein- und Ausstecken melden sich auf dem Thread des registrierten Fensters,
    /// die Antworten der Pumpe kommen wie bei einem echten HID-Gerät von einem eigenen Lesethread.
    /// COMPACTPUMPE_UNPLUGGED=1 lässt die Pumpe bei RegisterHandle ausgesteckt; nennt COMPACTPUMPE_PUMP_CONTROL
    /// eine Datei, werden deren Zeilen "press", "unplug" und "plug" alle 0,5 s ausgeführt und die Datei geleert.
    /// </summary>
    public class UsbHidPort
    {
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        public int ProductId { get; set; }
        public int VendorId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }
        public SimulatedPump Pump { get; private set; }

        readonly object gate = new object();
        readonly BlockingCollection<byte[]> answers = new BlockingCollection<byte[]>();
        bool plugged;
        Control owner;
        SynchronizationContext context;
        System.Threading.Timer control;

        public UsbHidPort()
        {
            Pump = new SimulatedPump();
            Pump.Report += Deliver;
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        public void RegisterHandle(IntPtr handle)
        {
            owner = Control.FromHandle(handle);
            context = SynchronizationContext.Current;
            string file = Environment.GetEnvironmentVariable("COMPACTPUMPE_PUMP_CONTROL");
            if (control == null && !string.IsNullOrEmpty(file))
                control = new System.Threading.Timer(PollControlFile, file, 500, 500);
            if (Environment.GetEnvironmentVariable("COMPACTPUMPE_UNPLUGGED") != "1")
                Plug();
        }

        /// <summary>
        /// Die Pumpe meldet sich nicht über Fenstermeldungen; hier ist nichts zu tun.
        /// </summary>
        public void ParseMessages(ref Message m)
        {
        }

        /// <summary>
        /// Steckt die Pumpe ein: gleiche Ids ergeben OnSpecifiedDeviceArrived, sonst OnDeviceArrived.
        /// </summary>
        public void Plug()
        {
            lock (gate)
            {
                if (plugged) return;
                plugged = true;
                Post(delegate
                {
                    if (Pump.VendorId == VendorId && Pump.ProductId == ProductId)
                    {
                        SpecifiedDevice = new SpecifiedDevice(this);
                        Raise(OnSpecifiedDeviceArrived);
                    }
                    else
                        Raise(OnDeviceArrived);
                });
            }
        }

        /// <summary>
        /// Zieht die Pumpe ab; noch nicht zugestellte Antworten gehen verloren.
        /// </summary>
        public void Unplug()
        {
            lock (gate)
            {
                if (!plugged) return;
                plugged = false;
                byte[] f;
                while (answers.TryTake(out f)) { }
                Post(delegate
                {
                    if (SpecifiedDevice != null)
                    {
                        SpecifiedDevice = null;
                        Raise(OnSpecifiedDeviceRemoved);
                    }
                    else
                        Raise(OnDeviceRemoved);
                });
            }
        }

        internal void Send(byte[] report)
        {
            if (plugged)
                Deliver(Pump.Answer(report));
        }

        void Deliver(byte[] frame)
        {
            lock (gate)
            {
                if (plugged) answers.Add(frame);
            }
        }

        void ReadLoop()
        {
            while (true)
            {
                byte[] frame = answers.Take();
                lock (gate)
                {
                    DataRecievedEventHandler h = OnDataRecieved;
                    if (plugged && h != null) h(this, new DataRecievedEventArgs(frame));
                }
            }
        }

        void Post(Action a)
        {
            if (owner != null && owner.IsHandleCreated) owner.BeginInvoke(a);
            else if (context != null) context.Post(delegate { a(); }, null);
            else a();
        }

        void Raise(EventHandler h)
        {
            if (h != null) h(this, EventArgs.Empty);
        }

        void PollControlFile(object file)
        {
            try
            {
                string[] lines = File.ReadAllLines((string)file);
                if (lines.Length == 0) return;
                File.WriteAllText((string)file, "");
                foreach (string line in lines)
                {
                    switch (line.Trim())
                    {
                        case "press": Pump.Press(); break;
                        case "unplug": Unplug(); break;
                        case "plug": Plug(); break;
                    }
                }
            }
            catch (Exception)
            {
                // Datei fehlt, ist gesperrt oder das Fenster ist schon zu: beim nächsten Mal wieder.
            }
        }
    }
}
