/*
 * Declares the main window's controls and builds them in InitializeComponent: a menu bar, the
 * project file tree and import-location tree with their context menus, compiler option checkboxes,
 * Build, Run and Debug buttons, and a narrow resize button. Menu items, tree events and option
 * checkboxes are wired there to handlers in MainForm. Many fields are public, so code outside the
 * form, such as NodeSorter through Windows.m_mainForm, reaches the controls directly. The three
 * group boxes, the Build, Run and Debug buttons, and several Project menu items start disabled.
 */
namespace SELNEVIK
{
    partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the ImageList and the three context menus, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem openSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        /// <summary>
        /// Uses "/" as its PathSeparator and has label editing enabled, which the rename and create
        /// handlers rely on when they call BeginEdit.
        /// </summary>
        public System.Windows.Forms.TreeView treeFiles;

        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.GroupBox groupBox3;

        public System.Windows.Forms.CheckBox checkCreateDiFiles;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.CheckBox checkWarnings;
        public System.Windows.Forms.CheckBox checkOptimize;
        public System.Windows.Forms.CheckBox checkDebugInfo;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phobosAPIToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Both tree menus have a Rename item bound to the same renameToolStripMenuItem_Click, and
        /// both Remove items use the Delete shortcut.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuFiles_file;
        private System.Windows.Forms.ContextMenuStrip contextMenuFiles_folder;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miniHelpToolStripMenuItem;

        /// <summary>
        /// Index 0 is the file icon and index 1 the folder icon; NodeSorter and Create Folder rely
        /// on index 1 meaning folder.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.CheckBox checkRelease;

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        public System.Windows.Forms.Button buttonBuild;
        public System.Windows.Forms.Button buttonRun;
        public System.Windows.Forms.Button buttonDebug;
        public System.Windows.Forms.Label labelProjectName;
        public System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;

        private System.Windows.Forms.ContextMenuStrip contextMenuFolders;
        private System.Windows.Forms.ToolStripMenuItem addImportingLocationtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem removeImportingLocationToolStripMeuItem;
        public System.Windows.Forms.ToolStripMenuItem closeProjectToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addNewFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem createSubfolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameTtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteRecursevilyToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cleanToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dLanguageRefToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tangoAPIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1; /* for tree files's menu (folders) */
        public System.Windows.Forms.ToolStripMenuItem otherInfoToolStripMenuItem;
        /// <summary>
        /// Its Text starts as "&lt;&lt;&lt;&lt;", the full-size state that buttonResizeWindow_Click
        /// reads. The designer positions of Run, Build and their checkboxes are the ones that
        /// handler restores.
        /// </summary>
        private System.Windows.Forms.Button buttonResizeWindow;
        public System.Windows.Forms.TextBox otherCompilerOptionsTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem dmdOptionsListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastProjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTemplateProjectToolStripMenuItem;
        /// <summary>
        /// Starts disabled and, like checkBoxRunAfterBuild, has no change handler.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBoxWaitAfterRun;
        public System.Windows.Forms.TreeView listFolders;
        private System.Windows.Forms.ToolStripMenuItem debuggerHelpToolStripMenuItem;
        public System.Windows.Forms.CheckBox checkBoxRunAfterBuild;

