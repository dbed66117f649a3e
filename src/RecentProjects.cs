/*
 * The recent-project list lives in the shared settings as a list of folder paths, newest first.
 * AddLastProject rewrites and saves that list after a project opens. The dialog reads the list
 * once, in its constructor, so ProgramSettings must already be loaded. HasProjects lets a caller
 * skip showing an empty dialog. Double-click and Open both go through buttonOpen_Click.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SELNEVIK
{
    /// <summary>
    /// Dialog listing the recorded projects, newest first; the chosen one is opened through
    /// Windows.OpenProject. The list is kept in the program settings.
    /// </summary>
    public class RecentProjects : Form
    {
        /// <summary>
        /// Records the open project's folder at the top of the list, without duplicates, and
        /// saves the settings.
        /// </summary>
        public static void AddLastProject()
        {
            // Example: if the list is [B, A, C] and A is open, the result is [A, B, C]. Matching
            // uses exact string equality, so paths differing only in case or slashes are kept as
            // separate entries, and the list is never trimmed.
            ArrayList projects = new ArrayList();
            projects.Add(ProjectConfig.ProjectPath);
            foreach (string project in ProgramSettings.Settings.getList(ConfigOptions.RecentProjects))
            {
                if (project != ProjectConfig.ProjectPath)
                    projects.Add(project);
            }
            ProgramSettings.Settings.addList(ConfigOptions.RecentProjects, projects);
            ProgramSettings.Settings.saveConfig();
        }

        private GraphicListBox listRecentProjects;
        private Button buttonCancel;
        private Button buttonOpen;

        private void InitializeComponent()
        {
            this.listRecentProjects = new SELNEVIK.GraphicListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listRecentProjects
            // 
            this.listRecentProjects.FormattingEnabled = true;
            this.listRecentProjects.HorizontalScrollbar = true;
            this.listRecentProjects.Location = new System.Drawing.Point(12, 12);
            this.listRecentProjects.Name = "listRecentProjects";
            this.listRecentProjects.Size = new System.Drawing.Size(344, 160);
            this.listRecentProjects.TabIndex = 0;
            this.listRecentProjects.DoubleClick += new System.EventHandler(this.listRecentProjects_DoubleClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(281, 182);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // RecentProjects
            // 
            this.AcceptButton = this.buttonOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 217);
            this.Controls.Add(this.listRecentProjects);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecentProjects";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recent Projects";
            this.ResumeLayout(false);

        }
        public RecentProjects()
        {
            InitializeComponent();

            // Items keep the stored order. The first, newest entry is preselected so that Enter,
            // the AcceptButton, opens it.
            foreach (string project in ProgramSettings.Settings.getList(ConfigOptions.RecentProjects))
                listRecentProjects.Items.Add(new GListBoxItem(project, -1));
            if (listRecentProjects.Items.Count > 0)
                listRecentProjects.SelectedIndex = 0;
        }

        public bool HasProjects()
        {
            return listRecentProjects.Items.Count > 0;
        }

        private void listRecentProjects_DoubleClick(object sender, EventArgs e)
        {
            buttonOpen_Click(sender, e);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // With nothing selected the handler returns early and the dialog stays open.
            GListBoxItem project = listRecentProjects.SelectedItem as GListBoxItem;
            if (project == null)
                return;

            // OpenProject also answers false when its save question was cancelled; the open
            // project then stays and no warning is due.
            if (!Windows.OpenProject(project.Text) && !ProjectConfig.IsProjectOpened)
            {
                MessageBox.Show(this, "There's no project file or it's corrupted!", "Error opening project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The dialog closes with OK whether or not the project opened.
            DialogResult = DialogResult.OK;
        }
    }
}
