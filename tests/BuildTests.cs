using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SELNEVIK.Tests
{
    public class BuildTests : IdeTest
    {
        // The program names the folder it ran in, so Run and Debug can be seen to start it.
        const string MainFile =
            "import std.file, std.path, util.io, extra;\n" +
            "version (FromOptions) {} else static assert(0, \"other options missing\");\n" +
            "void main() { write(buildPath(dirName(thisExePath), \"ran.txt\"), greeting ~ extraWord); }\n";

        void WriteBuildProject(string type)
        {
            WriteProject(SampleProject.Replace("<TYPE>exe</TYPE>", "<TYPE>" + type + "</TYPE>")
                .Replace("<DMD_OTHEROPTS>-v</DMD_OTHEROPTS>", "<DMD_OTHEROPTS>-version=FromOptions</DMD_OTHEROPTS>")
                .Replace("<FILES>", "<LIB_HEADERS_FOLDERS><PATH>" + Dir + "/imports</PATH></LIB_HEADERS_FOLDERS><FILES>")
                .Replace("<FILE name=\"app.d\" />", ""));
            Directory.CreateDirectory(Dir + "/src/util");
            Directory.CreateDirectory(Dir + "/imports");
            File.WriteAllText(Dir + "/src/main.d", MainFile);
            File.WriteAllText(Dir + "/src/util/io.d", "module util.io;\nstring greeting = \"ran\";\n");
            File.WriteAllText(Dir + "/imports/extra.d", "module extra;\nenum extraWord = \" here\";\n");
            Windows.init();
            Assert.True(Windows.openProject(Dir));
        }

        static void WaitFor(string file)
        {
            for (int i = 0; i < 600 && !File.Exists(file); i++)
                Thread.Sleep(200);
            Assert.True(File.Exists(file), file + " was not written");
        }

        // J15, J16, J18: Build (with Run after it), Run with and without Wait, Clean.
        [Fact]
        public void BuildRunAndCleanAnExeProject()
        {
            WriteBuildProject("exe");
            Windows.m_mainForm.checkBoxRunAfterBuild.Checked = true;

            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/ran.txt");
            Assert.Equal("ran here", File.ReadAllText(Dir + "/ran.txt"));
            Assert.True(File.Exists(Dir + "/Sample.exe"));

            foreach (bool wait in new[] { false, true })
            {
                File.Delete(Dir + "/ran.txt");
                Windows.m_mainForm.checkBoxWaitAfterRun.Checked = wait;
                Ui.Call(Windows.m_mainForm, "buttonRun_Click");
                WaitFor(Dir + "/ran.txt");
            }

            File.WriteAllText(Dir + "/Sample.map", "");
            File.WriteAllText(Dir + "/src/kept.obj", "");
            Ui.Call(Windows.m_mainForm, "cleanToolStripMenuItem_Click");
            Assert.Equal(new[] { "project.xml", "ran.txt" }, Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(name => name));
            Assert.True(File.Exists(Dir + "/src/kept.obj"));
        }

        // J15, J18: a lib project builds with -lib to <Name>.lib, which Clean removes; a dll
        // project gets the author's "Not implemented yet!".
        [Fact]
        public void LibProjectsBuildALibraryAndDllProjectsAreRefused()
        {
            WriteBuildProject("lib");
            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/Sample.lib");
            Assert.False(File.Exists(Dir + "/Sample.exe"));
            Ui.Call(Windows.m_mainForm, "cleanToolStripMenuItem_Click");
            Assert.False(File.Exists(Dir + "/Sample.lib"));

            ProjectConfig.ProjectType = "dll";
            Exception refused = Assert.Throws<Exception>(() => Ui.Call(Windows.m_mainForm, "buttonBuild_Click"));
            Assert.Equal("Not implemented yet!", refused.Message);
        }

        // J17
        [Fact]
        public void DebugRunsTheProgramUnderTheDebugger()
        {
            WriteBuildProject("exe");
            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/Sample.exe");
            Thread.Sleep(1000);

            Ui.Call(Windows.m_mainForm, "buttonDebug_Click");
            WaitFor(Dir + "/ran.txt");
        }

        // J12: a .d file opens in the editor once; opening it again switches to it, and Save
        // sends it Ctrl+S.
        [Fact]
        public void SourceFilesOpenOnceInTheEditor()
        {
            WriteProject(SampleProject, SampleFiles);
            Windows.init();
            Windows.openProject(Dir);
            ArrayList editors = Ui.Get<ArrayList>(typeof(FileThreads), "processes");
            TreeNode main = Windows.m_mainForm.treeFiles.Nodes.Find("/src/main.d", true)[0];

            Windows.OpenFile(main);
            for (int i = 0; i < 100 && editors.Count == 0; i++)
                Thread.Sleep(100);
            Windows.OpenFile(main);
            FileThreads.SaveSelectedFile();
            Thread.Sleep(500);
            Assert.Equal(1, editors.Count);

            FileThreads.exitFiles();
            for (int i = 0; i < 100 && editors.Count > 0; i++)
                Thread.Sleep(100);
            Assert.Empty(editors);
        }
    }
}
