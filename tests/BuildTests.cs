/*
 * These tests drive the main form's Build, Run, Debug and Clean commands against a real D project.
 * They call its private handlers through Ui.Call. Each test first calls WriteBuildProject, which
 * writes the project files, builds a helper library with ldmd2, and opens the project through
 * Windows. Building and running finish outside the handler call, so the tests wait on files the
 * build or the built program writes, using WaitFor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SELNEVIK.Tests
{
    /// <summary>
    /// Dir, SampleProject, WriteProject and NewWindow come from IdeTest.
    /// </summary>
    public class BuildTests : IdeTest
    {
        // The program names the folder it ran in, so Run and Debug can be seen to start it.
        // helper.lib is found in the Phobos folder of the second lib location; missing.lib is
        // found nowhere and left off.
        const string MainFile =
            "import std.conv, std.file, std.path, util.io, extra, helper;\n" +
            "version (FromOptions) {} else static assert(0, \"other options missing\");\n" +
            "void main() { write(buildPath(dirName(thisExePath), \"ran.txt\"), greeting ~ extraWord ~ to!string(helperValue())); }\n";

        /// <summary>
        /// SampleProject is rewritten as follows. TYPE is set to the given type. The -v option
        /// becomes -version=FromOptions, which main.d's static assert requires. An import folder is
        /// added, plus two lib locations, with nolibs searched before libs. Two lib files are
        /// listed, missing.lib and helper.lib. app.d is removed from FILES.
        /// </summary>
        void WriteBuildProject(string type)
        {
            WriteProject(SampleProject.Replace("<TYPE>exe</TYPE>", "<TYPE>" + type + "</TYPE>")
                .Replace("<DMD_OTHEROPTS>-v</DMD_OTHEROPTS>", "<DMD_OTHEROPTS>-version=FromOptions</DMD_OTHEROPTS>")
                .Replace("<FILES>", "<LIB_HEADERS_FOLDERS><PATH>" + Dir + "/imports</PATH></LIB_HEADERS_FOLDERS>" +
                    "<LIB_FILES_LOCATIONS><LOCATION>" + Dir + "/nolibs</LOCATION><LOCATION>" + Dir + "/libs</LOCATION></LIB_FILES_LOCATIONS>" +
                    "<LIB_FILES><FILE>missing.lib</FILE><FILE>helper.lib</FILE></LIB_FILES><FILES>")
                .Replace("<FILE name=\"app.d\" />", ""));
            Directory.CreateDirectory(Dir + "/src/util");
            Directory.CreateDirectory(Dir + "/imports");
            File.WriteAllText(Dir + "/src/main.d", MainFile);
            File.WriteAllText(Dir + "/src/util/io.d", "module util.io;\nstring greeting = \"ran\";\n");
            File.WriteAllText(Dir + "/imports/extra.d", "module extra;\nenum extraWord = \" here \";\n");
            File.WriteAllText(Dir + "/imports/helper.di", "module helper;\nint helperValue();\n");
            File.WriteAllText(Dir + "/helper.d", "module helper;\nint helperValue() { return 42; }\n");
            Directory.CreateDirectory(Dir + "/libs/Phobos");
            // The ldmd2 flags -lib and -of build helper.d into a static library at the given path.
            // UseShellExecute false makes ldmd2 run directly, so WaitForExit waits for it.
            ProcessStartInfo ldc = new ProcessStartInfo("ldmd2", "-lib -of" + Dir + "/libs/Phobos/helper.lib " + Dir + "/helper.d");
            ldc.UseShellExecute = false;
            Process.Start(ldc).WaitForExit();
            // With the source removed, the build can only get helperValue from imports/helper.di
            // and the compiled library.
            File.Delete(Dir + "/helper.d");
            Windows.init();
            Assert.True(Windows.openProject(Dir));
        }

        static void WaitFor(string file)
        {
            // Polls up to 600 times at 200 ms each, about two minutes, then asserts so a timeout
            // reports the missing file.
            for (int i = 0; i < 600 && !File.Exists(file); i++)
                Thread.Sleep(200);
            Assert.True(File.Exists(file), file + " was not written");
        }

        // Build (with Run after it), Run with and without Wait, Clean.
        [Fact]
        public void BuildRunAndCleanAnExeProject()
        {
            WriteBuildProject("exe");
            // With Run after Build checked, the build also starts the program. It writes greeting
            // + extraWord + 42, which is "ran" + " here " + "42".
            Windows.m_mainForm.checkBoxRunAfterBuild.Checked = true;

            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/ran.txt");
            Assert.Equal("ran here 42", File.ReadAllText(Dir + "/ran.txt"));
            Assert.True(File.Exists(Dir + "/Sample.exe"));

            // Both Wait settings must start the program. ran.txt is deleted first so each WaitFor
            // sees a fresh write.
            foreach (bool wait in new[] { false, true })
            {
                File.Delete(Dir + "/ran.txt");
                Windows.m_mainForm.checkBoxWaitAfterRun.Checked = wait;
                Ui.Call(Windows.m_mainForm, "buttonRun_Click");
                WaitFor(Dir + "/ran.txt");
            }

            // After Clean, only project.xml and ran.txt remain in the top folder. So Sample.exe
            // and the planted Sample.map are gone, while the .obj inside src survives.
            File.WriteAllText(Dir + "/Sample.map", "");
            File.WriteAllText(Dir + "/src/kept.obj", "");
            Ui.Call(Windows.m_mainForm, "cleanToolStripMenuItem_Click");
            Assert.Equal(new[] { "project.xml", "ran.txt" }, Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(name => name));
            Assert.True(File.Exists(Dir + "/src/kept.obj"));
        }

        // A lib project builds with -lib to <Name>.lib, which Clean removes; a dll
        // project gets the author's "Not implemented yet!".
        [Fact]
        public void LibProjectsBuildALibraryAndDllProjectsAreRefused()
        {
            WriteBuildProject("lib");
            // With .di creation on, the lib build must also leave main.di in the project folder.
            Windows.m_mainForm.checkCreateDiFiles.Checked = true;
            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/Sample.lib");
            Assert.True(File.Exists(Dir + "/main.di"));
            Assert.False(File.Exists(Dir + "/Sample.exe"));
            Ui.Call(Windows.m_mainForm, "cleanToolStripMenuItem_Click");
            Assert.False(File.Exists(Dir + "/Sample.lib"));

            // Only the in-memory project type changes. Build then throws synchronously, inside
            // Ui.Call, instead of starting a build.
            ProjectConfig.ProjectType = "dll";
            Exception refused = Assert.Throws<Exception>(() => Ui.Call(Windows.m_mainForm, "buttonBuild_Click"));
            Assert.Equal("Not implemented yet!", refused.Message);
        }

        [Fact]
        public void DebugRunsTheProgramUnderTheDebugger()
        {
            WriteBuildProject("exe");
            Ui.Call(Windows.m_mainForm, "buttonBuild_Click");
            WaitFor(Dir + "/Sample.exe");
            // Waits a second after the exe appears before Debug starts it.
            Thread.Sleep(1000);

            Ui.Call(Windows.m_mainForm, "buttonDebug_Click");
            WaitFor(Dir + "/ran.txt");
        }
    }
}
