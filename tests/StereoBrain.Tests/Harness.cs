using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace StereoBrain.Tests
{
    /// <summary>
    /// One run of the program as Program starts it, on a UI thread of its own: a new MainWindow,
    /// with the welcome window answered. Tests run their steps on that thread.
    /// </summary>
    public class ProgramRun
    {
        public MainWindow Main;
        private Thread thread;

        public ProgramRun(Action<WelcomeWindow> atWelcome)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Exception failure = null;
            ManualResetEvent started = new ManualResetEvent(false);
            thread = new Thread(delegate ()
            {
                try
                {
                    Ui.Answer<WelcomeWindow>(atWelcome);
                    Main = new MainWindow();
                    Main.Shown += delegate { started.Set(); };
                    Main.FormClosed += delegate { started.Set(); };
                    Application.Run(Main);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                started.Set();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.WaitOne(60000);
            if (failure != null) throw failure;
        }

        public void Run(Action<MainWindow> steps)
        {
            Exception failure = new TimeoutException("The program did not run the steps: it hangs or has ended.");
            IAsyncResult done = Main.BeginInvoke(new MethodInvoker(delegate
            {
                try { steps(Main); failure = null; }
                catch (Exception ex) { failure = ex; }
            }));
            done.AsyncWaitHandle.WaitOne(60000);
            failure = failure ?? Ui.AnswerFailure;
            Ui.AnswerFailure = null;
            if (failure != null) throw new Exception("On the UI thread: " + failure.Message, failure);
        }

        /// <summary>
        /// The program started again while this one runs, on the same UI thread (Mono's forms take
        /// one UI thread at a time): a new MainWindow shown as Application.Run shows it.
        /// </summary>
        public MainWindow StartAgain(Action<WelcomeWindow> atWelcome)
        {
            MainWindow again = null;
            Run(main =>
            {
                Ui.Answer<WelcomeWindow>(atWelcome);
                again = new MainWindow();
                again.Show();
            });
            return again;
        }

        /// <summary>Closes the main window as its close box does and waits for the program's end.</summary>
        public bool Close()
        {
            if (!Main.IsDisposed) Main.BeginInvoke(new MethodInvoker(Main.Close));
            return thread.Join(20000);
        }
    }

    /// <summary>
    /// The program that most tests share, started on a fresh registry and past the welcome
    /// window's Continue, as a trial user would. The trial's registry key is put back as it was.
    /// </summary>
    public class Ui : IDisposable
    {
        public ProgramRun Program;
        public string WelcomeText;
        public bool SplashShownAtWelcome;
        public string StartTitle;
        public Dictionary<string, string> StartTexts;
        private Dictionary<string, object> savedKey;

        public Ui()
        {
            savedKey = TrialKey.Read();
            TrialKey.Delete();
            Program = new ProgramRun(welcome =>
            {
                WelcomeText = Text(welcome);
                SplashShownAtWelcome = Application.OpenForms.OfType<SplashScreen>().Any(splash => splash.Visible);
                Click(welcome, "Continue");
            });
            Run(main =>
            {
                StartTitle = main.Text;
                StartTexts = All<Control>(main).Where(c => c.Name != "").ToDictionary(c => c.Name, c => c.Text);
            });
        }

        /// <summary>
        /// Back to the default scenario, the way File > Open scenario loads one, on the interaxial
        /// tab with the interaxial in mm.
        /// </summary>
        public void Reset(MainWindow main)
        {
            Find<TabControl>(main, "tabControlCalculate").SelectedIndex = 0;
            Find<ComboBox>(main, "comboBoxUnits_calcIA").SelectedItem = "mm";
            main.scenario = new Scenario(main);
            foreach (string step in new string[] { "LoadData", "CalculateAll" })
            {
                typeof(MainWindow).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            }
        }

        public void Run(Action<MainWindow> steps)
        {
            Program.Run(steps);
        }

        public void Dispose()
        {
            Program.Close();
            TrialKey.Delete();
            TrialKey.Write(savedKey);
        }

        /// <summary>
        /// Answers the next window of type T that the program shows, from a timer on the UI thread
        /// (it ticks inside modal dialogs too).
        /// </summary>
        public static Exception AnswerFailure;

        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer<T>(answer, form => true);
        }

        public static void Answer<T>(Action<T> answer, Func<T, bool> which) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && which(f));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                try { answer(form); }
                catch (Exception ex) { AnswerFailure = ex; }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with OK, keeping its text.</summary>
        public static void AnswerMessage(List<string> messages)
        {
            Answer<Form>(form =>
            {
                messages.Add((string)Field(form, "msgbox_text"));
                form.Close();
            }, form => form.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Types a file name into the next open or save dialog and presses its button.</summary>
        public static void AnswerFileDialog(string fileName, string button)
        {
            Answer<Form>(form =>
            {
                All<ComboBox>(form).Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                Click(form, button);
            }, form => form.GetType().Name == "DialogForm");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T grandChild in All<T>(child)) yield return grandChild;
            }
        }

        public static void Click(Control parent, string buttonText)
        {
            All<Button>(parent).Single(b => b.Text == buttonText).PerformClick();
        }

        public static string Text(Control parent)
        {
            return string.Join("\n", All<Control>(parent).Select(c => c.Text));
        }

        /// <summary>Raises a control's event through its protected raiser, as a user's scroll or click does.</summary>
        public static void Raise(Control control, string raiser, EventArgs e)
        {
            MethodInfo method = null;
            for (Type type = control.GetType(); method == null; type = type.BaseType)
            {
                method = type.GetMethod(raiser, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            method.Invoke(control, new object[] { e });
        }

        public static void Scroll(TrackBar trackBar, int value)
        {
            trackBar.Value = value;
            Raise(trackBar, "OnScroll", EventArgs.Empty);
        }

        public static void ClickLink(LinkLabel link)
        {
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void ClickMenu(MainWindow main, string name)
        {
            ((ToolStripMenuItem)Field(main, name)).PerformClick();
        }

        /// <summary>Waits on the test's thread, while the program's threads go on.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
        }
    }

    /// <summary>The trial's key under HKEY_CURRENT_USER.</summary>
    public static class TrialKey
    {
        public static Dictionary<string, object> Read()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Calculations.REG_PATH))
            {
                if (key == null) return null;
                return key.GetValueNames().ToDictionary(name => name, name => key.GetValue(name));
            }
        }

        public static void Write(Dictionary<string, object> values)
        {
            if (values == null) return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Calculations.REG_PATH))
            {
                foreach (KeyValuePair<string, object> value in values) key.SetValue(value.Key, value.Value);
            }
        }

        public static void Delete()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Calculations.REG_PATH, false);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<Ui>
    {
    }
}
