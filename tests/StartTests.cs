/*
 * Covers starting the program. With no argument the window shows no project, and a folder or its
 * project.xml given as an argument opens that project. The Recent Projects list records closed
 * projects and either reopens them or warns.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class StartTests : IdeTest
    {
        [Fact]
        public void StartShowsTheWindowAndOpensTheProjectGiven()
        {
            WriteProject(SampleProject, SampleFiles);
            string label = null;
            List<string> tree = null;

            List<string> dialogs = Ui.Start(new string[0], main => label = main.labelProjectName.Text);
            Assert.Empty(dialogs);
            Assert.Equal("No project is loaded", label);

            // Both the project folder and the project.xml path inside it must open the same
            // project without any dialog.
            foreach (string arg in new[] { Dir, Dir + "/project.xml" })
            {
                dialogs = Ui.Start(new[] { arg }, main =>
                {
                    label = main.labelProjectName.Text;
                    tree = TreeKeys(main.treeFiles.Nodes);
                });
                Assert.Empty(dialogs);
                Assert.Equal("Sample Project", label);
                Assert.Equal(new[] { "/src", "/src/util", "/src/util/io.d", "/src/main.d", "/app.d" }, tree);
            }
        }

        [Fact]
        public void RecentProjectsAtStartReopensTheClosedProject()
        {
            WriteProject(SampleProject, SampleFiles);
            // This first run with Dir records it as recent. The second run without arguments then
            // shows the Recent Projects dialog, whose Open button reopens the project.
            Ui.Start(new[] { Dir }, main => { });
            string label = null;

            List<string> dialogs = Ui.Start(new string[0], main => label = main.labelProjectName.Text,
                form => Ui.Call(form, "buttonOpen_Click"));

            Assert.Equal(new[] { "Recent Projects" }, dialogs);
            Assert.Equal("Sample Project", label);
        }

        // The list keeps each project once, the last closed first.
        [Fact]
        public void RecentProjectsListsEachClosedProjectOnceNewestFirst()
        {
            Windows.init();
            foreach (string path in new[] { "/a", "/b", "/a" })
            {
                ProjectConfig.ProjectPath = path;
                RecentProjects.AddLastProject();
            }
            // tryLoadConfiguration rereads the saved settings, so the assert checks the list as
            // AddLastProject stored it.
            ProgramSettings.tryLoadConfiguration();
            Assert.Equal(new[] { "/a", "/b" }, ProgramSettings.Settings.getList(ConfigOptions.RecentProjects));
        }

        // A recorded project that is gone gives the Open Project warning; none recorded
        // gives its own.
        [Fact]
        public void RecentProjectsWarnsWhenThereIsNothingToOpen()
        {
            Windows.init();
            List<string> dialogs = Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "lastProjectsToolStripMenuItem_Click"));
            Assert.Equal(new[] { "No recent projects: There are no recent projects!" }, dialogs);

            // This path under Dir holds no project, so opening it from the list fails with the
            // same error as Open Project and leaves nothing open.
            ProjectConfig.ProjectPath = Dir + "/gone";
            RecentProjects.AddLastProject();
            dialogs = Ui.Dialogs(() => Ui.Call(Windows.m_mainForm, "lastProjectsToolStripMenuItem_Click"),
                form => Ui.Call(form, "buttonOpen_Click"));
            Assert.Equal(new[] { "Recent Projects", "Error opening project: There's no project file or it's corrupted!" }, dialogs);
            Assert.False(ProjectConfig.IsProjectOpened);
        }
    }
}
