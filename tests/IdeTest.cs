using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SELNEVIK.Tests
{
    /// <summary>
    /// Each test starts from the default settings, with its own folder for projects, and with
    /// the stand-ins of stubs/ first on PATH, as the README's start command has them.
    /// </summary>
    public abstract class IdeTest : IDisposable
    {
        protected readonly string Dir;

        static IdeTest()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected IdeTest()
        {
            File.Delete(Path.Combine(ProgramSettings.ConfigsPath, "settings.xml"));
            Dir = Utils.BacklashToSlash(Path.Combine(Path.GetTempPath(), "selnevik-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            if (ProjectConfig.IsProjectOpened)
            {
                ProjectConfig.ProjectChanged = false;
                Windows.closeProject();
            }
            if (Windows.m_mainForm != null && !Windows.m_mainForm.IsDisposed)
                Windows.m_mainForm.Hide();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// The main window, made and shown as Program.Main does.
        /// </summary>
        protected static MainForm NewWindow()
        {
            MainForm main = Windows.init();
            main.Show();
            return main;
        }

        /// <summary>
        /// Writes a project.xml and the files it names, as the IDE itself would have saved them.
        /// </summary>
        protected void WriteProject(string projectXml, params string[] files)
        {
            File.WriteAllText(Path.Combine(Dir, "project.xml"), projectXml);
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, file)));
                File.WriteAllText(Path.Combine(Dir, file), "");
            }
        }

        protected const string SampleProject =
            "<SELNEVIK_PROJECT><OPTIONS><NAME>Sample</NAME><TYPE>exe</TYPE><FULLNAME>Sample Project</FULLNAME>" +
            "<DMD_DEBUGINFO>true</DMD_DEBUGINFO><DMD_OPTIMIZE>false</DMD_OPTIMIZE><DMD_WARNINGS>true</DMD_WARNINGS>" +
            "<DMD_RELEASE>false</DMD_RELEASE><DMD_STDLIB>Phobos</DMD_STDLIB><DMD_OTHEROPTS>-v</DMD_OTHEROPTS>" +
            "<DMD_VERSION>2</DMD_VERSION></OPTIONS>" +
            "<FILES><FILE name=\"app.d\" /><FOLDER name=\"src\"><FOLDER name=\"util\"><FILE name=\"io.d\" /></FOLDER>" +
            "<FILE name=\"main.d\" /></FOLDER></FILES></SELNEVIK_PROJECT>";

        protected static readonly string[] SampleFiles = { "app.d", "src/util/io.d", "src/main.d" };

        /// <summary>
        /// The tree as "key" strings in display order, depth first.
        /// </summary>
        protected static List<string> TreeKeys(TreeNodeCollection nodes)
        {
            List<string> keys = new List<string>();
            foreach (TreeNode node in nodes)
            {
                keys.Add(node.Name);
                keys.AddRange(TreeKeys(node.Nodes));
            }
            return keys;
        }
    }

    /// <summary>
    /// Reaches the forms' own fields and handlers, and answers the modal windows the program
    /// opens, as a user would.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A field of owner, or a static field where owner is a type.
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            Type type = owner as Type;
            if (type != null)
                return (T)type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static void Call(object owner, string handler, object sender = null, EventArgs args = null)
        {
            try
            {
                owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { sender, args ?? EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Clicks the window's button named as result ("Yes", "No", "Cancel", "OK").
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return form => form.Controls.OfType<Button>().First(button => button.Text == result.ToString()).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal window it opens goes to the next step (a window beyond the
        /// steps is cancelled). Returns their captions, a message box's with its text.
        /// </summary>
        public static List<string> Dialogs(Action action, params Action<Form>[] steps)
        {
            return Run(action, null, steps);
        }

        /// <summary>
        /// Starts the program as its users do, through Program.Main with the given arguments;
        /// once the main window shows it goes to shown and is closed, as by its close box.
        /// </summary>
        public static List<string> Start(string[] args, Action<MainForm> shown, params Action<Form>[] steps)
        {
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;
            return Run(() => main.Invoke(null, new object[] { args }), shown, steps);
        }

        static List<string> Run(Action action, Action<MainForm> shown, Action<Form>[] steps)
        {
            List<string> seen = new List<string>();
            List<Form> handled = new List<Form>();
            MainForm before = Windows.m_mainForm;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || handled.Contains(form))
                        continue;
                    handled.Add(form);
                    seen.Add(Caption(form));
                    // Queued, so that a window the step opens in turn finds the timer free.
                    if (seen.Count <= steps.Length)
                        form.BeginInvoke(steps[seen.Count - 1], form);
                    else
                        form.DialogResult = DialogResult.Cancel;
                    return;
                }
                MainForm mainForm = Windows.m_mainForm;
                if (shown != null && mainForm != before && mainForm.Visible && !handled.Contains(mainForm))
                {
                    handled.Add(mainForm);
                    mainForm.BeginInvoke(new MethodInvoker(() =>
                    {
                        shown(mainForm);
                        mainForm.Close();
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
            return seen;
        }

        static string Caption(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", Members);
            return text == null ? form.Text : form.Text + ": " + text.GetValue(form);
        }
    }
}
