/*
 * Exercises project handling in the main window: opening a project folder, saving and reopening
 * it, closing with the save question, the Other Info and Project Settings dialogs, import
 * locations, build options and exit. Each test writes a project.xml plus source files into Dir and
 * opens it through a menu handler or Windows.openProject. It then checks the window controls, the
 * ProjectConfig statics and the file written back. ProjectConfig.ProjectChanged decides whether
 * closing, opening another project or exiting asks to save, so many steps clear it first to see
 * which action sets it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class ProjectTests : IdeTest
    {
        /// <summary>
        /// Inserts header folders, one lib location and two lib files right before SampleProject's
        /// FILES element, mixing a plain path with ones written as $(LIBRARIES).
        /// </summary>
        string RichProject
        {
            get
            {
                return SampleProject.Replace("<FILES>",
                    "<LIB_HEADERS_FOLDERS><PATH>/opt/d/import</PATH><PATH>$(LIBRARIES)/derelict/import</PATH></LIB_HEADERS_FOLDERS>" +
                    "<LIB_FILES_LOCATIONS><LOCATION>$(LIBRARIES)/derelict/lib</LOCATION></LIB_FILES_LOCATIONS>" +
                    "<LIB_FILES><FILE>DerelictSDL.lib</FILE><FILE>DerelictUtil.lib</FILE></LIB_FILES><FILES>");
            }
        }

        static List<string> Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).ToList();
        }

        /// <summary>
        /// Creates a fresh main window and asserts that the open succeeded. It then processes
        /// pending window messages with DoEvents before the test reads the controls.
        /// </summary>
        void Open()
        {
            NewWindow();
            Assert.True(Windows.openProject(Dir));
            Application.DoEvents();
        }

        // A missing file asks to be dropped; Cancel at the save question keeps the open project;
        // a folder without project.xml gives the warning.
        [Fact]
        public void OpenProjectLoadsTheProjectAndDropsAMissingFile()
        {
            // Only app.d and src/util/io.d are written, so the project's src/main.d entry has no
            // file on disk and raises the remove question, which is answered Yes.
            WriteProject(RichProject, "app.d", "src/util/io.d");
            MainForm main = NewWindow();
            Ui.Get<FolderBrowserDialog>(main, "folderBrowserDialog").SelectedPath = Dir;

            List<string> dialogs = Ui.Dialogs(() => Ui.Call(main, "openProjectToolStripMenuItem_Click"),
                Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.Yes));
            Application.DoEvents();

            Assert.Equal("File not found: File " + Dir + "/src/main.d doesn't exist.\nDo you want to remove it from list?", dialogs[1]);
            Assert.Equal("Sample Project", main.labelProjectName.Text);
            Assert.Equal(new[] { "/src", "/src/util", "/src/util/io.d", "/app.d" }, TreeKeys(main.treeFiles.Nodes));
            Assert.Equal(new[] { true, false, true, false }, new[] { main.checkDebugInfo.Checked, main.checkOptimize.Checked, main.checkWarnings.Checked, main.checkRelease.Checked });
            Assert.Equal("-v", main.otherCompilerOptionsTextBox.Text);
            Assert.Equal(new[] { "/opt/d/import", "$(LIBRARIES)/derelict/import" }, Texts(main.listFolders.Nodes));
            Assert.Equal(new[] { "$(LIBRARIES)/derelict/lib" }, ProjectConfig.ProjectLibFilesLocations);
            Assert.Equal(new[] { "DerelictSDL.lib", "DerelictUtil.lib" }, ProjectConfig.ProjectLibFiles);
            Assert.Equal(2, ProjectConfig.ProjectDmdVersion);
            Assert.False(ProjectConfig.ProjectChanged);

            // Unchecking warnings marks the project changed, so opening src first asks whether to
            // save. Cancel there stops the open after two dialogs and leaves the same tree and the
            // changed flag.
            main.checkWarnings.Checked = false;
            Ui.Get<FolderBrowserDialog>(main, "folderBrowserDialog").SelectedPath = Dir + "/src";
            dialogs = Ui.Dialogs(() => Ui.Call(main, "openProjectToolStripMenuItem_Click"), Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.Cancel));
            Assert.Equal(2, dialogs.Count);
            Assert.True(ProjectConfig.ProjectChanged);
            Assert.Equal(new[] { "/src", "/src/util", "/src/util/io.d", "/app.d" }, TreeKeys(main.treeFiles.Nodes));

            // No at the save question lets the open go on. src has no project.xml, so the third
            // dialog is the error, and the previous project ends up closed with an empty tree.
            dialogs = Ui.Dialogs(() => Ui.Call(main, "openProjectToolStripMenuItem_Click"), Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.No));
            Assert.Equal("Error opening project: There's no project file or it's corrupted!", dialogs[2]);
            Assert.False(ProjectConfig.IsProjectOpened);
            Assert.Empty(main.treeFiles.Nodes);
        }

        // What is saved loads back the same; a FILE gone from disk stays when kept.
        [Fact]
        public void SaveWritesWhatOpenReadsBack()
        {
            WriteProject(RichProject, "app.d", "src/util/io.d");
            MainForm main = NewWindow();
            // Answering No keeps src/main.d in the file list although it is absent on disk, which
            // is why it is in the tree after reopening.
            Ui.Dialogs(() => Windows.openProject(Dir), Ui.Answer(DialogResult.No));
            main.checkRelease.Checked = true;
            main.checkDebugInfo.Checked = false;
            main.otherCompilerOptionsTextBox.Text = "-version=X";
            main.listFolders.Nodes.Add("/usr/include/d", "/usr/include/d");
            // ProjectLibFiles is changed directly on ProjectConfig. The reopened project must list
            // extra.lib after the two loaded files.
            ProjectConfig.ProjectLibFiles.Add("extra.lib");

            Ui.Call(main, "saveToolStripMenuItem_Click");
            Assert.False(ProjectConfig.ProjectChanged);
            // The flag is cleared again before closeProject so closing does not stop on a save
            // question.
            ProjectConfig.ProjectChanged = false;
            Windows.closeProject();
            main = NewWindow();
            Ui.Dialogs(() => Windows.openProject(Dir), Ui.Answer(DialogResult.No));
            Application.DoEvents();

            Assert.Equal(new[] { "/src", "/src/util", "/src/util/io.d", "/src/main.d", "/app.d" }, TreeKeys(main.treeFiles.Nodes));
            Assert.Equal(new[] { false, false, true, true }, new[] { main.checkDebugInfo.Checked, main.checkOptimize.Checked, main.checkWarnings.Checked, main.checkRelease.Checked });
            Assert.Equal("-version=X", main.otherCompilerOptionsTextBox.Text);
            Assert.Equal(new[] { "/opt/d/import", "$(LIBRARIES)/derelict/import", "/usr/include/d" }, Texts(main.listFolders.Nodes));
            Assert.Equal(new[] { "$(LIBRARIES)/derelict/lib" }, ProjectConfig.ProjectLibFilesLocations);
            Assert.Equal(new[] { "DerelictSDL.lib", "DerelictUtil.lib", "extra.lib" }, ProjectConfig.ProjectLibFiles);
            // ProjectName holds the short name Sample, separate from ProjectFullName.
            Assert.Equal(new[] { "Sample", "Sample Project", "exe", "Phobos" },
                new[] { ProjectConfig.ProjectName, ProjectConfig.ProjectFullName, ProjectConfig.ProjectType, ProjectConfig.ProjectStdLibrary });
        }

        // Paths inside the IDE's folders load in their variable form, the libraries folder
        // first and ignoring case; Project Settings keys them by the expanded path.
        [Fact]
        public void PathsInTheIdeFoldersTakeTheirVariableForm()
        {
            WriteProject(SampleProject.Replace("<FILES>",
                "<LIB_HEADERS_FOLDERS><PATH>" + ProgramSettings.LibrariesPath + "/derelict/import</PATH></LIB_HEADERS_FOLDERS>" +
                "<LIB_FILES_LOCATIONS><LOCATION>" + ProgramSettings.WorkingPath.ToUpper() + "/dmd2/lib</LOCATION></LIB_FILES_LOCATIONS><FILES>"), SampleFiles);
            Open();

            Assert.Equal(new[] { "$(LIBRARIES)/derelict/import" }, Texts(Windows.m_mainForm.listFolders.Nodes));
            Assert.Equal(new[] { "$(SELNEVIK)/dmd2/lib" }, ProjectConfig.ProjectLibFilesLocations);
            TreeNode location = null;
            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem1_Click"), form =>
            {
                location = Ui.Get<TreeView>(form, "listLibFilesLocations").Nodes[0];
                Ui.Get<Button>(form, "buttonCancel").PerformClick();
            });
            // The node's Name holds the location with $(SELNEVIK) expanded to WorkingPath in its
            // own case, while its Text shows the variable form.
            Assert.Equal(ProgramSettings.WorkingPath + "/dmd2/lib", location.Name);
            Assert.Equal("$(SELNEVIK)/dmd2/lib", location.Text);
        }

        // Cancel keeps the project, No drops the changes, Yes saves them; a closed project
        // leaves the window empty and is recorded as recent.
        [Fact]
        public void CloseProjectAsksToSaveAChangedProject()
        {
            WriteProject(SampleProject, SampleFiles);
            Open();
            MainForm main = Windows.m_mainForm;

            // Checking release marks the project changed, so close asks to save. That question is
            // the only dialog.
            main.checkRelease.Checked = true;
            List<string> dialogs = Ui.Dialogs(() => Ui.Call(main, "closeProjectToolStripMenuItem_Click"), Ui.Answer(DialogResult.Cancel));
            Assert.Equal(new[] { "Save project?: Project is changed!\n\nOverwrite changes?" }, dialogs);
            Assert.True(ProjectConfig.IsProjectOpened);

            Ui.Dialogs(() => Ui.Call(main, "closeProjectToolStripMenuItem_Click"), Ui.Answer(DialogResult.No));
            Assert.False(ProjectConfig.IsProjectOpened);
            Assert.Equal("no project loaded", main.labelProjectName.Text);
            Assert.Empty(main.treeFiles.Nodes);
            // No discards the change, so project.xml has no DMD_RELEASE true, and Dir is the only
            // recent project.
            Assert.DoesNotContain("<DMD_RELEASE>true", File.ReadAllText(Dir + "/project.xml"));
            Assert.Equal(new[] { Dir }, ProgramSettings.Settings.getList(ConfigOptions.RecentProjects));

            Open();
            Windows.m_mainForm.checkRelease.Checked = true;
            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "closeProjectToolStripMenuItem_Click"), Ui.Answer(DialogResult.Yes));
            Assert.Contains("<DMD_RELEASE>true", File.ReadAllText(Dir + "/project.xml"));
        }

        [Fact]
        public void OtherInfoShowsTheProject()
        {
            WriteProject(SampleProject, SampleFiles);
            Open();
            List<string> dialogs = Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "otherInfoToolStripMenuItem_Click"));
            // DMD version 2 shows as 2.0, and a blank line separates the project type from the
            // compiler lines.
            Assert.Equal(new[] { "Project info: Full Name: Sample Project\nPath: " + Dir + "\nPrj type: exe\n\nDMD ver: 2.0\nStd Lib: Phobos\n" }, dialogs);
        }

        // OK writes both tabs back and marks the project changed; Cancel changes nothing.
        [Fact]
        public void ProjectSettingsEditTheProject()
        {
            // Starting with a.lib shows that OK appends b.lib to the existing lib files, while the
            // locations list becomes just /opt/lib.
            WriteProject(SampleProject.Replace("<FILES>", "<LIB_FILES><FILE>a.lib</FILE></LIB_FILES><FILES>"), SampleFiles);
            Open();
            string loadedName = null;
            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem1_Click"), form =>
            {
                // The name box shows the full name, Sample Project, while textBoxOutputFilename
                // sets ProjectName, which becomes out.
                loadedName = Ui.Get<TextBox>(form, "textBoxProjectName").Text;
                Ui.Get<TextBox>(form, "textBoxProjectName").Text = "Renamed";
                Ui.Get<RadioButton>(form, "radioButtonLib").Checked = true;
                Ui.Get<RadioButton>(form, "radioButtonStdLibTango").Checked = true;
                Ui.Get<RadioButton>(form, "radioButtonDmd1").Checked = true;
                Ui.Get<TextBox>(form, "textBoxOutputFilename").Text = "out";
                Ui.Get<TreeView>(form, "listLibFilesLocations").Nodes.Add("/opt/lib");
                Ui.Get<TreeView>(form, "listLibFiles").Nodes.Add("b.lib");
                Ui.Get<Button>(form, "buttonOk").PerformClick();
            });

            Assert.Equal("Sample Project", loadedName);
            Assert.True(Windows.m_mainForm.Enabled);
            Assert.True(ProjectConfig.ProjectChanged);
            Assert.Equal(new[] { "Renamed", "lib", "Tango", "out" },
                new[] { ProjectConfig.ProjectFullName, ProjectConfig.ProjectType, ProjectConfig.ProjectStdLibrary, ProjectConfig.ProjectName });
            // radioButtonDmd1 gives DMD version 1.
            Assert.Equal(1, ProjectConfig.ProjectDmdVersion);
            Assert.Equal(new[] { "/opt/lib" }, ProjectConfig.ProjectLibFilesLocations);
            Assert.Equal(new[] { "a.lib", "b.lib" }, ProjectConfig.ProjectLibFiles);

            Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "settingsToolStripMenuItem1_Click"), form =>
            {
                Ui.Get<TextBox>(form, "textBoxProjectName").Text = "Cancelled";
                Ui.Get<Button>(form, "buttonCancel").PerformClick();
            });
            Assert.Equal("Renamed", ProjectConfig.ProjectFullName);
        }

        // A folder inside the IDE's libraries is added in variable form; a label edit
        // renames the key; Remove drops the selected one. Each marks the project changed.
        [Fact]
        public void ImportLocationsAreAddedRenamedAndRemoved()
        {
            WriteProject(SampleProject, SampleFiles);
            Open();
            MainForm main = Windows.m_mainForm;
            Ui.Get<FolderBrowserDialog>(main, "folderBrowserDialog").SelectedPath = ProgramSettings.LibrariesPath + "/dll";
            Ui.Dialogs(() => Ui.Call(main, "addLocationToolStripMenuItem_Click"), Ui.Answer(DialogResult.OK));
            Assert.Equal(new[] { "$(LIBRARIES)/dll" }, Texts(main.listFolders.Nodes));
            Assert.True(ProjectConfig.ProjectChanged);

            TreeNode location = main.listFolders.Nodes[0];
            ProjectConfig.ProjectChanged = false;
            // The handler is called directly with a label-edit event for the first node. The
            // node's Name, not only its text, must take the new label.
            Ui.Call(main, "listFolders_AfterLabelEdit", main.listFolders, new NodeLabelEditEventArgs(location, "/opt/include"));
            Assert.Equal("/opt/include", location.Name);
            Assert.True(ProjectConfig.ProjectChanged);

            main.listFolders.SelectedNode = location;
            ProjectConfig.ProjectChanged = false;
            // Remove acts on SelectedNode, so the node is selected first.
            Ui.Call(main, "removeImportingLocationToolStripMeuItem_Click");
            Assert.Empty(main.listFolders.Nodes);
            Assert.True(ProjectConfig.ProjectChanged);
        }

        // Every option marks the project changed; the .di option is offered and kept for lib
        // projects only, also when an exe project was open before.
        [Fact]
        public void BuildOptionsMarkTheProjectChangedAndAreSaved()
        {
            WriteProject(SampleProject, SampleFiles);
            Open();
            MainForm main = Windows.m_mainForm;
            // The .di option starts disabled for the exe sample. After CloseProject, the same main
            // window opens a lib project and must enable it.
            Assert.False(main.checkCreateDiFiles.Enabled);
            Windows.CloseProject();
            WriteProject(SampleProject.Replace("<TYPE>exe</TYPE>", "<TYPE>lib</TYPE>"), SampleFiles);
            Assert.True(Windows.openProject(Dir));
            Assert.True(main.checkCreateDiFiles.Enabled);
            // Each box is toggled from whatever state it has, so a change in either direction must
            // set ProjectChanged. The name passed to Assert.True tells which box failed.
            foreach (CheckBox option in new[] { main.checkCreateDiFiles, main.checkDebugInfo, main.checkOptimize, main.checkWarnings, main.checkRelease })
            {
                ProjectConfig.ProjectChanged = false;
                option.Checked = !option.Checked;
                Assert.True(ProjectConfig.ProjectChanged, option.Name);
            }
            ProjectConfig.ProjectChanged = false;
            main.otherCompilerOptionsTextBox.Text = "-g";
            Assert.True(ProjectConfig.ProjectChanged);

            // checkCreateDiFiles was toggled on above, so saving as lib writes DMD_DINTERFACE
            // true. Switching ProjectType to exe and saving again drops the element entirely.
            Windows.SaveProject();
            Assert.Contains("<DMD_DINTERFACE>true</DMD_DINTERFACE>", File.ReadAllText(Dir + "/project.xml"));
            ProjectConfig.ProjectType = "exe";
            Windows.SaveProject();
            Assert.DoesNotContain("DMD_DINTERFACE", File.ReadAllText(Dir + "/project.xml"));
        }

        // Exit with Cancel keeps the window; Exit with Yes saves and ends the program.
        // Ctrl+X in the options box is left to the box and doesn't exit.
        [Fact]
        public void ExitOffersToSaveAndCancelKeepsTheWindow()
        {
            WriteProject(SampleProject, SampleFiles);
            bool keptOpen = false;
            bool takenByMenu = true;
            List<string> dialogs = Ui.Start(new[] { Dir }, main =>
            {
                main.checkRelease.Checked = true;
                // A key in the box goes to the menus' shortcuts first; Ctrl+X must be left to the box.
                Message key = Message.Create(main.otherCompilerOptionsTextBox.Handle, (int)Win32.WM_KEYDOWN, (IntPtr)Keys.X, IntPtr.Zero);
                takenByMenu = (bool)typeof(TextBoxBase).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main.otherCompilerOptionsTextBox, new object[] { key, Keys.Control | Keys.X });
                // The first exit asks to save because release was checked. Cancel keeps the window
                // and project open, which keptOpen records before the second exit, answered Yes,
                // saves and ends.
                Ui.Call(main, "exitToolStripMenuItem_Click");
                keptOpen = main.Visible && ProjectConfig.IsProjectOpened;
                Ui.Call(main, "exitToolStripMenuItem_Click");
            }, Ui.Answer(DialogResult.Cancel), Ui.Answer(DialogResult.Yes));

            // Exactly two dialogs appear: one save question per exit call.
            Assert.Equal(2, dialogs.Count);
            Assert.False(takenByMenu);
            Assert.True(keptOpen);
            Assert.False(ProjectConfig.IsProjectOpened);
            Assert.Contains("<DMD_RELEASE>true", File.ReadAllText(Dir + "/project.xml"));
        }
    }
}
