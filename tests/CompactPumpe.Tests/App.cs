using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CompactPumpe;
using UsbLibrary;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Starts Form1 as Program does and reaches its parts by name; answers its modal dialogs.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly Form1 Form;
        public readonly UsbHidPort Port;
        readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        public App(bool plugged = true)
        {
            // The form reads lang.xml beside Application.StartupPath, which is the test host's folder here.
            string lang = System.IO.Path.Combine(Application.StartupPath, "lang.xml");
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang.xml"), lang, true);
            Environment.SetEnvironmentVariable("COMPACTPUMPE_UNPLUGGED", plugged ? null : "1");
            Form = new Form1();
            Form.Show();
            Port = Get<UsbHidPort>("usbHid");
            if (plugged)
                WaitFor(() => Get<bool>("deviceOnline") && Form.Get<TextBox>("txtCurveDate").Text != "" && Idle, 60000);
        }

        public bool Idle
        {
            get { return Get<System.Collections.ICollection>("RequestQueue").Count == 0 && Get<System.Collections.ICollection>("WriteQueue").Count == 0; }
        }

        /// <summary>
        /// A register of the stand-in pump.
        /// </summary>
        public long Register(CommandSet command)
        {
            return Port.Pump.Get<System.Collections.Generic.Dictionary<CommandSet, long>>("reg")[command];
        }

        /// <summary>
        /// The stand-in pump's record of a pressing, read with DataCurve's layout as the program reads it.
        /// </summary>
        public DataCurve Record(long counter)
        {
            byte[] record = Port.Pump.Get<System.Collections.Generic.SortedDictionary<uint, byte[]>>("curves")[(uint)counter];
            System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(record, System.Runtime.InteropServices.GCHandleType.Pinned);
            try { return (DataCurve)System.Runtime.InteropServices.Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(DataCurve)); }
            finally { pin.Free(); }
        }

        public T Get<T>(string name)
        {
            return Form.Get<T>(name);
        }

        public object Call(string name, params object[] args)
        {
            return Form.Call(name, args);
        }

        /// <summary>
        /// The program's user settings (Properties.Settings.Default).
        /// </summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get
            {
                Type settings = typeof(Form1).Assembly.GetType("CompactPumpe.Properties.Settings");
                return (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null, null);
            }
        }

        public static void WaitFor(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not reached");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Wait(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            WaitFor(() => DateTime.Now > end, ms + 1000);
        }

        /// <summary>
        /// While a modal dialog of the program runs, calls answer(dialog) for each form other than the main one
        /// until it returns true.
        /// </summary>
        public void Answer(Func<Form, bool> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timers.Add(timer);
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f != Form && f.Visible && answer(f))
                    {
                        timer.Stop();
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>
        /// Notes the text of the next message box in texts and presses its first button (OK, Yes).
        /// </summary>
        public static Func<Form, bool> Message(List<string> texts)
        {
            return f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                texts.Add(MessageText(f));
                f.Get<Button[]>("buttons")[0].PerformClick();
                return true;
            };
        }

        /// <summary>
        /// The text of a message box (Mono draws it, so it is no control).
        /// </summary>
        public static string MessageText(Form box)
        {
            return box.Get<string>("msgbox_text");
        }

        public void Dispose()
        {
            foreach (System.Windows.Forms.Timer timer in timers)
                timer.Dispose();
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }

    static class Reflect
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(this object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(this object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
