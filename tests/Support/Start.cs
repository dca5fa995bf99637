using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using YES.Data;
using YES.Forms;

namespace YES.Tests
{
    /// <summary>The program's start, as Program.Main joins it, against a data folder and profile of the test's own.</summary>
    static class Start
    {
        static readonly string sample = Environment.GetEnvironmentVariable("YES_DATA");

        /// <summary>A copy of the sample data with the given files (name.csv → text) written over it; it becomes the data folder.</summary>
        public static string Data(params string[] fileAndText)
        {
            var folder = Path.Combine(Path.GetTempPath(), "yes-test-" + Guid.NewGuid().ToString("N"));
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(folder, file.Substring(sample.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            for (int i = 0; i < fileAndText.Length; i += 2)
                File.WriteAllText(Path.Combine(folder, fileAndText[i]), fileAndText[i + 1]);
            Environment.SetEnvironmentVariable("YES_DATA", folder);
            Environment.SetEnvironmentVariable("YES_PROFILE", Path.Combine(folder, "profile.json"));
            Profile.Load();
            return folder;
        }

        /// <summary>Signs in, loads the market and the modules, and shows the registered main window.</summary>
        public static FormMain MainWindow(Action<YES.Trade.AccountList> grant = null)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Program.SignIn();
            grant?.Invoke(YES.Trade.AccountList.CurrentList);
            MarketData.Load();
            Program.LoadModules();
            var main = Program.CreateMainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up; tells whether it held.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return until();
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);

        public static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Clicks a menu item of the main window by its field name.</summary>
        public static void Click(FormMain main, string item) => Field<ToolStripItem>(main, item).PerformClick();
    }

    /// <summary>Answers the modal windows an action opens, and tells which messages they showed.</summary>
    static class Dialogs
    {
        /// <summary>Runs the action; each message box is closed, each other dialog gets answer (default: tick its boxes and press OK).</summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    if (message != null)
                        form.Close();
                    else
                        (answer ?? Agree)(form);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static void Agree(Form form)
        {
            foreach (var box in Controls(form).OfType<CheckBox>())
                box.Checked = true;
            form.DialogResult = DialogResult.OK;
        }

        public static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
