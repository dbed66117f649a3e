/*
 * Runs the main window's project lifecycle and file tree through one shared MainForm reference set
 * by init. Creating, opening and closing a project go through the save prompts. closeProject then
 * clears ProjectConfig and the trees, and deactivateProject disables the controls; activateProject
 * enables them and marks the project opened. Tree nodes are keyed by project-relative paths
 * starting with '/', so Find on a key locates a node. The add, remove, delete and rename methods
 * keep those keys in step with the disk and set ProjectChanged. OpenFile picks what to launch from
 * a node's name and hands it to FileThreads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SELNEVIK
{
    static class Windows
    {
        #region Вызов форм и ContextMenu для проводника

        /// <summary>
        /// The one form that every tree and control method reads and changes, so init must run
        /// before any of them.
        /// </summary>
        public static MainForm m_mainForm;
        public static MainForm init()
        {
			// Settings are loaded before the form is constructed.
			ProgramSettings.tryLoadConfiguration();
            m_mainForm = new MainForm();
            // The handle is made here, so that openProject can queue its sort before Application.Run.
            IntPtr handle = m_mainForm.Handle;
            return m_mainForm;
        }

        /// <summary>
        /// Обработчик закрытия программы, вызывается когда программа
        /// закрывается, но форму закрываем только если сохранились или не сохранились
        /// </summary>
        /// <returns></returns>
        public static bool closeProgram()
        {
            return closeProgram(true);
        }
        /// <summary>
        /// Returns false only when the user cancels the save prompt. With closingWindow false the
        /// message loop keeps running, so a caller can close the project without ending the
        /// program.
        /// </summary>
        public static bool closeProgram(bool closingWindow)
        {
            if (ProjectConfig.IsProjectOpened)
            {
                if (!CloseProject())
                    return false;
            }

            if (closingWindow)
                Application.ExitThread();

            return true;
        }

        /// <summary>
        /// Вызов окна создания нового проекта
        /// </summary>
		public static void CreateNewProject(bool templateWindow)
		{
			// There are three cases. A changed project asks to save, where No discards the changes
			// and still closes. An unchanged project with a name asks to be closed. An unchanged
			// project with an empty ProjectName is closed without asking.
			if (ProjectConfig.IsProjectOpened && ProjectConfig.ProjectChanged)
			{
                DialogResult result = MessageBox.Show("Project is changed!\n\nOverwrite changes?",
                    "Save project?",
					MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
					SaveProject();
                else if (result == DialogResult.Cancel)
                    return;
			}
			else if (ProjectConfig.IsProjectOpened && !ProjectConfig.ProjectChanged &&
                          ProjectConfig.ProjectName.Length > 0)
			{
				DialogResult result = MessageBox.Show(
                    "You need to close the current project (in order) to create the another one." + 
                    "\n\nDo you want to close the current project?",
					"Close project?",
					MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return;
			}

            // Closing happens before the dialog opens, so cancelling the new-project dialog leaves
            // no project loaded.
            if (ProjectConfig.IsProjectOpened)
                closeProject();

            Form newProject;
            if (templateWindow)
                newProject = new NewProjectWithLibraries();
            else
                newProject = new NewProject();
            
            DialogResult resultClose = newProject.ShowDialog();
            // Only an OK result reaches activateProject.
            if (resultClose != DialogResult.OK)
                return;

            activateProject();
		}

        /// <summary>
        /// Обработчик закрытия проекта, вызов окошка сохранить или нет уже редактированный файл
        /// </summary>
        /// <returns></returns>
		public static bool CloseProject()
		{
			// Returns false when no project is open, without touching the tree. Yes saves before
			// closing, and No closes and drops the changes.
			if (ProjectConfig.IsProjectOpened)
			{
				if (ProjectConfig.ProjectChanged)
				{
					DialogResult result = MessageBox.Show("Project is changed!\n\nOverwrite changes?",
						"Save project?",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
						SaveProject();
					else if (result == DialogResult.Cancel)
						return false;
				}
			}
			else
			{
				return false;
			}

			closeProject();
			return true;
		}

        public static void closeProject()
		{
			// Runs while ProjectConfig still holds the closing project's values, before they are
			// cleared below.
			RecentProjects.AddLastProject();

			ProjectConfig.ProjectChanged = false;
        	ProjectConfig.ProjectFullName = string.Empty;
        	ProjectConfig.ProjectName = string.Empty;
        	ProjectConfig.ProjectPath = string.Empty;
        	ProjectConfig.ProjectType = string.Empty;
        	ProjectConfig.ProjectStdLibrary = string.Empty;
            ProjectConfig.ProjectDmdVersion = 0;
            ProjectConfig.ProjectLibFilesLocations.Clear();
            ProjectConfig.ProjectLibFiles.Clear();
            FileThreads.exitFiles();
        	m_mainForm.listFolders.Nodes.Clear();
			m_mainForm.treeFiles.Nodes.Clear();


			deactivateProject();
		}

        public static bool OpenProject(string folderPath)
        {
			// Uses the same prompt as CloseProject, then closes the old project before loading. A
			// failed load therefore leaves no project open and returns false.
			if (ProjectConfig.IsProjectOpened)
			{
				if (ProjectConfig.ProjectChanged)
				{
					DialogResult result = MessageBox.Show("Project is changed!\n\nOverwrite changes?",
						"Save project?",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
						SaveProject();
					else if (result == DialogResult.Cancel)
						return false;
				}
				closeProject();
			}
            return openProject(folderPath);
        }
		
        // Вызыв из оболочки или recent проекта
        static public bool openProject(string folderPath)
        {
            folderPath = Utils.BacklashToSlash(folderPath);
			// An empty folderPath throws at this index. One trailing '/' is dropped. A path
			// containing "project.xml" then loses its last 11 characters, the length of that name,
			// so "C:/p/project.xml" becomes "C:/p/" before "project.xml" is combined onto it
			// again.
			if (folderPath[folderPath.Length - 1] == '/')
				folderPath = folderPath.Substring(0, folderPath.Length - 1);
			if (folderPath.Contains("project.xml"))
				folderPath = folderPath.Substring(0, folderPath.Length - 11);

            // A false from loadConfig returns before any control is enabled.
            if (!ProjectConfig.loadConfig(Utils.CombinePaths(folderPath, new string[] { "project.xml" })))
				return false;

            activateProject();
            // sortFiles only queues the sort on the UI thread. ProjectChanged is cleared last,
            // after the load and activation.
            sortFiles();

			ProjectConfig.ProjectChanged = false;
			
            return true;
        }

        public static void SaveProject()
        {
            ProjectConfig.saveConfig();
            ProjectConfig.ProjectChanged = false;
        }



		static void activateProject()
		{	
			m_mainForm.groupBox1.Enabled = true;
			m_mainForm.groupBox2.Enabled = true;
			m_mainForm.groupBox3.Enabled = true;
			m_mainForm.openSelectedToolStripMenuItem.Enabled = true;
			m_mainForm.newToolStripMenuItem.Enabled = true;
			m_mainForm.addToolStripMenuItem.Enabled = true;
			m_mainForm.settingsToolStripMenuItem1.Enabled = true;
			m_mainForm.saveToolStripMenuItem.Enabled = true;
			m_mainForm.closeProjectToolStripMenuItem.Enabled = true;
			m_mainForm.otherInfoToolStripMenuItem.Enabled = true;
            m_mainForm.cleanToolStripMenuItem.Enabled = true;
            // .di files are only made for projects that aren't an "exe".
            m_mainForm.checkCreateDiFiles.Enabled = ProjectConfig.ProjectType != "exe";
				
			m_mainForm.buttonBuild.Enabled = true;
			m_mainForm.buttonDebug.Enabled = true;
			m_mainForm.buttonRun.Enabled = true;
			
			m_mainForm.checkBoxWaitAfterRun.Enabled = true;
			m_mainForm.checkBoxRunAfterBuild.Enabled = true;
			
			m_mainForm.labelProjectName.Text = ProjectConfig.ProjectFullName;
			
			// Both CreateNewProject and openProject pass through here, and this is where
			// IsProjectOpened becomes true.
			ProjectConfig.IsProjectOpened = true;
			
			m_mainForm.treeFiles.ExpandAll();
		}
		static void deactivateProject()
		{	
			m_mainForm.groupBox1.Enabled = false;
			m_mainForm.groupBox2.Enabled = false;
			m_mainForm.groupBox3.Enabled = false;
			m_mainForm.openSelectedToolStripMenuItem.Enabled = false;
			m_mainForm.newToolStripMenuItem.Enabled = false;
			m_mainForm.addToolStripMenuItem.Enabled = false;
			m_mainForm.settingsToolStripMenuItem1.Enabled = false;
			m_mainForm.saveToolStripMenuItem.Enabled = false;
			m_mainForm.closeProjectToolStripMenuItem.Enabled = false;
			m_mainForm.otherInfoToolStripMenuItem.Enabled = false;
            m_mainForm.cleanToolStripMenuItem.Enabled = false;

            // Unlike activation, deactivation also clears the compiler option check boxes and the
            // options text.
            m_mainForm.checkCreateDiFiles.Checked = false;
            m_mainForm.checkDebugInfo.Checked = false;
            m_mainForm.checkOptimize.Checked = false;
            m_mainForm.checkWarnings.Checked = false;
            m_mainForm.checkRelease.Checked = false;
            m_mainForm.otherCompilerOptionsTextBox.Text = "";

			m_mainForm.buttonBuild.Enabled = false;
			m_mainForm.buttonDebug.Enabled = false;
			m_mainForm.buttonRun.Enabled = false;
			
			m_mainForm.checkBoxWaitAfterRun.Enabled = false;
			m_mainForm.checkBoxRunAfterBuild.Enabled = false;
			
			ProjectConfig.IsProjectOpened = false;
			
			m_mainForm.labelProjectName.Text = "no project loaded";
		}
		
		#endregion
		
		#region Функции для добавления/удаления и сортировки деревьев
		/// <summary>
		/// Folders are plain nodes added the same way as files.
		/// </summary>
		public static void addFolder(string folderName, string folderPath)
		{
            addFile(folderName, folderPath);
		}

		public static void addFile(string fileName, string filePath)
        {
			// Node keys are filePath + "/" + fileName, with filePath forced to start with '/'. For
			// example, addFile("main.d", "src") gives the key "/src/main.d" under the node keyed
			// "/src".
			TreeNode parent = null;
			
			if (filePath.Length > 0 && filePath[0] != '/')
				filePath = "/" + filePath;
			// Нужно ли добавлять элемент или он уже существует
			if (filePath.Length > 0 && m_mainForm.treeFiles.Nodes.Find(filePath + "/" + fileName, true).Length > 0)
				parent = m_mainForm.treeFiles.Nodes.Find(filePath + "/" + fileName, true)[0];
				
			if (parent == null)
			{
				int imageIndex = 1;
				// These are substring tests in this order: any name containing ".d" gets image 0,
				// else ".txt" gives 2, else 1, which covers folders and other files.
				if (fileName.Contains(".d"))
					imageIndex = 0;
				else if (fileName.Contains(".txt"))
					imageIndex = 2;
				// With a non-empty filePath and a non-empty tree, the node keyed filePath must
				// already exist, or indexing the empty Find result throws. An empty filePath or an
				// empty tree adds at the root with the key "/" + fileName.
				if (m_mainForm.treeFiles.Nodes.Count > 0 && filePath.Length > 0)
                {
					parent = m_mainForm.treeFiles.Nodes.Find(filePath, true)[0];
					parent.Nodes.Add(filePath + "/" + fileName, fileName, imageIndex, imageIndex);
					return;
				}
                // Первый элемент обязательно папка "/" - содержимое проекта
				m_mainForm.treeFiles.Nodes.Add(filePath + "/" + fileName, fileName, imageIndex, imageIndex);
				return;
			}
			
			// Reached only when a node with the same key is already in the tree.
			throw new Exception("File with the same path and name already exists!");
		}
		
		
		public static void removeFolder(string pathName)
		{
			removeFile(pathName);
		}
        public static void removeFile(string pathName)
        {
			// Removes the node and its children from the tree only, leaving the disk as it is. The
			// key must exist, or the [0] index throws.
			TreeNode f = m_mainForm.treeFiles.Nodes.Find(pathName, true)[0];
			f.Remove();
			ProjectConfig.ProjectChanged = true;
        }
		public static void deleteFolder(string pathName)
		{
			deleteFile(pathName);
		}
        public static void deleteFile(string pathName)
        {
			TreeNode f = m_mainForm.treeFiles.Nodes.Find(pathName, true)[0];
			f.Remove();
			try 
			{
				// A file on disk is deleted as a file and anything else as a folder, which is
				// deleted recursively. Disk errors are swallowed, so the tree node is gone even if
				// the deletion failed.
				if (System.IO.File.Exists(ProjectConfig.ProjectPath + pathName))
					System.IO.File.Delete(ProjectConfig.ProjectPath + pathName);
				else
					System.IO.Directory.Delete(ProjectConfig.ProjectPath + pathName, true);
			}	
			catch (Exception) {}
			ProjectConfig.ProjectChanged = true;
        }
		
		public static void renameFolder(string pathFolder, string newFolderName)
		{
            TreeNode folder = null;
            try
            {
                // Indexing an empty Find result throws, and that is rewrapped here with the
                // message below.
                folder = m_mainForm.treeFiles.Nodes.Find(pathFolder, true)[0];
            }
            catch (Exception ex)
            {
                throw new Exception("Node (folder) not found. That's critical error.\n\nTell me about this bug on mail.", ex);
            }
            // With ProjectPath "C:/p", pathFolder "/src/old" and newFolderName "lib", oldDir is
            // "C:/p/src/old", newDir is "C:/p/src/lib" and the new key is "/src/lib".
            string oldDir = ProjectConfig.ProjectPath + pathFolder;
            string newDir = oldDir.Substring(0, oldDir.LastIndexOf('/') + 1) + newFolderName;
            if (!System.IO.Directory.Exists(newDir))
            {
                System.IO.Directory.Move(oldDir, newDir);
            }
            else
            {
                DialogResult result = MessageBox.Show("Folder " + newDir + " already existed. I'm not deleting it. Current folder will be deleted.\n\nDo you want to continue?",
                    "Renaming Question",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation);

                // On OK nothing is moved on disk, and the node is still rekeyed to the existing
                // folder's path.
                if (result != DialogResult.OK)
                    return;
            }
            // Only Name, the lookup key, is updated here, and the keys of the nodes inside follow
            // it. Node Text is set by the tree after the label edit.
            string oldName = folder.Name;
            folder.Name = newDir.Substring(ProjectConfig.ProjectPath.Length);
            // This is a breadth-first walk: children are appended while the list is indexed, so
            // every depth is reached. Each key keeps its tail after the old prefix, so
            // "/src/old/a.d" becomes "/src/lib/a.d".
            List<TreeNode> inside = new List<TreeNode>();
            foreach (TreeNode node in folder.Nodes) inside.Add(node);
            for (int i = 0; i < inside.Count; i++)
            {
                inside[i].Name = folder.Name + inside[i].Name.Substring(oldName.Length);
                foreach (TreeNode node in inside[i].Nodes) inside.Add(node);
            }
            ProjectConfig.ProjectChanged = true;
		}
		
		public static void renameFile(string pathFile, string newFileName)
		{
            TreeNode file = null;
            try
            {
                file = m_mainForm.treeFiles.Nodes.Find(pathFile, true)[0];
            }
            catch (Exception ex)
            {
                throw new Exception("Node (file) not found. That's critical error.\n\nTell me about this bug on mail.", ex);
            }
            string oldFile = ProjectConfig.ProjectPath + pathFile;
            string newFile = oldFile.Substring(0, oldFile.LastIndexOf('/') + 1) + newFileName;
            // If File.Move throws, the exception leaves before the key changes, so the tree and
            // the disk stay matched.
            System.IO.File.Move(oldFile, newFile);
            file.Name = newFile.Substring(ProjectConfig.ProjectPath.Length);
            ProjectConfig.ProjectChanged = true;
		}

		// Включение сортировки файлов в проекте
		public static void sortFiles()
		{
            // BeginInvoke queues the sort on the form's UI thread and returns at once. It needs
            // the window handle, which init creates.
            m_mainForm.BeginInvoke(new MethodInvoker(() => {
                m_mainForm.treeFiles.Sort();
            }));
		}
		#endregion
		
		// Открытие/запуск файла
		public static void OpenFile(TreeNode node)
		{
			// A null node opens the project folder itself through the one-argument openFile.
			if (node == null) {
				FileThreads.openFile(ProjectConfig.ProjectPath);
				return;
			}
			else
				m_mainForm.treeFiles.SelectedNode = node;
			
			string info = node.Text;
			string fileType = string.Empty;
			// The type is guessed from the name: no '.' means folder, a ".d" or ".di" ending means
			// source, ".obj" is skipped, and everything else is opened directly.
			if (!info.Contains("."))
				fileType = "fld";
			else if (info.EndsWith(".d") || info.EndsWith(".di"))
				fileType = "src";
			else if (info.Contains(".obj"))
				fileType = "obj";
			
			// node.Name is the project-relative key, so "/src/main.d" with ProjectPath "C:/p"
			// opens "C:/p/src/main.d" with the configured editor. Folders and other files pass
			// their own path as the program to run.
			string filePath = ProjectConfig.ProjectPath + node.Name;
			
			string exePath = string.Empty;
			if (fileType == "src")
			{
				exePath = ProgramSettings.EditorExePath;
			}
			else if (fileType == "obj")
			{
				return;
			}
			else
			{
				exePath = filePath;
			}
			
			FileThreads.openFile(exePath, filePath);
		}
    }
}
