/*
 * A modal dialog that edits the shared static ProjectConfig settings. On Load it copies the config
 * into text boxes, radio buttons and two tree views. OK writes every field back, sets
 * ProjectChanged and closes, while Cancel leaves ProjectConfig untouched. The tree views act as
 * flat, editable lists: Add inserts an empty node and starts label editing, Remove deletes the
 * selected node, and double-clicking a location edits it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELNEVIK
{
    public class ProjectSettings : Form
    {
        #region Form Functions
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private Panel panel3;
        private RadioButton radioButtonDmd2;
        private RadioButton radioButtonDmd1;
        private Panel panel2;
        private Panel panel1;
        private TabPage tabPageLibraries;
        #endregion

        private GroupBox groupBoxLibFilesLocations;
        private GroupBox groupBoxLibFiles;
        private Button buttonRemoveLibFileLocation;
        private Button buttonAddLibFilesLocation;
        private Button buttonCancel;
        private Button buttonOk;
        private Button buttonRemoveLibFile;
        private Button buttonAddLibFile;
        private TreeView listLibFilesLocations;
        private TreeView listLibFiles;
        private RadioButton radioButtonStdLibTango;
        private RadioButton radioButtonStdLibPhobos;
        private RadioButton radioButtonLib;
        private RadioButton radioButtonDll;
        private RadioButton radioButtonExe;
        private Label label2;
        private TextBox textBoxProjectName;
        private Label label1;
        private TextBox textBoxOutputFilename;
        private Label label4;
        private Label label3;
        private Label labelStdLibrary;
        
        
        #region Termination and initialization --<
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonDmd2 = new System.Windows.Forms.RadioButton();
            this.radioButtonDmd1 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonStdLibTango = new System.Windows.Forms.RadioButton();
            this.radioButtonStdLibPhobos = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonDll = new System.Windows.Forms.RadioButton();
            this.radioButtonExe = new System.Windows.Forms.RadioButton();
            this.radioButtonLib = new System.Windows.Forms.RadioButton();
            this.textBoxOutputFilename = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStdLibrary = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageLibraries = new System.Windows.Forms.TabPage();
            this.groupBoxLibFiles = new System.Windows.Forms.GroupBox();
            this.listLibFiles = new System.Windows.Forms.TreeView();
            this.buttonRemoveLibFile = new System.Windows.Forms.Button();
            this.buttonAddLibFile = new System.Windows.Forms.Button();
            this.groupBoxLibFilesLocations = new System.Windows.Forms.GroupBox();
            this.listLibFilesLocations = new System.Windows.Forms.TreeView();
            this.buttonRemoveLibFileLocation = new System.Windows.Forms.Button();
            this.buttonAddLibFilesLocation = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageLibraries.SuspendLayout();
            this.groupBoxLibFiles.SuspendLayout();
            this.groupBoxLibFilesLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageLibraries);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(368, 330);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.panel3);
            this.tabPageGeneral.Controls.Add(this.panel2);
            this.tabPageGeneral.Controls.Add(this.panel1);
            this.tabPageGeneral.Controls.Add(this.textBoxOutputFilename);
            this.tabPageGeneral.Controls.Add(this.label4);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.labelStdLibrary);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.textBoxProjectName);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(360, 304);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonDmd2);
            this.panel3.Controls.Add(this.radioButtonDmd1);
            this.panel3.Location = new System.Drawing.Point(110, 181);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(75, 51);
            this.panel3.TabIndex = 16;
            // 
            // radioButtonDmd2
            // 
            this.radioButtonDmd2.AutoSize = true;
            this.radioButtonDmd2.Location = new System.Drawing.Point(3, 29);
            this.radioButtonDmd2.Name = "radioButtonDmd2";
            this.radioButtonDmd2.Size = new System.Drawing.Size(40, 17);
            this.radioButtonDmd2.TabIndex = 11;
            this.radioButtonDmd2.TabStop = true;
            this.radioButtonDmd2.Text = "2.0";
            this.radioButtonDmd2.UseVisualStyleBackColor = true;
            // 
            // radioButtonDmd1
            // 
            this.radioButtonDmd1.AutoSize = true;
            this.radioButtonDmd1.Location = new System.Drawing.Point(3, 6);
            this.radioButtonDmd1.Name = "radioButtonDmd1";
            this.radioButtonDmd1.Size = new System.Drawing.Size(40, 17);
            this.radioButtonDmd1.TabIndex = 10;
            this.radioButtonDmd1.TabStop = true;
            this.radioButtonDmd1.Text = "1.0";
            this.radioButtonDmd1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonStdLibTango);
            this.panel2.Controls.Add(this.radioButtonStdLibPhobos);
            this.panel2.Location = new System.Drawing.Point(110, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(126, 47);
            this.panel2.TabIndex = 15;
            // 
            // radioButtonStdLibTango
            // 
            this.radioButtonStdLibTango.AutoSize = true;
            this.radioButtonStdLibTango.Location = new System.Drawing.Point(3, 27);
            this.radioButtonStdLibTango.Name = "radioButtonStdLibTango";
            this.radioButtonStdLibTango.Size = new System.Drawing.Size(56, 17);
            this.radioButtonStdLibTango.TabIndex = 8;
            this.radioButtonStdLibTango.TabStop = true;
            this.radioButtonStdLibTango.Text = "Tango";
            this.radioButtonStdLibTango.UseVisualStyleBackColor = true;
            // 
            // radioButtonStdLibPhobos
            // 
            this.radioButtonStdLibPhobos.AutoSize = true;
            this.radioButtonStdLibPhobos.Location = new System.Drawing.Point(3, 4);
            this.radioButtonStdLibPhobos.Name = "radioButtonStdLibPhobos";
            this.radioButtonStdLibPhobos.Size = new System.Drawing.Size(61, 17);
            this.radioButtonStdLibPhobos.TabIndex = 7;
            this.radioButtonStdLibPhobos.TabStop = true;
            this.radioButtonStdLibPhobos.Text = "Phobos";
            this.radioButtonStdLibPhobos.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonDll);
            this.panel1.Controls.Add(this.radioButtonExe);
            this.panel1.Controls.Add(this.radioButtonLib);
            this.panel1.Location = new System.Drawing.Point(110, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(149, 69);
            this.panel1.TabIndex = 14;
            // 
            // radioButtonDll
            // 
            this.radioButtonDll.AutoSize = true;
            this.radioButtonDll.Location = new System.Drawing.Point(4, 25);
            this.radioButtonDll.Name = "radioButtonDll";
            this.radioButtonDll.Size = new System.Drawing.Size(122, 17);
            this.radioButtonDll.TabIndex = 4;
            this.radioButtonDll.TabStop = true;
            this.radioButtonDll.Text = "Dynamic Library (.dll)";
            this.radioButtonDll.UseVisualStyleBackColor = true;
            // 
            // radioButtonExe
            // 
            this.radioButtonExe.AutoSize = true;
            this.radioButtonExe.Location = new System.Drawing.Point(4, 2);
            this.radioButtonExe.Name = "radioButtonExe";
            this.radioButtonExe.Size = new System.Drawing.Size(106, 17);
            this.radioButtonExe.TabIndex = 3;
            this.radioButtonExe.TabStop = true;
            this.radioButtonExe.Text = "Application (.exe)";
            this.radioButtonExe.UseVisualStyleBackColor = true;
            // 
            // radioButtonLib
            // 
            this.radioButtonLib.AutoSize = true;
            this.radioButtonLib.Location = new System.Drawing.Point(4, 48);
            this.radioButtonLib.Name = "radioButtonLib";
            this.radioButtonLib.Size = new System.Drawing.Size(108, 17);
            this.radioButtonLib.TabIndex = 5;
            this.radioButtonLib.TabStop = true;
            this.radioButtonLib.Text = "Static Library (.lib)";
            this.radioButtonLib.UseVisualStyleBackColor = true;
            // 
            // textBoxOutputFilename
            // 
            this.textBoxOutputFilename.Location = new System.Drawing.Point(110, 242);
            this.textBoxOutputFilename.Name = "textBoxOutputFilename";
            this.textBoxOutputFilename.Size = new System.Drawing.Size(100, 20);
            this.textBoxOutputFilename.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 245);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Output filename:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "DMD version:";
            // 
            // labelStdLibrary
            // 
            this.labelStdLibrary.AutoSize = true;
            this.labelStdLibrary.Location = new System.Drawing.Point(17, 133);
            this.labelStdLibrary.Name = "labelStdLibrary";
            this.labelStdLibrary.Size = new System.Drawing.Size(87, 13);
            this.labelStdLibrary.TabIndex = 6;
            this.labelStdLibrary.Text = "Standard Library:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Project Type:";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(110, 21);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(230, 20);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Project Name:";
            // 
            // tabPageLibraries
            // 
            this.tabPageLibraries.Controls.Add(this.groupBoxLibFiles);
            this.tabPageLibraries.Controls.Add(this.groupBoxLibFilesLocations);
            this.tabPageLibraries.Location = new System.Drawing.Point(4, 22);
            this.tabPageLibraries.Name = "tabPageLibraries";
            this.tabPageLibraries.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLibraries.Size = new System.Drawing.Size(360, 304);
            this.tabPageLibraries.TabIndex = 1;
            this.tabPageLibraries.Text = "Libraries";
            // 
            // groupBoxLibFiles
            // 
            this.groupBoxLibFiles.Controls.Add(this.listLibFiles);
            this.groupBoxLibFiles.Controls.Add(this.buttonRemoveLibFile);
            this.groupBoxLibFiles.Controls.Add(this.buttonAddLibFile);
            this.groupBoxLibFiles.Location = new System.Drawing.Point(8, 143);
            this.groupBoxLibFiles.Name = "groupBoxLibFiles";
            this.groupBoxLibFiles.Size = new System.Drawing.Size(344, 131);
            this.groupBoxLibFiles.TabIndex = 3;
            this.groupBoxLibFiles.TabStop = false;
            this.groupBoxLibFiles.Text = "Lib Files";
            // 
            // listLibFiles
            // 
            this.listLibFiles.LabelEdit = true;
            this.listLibFiles.Location = new System.Drawing.Point(6, 19);
            this.listLibFiles.Name = "listLibFiles";
            this.listLibFiles.ShowLines = false;
            this.listLibFiles.ShowPlusMinus = false;
            this.listLibFiles.ShowRootLines = false;
            this.listLibFiles.Size = new System.Drawing.Size(332, 82);
            this.listLibFiles.TabIndex = 4;
            // 
            // buttonRemoveLibFile
            // 
            this.buttonRemoveLibFile.Location = new System.Drawing.Point(196, 104);
            this.buttonRemoveLibFile.Name = "buttonRemoveLibFile";
            this.buttonRemoveLibFile.Size = new System.Drawing.Size(68, 20);
            this.buttonRemoveLibFile.TabIndex = 3;
            this.buttonRemoveLibFile.Text = "Remove";
            this.buttonRemoveLibFile.UseVisualStyleBackColor = true;
            this.buttonRemoveLibFile.Click += new System.EventHandler(this.buttonRemoveLibFile_Click);
            // 
            // buttonAddLibFile
            // 
            this.buttonAddLibFile.Location = new System.Drawing.Point(270, 104);
            this.buttonAddLibFile.Name = "buttonAddLibFile";
            this.buttonAddLibFile.Size = new System.Drawing.Size(68, 20);
            this.buttonAddLibFile.TabIndex = 2;
            this.buttonAddLibFile.Text = "Add";
            this.buttonAddLibFile.UseVisualStyleBackColor = true;
            this.buttonAddLibFile.Click += new System.EventHandler(this.buttonAddLibFile_Click);
            // 
            // groupBoxLibFilesLocations
            // 
            this.groupBoxLibFilesLocations.Controls.Add(this.listLibFilesLocations);
            this.groupBoxLibFilesLocations.Controls.Add(this.buttonRemoveLibFileLocation);
            this.groupBoxLibFilesLocations.Controls.Add(this.buttonAddLibFilesLocation);
            this.groupBoxLibFilesLocations.Location = new System.Drawing.Point(8, 6);
            this.groupBoxLibFilesLocations.Name = "groupBoxLibFilesLocations";
            this.groupBoxLibFilesLocations.Size = new System.Drawing.Size(344, 131);
            this.groupBoxLibFilesLocations.TabIndex = 2;
            this.groupBoxLibFilesLocations.TabStop = false;
            this.groupBoxLibFilesLocations.Text = "Lib Files locations";
            // 
            // listLibFilesLocations
            // 
            this.listLibFilesLocations.LabelEdit = true;
            this.listLibFilesLocations.Location = new System.Drawing.Point(6, 19);
            this.listLibFilesLocations.Name = "listLibFilesLocations";
            this.listLibFilesLocations.ShowLines = false;
            this.listLibFilesLocations.ShowPlusMinus = false;
            this.listLibFilesLocations.ShowRootLines = false;
            this.listLibFilesLocations.Size = new System.Drawing.Size(332, 82);
            this.listLibFilesLocations.TabIndex = 4;
            this.listLibFilesLocations.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.listLibFilesLocations_NodeMouseDoubleClick);
            // 
            // buttonRemoveLibFileLocation
            // 
            this.buttonRemoveLibFileLocation.Location = new System.Drawing.Point(196, 104);
            this.buttonRemoveLibFileLocation.Name = "buttonRemoveLibFileLocation";
            this.buttonRemoveLibFileLocation.Size = new System.Drawing.Size(68, 20);
            this.buttonRemoveLibFileLocation.TabIndex = 3;
            this.buttonRemoveLibFileLocation.Text = "Remove";
            this.buttonRemoveLibFileLocation.UseVisualStyleBackColor = true;
            this.buttonRemoveLibFileLocation.Click += new System.EventHandler(this.buttonRemoveLibFileLocation_Click);
            // 
            // buttonAddLibFilesLocation
            // 
            this.buttonAddLibFilesLocation.Location = new System.Drawing.Point(270, 104);
            this.buttonAddLibFilesLocation.Name = "buttonAddLibFilesLocation";
            this.buttonAddLibFilesLocation.Size = new System.Drawing.Size(68, 20);
            this.buttonAddLibFilesLocation.TabIndex = 2;
            this.buttonAddLibFilesLocation.Text = "Add";
            this.buttonAddLibFilesLocation.UseVisualStyleBackColor = true;
            this.buttonAddLibFilesLocation.Click += new System.EventHandler(this.buttonAddLibFileLocation_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(208, 338);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(289, 338);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // ProjectSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 371);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProjectSettings";
            this.Load += new System.EventHandler(this.ProjectSettings_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageLibraries.ResumeLayout(false);
            this.groupBoxLibFiles.ResumeLayout(false);
            this.groupBoxLibFilesLocations.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public ProjectSettings()
        {           
            // Builds the controls and wires every handler, including Load, so it must run before
            // any control field is used.
            InitializeComponent();
        }

        #endregion
        #endregion -->

        private void ProjectSettings_Load(object sender, EventArgs e)
        {
            this.textBoxProjectName.Text = ProjectConfig.ProjectFullName;

            string tempProjectType = ProjectConfig.ProjectType;
            // The comparison is exact and case-sensitive, so a type other than "exe", "dll" or
            // "lib" leaves all three buttons unchecked.
            this.radioButtonExe.Checked = (tempProjectType.Equals("exe"));
            this.radioButtonDll.Checked = (tempProjectType.Equals("dll"));
            this.radioButtonLib.Checked = (tempProjectType.Equals("lib"));
            
            // This match ignores case, unlike the project type. If neither name matches, both
            // buttons stay unchecked and OK will then save "Tango".
            this.radioButtonStdLibPhobos.Checked = ProjectConfig.ProjectStdLibrary.Equals("Phobos", StringComparison.CurrentCultureIgnoreCase);
            this.radioButtonStdLibTango.Checked = ProjectConfig.ProjectStdLibrary.Equals("Tango", StringComparison.CurrentCultureIgnoreCase);
            
            // Any version other than 1 or 2 leaves both unchecked, and OK then saves 2.
            this.radioButtonDmd1.Checked = (ProjectConfig.ProjectDmdVersion == 1);
            this.radioButtonDmd2.Checked = (ProjectConfig.ProjectDmdVersion == 2);

            // The "Output filename" box is bound to ProjectName, while the "Project Name" box
            // above holds ProjectFullName.
            this.textBoxOutputFilename.Text = ProjectConfig.ProjectName;

            string pathWithVariablesString;
            string pathWithReplacedVariablesString;

            foreach (string libFilesLocation in ProjectConfig.ProjectLibFilesLocations)
            {
                // The stored location is expanded, turned back into variable form and expanded
                // again. The node's key gets the expanded path, and its Text, which OK saves, gets
                // the variable form.
                pathWithReplacedVariablesString = Utils.ReplaceVariablesToPath(libFilesLocation);                
                pathWithVariablesString = Utils.ReplacePathToVariables(pathWithReplacedVariablesString);
                pathWithReplacedVariablesString = Utils.ReplaceVariablesToPath(pathWithVariablesString);
                listLibFilesLocations.Nodes.Add(pathWithReplacedVariablesString, pathWithVariablesString);
            }

            foreach (string libFiles in ProjectConfig.ProjectLibFiles)
                listLibFiles.Nodes.Add(libFiles);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            ProjectConfig.ProjectFullName = textBoxProjectName.Text;

            string tempProjectType = string.Empty;
            // The checks run in order and a later match overwrites an earlier one. With no button
            // checked, the type is saved as an empty string.
            if (radioButtonExe.Checked) tempProjectType = "exe";
            if (radioButtonDll.Checked) tempProjectType = "dll";
            if (radioButtonLib.Checked) tempProjectType = "lib";
            ProjectConfig.ProjectType = tempProjectType;

            // Any state other than Phobos checked, including neither button checked, is saved as
            // "Tango".
            if (radioButtonStdLibPhobos.Checked) ProjectConfig.ProjectStdLibrary = "Phobos";
            else ProjectConfig.ProjectStdLibrary = "Tango";
            
            if (radioButtonDmd1.Checked) ProjectConfig.ProjectDmdVersion = 1;
            else ProjectConfig.ProjectDmdVersion = 2;

            ProjectConfig.ProjectName = textBoxOutputFilename.Text;

            // Both lists are cleared and rebuilt from node Text in display order. An added node
            // that was never edited is saved as an empty string.
            ProjectConfig.ProjectLibFilesLocations.Clear();
            foreach (TreeNode libNode in listLibFilesLocations.Nodes)
                ProjectConfig.ProjectLibFilesLocations.Add(libNode.Text);

            ProjectConfig.ProjectLibFiles.Clear();
            foreach (TreeNode libNode in listLibFiles.Nodes)
                ProjectConfig.ProjectLibFiles.Add(libNode.Text);

            // Set on every OK, even when no value differs from what was loaded.
            ProjectConfig.ProjectChanged = true;

            this.Close();
            
        }
  
        
        #region Libraries Change Handlers
        private void listLibFilesLocations_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The IsEditing check keeps a double-click on a node that is already being edited from
            // starting a second edit.
            if (!e.Node.IsEditing)
                e.Node.BeginEdit();
        }

        private void buttonAddLibFileLocation_Click(object sender, EventArgs e)
        {
            // The new empty node goes into edit mode at once so the user can type the path. This
            // works because LabelEdit is enabled on the tree.
            listLibFilesLocations.Nodes.Add(string.Empty).BeginEdit();
        }
        
        private void buttonAddLibFile_Click(object sender, EventArgs e)
        {
            listLibFiles.Nodes.Add(string.Empty).BeginEdit();
        }
        
        private void buttonRemoveLibFileLocation_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedNode is null when nothing is selected. The exception that follows is
                // swallowed, so clicking Remove then does nothing.
                listLibFilesLocations.SelectedNode.Remove();
            }
            catch (Exception)
            {
            }
        }

        private void buttonRemoveLibFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the location list: with no selection, the null exception is caught and
                // nothing is removed.
                listLibFiles.SelectedNode.Remove();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
