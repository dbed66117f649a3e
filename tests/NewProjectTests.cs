/*
 * Drives the New Project dialog end to end and checks what it leaves on disk and in the main
 * window: the generated main file, README and project.xml for exe and lib projects, and the
 * refusal of Tango with DMD 2.0. Fill builds the form callback each test passes in, which sets
 * name, path, compiler and project type before pressing Create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class NewProjectTests : IdeTest
    {
        /// <summary>
        /// The radio argument is the control name of the type button to check, such as radioExe or
        /// radioLib. The click comes last, so every field is set when the dialog reads them.
        /// </summary>
        static Action<Form> Fill(string name, string path, string compiler, string radio)
        {
            return form =>
            {
                Ui.Get<TextBox>(form, "textBoxName").Text = name;
                Ui.Get<TextBox>(form, "textBoxPath").Text = path;
                Ui.Get<ComboBox>(form, "comboBoxDmdVersion").Text = compiler;
                Ui.Get<RadioButton>(form, radio).Checked = true;
                Ui.Get<Button>(form, "buttonCreatePrj").PerformClick();
            };
        }

        [Fact]
        public void NewProjectCreatesAnExeProjectThatTheWindowShows()
        {
            Windows.init();
            List<string> dialogs = Ui.Dialogs(() => Windows.CreateNewProject(false),
                Fill("Hello World", Dir, "DMD 2.0 (Phobos)", "radioExe"));

            Assert.Equal(new[] { "New Project" }, dialogs);
            Assert.Equal("Hello World", Windows.m_mainForm.labelProjectName.Text);
            Assert.Equal(new[] { "/src", "/src/main.d", "/README.txt" }, TreeKeys(Windows.m_mainForm.treeFiles.Nodes));
            Assert.Contains("writefln( \"Hello, World!\" );", File.ReadAllText(Dir + "/src/main.d"));
            Assert.StartsWith("Project `Hello World` DMD 2.0 (Phobos)", File.ReadAllText(Dir + "/README.txt"));
            string xml = File.ReadAllText(Dir + "/project.xml");
            // The name "Hello World" is stored in project.xml as HelloWorld, without the space,
            // while the window label and README keep the full name.
            Assert.Contains("<NAME>HelloWorld</NAME>", xml);
            Assert.Contains("<DMD_VERSION>2</DMD_VERSION>", xml);
        }

        // Tango main file; lib projects get the author's message and no file; Tango with
        // DMD 2 keeps the dialog open.
        [Fact]
        public void NewProjectFollowsTheTypeAndStandardLibrary()
        {
            Windows.init();
            Ui.Dialogs(() => Windows.CreateNewProject(false), Fill("T", Dir + "/t", "DMD 1.0 / Tango", "radioExe"));
            Assert.Contains("Cout (\"Hello, World! \\u263a\").newline;", File.ReadAllText(Dir + "/t/src/main.d"));

            // ProjectChanged is cleared so the second create only asks to close the open project,
            // with no save question. dialogs[0] is then that close question.
            ProjectConfig.ProjectChanged = false;
            List<string> dialogs = Ui.Dialogs(() => Windows.CreateNewProject(false),
                Ui.Answer(DialogResult.OK), Fill("L", Dir + "/l", "DMD 1.0 / Phobos", "radioLib"));
            Assert.StartsWith("Close project?: You need to close the current project", dialogs[0]);
            Assert.Equal(new[] { "New Project", ": Main file generate not implemented for .lib" }, dialogs.GetRange(1, 2));
            Assert.False(File.Exists(Dir + "/l/src/main.d"));
            Assert.Contains("<TYPE>lib</TYPE>", File.ReadAllText(Dir + "/l/project.xml"));

            ProjectConfig.ProjectChanged = false;
            bool keptOpen = false;
            // keptOpen is read right after Create is pressed, so it records that the form stayed
            // visible after the Tango refusal. Cancel then dismisses the form, and neither the x
            // folder nor an open project may remain.
            dialogs = Ui.Dialogs(() => Windows.CreateNewProject(false), Ui.Answer(DialogResult.OK), form =>
            {
                Fill("X", Dir + "/x", "DMD 2.0 / Tango", "radioExe")(form);
                keptOpen = form.Visible;
                Ui.Get<Button>(form, "buttonCancel").PerformClick();
            }, Ui.Answer(DialogResult.OK));
            Assert.Equal(new[] { "New Project", "Error: Tango cannot be used with DMD 2.0!\n\nChoose 1.0 if you've decided to use Tango library." }, dialogs.GetRange(1, 2));
            Assert.True(keptOpen);
            Assert.False(Directory.Exists(Dir + "/x"));
            Assert.False(ProjectConfig.IsProjectOpened);
        }
    }
}
