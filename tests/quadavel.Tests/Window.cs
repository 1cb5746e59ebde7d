using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace quadavel.Tests
{
    // Form1 as the program opens it, started in a folder that holds a copy of its data files, and
    // the stand-in meter (stubs/meter.py) on a pseudo-terminal when a test asks for one.
    public sealed class Window : IDisposable
    {
        public readonly Form1 Form;
        public readonly string Folder;
        public string MeterPort;
        public readonly List<string> StartMessages;
        private Process meter;

        public Window(bool withMeter = true)
        {
            Folder = Path.Combine(Path.GetTempPath(), "quadavel-" + Guid.NewGuid().ToString("N"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dir in new[] { "Language", "add_file" })
            {
                Directory.CreateDirectory(Path.Combine(Folder, dir));
                foreach (string file in Directory.GetFiles(Path.Combine(bin, dir)))
                    File.Copy(file, Path.Combine(Folder, dir, Path.GetFileName(file)));
            }
            Directory.SetCurrentDirectory(Folder);
            if (withMeter)
                StartMeter();
            Form = new Form1();
            StartMessages = WhileClosingMessages(() => Form.Show());
        }

        public static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "meter.py")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private void StartMeter()
        {
            meter = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoRoot(), "stubs", "meter.py") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            MeterPort = meter.StandardOutput.ReadLine().Trim();
        }

        // A control or component of the form by its field name.
        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public void Tab(string page)
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(page);
            Application.DoEvents();
        }

        public void Type(string box, string text)
        {
            Get<Control>(box).Text = text;
        }

        // Clicks a button as a user would; every message box it shows is closed, and their texts are returned.
        public List<string> Click(string button)
        {
            return WhileClosingMessages(() => Get<Button>(button).PerformClick());
        }

        public List<string> WhileClosingMessages(Action action)
        {
            List<string> messages = new List<string>();
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && open.Visible)
                    {
                        messages.Add((string)text.GetValue(open));
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                closer.Dispose();
            }
            return messages;
        }

        // Opens the port on the stand-in meter.
        public void OpenPort()
        {
            Type("serialPort", MeterPort);
            Assert.Empty(Click("buttonOpenPort"));
        }

        // Clicks a button that opens a file dialog of the form (saveFileDialog1/openFileDialog1) and
        // answers it as a user would: the file type at filterIndex (from 1) when given, the path typed
        // and the Save/Open button pressed; a null path presses Cancel. Returns the message box texts.
        public List<string> ClickAnswering(string button, string dialog, string path, int filterIndex = 0)
        {
            FileDialog fd = Get<FileDialog>(dialog);
            if (path != null)
                fd.InitialDirectory = Path.GetDirectoryName(path);   // the user goes to the folder first
            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd);
            Timer answer = new Timer { Interval = 50 };
            int shown = 0;
            answer.Tick += (s, e) =>
            {
                Form form = (Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd);
                if (form == null || !form.Visible)
                    return;
                if (shown++ > 0)
                {
                    // A dialog that did not take the answer is cancelled, so the test fails rather than hangs.
                    if (shown > 100)
                        ((Button)part("cancelButton")).PerformClick();
                    return;
                }
                if (filterIndex > 0)
                    ((ComboBox)part("fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                if (path != null)
                    ((ComboBox)part("fileNameComboBox")).Text = path;
                ((Button)part(path == null ? "cancelButton" : "openSaveButton")).PerformClick();
            };
            answer.Start();
            try
            {
                return Click(button);
            }
            finally
            {
                answer.Dispose();
            }
        }

        // Runs the program's events (closing message boxes) until done() holds, for jobs that end
        // on a worker thread; at most 30 s. Returns the message box texts.
        public List<string> Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            return WhileClosingMessages(() =>
            {
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            });
        }

        // The text the language file gives a key, as the program reads it.
        public string Label(string section, string key)
        {
            return (string)typeof(Form1).GetMethod("GetLabelStr", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { section, key });
        }

        public void Dispose()
        {
            WhileClosingMessages(() => Form.Close());
            Form.Dispose();
            if (meter != null && !meter.HasExited)
                meter.Kill();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Folder, true);
        }
    }
}
