/*
 * Tests the library-aware New Project dialog: its group and library lists, the imports and static
 * constructor and destructor lines it writes into main.d, the DLLs it copies, and the library
 * entries in project.xml. Tick checks named entries in the library list, and Create sets path and
 * compiler and presses Create, so each test chooses libraries first and creates last. One test
 * points the private static librariesXmlPath at its own libraries.xml by reflection and restores
 * it in finally, so later tests read the shipped file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SELNEVIK.Tests
{
    public class NewProjectWithLibrariesTests : IdeTest
    {
        static List<string> Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(item => item.ToString()).ToList();
        }

        static void Tick(Form form, params string[] libraries)
        {
            CheckedListBox list = Ui.Get<CheckedListBox>(form, "checkedListBoxLibraries");
            // IndexOf gives -1 for a name not in the list as currently shown, and SetItemChecked
            // then throws. Every name passed must therefore be visible in the selected group.
            foreach (string library in libraries)
                list.SetItemChecked(list.Items.IndexOf(library), true);
        }

        static void Create(Form form, string path, string compiler)
        {
            Ui.Get<TextBox>(form, "textBoxPath").Text = path;
            Ui.Get<ComboBox>(form, "comboBoxDmdVersion").Text = compiler;
            Ui.Get<Button>(form, "buttonCreatePrj").PerformClick();
        }

        [Fact]
        public void LibrariesGoIntoMainFileAndProjectWithTheirHiddenDependencyOnce()
        {
            Windows.init();
            List<string> groups = null, all = null, derelict = null;
            Ui.Dialogs(() => Windows.CreateNewProject(true), form =>
            {
                ListBox groupList = Ui.Get<ListBox>(form, "listBoxLibrariesGroups");
                groups = Items(groupList);
                all = Items(Ui.Get<CheckedListBox>(form, "checkedListBoxLibraries"));
                // Selecting the Derelict group refills the library list, which is why derelict is
                // read after the selection and lacks SQLite.
                groupList.SelectedItem = "Derelict";
                derelict = Items(Ui.Get<CheckedListBox>(form, "checkedListBoxLibraries"));
                Tick(form, "SDL", "OpenGL");
                Create(form, Dir, "DMD 1.0 / Phobos");
            });

            Assert.Equal(new[] { "All", "Derelict", "SQL" }, groups);
            Assert.Equal(new[] { "OpenGL", "SDL", "SQLite" }, all);
            Assert.Equal(new[] { "OpenGL", "SDL" }, derelict);
            // Only the text before "void main()" is compared, with carriage returns removed so
            // line endings do not matter. OpenGL's import and load come before SDL's even though
            // SDL was ticked first.
            Assert.Equal(
                "import std.stdio;\nimport derelict.opengl.gl;\nimport derelict.sdl.sdl;\n\n\n" +
                "static this()\n{\n\tDerelictGL.load();\n\n\tDerelictSDL.load();\n\tSDL_Init(SDL_INIT_VIDEO);\n}\n\n" +
                "static ~this()\n{\n\tSDL_Quit();\n}\n\n",
                File.ReadAllText(Dir + "/src/main.d").Replace("\r", "").Split(new[] { "void main()" }, StringSplitOptions.None)[0]);
            Assert.True(File.Exists(Dir + "/SDL.dll"));
            XElement project = XDocument.Load(Dir + "/project.xml").Root;
            Assert.Equal(new[] { "$(LIBRARIES)/derelict/import" }, project.Element("LIB_HEADERS_FOLDERS").Elements("PATH").Select(path => path.Value));
            Assert.Equal(new[] { "$(LIBRARIES)/derelict/lib" }, project.Element("LIB_FILES_LOCATIONS").Elements("LOCATION").Select(location => location.Value));
            // DerelictUtil.lib was never ticked but appears exactly once, between the GL and SDL
            // files. The shared header and lib folders also appear once each.
            Assert.Equal(new[] { "DerelictGL.lib", "DerelictUtil.lib", "DerelictSDL.lib" }, project.Element("LIB_FILES").Elements("FILE").Select(file => file.Value));
        }

        // A dependency's own dependency comes too, a snippet may start without a tab, and a
        // lib location's subfolder named after the standard library is the location stored.
        [Fact]
        public void DependenciesOfDependenciesAndStdLibSubfoldersAreTaken()
        {
            // The Phobos subfolder exists under the core location, so with DMD 2.0 / Phobos the
            // stored LOCATION is that subfolder.
            Directory.CreateDirectory(Dir + "/libs/core/Phobos");
            string core = "libLocation=\"" + Dir + "/libs/core\"";
            File.WriteAllText(Dir + "/libs/libraries.xml", "<SELNEVIK_LIBRARIES>" +
                "<LIBRARY name=\"Window\" hidden=\"false\" " + core + "><DEPEND>Events</DEPEND><GROUP>GUI</GROUP><LIBFILE>window.lib</LIBFILE>" +
                "<STATIC_THIS_CONSTRUCTOR>openWindow();\n\t\tdraw();</STATIC_THIS_CONSTRUCTOR></LIBRARY>" +
                "<LIBRARY name=\"Events\" hidden=\"true\" " + core + "><DEPEND>Core</DEPEND><LIBFILE>events.lib</LIBFILE></LIBRARY>" +
                "<LIBRARY name=\"Core\" hidden=\"true\" " + core + "><LIBFILE>core.lib</LIBFILE></LIBRARY>" +
                "</SELNEVIK_LIBRARIES>");
            // The current value is saved in shipped so finally can put it back even if the dialog
            // throws.
            FieldInfo librariesXmlPath = typeof(NewProjectWithLibraries).GetField("librariesXmlPath", BindingFlags.Static | BindingFlags.NonPublic);
            object shipped = librariesXmlPath.GetValue(null);
            librariesXmlPath.SetValue(null, Dir + "/libs/libraries.xml");
            try
            {
                Windows.init();
                Ui.Dialogs(() => Windows.CreateNewProject(true), form =>
                {
                    Tick(form, "Window");
                    Create(form, Dir + "/app", "DMD 2.0 / Phobos");
                });
            }
            finally
            {
                librariesXmlPath.SetValue(null, shipped);
            }

            Assert.Contains("openWindow();", File.ReadAllText(Dir + "/app/src/main.d"));
            XElement project = XDocument.Load(Dir + "/app/project.xml").Root;
            // Window depends on Events and Events on Core, so ticking Window alone brings all
            // three lib files in that order. Events and Core are hidden and are not ticked.
            Assert.Equal(new[] { "window.lib", "events.lib", "core.lib" }, project.Element("LIB_FILES").Elements("FILE").Select(file => file.Value));
            Assert.Equal(new[] { Dir + "/libs/core/Phobos" }, project.Element("LIB_FILES_LOCATIONS").Elements("LOCATION").Select(location => location.Value));
        }

        // With Tango a library's Tango load line wins, the others keep theirs, and the
        // constructor lines come first; Tango with DMD 2.0 is refused and the dialog stays; DLLs
        // are copied only when ticked.
        [Fact]
        public void TangoTakesTheTangoLoadLinesAndIsRefusedWithDmd2()
        {
            Windows.init();
            bool keptOpen = false;
            List<string> dialogs = Ui.Dialogs(() => Windows.CreateNewProject(true), form =>
            {
                Tick(form, "SDL", "OpenGL", "SQLite");
                Create(form, Dir, "DMD 2.0 / Tango");
                // keptOpen is read between the two creates. The DMD 2.0 / Tango attempt must leave
                // the form visible so the second Create, with DMD 1.0, runs on the same form.
                keptOpen = form.Visible;
                Ui.Get<CheckBox>(form, "checkBoxCopyDllFiles").Checked = false;
                Create(form, Dir, "DMD 1.0 / Tango");
            }, Ui.Answer(DialogResult.OK));

            Assert.Equal("Error: Tango cannot be used with DMD 2.0!\n\nChoose 1.0 if you've decided to use Tango library.", dialogs[1]);
            Assert.True(keptOpen);
            Assert.False(File.Exists(Dir + "/sqlite3.dll"));
            // sqlite3_initialize comes first, then OpenGL's load with an explicit DLL name as its
            // Tango line, then SDL's lines unchanged.
            Assert.Contains(
                "static this()\n{\n   \tsqlite3_initialize();\n\n" +
                "\tDerelictGL.load(\"opengl32.dll\");\n\n\tDerelictSDL.load();\n\tSDL_Init(SDL_INIT_VIDEO);\n}",
                File.ReadAllText(Dir + "/src/main.d").Replace("\r", ""));
        }
    }
}
