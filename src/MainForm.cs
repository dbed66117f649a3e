/*
 * Drives the IDE's main window: a project tree of files and folders, a list of import locations,
 * compiler option checkboxes, and Build, Run and Debug buttons. Most handlers pass work to the
 * static Windows, ProjectConfig, FileThreads and Utils helpers, turning tree and control state
 * into input for them. Build walks the tree to collect source and object paths, joins them with
 * libraries, -I locations and flags, and runs the dmd command inside cmd.exe through a batch file.
 * Nodes created here get Name values such as "/folder/file", used as project-relative paths. A Tag
 * of "creating" marks a placeholder node waiting for its first label edit, and edits to options,
 * locations or labels set ProjectConfig.ProjectChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SELNEVIK
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Orders sibling nodes so that folders (image index 1) come before files. For a
        /// folder-versus-file pair, the string.Compare result is shifted down or up by ten times
        /// the number of root nodes, which outweighs the name order. For example, folder "b"
        /// against file "a.d" with 2 root nodes gives 1 - 20 = -19, so the folder sorts first.
        /// </summary>
        private class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;

                int result = string.Compare(tx.Text, ty.Text);

                // Two folders, like two files, are ordered by name alone.
                if (tx.ImageIndex == 1 && ty.ImageIndex != 1)
                {
                    // The sort only runs over existing nodes, so the root count is at least 1 and
                    // the shift is at least 10.
                    result -= 10 * Windows.m_mainForm.treeFiles.Nodes.Count;
                }
                else if (ty.ImageIndex == 1 && tx.ImageIndex != 1)
                {
                    result += 10 * Windows.m_mainForm.treeFiles.Nodes.Count;
                }

                return result;
            }
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls closeProgram with no argument, while the FormClosing handler passes true.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Windows.closeProgram();
        }

        /// <summary>
        /// Assigning TreeViewNodeSorter makes the TreeView sort its nodes with NodeSorter from then
        /// on.
        /// </summary>
        private void StdForm_Load(object sender, EventArgs e)
        {
            treeFiles.TreeViewNodeSorter = new NodeSorter();
            this.Text = "D Compiler IDE v" + Program.SELNEVIK_VER;
        }

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is true only for the "New Project with Libraries..." item, which the
            // designer wires to the handler below.
            Windows.CreateNewProject(false);
        }

        private void newTemplateProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Windows.CreateNewProject(true);
        }

        /// <summary>
        /// On a right-click, selects the node under the cursor first, because every context-menu
        /// command acts on treeFiles.SelectedNode. It then shows the folder menu for empty space or
        /// dotless names and the file menu for anything else.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            // otwieranie menu potomnego dla plików i folderów:
            if (e.Button != MouseButtons.Right) return;

            // GetNodeAt needs the point while it still holds tree-client coordinates; the same
            // Point is then rewritten for the menu position.
            Point canvasLocationPoint = new Point(e.X, e.Y);
            TreeNode selectedNode = treeFiles.GetNodeAt(canvasLocationPoint);

            // Turns client coordinates into approximate screen coordinates by adding the offsets
            // of groupBox2, treeFiles and the form, plus fixed offsets of 8 and 25 pixels.
            canvasLocationPoint.X = e.X + groupBox2.Location.X + treeFiles.Location.X + this.Location.X + 8;
            canvasLocationPoint.Y = e.Y + groupBox2.Location.Y + treeFiles.Location.Y + this.Location.Y + 25;

            if (selectedNode == null) // jesli nie ma nic zaznaczonego:
            {
                // With no selection, the folder-menu commands Add New File and Create Folder put
                // their placeholder node at the tree root.
                treeFiles.SelectedNode = null;
                contextMenuFiles_folder.Show(canvasLocationPoint);
            }
            else
            {
                treeFiles.SelectedNode = selectedNode;

                string fileName = selectedNode.Text;
                // Only the "fld" result changes what happens below; "src", "obj", "res" and an
                // empty type for other dotted names all lead to the file menu.
                string type = string.Empty;

                // wybieranie typu:
                if (!fileName.Contains(".")) type = "fld";
                else if (fileName.Contains(".d")) type = "src";
                else if (fileName.Contains(".obj")) type = "obj";
                else if (fileName.Contains(".res")) type = "res";

                if (type == "fld") // wyświetlanie menu dla folderów
                {
                    contextMenuFiles_folder.Show(canvasLocationPoint);
                    return;
                }

                contextMenuFiles_file.Show(canvasLocationPoint);
            }
        }

        /// <summary>
        /// Opens the node through Windows.OpenFile and then expands it; expanding only has a
        /// visible effect on nodes that have children.
        /// </summary>
        private void treeFiles_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Windows.OpenFile(e.Node);
                e.Node.Expand();
            }
        }

        /// <summary>
        /// Starts the compile and returns without waiting, so compiler output appears only in the
        /// cmd window that /k keeps open.
        /// </summary>
        private void buttonBuild_Click(object sender, EventArgs e)
        {
            // Collects project-relative paths of every .d and .obj node, walking each root node in
            // tree order.
            ArrayList files = new ArrayList();
            for (int i=0; i<Windows.m_mainForm.treeFiles.Nodes.Count; ++i)
                getFilenamesForBuild(files, Windows.m_mainForm.treeFiles.Nodes[i], "");

            StringBuilder compilerOptions = new StringBuilder();
            // The -H switch is added only when the project type is not exe.
            if (ProjectConfig.ProjectType != "exe")
            {
                if (checkCreateDiFiles.Checked) compilerOptions.Append("-H ");
            }
            if (checkDebugInfo.Checked) compilerOptions.Append("-debug -gc ");
            if (checkOptimize.Checked) compilerOptions.Append("-O ");
            if (checkWarnings.Checked) compilerOptions.Append("-w ");
            // -release has no trailing space; the space added before the free-text options
            // separates it. With every box cleared and the text box empty, the options come out as
            // a single space.
            if (checkRelease.Checked) compilerOptions.Append("-release");
            compilerOptions.Append(" "+otherCompilerOptionsTextBox.Text);

            // dalej idą rzeczy typowe dla .exe
            Process cmdProcess = new System.Diagnostics.Process();

            // An exe project adds no flag and a lib project adds -lib. A dll project throws before
            // any process is created, so no build runs for it.
            if (ProjectConfig.ProjectType == "exe")
            {
                // Nie ma dodatków w przełączniku
            }
            else if (ProjectConfig.ProjectType == "lib")
            {
                compilerOptions.Append(" -lib");
            }
            else if (ProjectConfig.ProjectType == "dll")
            {
                throw new Exception("Not implemented yet!");
            }

            StringBuilder prjFiles = new StringBuilder();
            foreach (string filename in files)
            {
                prjFiles.Append(filename + ' ');
            }
            // Trimming drops the trailing separator; for example, files "main.d" and "src/a.d"
            // become "main.d src/a.d".
            prjFiles = new StringBuilder(prjFiles.ToString().Trim());

            StringBuilder libFiles = new StringBuilder();
            // For each library, the locations are tried in order: first
            // location/ProjectStdLibrary/name, then location/name. The first existing file is
            // quoted and taken, and the search stops. A library found in no location is left out
            // of the command without notice.
            foreach (string libFilename in ProjectConfig.ProjectLibFiles)
            {
                for (int i=0; i<ProjectConfig.ProjectLibFilesLocations.Count; ++i)
                {
                    // Locations are stored with variables in them and are expanded here, before
                    // the File.Exists checks.
                    string path = Utils.ReplaceVariablesToPath(ProjectConfig.ProjectLibFilesLocations[i]);
                    string realPath;

                    realPath = Utils.CombinePaths(path, ProjectConfig.ProjectStdLibrary, libFilename);
                    if (!File.Exists(realPath))
                    {
                        realPath = Utils.CombinePaths(path, libFilename);
                    }

                    if (File.Exists(realPath))
                    {
                        libFiles.Append('"' + realPath + "\" ");
                        break;
                    }
                }
            }
            libFiles = new StringBuilder(libFiles.ToString().Trim());

            // import locations:
            StringBuilder importLocations = new StringBuilder();
            // Each import location becomes -I plus its expanded path and a space, unquoted; that
            // trailing space separates the last one from the -of switch.
            foreach (TreeNode node in listFolders.Nodes)
            {
                importLocations.Append("-I" + Utils.ReplaceVariablesToPath(node.Text) + " ");
            }

            // Ustawiam opcje kompilacji dla cmd:
            cmdProcess.StartInfo.WorkingDirectory = ProjectConfig.ProjectPath;
            // cmd /k runs the batch file dmd-<std library>.bat from the IDE folder, passing it the
            // IDE folder, the DMD version and the whole dmd command line as one quoted argument.
            // It then adds the project name if Run is checked, and "1" only when Run and Wait are
            // both checked. For example, library "phobos", version 2 and project "app" give
            // ".../dmd-phobos.bat <dir> 2 "dmd.exe ... -ofapp ..." app 1".
            cmdProcess.StartInfo.FileName         = "cmd.exe";
            cmdProcess.StartInfo.Arguments        = " /k " + ProgramSettings.WorkingPath                       // katalog główny IDE dla przejazdu
                                                    + "/dmd-" + ProjectConfig.ProjectStdLibrary + ".bat "      // przejazd potrzebny do ustawienia zmiennych path-owych
                                                    + ProgramSettings.WorkingPath                              // katalog główny IDE dla przejazdu
                                                    + " " + Convert.ToString(ProjectConfig.ProjectDmdVersion)  // wersja dmd dla przejazdu
                                                    +" \"dmd.exe "                                            // program kompilatora
                                                    + prjFiles                                                 // dalsze info (nazwy plików)
                                                    + " " + libFiles                                           // dalsze info (biblioteki)
                                                    + " " + importLocations                                    // lokalizacje importowanych plików
                                                    + "-of" + ProjectConfig.ProjectName + " "                  // nazwa pliku wyjściowego
                                                    + compilerOptions                                          // dalsze info (opcje kompilacji)
                                                    + "\""                                                     // finał całości
                                                    + (checkBoxRunAfterBuild.Checked? " "+ProjectConfig.ProjectName : "")
                                                    + (checkBoxRunAfterBuild.Checked && checkBoxWaitAfterRun.Checked? " 1" : "");

            // Start procesu:
            cmdProcess.Start();
        }

        /// <summary>
        /// Gather all files name to one string to list it to compiler
        /// </summary>
        /// <param name="files"></param>
        /// <param name="tmpNode"></param>
        /// <param name="path"></param>
        private void getFilenamesForBuild(ArrayList files, TreeNode tmpNode, string path)
        {
            // A node whose text contains ".d" or ".obj" is added as path/name and ends the walk
            // there. Dotless text is treated as a folder whose children are visited. Other dotted
            // names, such as .res or .txt files, are skipped.
            if (tmpNode.Text.Contains(".d") || tmpNode.Text.Contains(".obj"))
            {
                files.Add(Utils.CombinePaths(path, tmpNode.Text));
                return;
            }
            if (!tmpNode.Text.Contains("."))
            {
                // The slash is added only when path is non-empty, so root folders get no leading
                // slash. For example, root folder "src" passes "src" to its children, and its
                // subfolder "sub" passes "src/sub" to its own.
                if (path.Length > 0) path += "/";
                    
                for (int i = 0; i < tmpNode.Nodes.Count; ++i)
                    getFilenamesForBuild(files, tmpNode.Nodes[i], path + tmpNode.Text);
            }
        }

        /// <summary>
        /// Runs &lt;ProjectPath&gt;/&lt;ProjectName&gt;.exe only if it exists; otherwise nothing
        /// happens. With Wait checked, the program runs inside cmd /k so the console stays open
        /// after it ends.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            string filename = Utils.CombinePaths(ProjectConfig.ProjectPath, ProjectConfig.ProjectName + ".exe");

            if (File.Exists(filename))
            {
                Process pc = new Process();

                if (checkBoxWaitAfterRun.Checked)
                {
                    pc.StartInfo.FileName = "cmd.exe";
                    pc.StartInfo.Arguments = " /k " + filename;
                }
                else
                {
                    pc.StartInfo.FileName = filename;
                }
                pc.Start();
            }
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                // The current project is closed before the open is attempted, so a failed open
                // leaves no project loaded. Cancel at the save question keeps it and opens nothing.
                if (!Windows.CloseProject() && ProjectConfig.IsProjectOpened) return;
                // A false result from openProject only shows a warning.
                if (!Windows.openProject(folderBrowserDialog.SelectedPath))
                {
                    MessageBox.Show("There's no project file or it's corrupted!", "Error opening project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Windows.SaveProject();
        }

        /// <summary>
        /// Unlike the project tree, this menu opens at Control.MousePosition, which is already in
        /// screen coordinates, and the selection is not changed. The Opening handler decides
        /// whether Remove is enabled.
        /// </summary>
        private void listFolders_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = System.Windows.Forms.Control.MousePosition;
                contextMenuFolders.Show(p);
            }
        }

        /// <summary>
        /// When closeProgram(true) returns false, setting e.Cancel keeps the window open.
        /// </summary>
        private void StdForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Windows.closeProgram(true)) e.Cancel = true;
        }

        private void openSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode != null)
            {
                Windows.OpenFile(selectedNode);
            }
        }

        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Windows.CloseProject();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode != null)
            {
                // Remove and Delete pass the node's Name, the project-relative path, not its
                // display text.
                Windows.removeFile(selectedNode.Name);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode != null)
            {
                Windows.deleteFile(selectedNode.Name);
            }
        }

        /// <summary>
        /// Any dialog result other than Cancel adds the folder.
        /// </summary>
        private void addLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // otwieranie okna wyboru and adding new item:
            DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
            if (dialogResult != DialogResult.Cancel)
            {
                // The path gets forward slashes and then variables from
                // Utils.ReplacePathToVariables, the stored form that the build step expands with
                // ReplaceVariablesToPath.
                string folder = Utils.BacklashToSlash(folderBrowserDialog.SelectedPath);
                    folder = Utils.ReplacePathToVariables(folder);

                // The same string is used as both key and text; listFolders_AfterLabelEdit keeps
                // them equal after in-place edits.
                listFolders.Nodes.Add(folder, folder);
                ProjectConfig.ProjectChanged = true;
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode == null) return;

            // BeginEdit works because treeFiles has LabelEdit enabled; the result is handled in
            // treeFiles_AfterLabelEdit.
            if (!selectedNode.IsEditing) selectedNode.BeginEdit();
        }

        /// <summary>
        /// Rename file and directories
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeFiles_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Any non-null label marks the project changed, even if a later branch removes the
            // node.
            if (e.Label != null) ProjectConfig.ProjectChanged = true;

            // A "creating" Tag marks a placeholder from Add New File or Create Folder. Cancelling
            // its edit (a null Label) removes the node, so nothing is created on disk.
            if (e.Node.Tag != null && e.Node.Tag.ToString() == "creating")
            {
                if (e.Label == null) // anulated
                {
                    e.Node.Remove();
                    e.CancelEdit = true;
                    return;
                }
                else // typed, create file or folder
                {
                    string newLabel = e.Label;
                    // Keeps the placeholder's Name up to and including its last "/" and appends
                    // the typed label. For example, "/src/newfile.d" named "main.d" gives
                    // "/src/main.d", which is appended to ProjectPath for the disk checks below.
                    string fullNodeName = e.Node.Name.Substring(0, e.Node.Name.LastIndexOf('/') + 1) + newLabel;

                    e.Node.Name = fullNodeName;

                    // A label without a dot means a folder, matching the dot rule used by the
                    // menus and the build walk.
                    if (!newLabel.Contains("."))
                    {
                        // folder:
                        if (Directory.Exists(ProjectConfig.ProjectPath + fullNodeName))
                        {
                            // For an existing folder, Yes keeps the node and reuses that folder;
                            // No drops the node.
                            DialogResult dialogResult = MessageBox.Show("Exactly same folder already exists!\n\nAdd it to project?", "Path existing", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                            if (dialogResult == DialogResult.No)
                            {
                                e.CancelEdit = true;
                                e.Node.Remove();
                                return;
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(ProjectConfig.ProjectPath + fullNodeName);
                        }
                    }
                    else
                    {
                        // file:
                        if (File.Exists(ProjectConfig.ProjectPath + fullNodeName))
                        {
                            // For an existing file, Yes adds it unchanged, No empties it by
                            // recreating it with File.Create, and Cancel drops the node. Close
                            // releases the stream that File.Create returns.
                            DialogResult dialogResult = MessageBox.Show("Exactly same file already exists!\n\nAdd it to project (select Yes) or rewrite empty (No)?", "File existing",
                                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                            if (dialogResult == DialogResult.No)
                            {
                                File.Create(ProjectConfig.ProjectPath + fullNodeName).Close();
                            }
                            else if (dialogResult == DialogResult.Cancel)
                            {
                                e.CancelEdit = true;
                                e.Node.Remove();
                                return;
                            }
                        }
                        else
                        {
                            File.Create(ProjectConfig.ProjectPath + fullNodeName).Close();
                        }
                    }

                    // Clearing the Tag sends later edits of this node down the rename branch.
                    e.Node.Tag = null;
                }
            }
            // Renaming Actions:
            else
            {
                // Unchanged text skips both the rename and the resort.
                if (e.Label == e.Node.Text) return; // Don't change anything, because it's same

                string previousName = e.Node.Name;
                string label = e.Label;

                if (label != null)
                {
                    // The old text decides file or folder by its dot, so renaming a file to a
                    // dotless name still goes through renameFile.
                    if (e.Node.Text.Contains("."))
                    {
                        Windows.renameFile(previousName, label);
                    }
                    else
                    {
                        Windows.renameFolder(previousName, label);
                    }
                }
                else
                {
                    // A cancelled edit leaves the name and the tree order as they were.
                    return;
                }
            }

            // Reached only after a successful create or rename, so the new label moves to its
            // sorted place.
            Windows.sortFiles();

        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Updater.showUpdateWindow();
        }

        /// <summary>
        /// A ProjectDmdVersion of 0 is treated as no project open: Yes picks the version 2 docs and
        /// No picks version 1. Cancel leaves 0, so nothing opens.
        /// </summary>
        private void phobosAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int dmdVer = ProjectConfig.ProjectDmdVersion;
            if (dmdVer == 0)
            {
                DialogResult dialogResult = MessageBox.Show("That option is according to your project which uses DMD 1.0 or 2.0. Currently you haven't opened any project.\n\nDo you want to see newest version of documentation? Click yes, otherwise click No.",
                                                                "Select Doc Ver", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes) dmdVer = 2;
                else if (dialogResult == DialogResult.No)  dmdVer = 1;
            }

            if (dmdVer != 0)
            {
                try
                {
                    // Opens <WorkingPath>/dmd<ver>/html/d/phobos/phobos.html; any exception from
                    // opening it is caught and ignored.
                    FileThreads.openFile(Utils.CombinePaths(ProgramSettings.WorkingPath, "/dmd" + Convert.ToString(dmdVer), @"html/d/phobos/phobos.html"));
                }
                catch (Exception err)
                { }
            }

        }

        /// <summary>
        /// Uses the same version choice as the Phobos item, then opens html/d/lex.html from the
        /// chosen dmd folder, ignoring errors.
        /// </summary>
        private void dLanguageRefToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int dmdVer = ProjectConfig.ProjectDmdVersion;
            if (dmdVer == 0)
            {
                DialogResult dialogResult = MessageBox.Show("That option is according to your project which uses DMD 1.0 or 2.0. Currently you haven't opened any project.\n\nDo you want to see newest version of documentation? Click yes, otherwise click No.",
                                                                "Select Doc Ver", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes) dmdVer = 2;
                else if (dialogResult == DialogResult.No)  dmdVer = 1;
            }

            if (dmdVer != 0)
            {
                try
                {
                    FileThreads.openFile(Utils.CombinePaths(ProgramSettings.WorkingPath, "/dmd" + Convert.ToString(dmdVer), @"html/d/lex.html"));
                }
                catch (Exception err)
                { }
            }
        }

        /// <summary>
        /// Yes opens the local tango/example folder under the IDE folder, No opens the online Tango
        /// documentation page, and Cancel opens nothing. Errors from either are caught and ignored.
        /// </summary>
        private void tangoAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Do you want to open examples or online documentation?\n\nClick 'Yes' for Examples on HDD, 'No' for OnlineDoc, otherwise Cancel", "Examples / OnlineDoc", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    FileThreads.openFile(Utils.CombinePaths(ProgramSettings.WorkingPath, "/tango/example"));
                }
                else if (result == DialogResult.No)
                {
                    FileThreads.openFile("http://dsource.org/projects/tango/wiki/Documentation");
                }
            }
            catch (Exception err)
            { }
        }

        /// <summary>
        /// Deletes *.obj and *.map from the project folder itself, since Directory.GetFiles does
        /// not search subfolders here. It then deletes the build output
        /// &lt;ProjectName&gt;.&lt;ProjectType&gt;, such as app.exe or app.lib; File.Delete does
        /// not fail when that file is missing.
        /// </summary>
        private void cleanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Kasowanie "śmieciowych" plików wynikowych:
            // 1. Rozszerzenia:
            string[] extensions = new string[] { "*.obj", "*.map" };
            // 2. Przeglądanie:
            ArrayList fileToDelete = new ArrayList();
            foreach (string extension in extensions)
            {
                fileToDelete.AddRange(Directory.GetFiles(ProjectConfig.ProjectPath, extension));
            }
            // 3. Kasowanie:
            foreach (string filename in fileToDelete)
            {
                File.Delete(filename);
            }
            // 4. Kasowanie pliku wynikowego:
            File.Delete(ProjectConfig.ProjectPath + '/' + ProjectConfig.ProjectName + "." + ProjectConfig.ProjectType);
        }

        private void addNewFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a placeholder "newfile.d" node and starts label editing;
            // treeFiles_AfterLabelEdit creates the file once a name is typed. With nothing
            // selected, or a file at the root, it goes at the root with name "/newfile.d".
            TreeNode tmpNode = treeFiles.SelectedNode;

            if (tmpNode == null || (tmpNode.Parent == null && tmpNode.Text.Contains("."))) { tmpNode = treeFiles.Nodes.Add("/newfile.d", "newfile.d", 0, 0); }
            else
            {
                // A selected file inside a folder is swapped for its parent folder, so the new
                // node becomes the file's sibling.
                if (tmpNode.Text.Contains(".")) tmpNode = tmpNode.Parent;
                tmpNode = tmpNode.Nodes.Add(tmpNode.Name + "/newfile.d", "newfile.d", 0, 0);
                // Expanding the parent keeps the new node visible while it is being named.
                tmpNode.Parent.Expand();
            }

            tmpNode.Tag = "creating";
            tmpNode.BeginEdit();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Windows.OpenFile(treeFiles.SelectedNode);
        }

        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Windows.OpenFile(treeFiles.SelectedNode);
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FileThreads.SaveSelectedFile();
        }

        /// <summary>
        /// Uses the same placement rules as Add New File, but the "NewFolder" placeholder uses
        /// image 1, the folder icon NodeSorter keys on. It also has no dot, so
        /// treeFiles_AfterLabelEdit creates a directory unless the typed name contains one.
        /// </summary>
        private void createSubfolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tmpNode = treeFiles.SelectedNode;

            if (tmpNode == null || (tmpNode.Parent == null && tmpNode.Text.Contains("."))) { tmpNode = treeFiles.Nodes.Add("/NewFolder", "NewFolder", 1, 1); }
            else
            {
                if (tmpNode.Text.Contains(".")) tmpNode = tmpNode.Parent;
                tmpNode = tmpNode.Nodes.Add(tmpNode.Name + "/NewFolder", "NewFolder", 1, 1);
                tmpNode.Parent.Expand();
            }

            tmpNode.Tag = "creating";
            tmpNode.BeginEdit();
        }

        private void deleteRecursevilyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode != null)
            {
                // Like the file items, this passes the node's Name path; Remove and Delete differ
                // only in which Windows helper runs.
                Windows.deleteFolder(selectedNode.Name);
            }
        }

        private void removeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeFiles.SelectedNode;
            if (selectedNode != null)
            {
                Windows.removeFolder(selectedNode.Name);
            }
        }

        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ProjectSettings psForm = new ProjectSettings();
            psForm.ShowDialog(this);
        }

        private void addFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected node. The target folder comes from where the chosen
            // file lies relative to the project folder.
            if (treeFiles.SelectedNode == null) return;

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.InitialDirectory = Utils.SlashToBacklash(ProjectConfig.ProjectPath);
            dialog.Filter = "D Code Files (*.d)|*.d|Object Files (*.obj)|*.obj|Text Files (*.txt)|*.txt";

            DialogResult dialogResult = dialog.ShowDialog(this);

            if (dialogResult == DialogResult.OK)
            {
                string filepath = dialog.FileName;
                // Backslashes become slashes and ProjectPath is removed. For example, if that
                // leaves "src/a.d", the file name is "a.d", removing it leaves "src/", and
                // trimming slashes gives folder "src". A file in the project root gives an empty
                // folder.
                filepath = Utils.ReplaceString(Utils.BacklashToSlash(filepath), ProjectConfig.ProjectPath, "", true);

                string filename = Path.GetFileName(filepath);
                filepath = filepath.Replace(filename, "");
                filepath = filepath.Trim('/');

                Windows.addFile(filename, filepath);
                ProjectConfig.ProjectChanged = true;
            }
        }

        private void otherInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder info = new StringBuilder();
            info.AppendLine("Full Name: "+ProjectConfig.ProjectFullName);
            info.AppendLine("Path: "+ ProjectConfig.ProjectPath);
            info.AppendLine("Prj type: "+ProjectConfig.ProjectType + "\n");
            // The DMD version is shown with ".0" appended, so 2 appears as "2.0".
            info.AppendLine("DMD ver: "+ Convert.ToString(ProjectConfig.ProjectDmdVersion)+".0");
            info.AppendLine("Std Lib: "+ProjectConfig.ProjectStdLibrary);

            MessageBox.Show(this, info.ToString(), "Project info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string about = "A small IDE for D language compiler, codename SELNEVIK\n" +
                           "version: " + Program.SELNEVIK_VER + "\n"+
                           "\n(current) License: not for redistribute, inform me about everything you'll do with it.\n\n" +
                           "Author: Alex \"quillfox\" Morgan aka \"Quill\"\n" +
                           "quillfox@mail.example";
            MessageBox.Show(this, about, "About...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void miniHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileThreads.openFile(Utils.CombinePaths(ProgramSettings.WorkingPath, "help", "help.htm"));
        }

        /// <summary>
        /// The button's own text holds the state: "&lt;&lt;&lt;&lt;" means full size, so a click
        /// switches to the compact 212 by 449 window and relabels the button "&gt;&gt;&gt;&gt;".
        /// The next click restores 491 by 417. In compact mode, Run drops 30 pixels, from the
        /// designer's Y of 346 to 376, and Build sits just right of it at X 28 + 75 = 103. Each
        /// checkbox goes 5 right of and 25 below its button, and the full layout puts back the
        /// designer's positions.
        /// </summary>
        private void buttonResizeWindow_Click(object sender, EventArgs e)
        {
            Control thisControl = (Control)sender;
            Form thisForm = thisControl.Parent as Form;

            if (thisControl.Text == "<<<<")
            {
                thisControl.Text = ">>>>";
                thisForm.Width = 212;
                thisForm.Height = 449;

                buttonRun.Location = new Point(24, buttonRun.Location.Y + 30);
                buttonBuild.Location = new Point(28 + buttonRun.Width, buttonRun.Location.Y);
                checkBoxWaitAfterRun.Location = new Point(buttonRun.Location.X + 5, buttonRun.Location.Y + 25);
                checkBoxRunAfterBuild.Location = new Point(buttonBuild.Location.X + 5, buttonBuild.Location.Y + 25);
            }
            else
            {
                thisControl.Text = "<<<<";
                thisForm.Width = 491;
                thisForm.Height = 417;

                buttonRun.Location = new Point(218, 346);
                buttonBuild.Location = new Point(393, 346);
                checkBoxWaitAfterRun.Location = new Point(218 + 5, 371);
                checkBoxRunAfterBuild.Location = new Point(393 + 5, 371);
            }
        }

        private void dmdOptionsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int dmdVer = ProjectConfig.ProjectDmdVersion;
            if (dmdVer == 0)
            {
                DialogResult dialogResult = MessageBox.Show("That option is according to your project which uses DMD 1.0 or 2.0. Currently you haven't opened any project.\n\nDo you want to see newest version of documentation? Click yes, otherwise click No.",
                                                                "Select Doc Ver", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes) dmdVer = 2;
                else if (dialogResult == DialogResult.No)  dmdVer = 1;
            }

            if (dmdVer != 0)
            {
                try
                {
                    // Runs dmd.exe with no arguments inside cmd /k so its printed output stays on
                    // screen. The version is chosen the same way as for the documentation items.
                    string arguments = "/k \"" + Utils.CombinePaths(ProgramSettings.WorkingPath, "/dmd" + Convert.ToString(dmdVer), "bin/dmd.exe") + "\"";
                    Process dcidep = new Process();
                    dcidep.StartInfo.Arguments = arguments;
                    dcidep.StartInfo.FileName = "cmd.exe";
                    dcidep.Start();
                }
                catch (Exception err)
                { }
            }
        }

        /// <summary>
        /// Each compiler option change flags the project as modified; the Run and Wait checkboxes
        /// next to the buttons have no such handler.
        /// </summary>
        private void checkCreateDiFiles_CheckedChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }
        private void checkDebugInfo_CheckedChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }
        private void checkOptimize_CheckedChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }
        private void checkWarnings_CheckedChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }
        private void checkRelease_CheckedChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }
        private void otherCompilerOptionsTextBox_TextChanged(object sender, EventArgs e) { ProjectConfig.ProjectChanged = true; }

        private void lastProjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecentProjects recentProjectsForm = new RecentProjects();
            // The dialog opens only when HasProjects reports entries; the form is disposed either
            // way because it was created here.
            if (recentProjectsForm.HasProjects())
            {
                recentProjectsForm.ShowDialog(this);
            }
            else
            {
                MessageBox.Show(this, "There are no recent projects!", "No recent projects", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            recentProjectsForm.Dispose();
        }

        private void contextMenuFolders_Opening(object sender, CancelEventArgs e)
        {
            // Remove is enabled only while a location is selected, which the Remove handler below
            // relies on.
            removeImportingLocationToolStripMeuItem.Enabled = listFolders.SelectedNode != null;
        }

        private void removeImportingLocationToolStripMeuItem_Click(object sender, EventArgs e)
        {
            listFolders.Nodes.Remove(listFolders.SelectedNode);
            ProjectConfig.ProjectChanged = true;
        }

        private void buttonDebug_Click(object sender, EventArgs e)
        {
            // The debugger name comes from the program settings. For "Windbg", the executable is
            // looked up under <WorkingPath>/dmd<ver>/bin, such as dmd2/bin/Windbg.exe; any other
            // name is looked up directly as <WorkingPath>/<name>.exe. The debugger starts only if
            // the project's exe exists, and that exe path is its argument.
            string debugger = ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName);
            string filename = Utils.CombinePaths(ProjectConfig.ProjectPath, ProjectConfig.ProjectName + ".exe");
            string part_path = Utils.CombinePaths(ProgramSettings.WorkingPath, (debugger == "Windbg" ? "dmd" + Convert.ToString(ProjectConfig.ProjectDmdVersion) + @"/bin" : ""), debugger + ".exe");

            if (File.Exists(filename))
            {
                Process dbgProcess = new Process();
                dbgProcess.StartInfo.FileName = part_path;
                dbgProcess.StartInfo.Arguments = filename;
                dbgProcess.Start();
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgramSettings options = new ProgramSettings();
            options.ShowDialog(this);
        }

        private void listFolders_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // listFolders has LabelEdit enabled, so a double-click edits the location in place.
            if (!e.Node.IsEditing) e.Node.BeginEdit();
        }

        private void listFolders_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                // Keeps the node key equal to its new text. The project is marked changed even
                // when the edit was cancelled.
                e.Node.Name = e.Label;
            }
            ProjectConfig.ProjectChanged = true;
        }

        private void debuggerHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string debugger = ProgramSettings.Settings.getValue(ConfigOptions.DebuggerName);
            // The help page is picked by the configured debugger name, as help/<debugger>.htm.
            FileThreads.openFile(Utils.CombinePaths(ProgramSettings.WorkingPath, "help", debugger + ".htm"));
        }
    }
}
