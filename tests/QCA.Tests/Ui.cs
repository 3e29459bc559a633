using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Wavelength.Instrument.IO;

namespace QCA.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: fields by name, clicks and keys through the
    /// controls' own event methods, and a message loop pumped until a condition holds.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void Click(object frm, string control)
        {
            Raise(Get<Control>(frm, control), "OnClick", EventArgs.Empty);
        }

        public static void MouseEnter(object frm, string control)
        {
            Raise(Get<Control>(frm, control), "OnMouseEnter", EventArgs.Empty);
        }

        public static void Key(Control c, Keys key)
        {
            if ((key & Keys.KeyCode) == Keys.Tab)
                Raise(c, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
            else
                Raise(c, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Types into a field and presses a key there.</summary>
        public static void Enter(object frm, string field, string text, Keys key = Keys.Return)
        {
            Control c = Get<Control>(frm, field);
            c.Text = text;
            if (key == Keys.Return && c is Controls.TextBoxPlus)
                Raise(c, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
            else
                Key(c, key);
        }

        public static void Pump(Func<bool> until, int timeoutMs = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException("The condition did not hold in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Wait(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            Pump(() => sw.ElapsedMilliseconds >= ms);
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program shows: message boxes are recorded and closed, other
    /// dialogs go to Handle, which returns true once it is done with a form.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public Func<Form, bool> Handle;
        /// <summary>The first failure inside an answer; the test fails with it on Dispose.</summary>
        public Exception Error;
        readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> m_Busy = new HashSet<Form>();
        readonly Dictionary<Form, Stopwatch> m_Seen = new Dictionary<Form, Stopwatch>();

        public Dialogs()
        {
            m_Timer.Tick += Tick;
            m_Timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Modal || !f.Visible)
                    continue;
                // A dialog that no answer closes fails the test instead of hanging it.
                if (!m_Seen.ContainsKey(f))
                    m_Seen[f] = Stopwatch.StartNew();
                else if (m_Seen[f].ElapsedMilliseconds > 60000)
                    f.Close();
                if (m_Busy.Contains(f))
                    continue;
                m_Busy.Add(f);
                // Posted, so that a dialog opened by the answer runs its own loop with this timer alive.
                f.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        if (!Answer(f))
                            m_Busy.Remove(f);
                    }
                    catch (Exception ex)
                    {
                        Error = Error ?? ex;
                        f.Close();
                    }
                }));
            }
        }

        bool Answer(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(f));
                f.Close();
                return true;
            }
            return Handle != null && Handle(f);
        }

        public string Last { get { return Messages.LastOrDefault(); } }

        public void Dispose()
        {
            m_Timer.Dispose();
            if (Error != null)
                throw new Exception("A dialog answer failed.", Error);
        }
    }

    /// <summary>
    /// The main window as Program starts it, with the simulated instrument behind it.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly MainFrm Frm = new MainFrm();
        public readonly Dialogs Dialogs = new Dialogs();

        public App()
        {
            Frm.Show();
            Application.DoEvents();
        }

        public QCLInstrument Instr { get { return Ui.Get<QCLInstrument>(Frm, "Instr"); } }
        public InstrFlagsSafe Flags { get { return Ui.Get<InstrFlagsSafe>(Frm, "InstrFlags"); } }
        public T Get<T>(string name) { return Ui.Get<T>(Frm, name); }

        /// <summary>Open Instrument, answered in the Chooser.</summary>
        public void Open(string resource = "usb0")
        {
            Dialogs.Handle = f =>
            {
                f.Controls.Find("ResourceTxt", true)[0].Text = resource;
                ((Button)f.Controls.Find("OkBtn", true)[0]).PerformClick();
                return true;
            };
            Ui.Click(Frm, "OpenBtn");
            Dialogs.Handle = null;
        }

        public void Seize()
        {
            Ui.Click(Frm, "RemoteBtn");
            Ui.Pump(() => Get<Label>("DispUserLbl").Visible);
        }

        /// <summary>Opens, seizes and powers up, leaving the front panel shown.</summary>
        public void PowerUp()
        {
            Open();
            Seize();
            Ui.Click(Frm, "PowerBtn");
            Ui.Pump(() => Get<Panel>("DispPnl").Visible && Get<CheckImage>("PowerBtn").Checked);
        }

        public void EnableOutput()
        {
            Instr.Delay = 0.2;
            Ui.Click(Frm, "EnableBtn");
            Ui.Pump(() => Get<CheckImage>("EnableBtn").Checked);
        }

        public void Dispose()
        {
            Dialogs.Handle = null;
            if (!Frm.IsDisposed)
                Frm.Close();
            Dialogs.Dispose();
            Frm.Dispose();
        }
    }
}
