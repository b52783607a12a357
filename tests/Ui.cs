using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives the program's windows the way a user would, under the virtual X display.
    /// </summary>
    static class Ui
    {
        public static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Runs a call that may block (ShowDialog, MessageBox, Application.Run). Meanwhile each
        /// message box is answered and its text kept, and each other new window is handed to
        /// <paramref name="onWindow"/>. A failure inside the handler closes every window and is
        /// thrown again here.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onWindow = null)
        {
            var messages = new List<string>();
            Exception failure = null;
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !seen.Add(form))
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Form window = form;
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (text != null)
                            {
                                messages.Add((string)text.GetValue(window));
                                window.Close();
                            }
                            else if (onWindow != null)
                                onWindow(window);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            CloseAll();
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("Window handler failed", failure);
            return messages;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        /// <summary>Calls a non-public method, such as an event's On... raiser.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>Points the XNet stand-in at a fresh copy of the sample PLC, with lines added.</summary>
        public static void Device(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, File.ReadAllLines(Path.Combine(BaseDir, "sample.plc")).Concat(lines));
            Environment.SetEnvironmentVariable("XNET_PLC", path);
        }

        public static void Culture(string name)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
        }

        /// <summary>
        /// The module as the program's start makes it: UI culture, main window shown, and the
        /// module's data files in the program folder.
        /// </summary>
        public static PLC.PLC Module(string culture = "en")
        {
            Culture(culture);
            Environment.SetEnvironmentVariable("COMMON_DOCUMENTS", BaseDir);
            var module = new PLC.PLC(BaseDir);
            module.MainFormInstance = new Form();
            module.MainFormInstance.Show();
            return module;
        }

        /// <summary>The PLC button, then the link window's connect on the chosen link.</summary>
        public static PLC.PLCConfigForm Connect(I_Mdls.E_ProtocolType type, params string[] device)
        {
            PLC.PLC module = Module();
            Device(device);
            module.button_Click(null, EventArgs.Empty);
            PLC.PLCLinkForm link = Open<PLC.PLCLinkForm>();
            Find<ComboBox>(link, "comboBoxProtocol").SelectedItem = type;
            Find<Button>(link, "buttonConnect").PerformClick();
            return Open<PLC.PLCConfigForm>();
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                if (form.TopLevel) form.Close();
        }
    }
}
