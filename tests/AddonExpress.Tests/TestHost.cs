using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventorHost;

namespace AddonExpress.Tests
{
    /// <summary>
    /// One stand-in host for all tests, started as the program starts it: the add-ins load from the
    /// manifest in bin/. Each test opens its own copy of the sample model.
    /// </summary>
    internal static class TestHost
    {
        private static HostApplication s_host;

        public static string Bin
        {
            get { return Path.GetDirectoryName(typeof(TestHost).Assembly.Location); }
        }

        public static HostApplication Host
        {
            get
            {
                if (s_host == null)
                {
                    s_host = new HostApplication(Path.Combine(Bin, "materials.txt"));
                    s_host.LoadAddIns(Bin);
                }
                return s_host;
            }
        }

        /// <summary>A fresh copy of stubs/InventorHost/sample in a temporary folder.</summary>
        public static string CopySample()
        {
            string source = Path.Combine(Bin, "..", "stubs", "InventorHost", "sample");
            string target = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            return target;
        }

        /// <summary>Clicks a button while drive handles the first dialog of type T that shows.</summary>
        public static void Click<T>(string button, Action<T> drive) where T : Form
        {
            WithDialog(() => Host.Button(button).Execute(), drive);
        }

        /// <summary>Runs action while drive handles the first dialog of type T that shows.</summary>
        public static void WithDialog<T>(Action action, Action<T> drive) where T : Form
        {
            Exception failure = null;
            bool driven = false;
            WhileTicking(action, () =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || driven) return;
                driven = true;
                try
                {
                    drive(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    form.Close();
                }
            });
            if (failure != null) throw new Exception("Driving the dialog failed", failure);
        }

        /// <summary>A stand-in object as the add-ins see it.</summary>
        public static T As<T>(object hostObject)
        {
            return (T)DispatchProxy.Wrap(hostObject, typeof(T));
        }

        /// <summary>Runs action, closes the message boxes it shows and returns their texts.</summary>
        public static string[] MessageBoxes(Action action)
        {
            var texts = new System.Collections.Generic.List<string>();
            WhileTicking(action, () =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    texts.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.Close();
                }
            });
            return texts.ToArray();
        }

        /// <summary>Runs action with tick called every 50 ms of the modal loops it enters.</summary>
        private static void WhileTicking(Action action, Action tick)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => tick();
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
