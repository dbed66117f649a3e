/*
 * Sets up a new project on disk and in the main window. CreateProject stores the settings in the
 * static ProjectConfig fields, creates src and README.txt, can write a generated D main file, and
 * merges each library's import folder, library locations, library files and DLL copies into the
 * project. GenerateExeMainFileContent builds that main file from the standard library name and the
 * libraries' snippets. ProjectConfig.saveConfig runs last and reads the folder list and file tree
 * filled in here, so every UI and list change has to come before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SELNEVIK
{
    public static class NewProjectCreating
    {
        /// <summary>
        /// Creates project files (project.xml config, README.txt and Main.d files)
        /// Goes to project folders to set open folders and files.
        /// </summary>
        /// <param name="name">Project name</param>
        /// <param name="fullName">Project full name</param>
        /// <param name="path">Directory where to store project</param>
        public static void CreateProject(string name, string fullName, string type, string path, string stdLib, Int32 dmdVer, bool createMainFile, string mainFileName, bool copyDllFiles)
        { CreateProject(name, fullName, type, path, stdLib, dmdVer, createMainFile, mainFileName, copyDllFiles, new List<NewProjectWithLibraries.Library>()); }

        /// <summary>
        /// The shorter overload passes an empty library list, which skips the library loop and
        /// leaves the generated main file with only the standard import and main. Later steps read
        /// path, type and names back from ProjectConfig rather than from the parameters, so the
        /// fields are set first.
        /// </summary>
        public static void CreateProject(string name, string fullName, string type, string path, string stdLib, Int32 dmdVer, bool createMainFile, string mainFileName, bool copyDllFiles, List<NewProjectWithLibraries.Library> libraries)
        {
            ProjectConfig.ProjectName = name;
            ProjectConfig.ProjectFullName = fullName;
            ProjectConfig.ProjectType = type;
            ProjectConfig.ProjectPath = path;
            ProjectConfig.ProjectStdLibrary = stdLib;
            ProjectConfig.ProjectDmdVersion = dmdVer;
            ProjectConfig.ProjectChanged = true;

            // 1a. Create 'src' folder
            Directory.CreateDirectory(Utils.CombinePaths(ProjectConfig.ProjectPath, "src"));

            // An empty parent path puts src at the tree root; saveConfig later writes dot-free
            // node texts as FOLDER entries.
            Windows.addFolder("src", string.Empty);

            // 1b. Create 'README.txt' file
            string readmeContent = "Project `" + ProjectConfig.ProjectFullName + "` DMD " + dmdVer + ".0 (" + ProjectConfig.ProjectStdLibrary + ")\r\n"
               + "_______________________________________________________________\r\n\r\n"
               + "On the left of the window you have Project Files box.\r\n"
               + "Here you can add new .d files, .obj files and create info .txt files.\r\n";             
            // README.txt goes to the project root and replaces any existing one; its first line
            // shows dmdVer followed by ".0", so 2 gives "DMD 2.0".
            File.WriteAllText(Utils.CombinePaths(ProjectConfig.ProjectPath, "README.txt"), readmeContent);
            Windows.addFile("README.txt", string.Empty);

            // 1c. Create Main File
            if (createMainFile)
            {
                string mainFilePath = Utils.CombinePaths(ProjectConfig.ProjectPath, "src", mainFileName);
                // Only exe projects get generated content; lib and dll show a message box and
                // write no file, and any other type writes nothing and shows nothing.
                if (ProjectConfig.ProjectType == "exe")
                {
                    string mainContent = GenerateExeMainFileContent(ProjectConfig.ProjectStdLibrary, libraries);
                    File.WriteAllText(mainFilePath, mainContent);
                }
                else if (ProjectConfig.ProjectType == "lib")
                {
                    MessageBox.Show(Windows.m_mainForm, "Main file generate not implemented for .lib");
                }
                else if (ProjectConfig.ProjectType == "dll")
                {
                    MessageBox.Show(Windows.m_mainForm, "Main file generate not implemented for .dll");
                }
                Windows.addFile(mainFileName, "src");
            }

            // Setup libraries.
            foreach (NewProjectWithLibraries.Library lib in libraries)
            {
                // Import going to root path. its relative.
                if (lib.ImportLocation != null)
                {
                    // Import folders are keyed by their own text, so two libraries sharing one
                    // folder add a single node; saveConfig writes each node's text as a
                    // LIB_HEADERS_FOLDERS path.
                    if (Windows.m_mainForm.listFolders.Nodes.ContainsKey(lib.ImportLocation) == false)
                    { Windows.m_mainForm.listFolders.Nodes.Add(lib.ImportLocation, lib.ImportLocation); }
                }

                // Lib is absolute. So add its location.
                if (lib.LibLocation != null)
                {
                    // The duplicate check tests both the raw LibLocation and LibLocation combined
                    // with the stdlib name, the two forms the stored value may take.
                    if (ProjectConfig.ProjectLibFilesLocations.Contains(lib.LibLocation) == false && ProjectConfig.ProjectLibFilesLocations.Contains(Utils.CombinePaths(lib.LibLocation, stdLib)) == false)
                    {
                        // A per-standard-library subfolder is preferred: with LibLocation L and
                        // stdLib "Tango", L combined with "Tango" is stored if that directory
                        // exists, otherwise L itself.
                        string tmp = Utils.CombinePaths(lib.LibLocation, stdLib);
                        if (Directory.Exists(tmp) == false)
                        { // tango cases.
                            tmp = lib.LibLocation;
                        }
                        ProjectConfig.ProjectLibFilesLocations.Add(tmp);
                    }                    
                }

                // File names are appended with no duplicate check, and the list is never cleared
                // here, so entries already present stay and repeats accumulate.
                foreach (string libFile in lib.LibFiles)
                {
                    ProjectConfig.ProjectLibFiles.Add(libFile);
                }

                // DLLs need to be copied.. since they don't need to be imported.
                if (copyDllFiles)
                {
                    // Each DLL is copied from the dll subfolder of ProgramSettings.LibrariesPath
                    // into the project root; one missing there is skipped without a message.
                    foreach (string dll in lib.DllFiles)
                    {
                        string libLocPath = Utils.CombinePaths(ProgramSettings.LibrariesPath, "dll", dll);
                        string projPath = Utils.CombinePaths(ProjectConfig.ProjectPath, dll);

                        if (File.Exists(libLocPath))
                        {
                            File.Copy(libLocPath, projPath, true); // And overwrite existing files.
                        }                        
                    }
                }
            }

            ProjectConfig.saveConfig();//Saves configuration to project.xml in Project folder
        }

        /// <summary>
        /// Emits imports, an optional static this block, an optional static ~this block, then main.
        /// Imports and main test stdLib for "Phobos" by substring, so every other name, not only
        /// Tango ones, gets the Tango variants.
        /// </summary>
        private static string GenerateExeMainFileContent(string stdLib, List<NewProjectWithLibraries.Library> libraries)
        {
            StringBuilder result = new StringBuilder();
            StringBuilder staticThisConstructor = new StringBuilder();
            StringBuilder staticThisConstructorLoad = new StringBuilder();
            StringBuilder staticThisDestructor = new StringBuilder();

            #region imports
            if (stdLib.Contains("Phobos"))
            {
                result.Append("import std.stdio;" + "\r\n");
            }
            else
            {
                result.Append("import tango.io.Console;" + "\r\n");
            }
            foreach (NewProjectWithLibraries.Library library in libraries)
            {
                foreach (string item in library.Import)
                {
                    result.Append("import " + item + ";");
                    result.Append(Environment.NewLine);
                }
            }
            result.Append(Environment.NewLine + Environment.NewLine);
            #endregion
            #region static this
            foreach (NewProjectWithLibraries.Library library in libraries)
            {
                if (library.StaticThisConstructor != null)
                {
                    if (library.StaticThisConstructor.Length > 0)
                    {
                        // Constructor snippets are indented three spaces and skipped when null or
                        // empty; the load snippets below go in unindented.
                        staticThisConstructor.Append("   ");
                        staticThisConstructor.AppendLine(library.StaticThisConstructor);
                    }
                }
            }
            foreach (NewProjectWithLibraries.Library library in libraries)
            {
                // The Tango load snippet is used only when it is non-empty and stdLib contains
                // "Tango". AppendLine adds a line break even for an empty or null snippet, so this
                // buffer is non-empty whenever the list holds a library.
                if (library.StaticThisConstructorLoadTango.Length > 0 && stdLib.Contains("Tango"))
                {
                    staticThisConstructorLoad.AppendLine(library.StaticThisConstructorLoadTango);
                }
                else
                {
                    staticThisConstructorLoad.AppendLine(library.StaticThisConstructorLoad);
                }
            }
            if (staticThisConstructor.Length > 0 || staticThisConstructorLoad.Length > 0)
            {
                result.Append("static this()" + "\r\n" + "{" + "\r\n");
                // Without load text, the trailing line break is trimmed so the closing brace
                // follows the last constructor line.
                if (staticThisConstructor.Length > 0 && staticThisConstructorLoad.Length == 0)
                {
                    staticThisConstructor = new StringBuilder(staticThisConstructor.ToString().TrimEnd());
                }
                result.Append(staticThisConstructor);
                // With both parts present, one library with constructor "a();" and load "b();"
                // yields "   a();", an empty line, then "b();" before the brace.
                if (staticThisConstructor.Length > 0 && staticThisConstructorLoad.Length > 0)
                {
                     result.AppendLine();
                }
                result.AppendLine(staticThisConstructorLoad.ToString().TrimEnd());
                result.Append("}");
                result.Append(Environment.NewLine + Environment.NewLine);
            }
            #endregion
            #region static ~this
            foreach (NewProjectWithLibraries.Library library in libraries)
            {
                // Every library adds a line even without destructor text, so the block below
                // appears for any non-empty list; the trims in it drop blank lines left at either
                // end.
                staticThisDestructor.AppendLine(library.StaticThisDestructor);
            }
            if (staticThisDestructor.Length > 0)
            {
                result.Append("static ~this()" + "\r\n" + "{" + "\r\n");
                result.AppendLine(staticThisDestructor.ToString().TrimEnd().TrimStart(Environment.NewLine.ToCharArray()));
                result.Append("}");
                result.Append(Environment.NewLine + Environment.NewLine);
            }
            #endregion
            #region main
            if (stdLib.Contains("Phobos"))
            {
                result.Append("void main()" + "\r\n" + "{" + "\r\n" + "    writefln( \"Hello, World!\" );" + "\r\n" + "\r\n" + "    readln();" + "\r\n" + "}" + "\r\n");
            }
            else
            {
                result.Append("void main()" + "\r\n" + "{" + "\r\n" + "    Cout (\"Hello, World! \\u263a\").newline;" + "\r\n" + "    Cin.get();" + "\r\n" + "}" + "\r\n");
            } 
            #endregion
            return result.ToString();
        }
    }
}
