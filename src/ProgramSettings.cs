/*
 * Settings is static and stays null until tryLoadConfiguration runs, so that call must come before
 * anything reads it: EditorExePath, this dialog, or RecentProjects. tryLoadConfiguration seeds the
 * defaults and then loads the file over them. The dialog copies the current values into its
 * controls on Load. OK writes them back and saves the file at once. Cancel changes nothing,
 * because no values are written until OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SELNEVIK
{
    /// <summary>
    /// Dialog that edits the program settings (editor, debugger, recent projects at start) and
    /// the static settings themselves, kept in configs/settings.xml beside the program.
    /// </summary>
    public class ProgramSettings : Form
    {
        /// <summary>
        /// The program's own folder, with forward slashes.
        /// </summary>
        public static readonly string WorkingPath = Utils.BacklashToSlash(AppDomain.CurrentDomain.BaseDirectory).TrimEnd('/');
        /// <summary>
        /// Both folders hang off WorkingPath, which has its trailing slash trimmed so that
        /// CombinePaths adds the separator itself.
        /// </summary>
        public static readonly string ConfigsPath = Utils.CombinePaths(WorkingPath, "configs");
        public static readonly string LibrariesPath = Utils.CombinePaths(WorkingPath, "libraries");

        /// <summary>
        /// Shared by every form; null until tryLoadConfiguration assigns it.
        /// </summary>
        public static XmlConfigurationSimple Settings;

        /// <summary>
        /// The editor that FileThreads starts for .d files.
        /// </summary>
        public static string EditorExePath
        {
            get { return Settings.getValue(ConfigOptions.EditorExePath); }
        }

        /// <summary>
        /// Sets the defaults, then reads the settings file over them. While the file is missing
        /// or unreadable the defaults stand.
        /// </summary>
        public static void tryLoadConfiguration()
        {
            Settings = new XmlConfigurationSimple(Utils.CombinePaths(ConfigsPath, "settings.xml"), "SELNEVIK_SETTINGS");
            Settings.addValue(ConfigOptions.EditorExePath, "notepad.exe");
            Settings.addValue(ConfigOptions.DebuggerName, "Windbg");
            // Booleans are stored as text ("True" or "False"), which getValueAsBoolean reads back
            // in the dialog.
            Settings.addValue(ConfigOptions.ShowRecentProjectsOnStartup, Convert.ToString(true));
            // The recent-projects list starts empty, so RecentProjects can enumerate it even when
            // no file has been loaded.
            Settings.addList(ConfigOptions.RecentProjects, new ArrayList());
            try
            {
                Settings.loadConfig();
            }
            catch (Exception)
            {
            }
        }

        private Label label1;
        private TextBox textBoxEditorPath;
        private Button buttonBrowse;
        private Label label2;
        private TextBox textBoxDebuggerName;
        private CheckBox checkBoxShowRecentProjects;
        private Button buttonCancel;
        private Button buttonOk;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxEditorPath = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDebuggerName = new System.Windows.Forms.TextBox();
            this.checkBoxShowRecentProjects = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Editor:";
            // 
            // textBoxEditorPath
            // 
            this.textBoxEditorPath.Location = new System.Drawing.Point(75, 12);
            this.textBoxEditorPath.Name = "textBoxEditorPath";
            this.textBoxEditorPath.Size = new System.Drawing.Size(200, 20);
            this.textBoxEditorPath.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(281, 10);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Debugger:";
            // 
            // textBoxDebuggerName
            // 
            this.textBoxDebuggerName.Location = new System.Drawing.Point(75, 42);
            this.textBoxDebuggerName.Name = "textBoxDebuggerName";
            this.textBoxDebuggerName.Size = new System.Drawing.Size(200, 20);
            this.textBoxDebuggerName.TabIndex = 4;
            // 
            // checkBoxShowRecentProjects
            // 
            this.checkBoxShowRecentProjects.AutoSize = true;
            this.checkBoxShowRecentProjects.Location = new System.Drawing.Point(15, 75);
            this.checkBoxShowRecentProjects.Name = "checkBoxShowRecentProjects";
            this.checkBoxShowRecentProjects.Size = new System.Drawing.Size(190, 17);
            this.checkBoxShowRecentProjects.TabIndex = 5;
            this.checkBoxShowRecentProjects.Text = "Show recent projects on start-up";
            this.checkBoxShowRecentProjects.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(281, 110);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // ProgramSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxEditorPath);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxDebuggerName);
            this.Controls.Add(this.checkBoxShowRecentProjects);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.ProgramSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public ProgramSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the dialog is shown, so reopening it after Cancel shows the stored values
        /// rather than the last edits.
        /// </summary>
        private void ProgramSettings_Load(object sender, EventArgs e)
        {
            textBoxEditorPath.Text = EditorExePath;
            textBoxDebuggerName.Text = Settings.getValue(ConfigOptions.DebuggerName);
            checkBoxShowRecentProjects.Checked = Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup);
        }

        /// <summary>
        /// The filter lists executables first, so the picker opens showing .exe files.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Programs (*.exe)|*.exe|All Files (*.*)|*.*";

            if (dialog.ShowDialog(this) == DialogResult.OK)
                textBoxEditorPath.Text = dialog.FileName;
        }

        /// <summary>
        /// The button's DialogResult of OK closes the dialog after this handler returns. Every
        /// value is rewritten even if unchanged, and the file is saved before the dialog closes.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Settings.addValue(ConfigOptions.EditorExePath, textBoxEditorPath.Text);
            Settings.addValue(ConfigOptions.DebuggerName, textBoxDebuggerName.Text);
            Settings.addValue(ConfigOptions.ShowRecentProjectsOnStartup, Convert.ToString(checkBoxShowRecentProjects.Checked));
            Settings.saveConfig();
        }
    }
}