        /// <summary>
        /// Disposes the components container only on explicit disposal, then the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls with layout suspended and resumes it at the end. The form is named
        /// "StdForm", matching its Load and FormClosing handler names. It has a fixed single
        /// border, no maximize box, a minimum size of 212 by 417, and a manual start position of
        /// 50, 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTemplateProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miniHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.dLanguageRefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tangoAPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phobosAPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dmdOptionsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debuggerHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeFiles = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelProjectName = new System.Windows.Forms.Label();
            this.buttonBuild = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listFolders = new System.Windows.Forms.TreeView();
            this.buttonDebug = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.otherCompilerOptionsTextBox = new System.Windows.Forms.TextBox();
            this.checkRelease = new System.Windows.Forms.CheckBox();
            this.checkWarnings = new System.Windows.Forms.CheckBox();
            this.checkOptimize = new System.Windows.Forms.CheckBox();
            this.checkDebugInfo = new System.Windows.Forms.CheckBox();
            this.checkCreateDiFiles = new System.Windows.Forms.CheckBox();
            this.contextMenuFiles_file = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFiles_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.renameTtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSubfolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRecursevilyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addImportingLocationtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.removeImportingLocationToolStripMeuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonResizeWindow = new System.Windows.Forms.Button();
            this.checkBoxWaitAfterRun = new System.Windows.Forms.CheckBox();
            this.checkBoxRunAfterBuild = new System.Windows.Forms.CheckBox();
            this.menu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuFiles_file.SuspendLayout();
            this.contextMenuFiles_folder.SuspendLayout();
            this.contextMenuFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(485, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.addToolStripMenuItem,
            this.toolStripSeparator2,
            this.openSelectedToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Enabled = false;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.newToolStripMenuItem.Text = "New...";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Enabled = false;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.addToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.addToolStripMenuItem.Text = "Add...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
            // 
            // openSelectedToolStripMenuItem
            // 
            this.openSelectedToolStripMenuItem.Enabled = false;
            this.openSelectedToolStripMenuItem.Name = "openSelectedToolStripMenuItem";
            this.openSelectedToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.openSelectedToolStripMenuItem.Text = "Open selected";
            this.openSelectedToolStripMenuItem.Click += new System.EventHandler(this.openSelectedToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.newTemplateProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.lastProjectsToolStripMenuItem,
            this.toolStripSeparator4,
            this.saveToolStripMenuItem,
            this.cleanToolStripMenuItem,
            this.closeProjectToolStripMenuItem,
            this.otherInfoToolStripMenuItem,
            this.toolStripSeparator3,
            this.settingsToolStripMenuItem1});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.newProjectToolStripMenuItem.Text = "New Project...";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // newTemplateProjectToolStripMenuItem
            // 
            this.newTemplateProjectToolStripMenuItem.Name = "newTemplateProjectToolStripMenuItem";
            this.newTemplateProjectToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.newTemplateProjectToolStripMenuItem.Text = "New Project with Libraries...";
            this.newTemplateProjectToolStripMenuItem.Click += new System.EventHandler(this.newTemplateProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // lastProjectsToolStripMenuItem
            // 
            this.lastProjectsToolStripMenuItem.Name = "lastProjectsToolStripMenuItem";
            this.lastProjectsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.lastProjectsToolStripMenuItem.Text = "Recent Projects...";
            this.lastProjectsToolStripMenuItem.Click += new System.EventHandler(this.lastProjectsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(217, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // cleanToolStripMenuItem
            // 
            this.cleanToolStripMenuItem.Enabled = false;
            this.cleanToolStripMenuItem.Name = "cleanToolStripMenuItem";
            this.cleanToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.cleanToolStripMenuItem.Text = "Clean";
            this.cleanToolStripMenuItem.Click += new System.EventHandler(this.cleanToolStripMenuItem_Click);
            // 
            // closeProjectToolStripMenuItem
            // 
            this.closeProjectToolStripMenuItem.Enabled = false;
            this.closeProjectToolStripMenuItem.Name = "closeProjectToolStripMenuItem";
            this.closeProjectToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.closeProjectToolStripMenuItem.Text = "Close Project";
            this.closeProjectToolStripMenuItem.Click += new System.EventHandler(this.closeProjectToolStripMenuItem_Click);
            // 
            // otherInfoToolStripMenuItem
            // 
            this.otherInfoToolStripMenuItem.Enabled = false;
            this.otherInfoToolStripMenuItem.Name = "otherInfoToolStripMenuItem";
            this.otherInfoToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.otherInfoToolStripMenuItem.Text = "Other Info...";
            this.otherInfoToolStripMenuItem.Click += new System.EventHandler(this.otherInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(217, 6);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Enabled = false;
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.settingsToolStripMenuItem1.Text = "Settings...";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.miniHelpToolStripMenuItem,
            this.toolStripSeparator5,
            this.dLanguageRefToolStripMenuItem,
            this.tangoAPIToolStripMenuItem,
            this.phobosAPIToolStripMenuItem,
            this.dmdOptionsListToolStripMenuItem,
            this.debuggerHelpToolStripMenuItem,
            this.toolStripSeparator11,
            this.updateToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // miniHelpToolStripMenuItem
            // 
            this.miniHelpToolStripMenuItem.Name = "miniHelpToolStripMenuItem";
            this.miniHelpToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.miniHelpToolStripMenuItem.Text = "MiniHelp";
            this.miniHelpToolStripMenuItem.Click += new System.EventHandler(this.miniHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(159, 6);
            // 
            // dLanguageRefToolStripMenuItem
            // 
            this.dLanguageRefToolStripMenuItem.Name = "dLanguageRefToolStripMenuItem";
            this.dLanguageRefToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.dLanguageRefToolStripMenuItem.Text = "D Language Ref";
            this.dLanguageRefToolStripMenuItem.Click += new System.EventHandler(this.dLanguageRefToolStripMenuItem_Click);
            // 
            // tangoAPIToolStripMenuItem
            // 
            this.tangoAPIToolStripMenuItem.Name = "tangoAPIToolStripMenuItem";
            this.tangoAPIToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.tangoAPIToolStripMenuItem.Text = "Tango API";
            this.tangoAPIToolStripMenuItem.Click += new System.EventHandler(this.tangoAPIToolStripMenuItem_Click);
            // 
            // phobosAPIToolStripMenuItem
            // 
            this.phobosAPIToolStripMenuItem.Name = "phobosAPIToolStripMenuItem";
            this.phobosAPIToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.phobosAPIToolStripMenuItem.Text = "Phobos API";
            this.phobosAPIToolStripMenuItem.Click += new System.EventHandler(this.phobosAPIToolStripMenuItem_Click);
            // 
            // dmdOptionsListToolStripMenuItem
            // 
            this.dmdOptionsListToolStripMenuItem.Name = "dmdOptionsListToolStripMenuItem";
            this.dmdOptionsListToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.dmdOptionsListToolStripMenuItem.Text = "DMD options list";
            this.dmdOptionsListToolStripMenuItem.Click += new System.EventHandler(this.dmdOptionsListToolStripMenuItem_Click);
            // 
            // debuggerHelpToolStripMenuItem
            // 
            this.debuggerHelpToolStripMenuItem.Name = "debuggerHelpToolStripMenuItem";
            this.debuggerHelpToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.debuggerHelpToolStripMenuItem.Text = "Debugger Use";
            this.debuggerHelpToolStripMenuItem.Click += new System.EventHandler(this.debuggerHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(159, 6);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.updateToolStripMenuItem.Text = "Update...";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // treeFiles
            // 
            this.treeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeFiles.ImageIndex = 0;
            this.treeFiles.ImageList = this.imageList;
            this.treeFiles.LabelEdit = true;
            this.treeFiles.Location = new System.Drawing.Point(3, 16);
            this.treeFiles.Name = "treeFiles";
            this.treeFiles.PathSeparator = "/";
            this.treeFiles.SelectedImageIndex = 0;
            this.treeFiles.Size = new System.Drawing.Size(177, 268);
            this.treeFiles.TabIndex = 1;
            this.treeFiles.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeFiles_NodeMouseDoubleClick);
            this.treeFiles.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeFiles_AfterLabelEdit);
            this.treeFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "file_icon.PNG");
            this.imageList.Images.SetKeyName(1, "folder_icon.png");
            this.imageList.Images.SetKeyName(2, "text_icon.png");
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelProjectName.Location = new System.Drawing.Point(12, 34);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(168, 20);
            this.labelProjectName.TabIndex = 2;
            this.labelProjectName.Text = "No project is loaded";
            // 
            // buttonBuild
            // 
            this.buttonBuild.Enabled = false;
            this.buttonBuild.Location = new System.Drawing.Point(393, 346);
            this.buttonBuild.Name = "buttonBuild";
            this.buttonBuild.Size = new System.Drawing.Size(75, 23);
            this.buttonBuild.TabIndex = 3;
            this.buttonBuild.Text = "Build";
            this.buttonBuild.UseVisualStyleBackColor = true;
            this.buttonBuild.Click += new System.EventHandler(this.buttonBuild_Click);
            // 
            // buttonRun
            // 
            this.buttonRun.Enabled = false;
            this.buttonRun.Location = new System.Drawing.Point(218, 346);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 4;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listFolders);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(212, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 102);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Importing locations (headers and source files)";
            // 
            // listFolders
            // 
            this.listFolders.LabelEdit = true;
            this.listFolders.Location = new System.Drawing.Point(3, 17);
            this.listFolders.Name = "listFolders";
            this.listFolders.ShowLines = false;
            this.listFolders.ShowPlusMinus = false;
            this.listFolders.ShowRootLines = false;
            this.listFolders.Size = new System.Drawing.Size(253, 82);
            this.listFolders.TabIndex = 11;
            this.listFolders.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.listFolders_NodeMouseDoubleClick);
            this.listFolders.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.listFolders_AfterLabelEdit);
            this.listFolders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listFolders_MouseUp);
            // 
            // buttonDebug
            // 
            this.buttonDebug.Enabled = false;
            this.buttonDebug.Location = new System.Drawing.Point(305, 346);
            this.buttonDebug.Name = "buttonDebug";
            this.buttonDebug.Size = new System.Drawing.Size(75, 23);
            this.buttonDebug.TabIndex = 6;
            this.buttonDebug.Text = "Debug";
            this.buttonDebug.UseVisualStyleBackColor = true;
            this.buttonDebug.Click += new System.EventHandler(this.buttonDebug_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.treeFiles);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(11, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 287);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Project Files";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.otherCompilerOptionsTextBox);
            this.groupBox3.Controls.Add(this.checkRelease);
            this.groupBox3.Controls.Add(this.checkWarnings);
            this.groupBox3.Controls.Add(this.checkOptimize);
            this.groupBox3.Controls.Add(this.checkDebugInfo);
            this.groupBox3.Controls.Add(this.checkCreateDiFiles);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(212, 188);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(256, 138);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(125, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Other compiler options:";
            // 
            // otherCompilerOptionsTextBox
            // 
            this.otherCompilerOptionsTextBox.Location = new System.Drawing.Point(128, 88);
            this.otherCompilerOptionsTextBox.Multiline = true;
            this.otherCompilerOptionsTextBox.Name = "otherCompilerOptionsTextBox";
            this.otherCompilerOptionsTextBox.Size = new System.Drawing.Size(118, 39);
            this.otherCompilerOptionsTextBox.TabIndex = 5;
            this.otherCompilerOptionsTextBox.TextChanged += new System.EventHandler(this.otherCompilerOptionsTextBox_TextChanged);
            // 
            // checkRelease
            // 
            this.checkRelease.AutoSize = true;
            this.checkRelease.Location = new System.Drawing.Point(11, 111);
            this.checkRelease.Name = "checkRelease";
            this.checkRelease.Size = new System.Drawing.Size(102, 17);
            this.checkRelease.TabIndex = 4;
            this.checkRelease.Text = "Release version";
            this.checkRelease.UseVisualStyleBackColor = true;
            this.checkRelease.CheckedChanged += new System.EventHandler(this.checkRelease_CheckedChanged);
            // 
            // checkWarnings
            // 
            this.checkWarnings.AutoSize = true;
            this.checkWarnings.Location = new System.Drawing.Point(11, 88);
            this.checkWarnings.Name = "checkWarnings";
            this.checkWarnings.Size = new System.Drawing.Size(104, 17);
            this.checkWarnings.TabIndex = 3;
            this.checkWarnings.Text = "Enable warnings";
            this.checkWarnings.UseVisualStyleBackColor = true;
            this.checkWarnings.CheckedChanged += new System.EventHandler(this.checkWarnings_CheckedChanged);
            // 
            // checkOptimize
            // 
            this.checkOptimize.AutoSize = true;
            this.checkOptimize.Location = new System.Drawing.Point(11, 65);
            this.checkOptimize.Name = "checkOptimize";
            this.checkOptimize.Size = new System.Drawing.Size(114, 17);
            this.checkOptimize.TabIndex = 2;
            this.checkOptimize.Text = "Optimize Code (-O)";
            this.checkOptimize.UseVisualStyleBackColor = true;
            this.checkOptimize.CheckedChanged += new System.EventHandler(this.checkOptimize_CheckedChanged);
            // 
            // checkDebugInfo
            // 
            this.checkDebugInfo.AutoSize = true;
            this.checkDebugInfo.Location = new System.Drawing.Point(11, 42);
            this.checkDebugInfo.Name = "checkDebugInfo";
            this.checkDebugInfo.Size = new System.Drawing.Size(201, 17);
            this.checkDebugInfo.TabIndex = 1;
            this.checkDebugInfo.Text = "Add symbolic debug info (-debug -gc)";
            this.checkDebugInfo.UseVisualStyleBackColor = true;
            this.checkDebugInfo.CheckedChanged += new System.EventHandler(this.checkDebugInfo_CheckedChanged);
            // 
            // checkCreateDiFiles
            // 
            this.checkCreateDiFiles.AutoSize = true;
            this.checkCreateDiFiles.Location = new System.Drawing.Point(11, 19);
            this.checkCreateDiFiles.Name = "checkCreateDiFiles";
            this.checkCreateDiFiles.Size = new System.Drawing.Size(157, 17);
            this.checkCreateDiFiles.TabIndex = 0;
            this.checkCreateDiFiles.Text = "Create Interface D Files (.di)";
            this.checkCreateDiFiles.UseVisualStyleBackColor = true;
            this.checkCreateDiFiles.CheckedChanged += new System.EventHandler(this.checkCreateDiFiles_CheckedChanged);
            // 
            // contextMenuFiles_file
            // 
            this.contextMenuFiles_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem1,
            this.toolStripSeparator12,
            this.renameToolStripMenuItem,
            this.toolStripSeparator6,
            this.removeToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuFiles_file.Name = "contextMenuFiles";
            this.contextMenuFiles_file.Size = new System.Drawing.Size(158, 126);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeyDisplayString = "Dbl Click";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.saveToolStripMenuItem1.Text = "Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(154, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(154, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuFiles_folder
            // 
            this.contextMenuFiles_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.addFileToolStripMenuItem1,
            this.addNewFileToolStripMenuItem,
            this.toolStripSeparator9,
            this.renameTtoolStripMenuItem,
            this.createSubfolderToolStripMenuItem,
            this.toolStripSeparator10,
            this.removeToolStripMenuItem2,
            this.deleteRecursevilyToolStripMenuItem});
            this.contextMenuFiles_folder.Name = "contextMenuFiles_folder";
            this.contextMenuFiles_folder.Size = new System.Drawing.Size(175, 170);
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.ShortcutKeyDisplayString = "Dbl Click";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // addFileToolStripMenuItem1
            // 
            this.addFileToolStripMenuItem1.Name = "addFileToolStripMenuItem1";
            this.addFileToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.addFileToolStripMenuItem1.Text = "Add File...";
            this.addFileToolStripMenuItem1.Click += new System.EventHandler(this.addFileToolStripMenuItem1_Click);
            // 
            // addNewFileToolStripMenuItem
            // 
            this.addNewFileToolStripMenuItem.Name = "addNewFileToolStripMenuItem";
            this.addNewFileToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.addNewFileToolStripMenuItem.Text = "Add New File";
            this.addNewFileToolStripMenuItem.Click += new System.EventHandler(this.addNewFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(171, 6);
            // 
            // renameTtoolStripMenuItem
            // 
            this.renameTtoolStripMenuItem.Name = "renameTtoolStripMenuItem";
            this.renameTtoolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.renameTtoolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.renameTtoolStripMenuItem.Text = "Rename";
            this.renameTtoolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // createSubfolderToolStripMenuItem
            // 
            this.createSubfolderToolStripMenuItem.Name = "createSubfolderToolStripMenuItem";
            this.createSubfolderToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.createSubfolderToolStripMenuItem.Text = "Create Folder";
            this.createSubfolderToolStripMenuItem.Click += new System.EventHandler(this.createSubfolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(171, 6);
            // 
            // removeToolStripMenuItem2
            // 
            this.removeToolStripMenuItem2.Name = "removeToolStripMenuItem2";
            this.removeToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeToolStripMenuItem2.Size = new System.Drawing.Size(174, 22);
            this.removeToolStripMenuItem2.Text = "Remove";
            this.removeToolStripMenuItem2.Click += new System.EventHandler(this.removeToolStripMenuItem2_Click);
            // 
            // deleteRecursevilyToolStripMenuItem
            // 
            this.deleteRecursevilyToolStripMenuItem.Name = "deleteRecursevilyToolStripMenuItem";
            this.deleteRecursevilyToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.deleteRecursevilyToolStripMenuItem.Text = "Delete (recursevily)";
            this.deleteRecursevilyToolStripMenuItem.Click += new System.EventHandler(this.deleteRecursevilyToolStripMenuItem_Click);
            // 
            // contextMenuFolders
            // 
            this.contextMenuFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addImportingLocationtoolStripMenuItem,
            this.toolStripSeparator8,
            this.removeImportingLocationToolStripMeuItem});
            this.contextMenuFolders.Name = "contextMenuFolders";
            this.contextMenuFolders.Size = new System.Drawing.Size(146, 54);
            this.contextMenuFolders.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuFolders_Opening);
            // 
            // addImportingLocationtoolStripMenuItem
            // 
            this.addImportingLocationtoolStripMenuItem.Name = "addImportingLocationtoolStripMenuItem";
            this.addImportingLocationtoolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.addImportingLocationtoolStripMenuItem.Text = "Add Location";
            this.addImportingLocationtoolStripMenuItem.Click += new System.EventHandler(this.addLocationToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(142, 6);
            // 
            // removeImportingLocationToolStripMeuItem
            // 
            this.removeImportingLocationToolStripMeuItem.Enabled = false;
            this.removeImportingLocationToolStripMeuItem.Name = "removeImportingLocationToolStripMeuItem";
            this.removeImportingLocationToolStripMeuItem.Size = new System.Drawing.Size(145, 22);
            this.removeImportingLocationToolStripMeuItem.Text = "Remove";
            this.removeImportingLocationToolStripMeuItem.Click += new System.EventHandler(this.removeImportingLocationToolStripMeuItem_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // buttonResizeWindow
            // 
            this.buttonResizeWindow.FlatAppearance.BorderSize = 0;
            this.buttonResizeWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResizeWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonResizeWindow.Location = new System.Drawing.Point(195, 90);
            this.buttonResizeWindow.Name = "buttonResizeWindow";
            this.buttonResizeWindow.Size = new System.Drawing.Size(14, 275);
            this.buttonResizeWindow.TabIndex = 9;
            this.buttonResizeWindow.Text = "<<<<";
            this.buttonResizeWindow.UseVisualStyleBackColor = false;
            this.buttonResizeWindow.Click += new System.EventHandler(this.buttonResizeWindow_Click);
            // 
            // checkBoxWaitAfterRun
            // 
            this.checkBoxWaitAfterRun.AutoSize = true;
            this.checkBoxWaitAfterRun.Enabled = false;
            this.checkBoxWaitAfterRun.Location = new System.Drawing.Point(223, 371);
            this.checkBoxWaitAfterRun.Name = "checkBoxWaitAfterRun";
            this.checkBoxWaitAfterRun.Size = new System.Drawing.Size(48, 17);
            this.checkBoxWaitAfterRun.TabIndex = 10;
            this.checkBoxWaitAfterRun.Text = "Wait";
            this.checkBoxWaitAfterRun.UseVisualStyleBackColor = true;
            // 
            // checkBoxRunAfterBuild
            // 
            this.checkBoxRunAfterBuild.AutoSize = true;
            this.checkBoxRunAfterBuild.Location = new System.Drawing.Point(398, 371);
            this.checkBoxRunAfterBuild.Name = "checkBoxRunAfterBuild";
            this.checkBoxRunAfterBuild.Size = new System.Drawing.Size(46, 17);
            this.checkBoxRunAfterBuild.TabIndex = 11;
            this.checkBoxRunAfterBuild.Text = "Run";
            this.checkBoxRunAfterBuild.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AccessibleName = "SELNEVIK";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(485, 393);
            this.Controls.Add(this.checkBoxRunAfterBuild);
            this.Controls.Add(this.checkBoxWaitAfterRun);
            this.Controls.Add(this.buttonResizeWindow);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.buttonDebug);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonBuild);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(50, 100);
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(212, 417);
            this.Name = "StdForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "D Compiler IDE";
            this.Load += new System.EventHandler(this.StdForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StdForm_FormClosing);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuFiles_file.ResumeLayout(false);
            this.contextMenuFiles_folder.ResumeLayout(false);
            this.contextMenuFolders.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
